using System;
using System.Drawing;
using System.Globalization;


namespace Telnorel
{
	public partial class b4p
	{
		#region Runtime.Declarations

		public static CultureInfo cul = CultureInfo.InvariantCulture;
		public static double scaleX = ScreenDpi(true) / 96d;
		public static double scaleY = ScreenDpi(false) / 96d;

		private static double ScreenDpi(bool x)
		{
			using (Bitmap b = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(b))
				return x ? g.DpiX : g.DpiY;
		}

		private double LVal(string s)
		{
			return s == "" ? 0d : double.Parse(s, cul);
		}

		#endregion
	}
}
