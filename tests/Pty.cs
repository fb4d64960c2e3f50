using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace Apro4Wm.Tests
{
	// A serial device stood in for by a socat pseudo-terminal pair: the program opens Device (as COMn),
	// the test writes what the device sends into the other end and reads there what the program sends.
	public sealed class Pty : IDisposable
	{
		public readonly string Device;
		readonly string dir;
		readonly Process socat;
		readonly FileStream input, output;
		readonly List<byte> received = new List<byte>();
		readonly Thread reader;

		public Pty()
		{
			dir = Path.Combine(Path.GetTempPath(), "apro4wm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Device = Path.Combine(dir, "com");
			string peer = Path.Combine(dir, "peer");
			socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Device + " pty,raw,echo=0,link=" + peer) { UseShellExecute = false });
			App.Wait(() => File.Exists(Device) && File.Exists(peer));
			// unbuffered, and one stream a direction: a buffered pty stream sends again what it has read
			input = new FileStream(peer, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
			output = new FileStream(peer, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
			reader = new Thread(Read) { IsBackground = true };
			reader.Start();
		}

		void Read()
		{
			var buf = new byte[256];
			try
			{
				int n;
				while ((n = input.Read(buf, 0, buf.Length)) > 0)
					lock (received)
						for (int i = 0; i < n; i++)
							received.Add(buf[i]);
			}
			catch (IOException) { }
			catch (ObjectDisposedException) { }
		}

		// The COMn setting that points the program's port n at this device.
		public void PointCom(int port)
		{
			Environment.SetEnvironmentVariable("COM" + port, Device);
		}

		// Runs test with a new device as the GPS Intermediate Driver's (GPSDRIVER), for the programs it starts.
		public static void AsGpsDriver(Action<Pty> test)
		{
			using (var pty = new Pty())
			{
				Environment.SetEnvironmentVariable("GPSDRIVER", pty.Device);
				try { test(pty); }
				finally { Environment.SetEnvironmentVariable("GPSDRIVER", null); }
			}
		}

		public void Write(params byte[] bytes)
		{
			output.Write(bytes, 0, bytes.Length);
			output.Flush();
		}

		public void Write(string text)
		{
			Write(Encoding.ASCII.GetBytes(text));
		}

		// What the program has sent so far; Take() also forgets it.
		public byte[] Take()
		{
			lock (received)
			{
				byte[] r = received.ToArray();
				received.Clear();
				return r;
			}
		}

		public byte[] Received
		{
			get { lock (received) return received.ToArray(); }
		}

		// One sentence: "$" + body + "*" + checksum.
		public void Nmea(string body)
		{
			byte sum = 0;
			foreach (char c in body)
				sum ^= (byte)c;
			Write("$" + body + "*" + sum.ToString("X2") + "\r\n");
		}

		// One second of a GPS receiver with a fix: RMC and GGA.
		public void Fix(double lat, double lon, double knots, double course, DateTime utc, int satellites = 8, double altitude = 650)
		{
			var c = CultureInfo.InvariantCulture;
			string pos = Angle(Math.Abs(lat), 2) + "," + (lat < 0 ? "S" : "N") + "," + Angle(Math.Abs(lon), 3) + "," + (lon < 0 ? "W" : "E");
			Nmea("GPRMC," + utc.ToString("HHmmss.fff", c) + ",A," + pos + "," + knots.ToString("0.0", c) + "," + course.ToString("0.0", c) + "," + utc.ToString("ddMMyy", c) + ",,,A");
			Nmea("GPGGA," + utc.ToString("HHmmss.fff", c) + "," + pos + ",1," + satellites.ToString("00", c) + ",1.0," + altitude.ToString("0.0", c) + ",M,50.0,M,,");
		}

		// A receiver without a fix (which may count satellites in use all the same).
		public void NoFix(DateTime utc, int satellites = 0)
		{
			Nmea("GPRMC," + utc.ToString("HHmmss.fff", CultureInfo.InvariantCulture) + ",V,,,,,,,,,,N");
			Nmea("GPGGA," + utc.ToString("HHmmss.fff", CultureInfo.InvariantCulture) + ",,,,,0," + satellites.ToString("00", CultureInfo.InvariantCulture) + ",,,M,,M,,");
		}

		static string Angle(double deg, int width)
		{
			int d = (int)deg;
			return d.ToString(new string('0', width), CultureInfo.InvariantCulture) + ((deg - d) * 60).ToString("00.0000", CultureInfo.InvariantCulture);
		}

		public void Dispose()
		{
			try { if (!socat.HasExited) socat.Kill(); } catch (InvalidOperationException) { }
			input.Dispose();
			output.Dispose();
			Directory.Delete(dir, true);
		}
	}
}
