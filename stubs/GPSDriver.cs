// Stand-in for the GPSDriver library (GPS.GPSDriver): the Windows Mobile GPS Intermediate Driver.
// Its GPS is the device named by the environment variable GPSDRIVER (e.g. GPSDRIVER=/dev/pts/7), opened raw as
// Serial opens a COM port; GetGpsData decodes what it has sent with DecodeGPS. The fields are those of the last
// fix: degrees, Speed in knots, Heading in degrees, SeaLevelAltitude in metres, Time in ticks (UTC), InvalidData
// where there is none. Without the variable, or when the device cannot be opened, Open prints one line on standard
// error and leaves Opened false, and no position is ever obtained. (A GPS on a COM port goes through Serial.)
using System;
using System.Globalization;
using System.IO;

namespace GPS
{
	public class GPSDriver
	{
		readonly Serial.Serial port = new Serial.Serial(0, 4800, "N", 8, 1);
		readonly DecodeGPS.GPS gps = new DecodeGPS.GPS();

		public int InvalidData { get { return -9999; } }
		public bool Opened { get { return port.PortOpen; } }
		public string ServiceState { get { return Opened ? "On" : "Off"; } }
		public string DeviceState { get { return Opened ? "On" : "Off"; } }
		public int SatelliteUsedCount { get { return int.Parse(gps.NumberOfSatellites, CultureInfo.InvariantCulture); } }
		public double Latitude { get { return gps.Status == "A" ? gps.DecimalLatitude : InvalidData; } }
		public double Longitude { get { return gps.Status == "A" ? gps.DecimalLongitude : InvalidData; } }
		public double SeaLevelAltitude { get { return Fix(gps.Altitude); } }
		public double EllipsoidAltitude { get { return InvalidData; } }
		public double Heading { get { return Fix(gps.CourseOverGround); } }
		public double Speed { get { return Fix(gps.SpeedOverGround); } }

		public long Time
		{
			get
			{
				if (gps.Status != "A" || gps.UTCDate.Length < 6 || gps.UTCTime.Length < 6)
					return InvalidData;
				return DateTime.ParseExact(gps.UTCDate + gps.UTCTime.Substring(0, 6), "ddMMyyHHmmss", CultureInfo.InvariantCulture).Ticks;
			}
		}

		// a value of the last fix, InvalidData without one
		double Fix(string value)
		{
			return gps.Status != "A" || value == "" ? InvalidData : double.Parse(value, CultureInfo.InvariantCulture);
		}

		public void Open()
		{
			string device = Environment.GetEnvironmentVariable("GPSDRIVER");
			if (string.IsNullOrEmpty(device))
				Console.Error.WriteLine("GPSDriver: no GPS Intermediate Driver on this machine (GPSDRIVER)");
			else if (!Opened)
			{
				try
				{
					port.Open(device);
				}
				catch (IOException e)
				{
					Console.Error.WriteLine("GPSDriver: " + e.Message);
				}
			}
		}

		public void Close()
		{
			port.PortOpen = false;
		}

		public void GetDeviceData()
		{
		}

		public bool GetGpsData(int maximumAge)
		{
			if (Opened)
				gps.GPSStream(port.InputString());
			return Opened;
		}
	}
}
