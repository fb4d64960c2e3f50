using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Apro4Wm.Tests
{
	// The detector's byte rules per model and its error paths.
	[Collection("Program")]
	public class DetectorRulesTests
	{
		// 966/660: a band switched off in table A is ignored; per band the strongest byte counts; Ka before K before Ku (X.wav);
		// the strength sets the repeat period (9 gives 700 ms; its bar, 11, over the maximum is passed over).
		[Fact]
		public void A966FiltersBandsKeepsTheStrongestAndRanksKaKKu()
		{
			using (var rd = new Rd(1))
			{
				var app = rd.App;
				rd.Sent();
				var sonidos = rd.Timer("__main_timersonidos");
				rd.Feed(0x95);
				Assert.True(rd.Shown("__main_lblku"));
				Assert.Equal(7, rd.Bar("__main_progressbarku"));
				Assert.Matches(@"play \S+X\.wav", rd.Err.Text);
				rd.Feed(0x90);
				app.SetVar("main_actrd_ku", "N"); // Ku unticked in the detector's settings
				rd.Feed(0x95);
				Assert.Equal("false", app.Var("main_estoysonandord"));
				rd.Feed(0xA2, 0xA6, 0xA3);
				Assert.Equal(8, rd.Bar("__main_progressbark"));
				Assert.Equal(900, app.UI(() => sonidos.Interval));
				rd.Feed(0xA9);
				Assert.Equal(700, app.UI(() => sonidos.Interval));
				rd.Feed(0xA3, 0xB2);
				Assert.True(rd.Shown("__main_lblka"));
				Assert.Equal(4, rd.Bar("__main_progressbarka"));
				Assert.Equal(1800, app.UI(() => sonidos.Interval));
				Assert.Matches(@"play \S+Ka\.wav[^\n]*\n$", rd.Err.Text);
				Assert.Equal(new[] { "Banda Ku", "Banda K" }, Rd.Log().Select(l => l.Split(';').Last()).ToArray());
				Assert.Empty(app.Errors);
			}
		}

		// 975R: X (0x81-0x89) alerts as "Banda X" with X.wav; K 0x91-0x99; Ka 0xA1-0xA9 labelled "Ka"; Ka Super-Wide 0xF1-0xF9 "Ka SW".
		[Fact]
		public void A975RDecodesXKKaAndSuperWide()
		{
			using (var rd = new Rd(2))
			{
				var app = rd.App;
				rd.Sent();
				rd.Feed(0x85);
				Assert.Equal("133", app.Text("__main_rdmonitor"));
				Assert.True(rd.Shown("__main_lblku"));
				Assert.Equal(7, rd.Bar("__main_progressbarku"));
				Assert.Matches(@"play \S+X\.wav", rd.Err.Text);
				Assert.EndsWith(";Banda X", Rd.Log().Last());
				rd.Feed(0x80);
				Assert.False(rd.Shown("__main_lblku"));
				rd.Feed(0x93);
				Assert.Equal(5, rd.Bar("__main_progressbark"));
				rd.Feed(0xA4);
				Assert.Equal("Ka", app.Text("__main_lblka"));
				Assert.Equal(6, rd.Bar("__main_progressbarka"));
				rd.Feed(0xF7);
				Assert.Equal("Ka SW", app.Text("__main_lblka"));
				Assert.Equal(9, rd.Bar("__main_progressbarka"));
				Assert.Empty(app.Errors);
			}
		}

		// 975R: each band ticked sets its bit of the switch-on command (X 40, K 20, Ka 08, Ka1-3 04/02/01, Ka4 80 of byte 1,
		// byte 1 always 40); switching off clears bit 80 of byte 0.
		[Fact]
		public void A975RCommandsCarryTheBandMask()
		{
			using (var rd = new Rd(2, "UPDATE A SET B='S', C='S', D='S', E='S', F='S', G='S', H='S' WHERE X='B'"))
			{
				var app = rd.App;
				Assert.Equal(new byte[] { 0xEF, 0xC0 }, rd.Sent());
				app.Call("__main_mnurd_click");
				Assert.Equal(new byte[] { 0x6F, 0xC0 }, rd.Sent());
			}
		}

		// Merlin: frames 00 00 <band> <strength>: 20 = K, 10/08/04/02/01 = Ka and its sub-bands by label; another frame is
		// ignored; a poll with nothing from the detector silences and clears. The log switched off in table A writes nothing.
		[Fact]
		public void AMerlinDecodesItsFramesAndSilenceClears()
		{
			using (var rd = new Rd(3, "UPDATE A SET GRABARPOS='N'"))
			{
				var app = rd.App;
				Assert.Equal(new byte[] { 0x80, 0xA0 }, rd.Sent());
				rd.Feed(0, 0, 0x20, 3);
				Assert.Equal("00323", app.Text("__main_rdmonitor"));
				Assert.Equal(5, rd.Bar("__main_progressbark"));
				Assert.Matches(@"play \S+K\.wav", rd.Err.Text);
				rd.Feed(0, 0, 0x08, 6);
				Assert.Equal("Ka34.26", app.Text("__main_lblka"));
				Assert.Equal(8, rd.Bar("__main_progressbarka"));
				rd.Feed(1, 0, 0x02, 4);
				Assert.Equal("Ka34.26", app.Text("__main_lblka"));
				Assert.Equal(8, rd.Bar("__main_progressbarka"));
				App.Wait(() => !rd.Shown("__main_lblka"), 3000);
				Assert.False(rd.Shown("__main_lblk"));
				Assert.Equal("false", app.Var("main_estoysonandord"));
				Assert.Empty(Rd.Log());
				Assert.Empty(app.Errors);
			}
		}

		// With a GPS: under the cut-off speed (A.V, km/h) the detector is switched off, at or over it switched on again;
		// a detection is logged with the GPS's position and course.
		[Fact]
		public void TheSpeedSwitchesTheDetectorAroundTheCutOff()
		{
			using (var rd = new Rd(1, "UPDATE A SET V=50 WHERE X='A'", gps: true))
			{
				var app = rd.App;
				Assert.Equal(new byte[] { 0x80, 0x00 }, rd.Sent());
				var t = new DateTime(2026, 6, 1, 10, 0, 0);
				for (int i = 0; i < 10 && rd.Pty.Received.Length < 2; i++)
				{
					rd.Gps.Fix(41.3975, 2.15, 20, 90, t.AddSeconds(i)); // 37 km/h
					Thread.Sleep(500);
				}
				Assert.Equal(new byte[] { 0x00, 0x00 }, rd.Sent());
				Assert.Equal("false", app.Var("main_antenaencendida"));
				for (int i = 10; i < 20 && rd.Pty.Received.Length < 2; i++)
				{
					rd.Gps.Fix(41.3975, 2.15, 27, 90, t.AddSeconds(i)); // 50 km/h
					Thread.Sleep(500);
				}
				Assert.Equal(new byte[] { 0x80, 0x00 }, rd.Sent());
				rd.Feed(0xA5);
				Assert.StartsWith("41.3975;2.15;90.0;", Rd.Log().Last());
				Assert.Empty(app.Errors);
			}
		}

		// A detector port that cannot be opened: woconn.mp3, the detector disabled and its menu greyed.
		[Fact]
		public void ADetectorPortThatCannotOpenDisablesTheDetector()
		{
			Environment.SetEnvironmentVariable("COM9", "/nonexistent/com9");
			using (var rd = new Rd(1, "UPDATE A SET P='9'"))
			{
				var app = rd.App;
				Assert.Matches(@"FMOD: play \S+woconn\.mp3", rd.Err.Text);
				Assert.Equal("0", app.Var("main_tipord"));
				Assert.Equal("false", app.Var("main_actrd"));
				Assert.False(app.UI(() => app.Get<MenuItem>("__main_mnurd").Enabled));
				Assert.Empty(rd.Pty.Received);
				Assert.Empty(app.Errors);
			}
		}

		// A Merlin frame cut short is passed over, and a model reset to 0 while polling reads nothing: the detector stays on.
		// A failure while polling (here K.wav missing) takes the error branch: port closed, detector disabled, woconn.mp3.
		[Fact]
		public void ACutFrameIsPassedOverAndAFailureWhilePollingClosesThePortAndDisablesTheDetector()
		{
			string wav = System.IO.Path.Combine(App.Dir, "K.wav");
			using (var rd = new Rd(3))
			{
				var app = rd.App;
				var port = app.Get<Serial.Serial>("__main_serial2");
				rd.Sent();
				rd.Feed(0, 0);
				Assert.True(port.PortOpen && app.UI(() => rd.Timer("__main_timerrd").Enabled));
				app.SetVar("main_tipord", "0");
				Thread.Sleep(1500);
				Assert.True(app.P.mainForm.BeginInvoke((MethodInvoker)delegate { }).AsyncWaitHandle.WaitOne(5000), "the detector's timer hangs");
				Assert.True(port.PortOpen);
				app.SetVar("main_tipord", "3");
				System.IO.File.Move(wav, wav + ".away");
				try
				{
					rd.Pty.Write(0, 0, 0x20, 3);
					App.Wait(() => rd.Err.Text.Contains("woconn.mp3"), 5000);
				}
				finally
				{
					System.IO.File.Move(wav + ".away", wav);
				}
				app.Settle();
				Assert.False(port.PortOpen);
				Assert.False(app.UI(() => rd.Timer("__main_timerrd").Enabled));
				Assert.Equal("0", app.Var("main_tipord"));
				Assert.False(app.UI(() => app.Get<MenuItem>("__main_mnurd").Enabled));
				Assert.Empty(app.Errors);
			}
		}

		// Model 4 has no settings: chosen over another model (from where the lock hands on), the Antena menu answers message 4.
		[Fact]
		public void ModelFourIsNotAvailable()
		{
			using (var rd = new Rd(1))
			{
				var app = rd.App;
				rd.Sent();
				app.Call("__main_mnugps_click");
				app.UI(() => app.Get<NumericUpDown>("__main_configgpsnum1").Value = 4);
				app.Call("__main_imggpsconfig_click");
				app.Call("__main_mnurd_click");
				app.Settle();
				Assert.Equal(app.Call("__main_msg_box", "ES", "4"), app.Boxes.Last());
			}
		}
	}
}
