// Stands in for Basic4ppc's GPS library (DecodeGPS.GPS): an NMEA 0183 decoder fed with the text read
// from the GPS receiver; it takes the fix from RMC and GGA sentences whose checksum, where they have one, is right.
using System;
using System.Globalization;

namespace DecodeGPS
{
	public class GPS
	{
		// the start of a sentence not yet complete
		public string GPSBuffer = "";

		public string Status = "";
		public string UTCTime = "";
		public string UTCDate = "";
		public string SpeedOverGround = "";     // knots
		public string CourseOverGround = "";    // degrees true
		public string NumberOfSatellites = "00";
		public string Altitude = "";            // metres
		public double DecimalLatitude;          // degrees, south negative
		public double DecimalLongitude;         // degrees, west negative

		public void GPSStream(string text)
		{
			GPSBuffer += text;
			while (true)
			{
				int start = GPSBuffer.IndexOf('$');
				if (start < 0)
				{
					GPSBuffer = "";
					return;
				}
				int end = GPSBuffer.IndexOfAny(new char[] { '\r', '\n' }, start);
				if (end < 0)
				{
					GPSBuffer = GPSBuffer.Substring(start);
					return;
				}
				Sentence(GPSBuffer.Substring(start + 1, end - start - 1));
				GPSBuffer = GPSBuffer.Substring(end);
			}
		}

		// s: the sentence between '$' and the line end
		private void Sentence(string s)
		{
			int star = s.IndexOf('*');
			if (star >= 0)
			{
				int sum = 0;
				for (int i = 0; i < star; i++)
					sum ^= s[i];
				int given;
				if (!int.TryParse(s.Substring(star + 1).Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out given) || given != sum)
					return;
				s = s.Substring(0, star);
			}
			string[] f = s.Split(',');
			if (f[0].Length < 3)
				return;
			string type = f[0].Substring(f[0].Length - 3);
			if (type == "RMC" && f.Length >= 10)
			{
				UTCTime = f[1];
				Status = f[2];
				Position(f[3], f[4], f[5], f[6]);
				SpeedOverGround = f[7];
				CourseOverGround = f[8];
				UTCDate = f[9];
			}
			else if (type == "GGA" && f.Length >= 10)
			{
				UTCTime = f[1];
				if (f[6] != "" && f[6] != "0")
					Position(f[2], f[3], f[4], f[5]);
				if (f[7] != "")
					NumberOfSatellites = f[7];
				Altitude = f[9];
			}
		}

		// ddmm.mmmm,N/S,dddmm.mmmm,E/W; kept as it was when a field is empty
		private void Position(string lat, string ns, string lon, string ew)
		{
			if (lat == "" || lon == "")
				return;
			DecimalLatitude = Degrees(lat) * (ns == "S" ? -1 : 1);
			DecimalLongitude = Degrees(lon) * (ew == "W" ? -1 : 1);
		}

		private static double Degrees(string v)
		{
			double d = double.Parse(v, CultureInfo.InvariantCulture);
			double deg = Math.Floor(d / 100);
			return deg + (d - deg * 100) / 60;
		}
	}
}
