using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	// The server stand-in (stubs/server) on a free port of this machine, started once; Point(port) in a test's prepare
	// makes it the program's base URL (config.tsi FTP column 5, encrypted as __main_encryptit does) and its http_proxy,
	// which the host names fixed in the code (the map download, the address lookup) go through.
	public static class Net
	{
		public static readonly string Data = Path.Combine(Path.GetTempPath(), "apro4wm-server-" + Guid.NewGuid().ToString("N"));
		// the System.tsi that the stand-in serves and whose VERSION checkversion.php answers
		public static readonly string Served = Path.Combine(Data, "System.tsi");
		static Apro4WmServer.Server server;

		public static int Port
		{
			get
			{
				if (server == null)
				{
					Directory.CreateDirectory(Data);
					File.Copy(Path.Combine(App.Dir, "pristine", "System.tsi"), Served, true);
					server = new Apro4WmServer.Server(0, Data, Served);
				}
				return server.Port;
			}
		}

		public static string Points { get { return Path.Combine(Data, "points.txt"); } }

		// A port of this machine where nothing listens.
		public static int Dead()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}

		public static void Point(int port)
		{
			var bytes = new Common.Crypto().Encrypt("427143", Encoding.UTF8.GetBytes("http://localhost:" + port + "/"));
			App.Sql("config.tsi", "UPDATE FTP SET HTTP='" + string.Concat(bytes.Select(b => b.ToString("X2"))) + "'");
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
			WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
		}

		// A server that gives every request the same body (the replies the stand-in never gives); the requests are kept.
		public sealed class Fixed : IDisposable
		{
			readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			public readonly System.Collections.Generic.List<string> Requests = new System.Collections.Generic.List<string>();
			public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

			public Fixed(string body)
			{
				listener.Start();
				new Thread(() =>
				{
					try
					{
						while (true)
							using (TcpClient c = listener.AcceptTcpClient())
							using (NetworkStream s = c.GetStream())
							{
								var head = new StringBuilder();
								while (!head.ToString().EndsWith("\r\n\r\n"))
									head.Append((char)s.ReadByte());
								lock (Requests) Requests.Add(head.ToString().Split('\r')[0]);
								byte[] b = Encoding.ASCII.GetBytes(body), h = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
								s.Write(h, 0, h.Length);
								s.Write(b, 0, b.Length);
							}
					}
					catch (Exception) { }
				}) { IsBackground = true }.Start();
			}

			public void Dispose() { listener.Stop(); }
		}

		// What the program reports as this machine: the first adapter's MAC and IP, else the device ID and 0.0.0.0.
		public static string[] Me()
		{
			var nics = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus != OperationalStatus.Down && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.OrderBy(n => int.Parse(File.ReadAllText("/sys/class/net/" + n.Name + "/ifindex"))).ToArray();
			if (nics.Length == 0)
				return new[] { new System.Hardware().GetDeviceID(), "0.0.0.0" };
			var ip = nics[0].GetIPProperties().UnicastAddresses.Select(a => a.Address).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
			return new[] { File.ReadAllText("/sys/class/net/" + nics[0].Name + "/address").Trim().ToUpperInvariant().Replace(':', '-'), ip == null ? "0.0.0.0" : ip.ToString() };
		}
	}

	[Collection("Program")]
	public class NetworkTests
	{
		// P23: a stored point sent from the user-points form (menu "Enviar posición") reaches the server with its type,
		// limit and this machine's MAC and IP.
		[Fact]
		public void SendingAStoredPointReachesTheServer()
		{
			File.Delete(Net.Points);
			using (var app = App.Start(() =>
			{
				Net.Point(Net.Port);
				App.Sql("config.tsi", "INSERT INTO DATOS_USUARIO VALUES (40.5,-3.6,90,'M-40','12','',2,'2026-01-02 10:00:00',0)");
			}))
			{
				app.Call("__main_mnuusuario_click");
				app.UI(() => app.Get<ComboBox>("__main_txtdulim").SelectedIndex = 5);
				int boxes = app.Boxes.Count;
				app.Call("__main_mnudu1_click");
				Assert.Empty(app.Errors);
				Assert.Equal(boxes, app.Boxes.Count);
				var p = File.ReadAllLines(Net.Points).Single().Split(',');
				string[] me = Net.Me();
				Assert.Equal(new[] { "40.5", "-3.6", "90", "60", "2" }, new[] { p[1], p[2], p[3], p[4], p[5] });
				Assert.Equal(me, new[] { p[9], p[10] });
			}
		}
	}
}
