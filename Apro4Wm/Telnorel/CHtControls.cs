using System;
using System.Collections;


namespace Telnorel
{
	/// <summary>The b4p control and object registry: keys are "__module_name", matched whatever their case.</summary>
	public class CHtControls : Hashtable
	{
		public CHtControls() : base(StringComparer.OrdinalIgnoreCase)
		{
		}
	}

	public class CCompareNumbers : IComparer
	{
		public int Compare(object a, object b)
		{
			return ToNumber(a).CompareTo(ToNumber(b));
		}

		private static double ToNumber(object o)
		{
			string s = Convert.ToString(o, b4p.cul);
			return s == "" ? 0d : double.Parse(s, b4p.cul);
		}
	}
}
