using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Apro4Wm.Tests
{
	// The program with a radar detector on COM7 (a Pty): its bytes written with Feed, the program's commands read with Sent;
	// started with detector model 1 (966/660), 2 (975R) or 3 (Merlin) chosen in the GPS settings, logging alerts, more SQL on
	// config.tsi, and with a GPS receiver on COM6 when asked; and what the stand-ins print on standard error.
	sealed class Rd : IDisposable
	{
		public static string LogFile { get { return Path.Combine(App.Dir, "AvisosRD.txt"); } }

		public readonly Pty Pty = new Pty();
		public readonly Pty Gps;
		public readonly App App;
		public readonly Stderr Err = new Stderr();

		public Rd(int model, string sql = "", bool gps = false)
		{
			if (gps)
				Gps = new Pty();
			App = App.Start(() =>
			{
				App.Sql("config.tsi", "UPDATE GPS SET RECEPCION=" + model + "; UPDATE A SET P='7', GRABARPOS='S'; " + (gps ? "UPDATE GPS SET PUERTO='6'; " : "") + sql);
				Pty.PointCom(7);
				if (gps)
					Gps.PointCom(6);
			});
		}

		// The next n bytes the program sends to the detector.
		public byte[] Sent(int n = 2)
		{
			App.Wait(() => Pty.Received.Length >= n, 5000);
			Thread.Sleep(100);
			return Pty.Take();
		}

		// The detector sends bytes; returns once timerrd has read them (RDMonitor shows what it read).
		public void Feed(params byte[] bytes)
		{
			var monitor = App.Get<Control>("__main_rdmonitor");
			App.UI(() => monitor.Text = "-");
			Pty.Write(bytes);
			App.Wait(() => App.UI(() => monitor.Text) != "-", 5000);
			App.Settle();
		}

		public bool Shown(string control)
		{
			return App.UI(() => App.Get<Control>(control).Visible);
		}

		public int Bar(string bar)
		{
			object pb = App.Get<object>(bar);
			var b = (System.Windows.Forms.ProgressBar)pb.GetType().GetField("bar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pb);
			return App.UI(() => b.Visible ? b.Value : -1);
		}

		public System.Windows.Forms.Timer Timer(string name)
		{
			return App.Get<System.Windows.Forms.Timer>(name);
		}

		public static string[] Log()
		{
			return File.Exists(LogFile) ? File.ReadAllLines(LogFile) : new string[0];
		}

		public void Dispose()
		{
			try { App.Dispose(); }
			finally
			{
				Pty.Dispose();
				if (Gps != null)
					Gps.Dispose();
				Err.Dispose();
			}
		}
	}

	[Collection("Program")]
	public class DetectorTests
	{
		// The detector model chosen in the GPS settings: the detector option is locked in this version: A_GPS '' counts as "0" (LCompareEqual), so the
		// model selector of the GPS settings stays hidden. From where the lock hands on (the selector's value, which
		// fgps_close saves): the 966/660's port is opened, the GPS's speed (cut-off 0) switches it on; none switches it off.
		[Fact]
		public void TheLockedModelSelectorHandsOnTheDetectorSwitchedOnAndOff()
		{
			using (var rd = new Rd(0, "UPDATE A SET GRABARPOS='N'", gps: true))
			{
				var app = rd.App;
				var menu = app.Get<MenuItem>("__main_mnurd");
				var selector = app.Get<NumericUpDown>("__main_configgpsnum1");
				Assert.False(app.UI(() => menu.Enabled));
				app.Call("__main_mnugps_click");
				Assert.True(app.UI(() => app.Get<Control>("__main_txtpuerto").Visible));
				Assert.False(app.UI(() => selector.Visible));
				app.UI(() => selector.Value = 1);
				app.Call("__main_imggpsconfig_click");
				Assert.True(app.UI(() => menu.Enabled && menu.Text == "Antena"));
				var port = app.Get<Serial.Serial>("__main_serial2");
				Assert.True(port.PortOpen);
				Assert.Equal("1", App.Sql("config.tsi", "SELECT RECEPCION FROM GPS")[0]);
				Assert.True(app.UI(() => rd.Timer("__main_timerrd").Enabled));
				var t = new DateTime(2026, 6, 1, 10, 0, 0);
				for (int i = 0; i < 10 && rd.Pty.Received.Length < 2; i++) // a GPS fix at any speed (cut-off 0) switches it on
				{
					rd.Gps.Fix(41.3975, 2.15, 30, 90, t.AddSeconds(i));
					Thread.Sleep(500);
				}
				Assert.Equal(new byte[] { 0x80, 0x00 }, rd.Sent());
				rd.Feed(0xA5);
				Assert.True(rd.Shown("__main_lblk"));
				rd.Feed(0x90);

				app.Call("__main_mnugps_click");
				app.UI(() => selector.Value = 0);
				app.Call("__main_imggpsconfig_click");
				Assert.Equal(new byte[] { 0x00, 0x00 }, rd.Sent());
				Assert.False(port.PortOpen);
				Assert.False(app.UI(() => menu.Enabled));
				Assert.Empty(app.Errors);
			}
		}

		// The 966 reports K at strength 5: label and bar, K.wav at the detector's volume and pan, repeated by timersonidos,
		// logged once with the position; strength 0 clears it all.
		[Fact]
		public void A966KAlertSoundsShowsLogsOnceAndClears()
		{
			using (var rd = new Rd(1))
			{
				var app = rd.App;
				Assert.Equal(new byte[] { 0x80, 0x00 }, rd.Sent()); // switched on at start ("Activar antena al inicio")
				app.SetVar("main_sonidovolrd", "40"); // as FVolumen sets them
				app.SetVar("main_sonidopanrd", "200");
				rd.Feed(0xA5);
				Assert.Equal("165", app.Text("__main_rdmonitor"));
				Assert.True(rd.Shown("__main_lblk"));
				Assert.Equal(7, rd.Bar("__main_progressbark"));
				Assert.False(rd.Shown("__main_lat"));
				Assert.Matches(@"hssNET: play \S+K\.wav volume 40 pan 200", rd.Err.Text);
				var sonidos = rd.Timer("__main_timersonidos");
				Assert.True(app.UI(() => sonidos.Enabled && sonidos.Interval == 1000));
				int plays = rd.Err.Count(@"K\.wav");
				App.Wait(() => rd.Err.Count(@"K\.wav") > plays, 3000); // timersonidos repeats it
				rd.Feed(0xA5);
				var log = Rd.Log();
				Assert.Single(log);
				Assert.EndsWith(";Banda K", log[0]);
				Assert.Matches(@"^[^;]*;[^;]*;[^;]*;\d+-\d+-\d{4} \d+:\d+:\d+;Banda K$", log[0]);

				rd.Feed(0x90);
				Assert.False(rd.Shown("__main_lblk"));
				Assert.Equal(-1, rd.Bar("__main_progressbark"));
				Assert.False(app.UI(() => sonidos.Enabled));
				Assert.True(rd.Shown("__main_lat"));
				Assert.Empty(app.Errors);
			}
		}

		// Each model's settings form, opened from the Antena menu (which switches the detector off), every tick box captioned,
		// saved to its row of table A and used at once, the detector switched on again though a GPS fix came in meanwhile:
		// K unticked no longer alerts (the 975R's K bit leaves the switch-on mask: its detector filters, so a K byte still
		// alerts), the log unticked writes nothing.
		[Theory]
		[InlineData(1, "a", "A", new byte[] { 0x80, 0x00 }, new byte[] { 0x00, 0x00 }, new byte[] { 0xA5 }, false)]
		[InlineData(2, "b", "B", new byte[] { 0xC8, 0x40 }, new byte[] { 0x68, 0x40 }, new byte[] { 0x95 }, true)]
		[InlineData(3, "c", "C", new byte[] { 0x80, 0xA0 }, new byte[] { 0x80, 0xA1 }, new byte[] { 0, 0, 0x20, 5 }, false)]
		public void EachModelsSettingsAreSavedAndUsedAtOnce(int model, string f, string row, byte[] on, byte[] off, byte[] k, bool alerts)
		{
			using (var rd = new Rd(model, gps: true))
			{
				var app = rd.App;
				rd.Sent();
				app.Call("__main_mnurd_click");
				Assert.Equal(off, rd.Sent());
				var form = app.Get<Form>("__main_fconfigrd" + f);
				Assert.True(app.UI(() => form.Visible));
				Assert.DoesNotContain("", app.UI(() => form.Controls.OfType<CheckBox>().Select(c => c.Text).ToArray()));
				rd.Gps.Fix(41.3975, 2.15, 30, 90, new DateTime(2026, 6, 1, 10, 0, 0)); // at any speed (cut-off 0)
				App.Wait(() => app.Text("__main_hora").EndsWith(":00:00"));
				app.Settle();
				app.UI(() =>
				{
					app.Get<CheckBox>("__main_chkconfigrd" + f + "k").Checked = false;
					app.Get<CheckBox>("__main_chkconfigrd" + f + "log").Checked = false;
					app.Get<NumericUpDown>("__main_numcfgrd" + f).Value = 30;
				});
				app.Call("__main_imgconfigrd" + f + "guardar_click");
				Assert.Equal(on, rd.Sent());
				Assert.Equal("N|30|7|N|S", App.Sql("config.tsi", "SELECT C, V, P, GRABARPOS, Y FROM A WHERE X='" + row + "'")[0]);
				Assert.Equal("30", app.Var("main_velordcon"));
				rd.Feed(k);
				Assert.Equal(alerts, rd.Shown("__main_lblk"));
				Assert.Empty(Rd.Log());
				Assert.Empty(app.Errors);
			}
		}

		// The alarm log from the settings form's "ver": the logged detections in its table; clear (Yes) empties table and file,
		// after which (as with no file) the viewer gives message 38.
		[Fact]
		public void TheAlarmLogShowsTheDetectionsAndClearEmptiesIt()
		{
			using (var rd = new Rd(1))
			{
				var app = rd.App;
				rd.Sent();
				rd.Feed(0xA5);
				rd.Feed(0x90);
				rd.Feed(0xB3);
				Assert.Equal(2, Rd.Log().Length);
				app.Call("__main_mnurd_click");
				app.Call("__main_chkconfigrdaver_click");
				var table = app.Get<Telnorel.EnhancedControls.CEnhancedTable>("__veralarmas_veralarmastable");
				Assert.Equal(new[] { "Banda K", "Banda Ka" }, app.UI(() => table.dataTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Com."]).ToArray()));
				app.Answer(DialogResult.Yes);
				app.Call("__veralarmas_veralarmasbtnlimpiar_click");
				Assert.Equal(0, app.UI(() => table.dataTable.Rows.Count));
				Assert.Equal(0, new FileInfo(Rd.LogFile).Length);
				app.Call("__veralarmas_veralarmasbtncerrar_click");
				app.Call("__main_chkconfigrdaver_click");
				app.Settle();
				string msg38 = app.Call("__main_msg_box", "ES", "38");
				Assert.Equal(msg38, app.Boxes.Last());
				Assert.Empty(app.Errors);
			}
		}

		// A tap on the speed while the detector sounds mutes the detection's replays (no question asked).
		[Fact]
		public void ATapOnTheSpeedWhileTheDetectorSoundsMutesIt()
		{
			using (var rd = new Rd(1))
			{
				var app = rd.App;
				rd.Sent();
				rd.Feed(0xA1);
				int boxes = app.Boxes.Count;
				app.Call("__main_vel_click");
				Assert.Equal("true", app.Var("main_muterd"));
				Assert.False(app.UI(() => app.Get<System.Windows.Forms.Timer>("__main_timersonidos").Enabled)); // the repeats stop too
				int plays = rd.Err.Count(@"K\.wav");
				rd.Feed(0xA1);
				Assert.Equal(plays, rd.Err.Count(@"K\.wav"));
				Assert.Equal(boxes, app.Boxes.Count);
				rd.Feed(0x90); // the episode ends: the next one sounds again
				Assert.Equal("false", app.Var("main_muterd"));
			}
		}

		// With the detector silent, a tap asks to reset ("Soft Reset"); No does nothing; Yes locks the detector option
		// (A_GPS = encrypted "0") and removes the model, asks the device for a soft reset and closes the program.
		[Fact]
		public void ATapOnTheSilentSpeedResetsTheDetectorOptionAndCloses()
		{
			using (var rd = new Rd(1))
			{
				var app = rd.App;
				rd.Sent();
				string clear = App.Sql("config.tsi", "SELECT A_GPS FROM GPS").FirstOrDefault() ?? "";
				app.Answer(DialogResult.No);
				app.Call("__main_vel_click");
				Assert.Equal(app.Call("__main_msg_box", "ES", "11"), app.Boxes.Last());
				Assert.Equal("1|" + clear, App.Sql("config.tsi", "SELECT RECEPCION, A_GPS FROM GPS")[0]);
				Assert.DoesNotContain("soft reset", rd.Err.Text);
				Assert.True(app.UI(() => app.P.mainForm.Visible));
				app.Answer(DialogResult.Yes);
				var decrypted = typeof(Telnorel.b4p).GetMethod("__main_decryptit", BindingFlags.Instance | BindingFlags.NonPublic);
				app.Call("__main_vel_click");
				App.Wait(() => app.P.mainForm.IsDisposed, 10000);
				Assert.Contains("dzHW: soft reset asked for", rd.Err.Text);
				var row = App.Sql("config.tsi", "SELECT RECEPCION, A_GPS FROM GPS")[0].Split('|');
				Assert.Equal("0", row[0]);
				Assert.Equal("0", (string)decrypted.Invoke(app.P, new object[] { row[1] }));
				Assert.NotEqual("", row[1]);
				Assert.Empty(app.Errors);
			}
		}
	}
}
