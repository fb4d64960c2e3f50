// Stand-in for the GPSDriver library (GPS.GPSDriver): the Windows Mobile GPS Intermediate Driver.
// This machine has no such driver: Open prints one line on standard error and leaves Opened false, no position
// is ever obtained, and every field holds InvalidData. (A GPS on a serial port goes through Serial and DecodeGPS.)
using System;

namespace GPS
{
	public class GPSDriver
	{
		public int InvalidData { get { return -9999; } }
		public bool Opened { get; private set; }
		public string ServiceState { get { return "Off"; } }
		public string DeviceState { get { return "Off"; } }
		public int SatelliteUsedCount { get { return 0; } }
		public double Latitude { get { return InvalidData; } }
		public double Longitude { get { return InvalidData; } }
		public double SeaLevelAltitude { get { return InvalidData; } }
		public double EllipsoidAltitude { get { return InvalidData; } }
		public double Heading { get { return InvalidData; } }
		public double Speed { get { return InvalidData; } }
		public long Time { get { return InvalidData; } }

		public void Open()
		{
			Console.Error.WriteLine("GPSDriver: no GPS Intermediate Driver on this machine");
			Opened = false;
		}

		public void Close()
		{
			Opened = false;
		}

		public void GetDeviceData()
		{
		}

		public bool GetGpsData(int maximumAge)
		{
			return false;
		}
	}
}
