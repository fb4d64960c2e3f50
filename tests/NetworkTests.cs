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
		static readonly Apro4WmServer.Server server;

		static Net()
		{
			Directory.CreateDirectory(Data);
			File.Copy(Path.Combine(App.Dir, "pristine", "System.tsi"), Served, true);
			server = new Apro4WmServer.Server(0, Data, Served);
		}

		public static int Port { get { return server.Port; } }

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
			App.Sql("config.tsi", "UPDATE FTP SET HTTP='" + App.Encrypt("http://localhost:" + port + "/") + "'");
			Proxy("http://127.0.0.1:" + port);
		}

		// http_proxy as a program started now would see it (null: none).
		public static void Proxy(string url)
		{
			Environment.SetEnvironmentVariable("http_proxy", url);
			WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
		}

		// A server that gives every request the same body (the replies the stand-in never gives); the requests are kept.
		public sealed class Fixed : IDisposable
		{
			readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			public readonly System.Collections.Generic.List<string> Requests = new System.Collections.Generic.List<string>();
			public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

			public volatile string Body;

			public Fixed(string body)
			{
				Body = body;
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
								int ch;
								while (!head.ToString().EndsWith("\r\n\r\n") && (ch = s.ReadByte()) >= 0)
									head.Append((char)ch);
								lock (Requests) Requests.Add(head.ToString().Split('\r')[0]);
								byte[] b = Encoding.ASCII.GetBytes(Body), h = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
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
	public class NetworkTests : IDisposable
	{
		public void Dispose()
		{
			Net.Proxy(null);
		}

		// Message id of the program's list, in its language.
		public static string Msg(App app, string id)
		{
			return app.Call("__main_msg_box", app.Var("main_lang"), id);
		}

		// The program with the server at port and its GPS on the pseudo-terminal at COM6 (settings: more of GPS's columns).
		static App StartWithGps(Pty pty, int port, string settings = "")
		{
			return App.Start(() =>
			{
				Net.Point(port);
				App.Sql("config.tsi", "UPDATE GPS SET PUERTO='6'" + settings + " WHERE ID=1");
				pty.PointCom(6);
			});
		}

		// Sends fixes on the GPS pseudo-terminal until the program shows a position.
		internal static void Fix(Pty pty, App app, double lat, double lon)
		{
			App.Wait(() =>
			{
				pty.Fix(lat, lon, 30, 90, DateTime.UtcNow);
				Thread.Sleep(300);
				double d;
				return double.TryParse(app.Text("__main_lat"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
			});
		}

		// A stored point sent from the user-points form (menu "Enviar posición") reaches the server with its type,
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
				Assert.Equal(new[] { "40.5", "-3.6", "90", "60", "2" }, new[] { p[1], p[2], p[3], p[4], p[5] });
				Assert.Equal(Net.Me(), new[] { p[9], p[10] });
			}
		}

		// Sending a stored point: a reply other than Ok is shown as it is; no server gives message 45.
		[Fact]
		public void SendingAStoredPointShowsARefusalAndALostConnection()
		{
			using (var refusing = new Net.Fixed("Punto repetido"))
			using (var app = App.Start(() =>
			{
				Net.Point(refusing.Port);
				App.Sql("config.tsi", "INSERT INTO DATOS_USUARIO VALUES (40.5,-3.6,90,'','','',1,'2026-01-02 10:00:00',0)");
			}))
			{
				app.Call("__main_mnuusuario_click");
				app.UI(() => app.Get<ComboBox>("__main_txtdulim").SelectedIndex = 0);
				app.Call("__main_mnudu1_click");
				Assert.Equal("Punto repetido", app.Boxes.Last());
				Assert.Contains("/insertdata1.php?", refusing.Requests.Single());
				refusing.Dispose();
				app.Call("__main_mnudu1_click");
				Assert.Equal(Msg(app, "45"), app.Boxes.Last());
				Assert.Empty(app.Errors);
			}
		}

		// Storing a user point: only with online warnings on, a stored point is also sent with insertdata.php (the fix and its
		// course) and kept in DATOS_USUARIO.
		[Fact]
		public void StoringAPointWithOnlineWarningsOnAlsoSendsIt()
		{
			File.Delete(Net.Points);
			using (var pty = new Pty())
			using (var app = StartWithGps(pty, Net.Port, ", BACKGROUND=1"))
			{
				Fix(pty, app, 41.39, 2.16);
				app.Call("__main_btnmemorizar_click");
				Assert.Empty(app.Errors);
				var p = File.ReadAllLines(Net.Points).Single().Split(',');
				Assert.Equal(new[] { "41.39", "2.16", "90" }, new[] { p[1], p[2], p[3] });
				Assert.Equal(Net.Me(), new[] { p[9], p[10] });
				Assert.Equal("41.39|2.16|90.0|16", App.Sql("config.tsi", "SELECT LATITUD, LONGITUD, RUMBO, TIPO FROM DATOS_USUARIO").Single());
				app.SetVar("main_datos_online", "false"); // online warnings off (as the online settings or a phone call leave it): kept, not sent
				app.Call("__main_btnmemorizar_click");
				Assert.Equal(2, App.Sql("config.tsi", "SELECT * FROM DATOS_USUARIO").Length);
				Assert.Single(File.ReadAllLines(Net.Points));
			}
		}

		// "Descargar avisos on-line ya" asks seekdata.php for the warnings near the fix of the last OLRESPONSE hours:
		// a new warning is inserted into RADARES with its bearing, road and speed encrypted, a known one gets its road updated.
		[Fact]
		public void DownloadingOnlineWarningsInsertsNewOnesAndUpdatesKnownOnes()
		{
			string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			File.WriteAllLines(Net.Points, new[] {
				"5000,41.41,2.11,95.7,0,16," + now + ",B-20,Ronda de Dalt,x,0.0.0.0",
				"3,41.42,2.19,0,0,1," + now + ",C-31,Nueva,x,0.0.0.0" });
			using (var pty = new Pty())
			using (var app = StartWithGps(pty, Net.Port))
			{
				Fix(pty, app, 41.39, 2.16);
				int boxes = app.Boxes.Count;
				app.Call("__main_mnudesonline_click");
				Assert.Empty(app.Errors);
				Assert.Equal(boxes, app.Boxes.Count);
				string[] row = App.Sql("System.tsi", "SELECT LATITUD, LONGITUD, RUMBO, TIPO, CARRETERA, VEL, FECHA, ESPECIAL FROM RADARES WHERE ID=5000").Single().Split('|');
				Assert.Equal(new[] { "41.41", "2.11", "16", now, "S" }, new[] { row[0], row[1], row[3], row[6], row[7] });
				Assert.Equal(new[] { "95", "(B-20) Ronda de Dalt", "0" }, new[] { app.Call("__main_decryptit", row[2]), app.Call("__main_decryptit", row[4]), app.Call("__main_decryptit", row[5]) });
				string[] known = App.Sql("System.tsi", "SELECT TIPO, CARRETERA FROM RADARES WHERE ID=3").Single().Split('|');
				Assert.Equal("1", known[0]);
				Assert.Equal("(C-31) Nueva", app.Call("__main_decryptit", known[1]));
				Assert.Equal(11, int.Parse(App.Sql("System.tsi", "SELECT COUNT(*) FROM RADARES").Single()));
			}
		}

		// The online warnings' download from timer1: with online warnings on, every OLREQUEST minutes (here 0.01: every 1.2 ticks of 500 ms).
		[Fact]
		public void OnlineWarningsAreDownloadedByTheTimer()
		{
			File.WriteAllLines(Net.Points, new[] { "5001,41.41,2.11,10,0,16," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ",B-20,Ronda,x,0.0.0.0" });
			using (var pty = new Pty())
			using (var app = StartWithGps(pty, Net.Port, ", BACKGROUND=1, OLREQUEST=0.01"))
			{
				Fix(pty, app, 41.39, 2.16);
				App.Wait(() => App.Sql("System.tsi", "SELECT COUNT(*) FROM RADARES WHERE ID=5001").FirstOrDefault() == "1");
				Assert.Empty(app.Errors);
			}
		}

		// The online warnings' download: the status replies. "Ok" (anywhere in the reply) brings nothing; NoReg, OFF and Cad are explained;
		// a line without its nine fields gives message 45 and closes the transaction; no server: nothing, as the code
		// decides (__datosonline_seekdatahttp answers "-1", which __datosonline_descargarinfo leaves silently).
		[Fact]
		public void OnlineWarningStatusRepliesAndFailures()
		{
			using (var reply = new Net.Fixed(""))
			using (var pty = new Pty())
			using (var app = StartWithGps(pty, reply.Port))
			{
				Fix(pty, app, 41.39, 2.16);
				int boxes = app.Boxes.Count;
				foreach (string body in new[] { "7000,41.4,2.1,0,0,16,2026-01-01 00:00:00,A,B\nOk", "NoReg", "OFF", "Cad" })
				{
					reply.Body = body.Replace("\\n", "\n");
					app.Call("__main_mnudesonline_click");
				}
				Assert.Equal(new[] { "Dispositivo no activado para modo de avisos On-Line", "Modo de avisos On-Line inhabilitado!",
					"Modo de avisos On-Line caducado! - Renueve la licencia" }, app.Boxes.Skip(boxes));
				Assert.Empty(App.Sql("System.tsi", "SELECT * FROM RADARES WHERE ID=7000"));
				reply.Body = "7001,41.4,2.1";
				var timer3 = app.Get<System.Windows.Forms.Timer>("__main_timer3");
				app.UI(() => timer3.Enabled = true);
				app.Call("__main_mnudesonline_click");
				Assert.Equal(Msg(app, "45"), app.Boxes.Last());
				Assert.True(app.UI(() => timer3.Enabled));
				Assert.Equal("1", App.Sql("System.tsi", "DELETE FROM RADARES WHERE ID=1; SELECT changes();").Single());
				boxes = app.Boxes.Count;
				reply.Dispose();
				app.Call("__main_mnudesonline_click");
				Assert.Equal(boxes, app.Boxes.Count);
				Assert.Empty(app.Errors);
			}
		}

		// At start, with online warnings on and purging set, online warnings (type 16) older than DEPURAR_CADA hours go.
		[Fact]
		public void OldOnlineWarningsArePurgedAtStart()
		{
			string recent = DateTime.UtcNow.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss");
			using (var app = App.Start(() =>
			{
				App.Sql("config.tsi", "UPDATE GPS SET BACKGROUND=1, DEPURAR=1, DEPURAR_CADA=24 WHERE ID=1");
				App.Sql("System.tsi", "INSERT INTO RADARES (ID, LATITUD, LONGITUD, TIPO, FECHA) VALUES (900,41,2,16,'2020-01-01 00:00:00'), (901,41,2,16,'" + recent + "'), (902,41,2,1,'2020-01-01 00:00:00')");
			}))
			{
				Assert.Empty(app.Errors);
				Assert.Equal(new[] { "901", "902" }, App.Sql("System.tsi", "SELECT ID FROM RADARES WHERE ID>=900 ORDER BY ID"));
			}
		}

		// DEPURAR_CADA 1000 purges every online warning.
		[Fact]
		public void PurgingEveryThousandHoursPurgesAllOnlineWarnings()
		{
			using (var app = App.Start(() =>
			{
				App.Sql("config.tsi", "UPDATE GPS SET BACKGROUND=1, DEPURAR=1, DEPURAR_CADA=1000 WHERE ID=1");
				App.Sql("System.tsi", "INSERT INTO RADARES (ID, LATITUD, LONGITUD, TIPO, FECHA) VALUES (901,41,2,16,'" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + "')");
			}))
			{
				Assert.Empty(App.Sql("System.tsi", "SELECT ID FROM RADARES WHERE TIPO=16"));
				Assert.Equal("10", App.Sql("System.tsi", "SELECT COUNT(*) FROM RADARES").Single());
			}
		}

		// In the evaluation version the map download is refused with message 20 (the code's check), System.tsi untouched.
		// The registered branch of __main_imgbtnftpdownload_click is then followed from there, without a licence: the
		// download sub itself, then System.tsi reopened and the version looked up, as that branch does; closing the form reopens it.
		[Fact]
		public void DownloadingTheMapIsRefusedUnregisteredAndTheDownloadReplacesSystemTsi()
		{
			App.Sql(Net.Served, "UPDATE VERSION SET VERSION='Diciembre 2026'; INSERT INTO RADARES (ID, LATITUD, LONGITUD, TIPO) VALUES (4242, 40, -3, 1);");
			using (var app = App.Start(() => Net.Point(Net.Port)))
			{
				string db = Path.Combine(App.Dir, "System.tsi");
				byte[] before = File.ReadAllBytes(db);
				app.Call("__main_mnuactualizarftp_click");
				Assert.Equal("Usuario NO registrado", app.Text("__main_lblftpreguser"));
				app.Call("__main_imgbtnftpdownload_click");
				Assert.Equal(Msg(app, "20"), app.Boxes.Last());
				Assert.Equal(before, File.ReadAllBytes(db));

				// a download whose connection is reset halfway says so; the next one replaces even a longer file whole
				var cut = new TcpListener(IPAddress.Loopback, 0);
				cut.Start();
				new Thread(() =>
				{
					using (TcpClient c = cut.AcceptTcpClient())
					{
						NetworkStream s = c.GetStream();
						var head = new StringBuilder();
						while (!head.ToString().EndsWith("\r\n\r\n"))
							head.Append((char)s.ReadByte());
						byte[] h = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100000\r\n\r\n");
						s.Write(h, 0, h.Length);
						s.Write(new byte[10000], 0, 10000);
						Thread.Sleep(300);
						c.LingerState = new LingerOption(true, 0);
						c.Client.Close();
					}
				}) { IsBackground = true }.Start();
				Net.Proxy("http://127.0.0.1:" + ((IPEndPoint)cut.LocalEndpoint).Port);
				app.Call("__main_mnuactualizardownloadfile", app.Get<string>("b4pdir") + "\\System.tsi", "http://www.update-host.example/updates/System.tsi");
				cut.Stop();
				Assert.Single(app.Errors);
				Net.Proxy("http://127.0.0.1:" + Net.Port);
				File.AppendAllText(db, new string('x', 50000)); // a local file longer than the one downloaded
				app.Call("__main_mnuactualizardownloadfile", app.Get<string>("b4pdir") + "\\System.tsi", "http://www.update-host.example/updates/System.tsi");
				app.UI(() => app.Get<B4PSQL.Connection>("__main_dbsystem").Open("Data Source = " + app.Get<string>("b4pdir") + "\\System.tsi"));
				app.Call("__main_buscar_datos_version");
				Assert.Single(app.Errors);
				Assert.Equal(File.ReadAllBytes(Net.Served), File.ReadAllBytes(db));
				Assert.Equal("Versión actual B.D.:Diciembre 2026", app.Text("__main_lblftpver"));
				Assert.Equal(new FileInfo(db).Length / 4096 + 200, app.Get<ProgressBar.ProgressBar>("__main_progressbarupdate").Maximum);
				app.UI(() => app.Get<CEnhancedForm>("__main_fftpdowload").close());
				Assert.Single(app.Errors);
				app.Call("__main_mnuinfo_click");
				Assert.Contains("Mapa de puntos: Diciembre 2026", app.Boxes.Last());
			}
			File.Copy(Path.Combine(App.Dir, "pristine", "System.tsi"), Net.Served, true);
		}

		// "Comprobar actualizaciones" compares checkversion.php's "appver-dbver" with "Abril 2010" and System.tsi's
		// VERSION: a new program and a new database are both told (in a PopUp2, as on the device).
		[Fact]
		public void CheckingForUpdatesTellsTheNewVersions()
		{
			File.WriteAllText(Path.Combine(Net.Data, "appver.txt"), "Mayo 2011");
			App.Sql(Net.Served, "UPDATE VERSION SET VERSION='Enero 2027'");
			try
			{
				using (var app = App.Start(() => Net.Point(Net.Port)))
				{
					app.Call("__main_mnucomprobarver_click");
					Assert.Equal(Msg(app, "47") + "Mayo 2011\r\n" + Msg(app, "48") + "Enero 2027", app.PopUps.Last());
					Assert.Empty(app.Errors);
				}
			}
			finally
			{
				File.Delete(Path.Combine(Net.Data, "appver.txt"));
				File.Copy(Path.Combine(App.Dir, "pristine", "System.tsi"), Net.Served, true);
			}
		}

		// The update check at start, when the registry's CheckForUpdates is 1: the same versions give "no updates".
		[Fact]
		public void CheckingForUpdatesAtStartFindsNone()
		{
			using (var app = App.Start(() =>
			{
				Net.Point(Net.Port);
				string reg = Path.Combine(App.Dir, "registry.updates.txt");
				File.WriteAllText(reg, "key 80000001 Software\\APRO4WM\nvalue 4 01000000 CheckForUpdates\n");
				Environment.SetEnvironmentVariable("APRO4WM_REGISTRY", reg);
			}))
			{
				Assert.Equal(Msg(app, "49"), app.PopUps.Last());
				Assert.Empty(app.Errors);
			}
		}

		// "¿Dónde estoy?" shows (in a PopUp2) the address of the current position that the address lookup (maps.google.com,
		// fixed in the code, reached through http_proxy) answers.
		[Fact]
		public void WhereAmIShowsTheAddressOfThePosition()
		{
			using (var pty = new Pty())
			using (var app = StartWithGps(pty, Net.Port))
			{
				Fix(pty, app, 40.417, -3.704);
				app.Call("__main_mnudonde_click");
				Assert.Equal("Puerta del Sol, Madrid, Spain", app.PopUps.Last());
				Assert.Empty(app.Errors);
			}
		}

		// "¿Dónde estoy?": no fix gives message 6 "Sin Datos"; no server gives message 45.
		[Fact]
		public void WhereAmIWithoutAFixOrAServer()
		{
			using (var pty = new Pty())
			using (var app = StartWithGps(pty, Net.Dead()))
			{
				app.Call("__main_mnudonde_click");
				Assert.Equal(Msg(app, "6"), app.PopUps.Last());
				Fix(pty, app, 40.417, -3.704);
				app.Call("__main_mnudonde_click");
				Assert.Equal(Msg(app, "45"), app.Boxes.Last());
				Assert.Empty(app.Errors);
			}
		}
	}
}
