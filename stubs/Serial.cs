// Stands in for Basic4ppc's Serial library (Serial.Serial): a COM port read and written as a stream.
// COM port n is the device named by the environment variable COMn (e.g. COM6=/dev/pts/7), default /dev/ttyS(n-1);
// it is set to raw, non-blocking reads with stty, so that it also works on a pseudo-terminal (socat).
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Serial
{
	public class Serial
	{
		private FileStream port;
		private MemoryStream received = new MemoryStream();

		public Serial(int commPort, int bitRate, string parity, int dataBits, float stopBits)
		{
			CommPort = commPort;
			BitRate = bitRate;
			Parity = parity;
			DataBits = dataBits;
			StopBits = stopBits;
		}

		public int CommPort { get; set; }
		public int BitRate { get; set; }
		public int DataBits { get; set; }
		public float StopBits { get; set; }
		public string Parity { get; set; }

		public bool PortOpen
		{
			get { return port != null; }
			set
			{
				if (value == PortOpen)
					return;
				if (value)
					Open();
				else
				{
					port.Close();
					port = null;
					received.SetLength(0);
				}
			}
		}

		private void Open()
		{
			string device = Environment.GetEnvironmentVariable("COM" + CommPort);
			if (string.IsNullOrEmpty(device))
				device = "/dev/ttyS" + (CommPort - 1);
			Open(device);
		}

		// also the GPS driver's device (GPSDriver)
		internal void Open(string device)
		{
			FileStream fs = new FileStream(device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
			string p = Parity == "E" ? "parenb -parodd" : Parity == "O" ? "parenb parodd" : "-parenb";
			// min 0 time 0: a read returns at once with what is waiting, possibly nothing
			Process stty = Process.Start(new ProcessStartInfo("stty", "-F " + device + " raw -echo min 0 time 0 " + BitRate
				+ " cs" + DataBits + " " + p + (StopBits >= 2 ? " cstopb" : " -cstopb")) { UseShellExecute = false });
			stty.WaitForExit();
			port = fs;
		}

		// moves what the device has into the buffer
		private void Receive()
		{
			byte[] b = new byte[4096];
			int n;
			while ((n = port.Read(b, 0, b.Length)) > 0)
				received.Write(b, 0, n);
		}

		public int InBufferCount
		{
			get
			{
				Receive();
				return (int)received.Length;
			}
		}

		public byte[] InputArray()
		{
			Receive();
			byte[] b = received.ToArray();
			received.SetLength(0);
			return b;
		}

		public string InputString()
		{
			return Encoding.ASCII.GetString(InputArray());
		}

		public void Output(byte[] data)
		{
			port.Write(data, 0, data.Length);
			port.Flush();
		}
	}
}
