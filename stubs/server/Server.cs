// Stand-in for the servers that the program calls over HTTP:
// - the program's own backend under its base URL (config.tsi FTP column 5, e.g. http://localhost:8642/):
//   register.php (the licence server: always refuses), insertdata.php and insertdata1.php (store the reported
//   point, answer Ok), seekdata.php (the points stored near lat/lon within `time` hours, one a line:
//   ID,lat,lon,bearing,limit,type,date,road,place; "Ok" when there are none), checkversion.php ("appver-dbver":
//   appver from appver.txt, dbver the VERSION of the System.tsi served);
// - http://www.update-host.example/updates/System.tsi, the map database download: the System.tsi of the data
//   folder, else the one that the program's build makes (bin/System.tsi of the repository);
// - http://maps.google.com/maps/geo?q=lat,lon&output=csv: the nearest place of a small table, 200,6,"address".
// A small HTTP/1.1 server on 127.0.0.1 that answers direct requests (GET /path) and proxied ones
// (GET http://host/path), so that http_proxy can point the host names fixed in the code at it.
// Usage: mono Server.exe [port (8642)] [data folder (data beside the exe)] [System.tsi to serve]
// Data: points.txt (one stored point a line: the nine fields that seekdata answers, then the reporter's id and ip),
// appver.txt (the application version that checkversion answers, "Abril 2010" if absent).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Apro4WmServer
{
	public class Server : IDisposable
	{
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;
		const double NearKm = 50;
		const long FirstId = 1000001;

		// The places that the address lookup knows: lat, lon, road, address, town.
		static readonly string[][] places = {
			new[] { "40.4168", "-3.7038", "M-30", "Puerta del Sol", "Madrid" },
			new[] { "41.3874", "2.1686", "B-10", "Placa de Catalunya", "Barcelona" },
			new[] { "39.4699", "-0.3763", "V-21", "Plaza del Ayuntamiento", "Valencia" },
			new[] { "37.3891", "-5.9845", "SE-30", "Avenida de la Constitucion", "Sevilla" },
			new[] { "41.6488", "-0.8891", "Z-40", "Plaza del Pilar", "Zaragoza" },
			new[] { "43.2630", "-2.9350", "BI-30", "Gran Via", "Bilbao" },
			new[] { "36.7213", "-4.4214", "MA-20", "Calle Larios", "Malaga" },
		};

		readonly TcpListener listener;
		readonly string dataDir, systemTsi;
		readonly object store = new object();

		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		/// <summary>Starts listening on 127.0.0.1:port (0: any free port); systemTsi null: the data folder's, else the build's.</summary>
		public Server(int port, string dataDir, string systemTsi)
		{
			this.dataDir = dataDir;
			Directory.CreateDirectory(dataDir);
			if (systemTsi == null)
			{
				systemTsi = Path.Combine(dataDir, "System.tsi");
				if (!File.Exists(systemTsi))
					systemTsi = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "System.tsi"));
			}
			this.systemTsi = systemTsi;
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0], inv) : 8642;
			string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			Server s = new Server(port, Path.GetFullPath(data), args.Length > 2 ? Path.GetFullPath(args[2]) : null);
			Console.WriteLine("Listening on http://127.0.0.1:" + s.Port + "/ (data " + s.dataDir + ", System.tsi " + s.systemTsi + ")");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		public void Dispose()
		{
			listener.Stop();
		}

		void Accept()
		{
			while (true)
			{
				TcpClient c;
				try { c = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Serve(c));
			}
		}

		void Serve(TcpClient c)
		{
			using (c)
			using (NetworkStream ns = c.GetStream())
			{
				try
				{
					string head = ReadHead(ns);
					if (head == null) return;
					string line = head.Substring(0, head.IndexOf("\r\n", StringComparison.Ordinal) < 0 ? head.Length : head.IndexOf("\r\n", StringComparison.Ordinal));
					// method SP target SP version; the target may hold a raw space (the program does not encode URLs)
					int a = line.IndexOf(' '), b = line.LastIndexOf(' ');
					string target = a < 0 ? "/" : b > a ? line.Substring(a + 1, b - a - 1) : line.Substring(a + 1);
					Console.WriteLine(line);
					int status = 200;
					byte[] body;
					try { body = Answer(target, ref status); }
					catch (FileNotFoundException e) { status = 404; body = Encoding.ASCII.GetBytes(e.Message); }
					catch (Exception e) { status = 500; body = Encoding.ASCII.GetBytes(e.Message); }
					string reason = status == 200 ? "OK" : status == 404 ? "Not Found" : "Internal Server Error";
					byte[] h = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " +
						(target.EndsWith(".tsi", StringComparison.OrdinalIgnoreCase) ? "application/octet-stream" : "text/plain") +
						"\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
					ns.Write(h, 0, h.Length);
					if (!line.StartsWith("HEAD ", StringComparison.Ordinal)) ns.Write(body, 0, body.Length);
				}
				catch (IOException) { }
			}
		}

		static string ReadHead(Stream s)
		{
			StringBuilder sb = new StringBuilder();
			int ch;
			while ((ch = s.ReadByte()) >= 0)
			{
				sb.Append((char)ch);
				if (sb.Length >= 4 && sb.ToString(sb.Length - 4, 4) == "\r\n\r\n") return sb.ToString();
				if (sb.Length > 65536) return null;
			}
			return sb.Length > 0 ? sb.ToString() : null;
		}

		byte[] Answer(string target, ref int status)
		{
			if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
			{
				int p = target.IndexOf('/', 7);
				target = p < 0 ? "/" : target.Substring(p);
			}
			int q = target.IndexOf('?');
			string path = q < 0 ? target : target.Substring(0, q);
			Dictionary<string, string> args = Query(q < 0 ? "" : target.Substring(q + 1));
			string name = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
			switch (name)
			{
				case "register.php": return Text("Error: registration refused");
				case "insertdata.php":
				case "insertdata1.php": return Text(Insert(args));
				case "seekdata.php": return Text(Seek(args));
				case "checkversion.php": return Text(AppVer() + "-" + DbVer());
				case "system.tsi":
					if (!File.Exists(systemTsi)) throw new FileNotFoundException("no System.tsi: " + systemTsi);
					return File.ReadAllBytes(systemTsi);
				case "geo": return Text(Geo(args));
			}
			status = 404;
			return Text("Not found: " + path);
		}

		static byte[] Text(string s) { return Encoding.GetEncoding("iso-8859-1").GetBytes(s); }

		static Dictionary<string, string> Query(string query)
		{
			Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string kv in query.Split('&'))
			{
				int e = kv.IndexOf('=');
				if (e > 0) d[kv.Substring(0, e)] = Uri.UnescapeDataString(kv.Substring(e + 1).Replace('+', ' '));
			}
			return d;
		}

		static string Arg(Dictionary<string, string> args, string key)
		{
			string v;
			return args.TryGetValue(key, out v) ? v.Trim() : "";
		}

		static double Num(string s)
		{
			return double.Parse(s, NumberStyles.Float, inv);
		}

		string PointsFile { get { return Path.Combine(dataDir, "points.txt"); } }

		string Insert(Dictionary<string, string> args)
		{
			double lat, lon, rbo;
			if (!double.TryParse(Arg(args, "lat"), NumberStyles.Float, inv, out lat) || !double.TryParse(Arg(args, "lon"), NumberStyles.Float, inv, out lon))
				return "Error: lat/lon";
			if (!double.TryParse(Arg(args, "rbo"), NumberStyles.Float, inv, out rbo)) rbo = 360;
			DateTime date;
			if (!DateTime.TryParseExact(Arg(args, "fecha"), "yyyy-M-d H:m:s", inv, DateTimeStyles.None, out date)) date = DateTime.Now;
			string tipo = Arg(args, "tipo") == "" ? "16" : Arg(args, "tipo");
			string limite = Arg(args, "limite") == "" ? "0" : Arg(args, "limite");
			string[] place = Nearest(lat, lon);
			lock (store)
			{
				long id = FirstId;
				foreach (string[] p in Points()) id = Math.Max(id, long.Parse(p[0], inv) + 1);
				File.AppendAllText(PointsFile, string.Join(",", new[] { id.ToString(inv), lat.ToString(inv), lon.ToString(inv), rbo.ToString(inv),
					limite, tipo, date.ToString("yyyy-MM-dd HH:mm:ss", inv), place[2], place[4], Arg(args, "id"), Arg(args, "ip") }).Replace("\n", " ") + "\n");
			}
			return "Ok";
		}

		string Seek(Dictionary<string, string> args)
		{
			double lat = Num(Arg(args, "lat")), lon = Num(Arg(args, "lon")), hours = Num(Arg(args, "time"));
			DateTime since = DateTime.Now.AddHours(-hours);
			List<string> lines = new List<string>();
			lock (store)
				foreach (string[] p in Points())
					if (Km(lat, lon, Num(p[1]), Num(p[2])) <= NearKm && DateTime.ParseExact(p[6], "yyyy-MM-dd HH:mm:ss", inv) >= since)
						lines.Add(string.Join(",", p, 0, 9));
			return lines.Count == 0 ? "Ok" : string.Join("\n", lines.ToArray());
		}

		List<string[]> Points()
		{
			List<string[]> l = new List<string[]>();
			if (File.Exists(PointsFile))
				foreach (string s in File.ReadAllLines(PointsFile))
					if (s.Trim() != "") l.Add(s.Split(','));
			return l;
		}

		string AppVer()
		{
			string f = Path.Combine(dataDir, "appver.txt");
			return File.Exists(f) ? File.ReadAllText(f).Trim() : "Abril 2010";
		}

		string DbVer()
		{
			using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + systemTsi + ";Read Only=True"))
			{
				if (!File.Exists(systemTsi)) throw new FileNotFoundException("no System.tsi: " + systemTsi);
				c.Open();
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand("SELECT * FROM VERSION", c))
					return Convert.ToString(cmd.ExecuteScalar(), inv);
			}
		}

		static string Geo(Dictionary<string, string> args)
		{
			string[] q = Arg(args, "q").Split(',');
			double lat, lon;
			if (q.Length != 2 || !double.TryParse(q[0], NumberStyles.Float, inv, out lat) || !double.TryParse(q[1], NumberStyles.Float, inv, out lon))
				return "602,0,0,0";
			string[] p = Nearest(lat, lon);
			return "200,6,\"" + p[3] + ", " + p[4] + ", Spain\"";
		}

		static string[] Nearest(double lat, double lon)
		{
			string[] best = places[0];
			foreach (string[] p in places)
				if (Km(lat, lon, Num(p[0]), Num(p[1])) < Km(lat, lon, Num(best[0]), Num(best[1]))) best = p;
			return best;
		}

		static double Km(double lat1, double lon1, double lat2, double lon2)
		{
			double r = Math.PI / 180, dlat = (lat2 - lat1) * r, dlon = (lon2 - lon1) * r;
			double h = Math.Sin(dlat / 2) * Math.Sin(dlat / 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Sin(dlon / 2) * Math.Sin(dlon / 2);
			return 2 * 6371 * Math.Asin(Math.Min(1, Math.Sqrt(h)));
		}
	}
}
