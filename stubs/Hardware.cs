// Stand-in for the Hardware library (System.Hardware): idle timer, backlight, device id and screen taps of the
// Pocket PC. The backlight and taps are printed as one line each on standard error (no tap is made on this
// screen); KeepAlive has nothing to keep awake here. GetDeviceID gives a stable id of this machine
// (its machine-id, else its name).
using System.IO;

namespace System
{
	public class Hardware
	{
		public bool evWakeup { get { return true; } }

		public void KeepAlive()
		{
		}

		public void BackLightOn()
		{
			Console.Error.WriteLine("Hardware: backlight always on");
		}

		public void BackLightNormal()
		{
			Console.Error.WriteLine("Hardware: backlight normal");
		}

		public void MouseClick(int x, int y)
		{
			Console.Error.WriteLine("Hardware: tap at " + x + "," + y);
		}

		public string GetDeviceID()
		{
			foreach (string f in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
				if (File.Exists(f))
				{
					string id = File.ReadAllText(f).Trim();
					if (id != "") return id.ToUpperInvariant();
				}
			return Environment.MachineName;
		}
	}
}
