using System;
using System.Drawing;
using System.Globalization;


namespace Telnorel
{
	public partial class b4p
	{
		#region Runtime.Declarations

		public static CultureInfo cul = CultureInfo.InvariantCulture;
		public static double scaleY = ScreenDpi() / 96d;

		private static double ScreenDpi()
		{
			using (Bitmap b = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(b))
				return g.DpiY;
		}

		private double LVal(string s)
		{
			return s == "" ? 0d : double.Parse(s, cul);
		}

		#endregion
	}
}
