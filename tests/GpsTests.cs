using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	// The GPS jobs, each driven as a user meets it: the program started with its GPS receiver on a
	// pseudo-terminal (COM6), sentences written once a second, the timers ticking by themselves.
	[Collection("Program")]
	public class GpsTests
	{
		// At start the GPS port is opened (Label1, conGPS.wav, timer1); reconnecting shows both texts;
		// a port that cannot be opened gives the error text with the port.
		[Fact]
		public void ConnectOpensTheGpsPortAndReportsAPortThatCannotBeOpened()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				Assert.Empty(app.Errors);
				Assert.Equal("Puerto serie abierto.", app.Text("__main_label1"));
				Assert.Contains("conGPS.wav", d.Sounds);
				Assert.True(app.UI(() => app.Get<Timer>("__main_timer1").Enabled));
				var label1 = app.Get<Control>("__main_label1");
				var seen = new List<string>();
				app.UI(() => label1.TextChanged += (s, e) => seen.Add(label1.Text));
				app.Call("__main_mnuconnect_click");
				Assert.Equal(new[] { "Intentando conectar...", "Puerto serie abierto." }, seen);
				d.At(41.39, 2.15);
				Environment.SetEnvironmentVariable("COM6", "/nonexistent/com6");
				app.Call("__main_mnuconnect_click");
				Assert.Equal("Error al abrir el puerto 6", app.Text("__main_label1"));
				Assert.Empty(app.Errors);
			}
		}

		// A receiver that falls silent: five ticks without data close the port, say "Sin conexión!" and ask to reconnect (message 3).
		[Fact]
		public void ASilentReceiverIsReportedAndAReconnectIsAsked()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				d.At(41.30, 2.0);
				int boxes = app.Boxes.Count;
				app.Answer(DialogResult.No);
				App.Wait(() => app.Boxes.Count > boxes);
				Assert.Equal(app.Call("__main_msg_box", "ES", "3"), app.Boxes.Last());
				Assert.Equal("Sin conexión!", app.Text("__main_label1"));
				Assert.False(app.Get<Serial.Serial>("__main_serial1").PortOpen);
				Assert.Empty(app.Errors);
			}
		}

		// The dashboard from one second of RMC+GGA; too many satellites shows "---".
		[Fact]
		public void DashboardShowsTheFix()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				d.At(40.41680, -3.70380, 30, 90);
				Assert.Equal(" Sat. :08", app.Text("__main_label1"));
				Assert.Equal("40.4168", app.Text("__main_lat"));
				Assert.Equal("-3.7038", app.Text("__main_lon"));
				Assert.Equal("Alt. 650.0", app.Text("__main_alt"));
				Assert.Equal("E90", app.Text("__main_rumbo"));
				Assert.Equal("90", app.Var("main_degree")); // the compass needle turned to the course
				Assert.Equal("56", app.Text("__main_vel")); // 30 knots in km/h
				Assert.Equal("01/06/26", app.Text("__main_fecha"));
				Assert.Equal(d.Utc.AddHours(1).ToString("HH:mm:ss"), app.Text("__main_hora")); // time zone +1
				d.At(40.41680, -3.70380, 30, 90, 17); // too many satellites
				Assert.Equal(" Sat. :00", app.Text("__main_label1"));
				for (int lost = 1; lost <= 3; lost++) // the fix lost for more than two seconds
				{
					d.Pty.NoFix(d.Utc = d.Utc.AddSeconds(1));
					App.Wait(() => app.Var("main_heperdidoelsatelite") == lost.ToString());
				}
				Assert.Equal("---", app.Text("__main_vel"));
				Assert.Equal("false", app.Var("main_actsat"));
				Assert.Empty(app.Errors);
			}
		}

		// A fixed camera (the only type the evaluation version searches, at 350 m) ahead raises the warning,
		// east of Greenwich (Barcelona) ...
		[Fact]
		public void SearchRaisesTheWarningForACameraAheadEastOfGreenwich()
		{
			using (var d = new Drive())
			{
				d.Search(41.3975, 2.15, 0);
				Assert.Equal("true", d.App.Var("main_actgps"));
				Assert.True(d.App.UI(() => d.App.Get<Control>("__main_panelalarmaaviso").Visible));
				Assert.Equal("50", d.App.Text("__main_imglimitegps"));
				Assert.Equal("Av. Diagonal (Barcelona)", d.App.Text("__main_lblavisocrta"));
				Assert.False(d.App.UI(() => d.App.Get<Control>("__main_imgsignal").Visible)); // the limiter's sign, over the panel, is hidden
				Assert.Empty(d.App.Errors);
			}
		}

		// ... and west of it (Madrid), where the longitudes are negative.
		[Fact]
		public void SearchRaisesTheWarningForACameraAheadWestOfGreenwich()
		{
			using (var d = new Drive())
			{
				d.Search(40.4140, -3.70380, 0);
				Assert.Equal("true", d.App.Var("main_actgps"));
				Assert.Equal("Gran Via (Madrid)", d.App.Text("__main_lblavisocrta"));
			}
		}

		// The internal GPS (port 0, as shipped) through the GPS Intermediate Driver, its device on a pseudo-terminal
		// (GPSDRIVER): the fix gives the dashboard, and a camera ahead raises the warning.
		[Fact]
		public void TheGpsDriverGivesTheDashboardAndTheWarning()
		{
			Pty.AsGpsDriver(pty =>
			{
				using (var app = App.Start())
				{
					// the same fix again every 300 ms or so, until the program has taken it
					Action<Func<bool>> fixUntil = taken => App.Wait(() => { pty.Fix(41.3975, 2.15, 30, 0, DateTime.UtcNow); System.Threading.Thread.Sleep(300); return taken(); });
					fixUntil(() => app.Text("__main_lat") != "");
					Assert.Equal(new[] { " Sat. :8", "41.3975", "2.15", "56" }, new[] { app.Text("__main_label1"), app.Text("__main_lat"), app.Text("__main_lon"), app.Text("__main_vel") });
					app.SetVar("main_contadortick2", "5");
					fixUntil(() => app.Var("main_actgps") == "true");
					Assert.Equal("Av. Diagonal (Barcelona)", app.Text("__main_lblavisocrta"));
					Assert.Empty(app.Errors);
				}
			});
		}

		// The warning followed: distance counting down, the speed over the camera's limit red with the
		// excess sound looping (level 4), the 100 m voice, the warning dropped once the camera is passed.
		[Fact]
		public void WarningIsFollowedUntilTheCameraIsPassed()
		{
			using (var d = new Drive("UPDATE TIPO_CONTROL SET NIVEL_AVISO=4, APROX='N' WHERE CODIGO=1"))
			{
				var app = d.App;
				d.Search(41.3970, 2.15, 0);
				Assert.InRange(d.Distance, 300, 350);
				App.Wait(() => app.Get<hssNET.Channel1>("__main_canalexceso").LoopChannel);
				Assert.Equal(Color.FromArgb(-65536), app.UI(() => app.Get<Control>("__main_vel").ForeColor));
				d.At(41.3987, 2.15);
				App.Wait(() => d.Distance <= 150);
				App.Wait(() => d.Sounds.Contains("100mtsES.wav"));
				d.At(41.4020, 2.15);
				App.Wait(() => app.Var("main_actgps") == "false");
				Assert.False(app.UI(() => app.Get<Control>("__main_panelalarmaaviso").Visible));
				Assert.Equal(0, app.UI(() => app.Get<CEnhancedTable>("__main_temp").dataTable.DefaultView.Count));
				Assert.False(app.Get<hssNET.Channel1>("__main_canalexceso").LoopChannel);
				Assert.Empty(app.Errors);
			}
		}

		// Tapping the warning's sign mutes the camera and closes the warning; it is not raised again.
		[Fact]
		public void TappingTheSignMutesAndClosesTheWarning()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				d.Search(41.3975, 2.15, 0);
				App.Wait(() => app.Get<hssNET.Channel1>("__main_canalprox").LoopChannel);
				app.Call("__main_imglimitegps_click");
				Assert.Equal("false", app.Var("main_actgps"));
				Assert.False(app.UI(() => app.Get<Control>("__main_panelalarmaaviso").Visible));
				Assert.Equal("S", app.UI(() => (string)app.Get<CEnhancedTable>("__main_temp").GetCell("Mute", 0, true)));
				Assert.False(app.Get<hssNET.Channel1>("__main_canalprox").LoopChannel);
				d.Search(41.3980, 2.15, 0);
				Assert.Equal("false", app.Var("main_actgps"));
			}
		}

		// The search hands a type-3 point on (a Temp row and __main_activar_alarma_gps, as for any type);
		// passing it opens FTCCGps with the running average against the limit; the type-4 point closes it.
		[Fact]
		public void AverageSpeedSectionOpensAtItsStartAndClosesAtItsEnd()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				var ftccgps = app.Get<Form>("__main_ftccgps");
				d.At(41.4980, 2.25, 70);
				d.HandOn(5, 41.50, 2.25, "120", 3, 0);
				d.At(41.5030, 2.25, 70);
				App.Wait(() => app.UI(() => ftccgps.Visible));
				Assert.Equal("120", app.Text("__main_imgbtntccgpsvmedia"));
				App.Wait(() => app.Text("__main_lbltccgpsvelactual") == "130");
				App.Wait(() => d.Sounds.Contains("FMOD: loop " + Path.Combine(App.Dir, "fintramo.mp3")));
				Assert.Equal(Color.FromArgb(-65536), app.UI(() => app.Get<Control>("__main_lbltccgpsvmedia").ForeColor));
				d.At(41.5380, 2.30, 70);
				d.HandOn(6, 41.54, 2.30, "120", 4, 0);
				d.At(41.5430, 2.30, 70);
				App.Wait(() => !app.UI(() => ftccgps.Visible));
				Assert.Equal("false", app.Var("main_acttramo"));
				Assert.Empty(app.Errors);
			}
		}

		// A type-13 point handed on and passed opens FTCSinGps: GPS timers stopped, a countdown from the
		// section's length and limit, fintramo.mp3 at 30 s, at 0 the voice, and the form closes with the GPS back.
		// (timer4's tick is called here for the seconds, instead of waiting 79 s.)
		[Fact]
		public void SectionWithoutGpsCountsDownAndCloses()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				var ftcsingps = app.Get<Form>("__main_ftcsingps");
				d.At(40.4680, -3.60, 50);
				d.HandOn(104, 40.47, -3.60, "100", 13, 2000); // System.tsi's tunnel
				d.At(40.4730, -3.60, 50);
				App.Wait(() => app.UI(() => ftcsingps.Visible));
				Assert.Equal("79", app.Text("__main_lbltcsgpshoraentrada")); // whole seconds for 2000 m + 10 % at 100 km/h
				Assert.False(app.UI(() => app.Get<Timer>("__main_timer1").Enabled));
				for (int second = 0; second < 100 && app.UI(() => ftcsingps.Visible); second++)
					app.Call("__main_timer4_tick");
				Assert.False(app.UI(() => ftcsingps.Visible));
				Assert.Contains("loop " + Path.Combine(App.Dir, "fintramo.mp3"), d.Sounds);
				Assert.Contains("play " + Path.Combine(App.Dir, "4ES.wav"), d.Sounds);
				Assert.Equal("0", app.Text("__main_lbltcsgpshoraentrada"));
				Assert.True(app.UI(() => app.Get<Timer>("__main_timer1").Enabled && app.Get<Timer>("__main_timer2").Enabled));
				Assert.Empty(app.Errors);
			}
		}

		// The speed limiter: over 50 km/h + 10 % the sound, red speed and the limit sign; back under, all cleared.
		[Fact]
		public void SpeedLimiterWarnsOverTheSetSpeedAndClearsBelowIt()
		{
			using (var d = new Drive("UPDATE LIMITADOR SET VEL=50, PORCENTAJE=10, SOUND_FILE='\\x.wav'"))
			{
				var app = d.App;
				var sign = app.Get<Control>("__main_imgsignal");
				d.At(41.30, 2.0, 27); // 50 km/h: under 55
				Assert.Equal("false", app.Var("main_aviso_activo"));
				d.At(41.30, 2.0, 32); // 59 km/h
				Assert.Equal("true", app.Var("main_aviso_activo"));
				Assert.True(app.UI(() => sign.Visible));
				Assert.Equal("50", app.Text("__main_imgsignal"));
				Assert.Equal(Color.FromArgb(-65536), app.UI(() => app.Get<Control>("__main_vel").ForeColor));
				Assert.True(app.UI(() => app.Get<Control>("__main_vel").Font.Bold));
				d.At(41.30, 2.0, 20);
				Assert.Equal("false", app.Var("main_aviso_activo"));
				Assert.False(app.UI(() => sign.Visible));
				Assert.False(app.UI(() => app.Get<Control>("__main_vel").Font.Bold));
				Assert.Empty(app.Errors);
			}
		}

		// The hourly chime at hh:00:00 of the GPS time, once; re-armed at hh:01.
		[Fact]
		public void HourlyChimeSoundsOnceOnTheHour()
		{
			using (var d = new Drive("UPDATE GPS SET AVISO_HORA=1, SOUND_FILE='\\x.wav'"))
			{
				var app = d.App;
				d.Utc = new DateTime(2026, 6, 1, 10, 59, 58);
				d.At(41.30, 2.0);
				Assert.Equal("false", app.Var("main_avisado_hora"));
				d.At(41.30, 2.0);
				Assert.Equal("true", app.Var("main_avisado_hora"));
				d.Utc = d.Utc.AddSeconds(59);
				d.At(41.30, 2.0);
				Assert.Equal("false", app.Var("main_avisado_hora"));
				Assert.Empty(app.Errors);
			}
		}

		// Automatic day and night colours from the sun at the GPS position (__funcionesgps_sun), compared with
		// the device's clock: night colours where it is night now, day colours where it is midday now.
		[Fact]
		public void AutomaticColoursFollowTheSunAtThePosition()
		{
			using (var d = new Drive("UPDATE GPS SET HUSO_HORARIO=0"))
			{
				var app = d.App;
				app.SetVar("main_mododianoche", "2");
				double now = DateTime.Now.TimeOfDay.TotalHours;
				double noon = ((12 - now) * 15 + 540) % 360 - 180; // the longitude where it is midday now
				double midnight = noon > 0 ? noon - 180 : noon + 180;
				d.At(0.5, midnight);
				d.At(0.5, midnight); // the sun is reckoned for the position already shown
				Assert.Equal("0", app.Var("main_dianoche"));
				Assert.Equal(Color.Black.ToArgb(), app.UI(() => app.P.mainForm.BackColor.ToArgb()));
				if (now < 7 || now > 17)
					return; // there, midday's sunrise or sunset falls on the other side of 00:00 UTC
				d.At(0.5, noon);
				d.At(0.5, noon);
				Assert.Equal("1", app.Var("main_dianoche"));
				Assert.Equal(Color.White.ToArgb(), app.UI(() => app.P.mainForm.BackColor.ToArgb()));
				Assert.Empty(app.Errors);
			}
		}

		// The NMEA monitor shows the raw sentences and logs them to NMEA.txt; Log OFF, clear and close stop it.
		[Fact]
		public void NmeaMonitorShowsAndLogsTheSentences()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				string log = Path.Combine(App.Dir, "NMEA.txt");
				app.Call("__main_mnunmea_click");
				Assert.True(app.UI(() => app.Get<Form>("__main_fnmea").Visible));
				Assert.Equal("Log OFF", app.Text("__main_btnnmeaconectar"));
				d.At(41.30, 2.0);
				Assert.Contains("$GPRMC,", app.Text("__main_txtnmea"));
				Assert.Contains("$GPGGA,", File.ReadAllText(log));
				app.Call("__main_btnnmeaconectar_click");
				Assert.Equal("Log ON", app.Text("__main_btnnmeaconectar"));
				long size = new FileInfo(log).Length;
				d.At(41.30, 2.0);
				Assert.Equal(size, new FileInfo(log).Length);
				app.Call("__main_btnnmealimpiar_click");
				Assert.Equal("", app.Text("__main_txtnmea"));
				app.Call("__main_btnnmeaconectar_click");
				app.Call("__main_btnnmea_click");
				Assert.False(app.UI(() => app.Get<Form>("__main_fnmea").Visible));
				size = new FileInfo(log).Length;
				d.At(41.30, 2.0);
				Assert.Equal(size, new FileInfo(log).Length);
				Assert.Empty(app.Errors);
			}
		}

		// The alarm-panel test button shows the warning panel and stops the search.
		[Fact]
		public void AlarmPanelTestShowsThePanel()
		{
			using (var app = App.Start())
			{
				app.Call("__main_button1_click");
				Assert.True(app.UI(() => app.Get<Control>("__main_panelalarmaaviso").Visible && !app.Get<Control>("__main_temp").Visible));
				Assert.False(app.UI(() => app.Get<Timer>("__main_timer2").Enabled));
				Assert.Equal("true", app.Var("main_actgps"));
				Assert.Empty(app.Errors);
			}
		}
	}

	// The program with its GPS on a pseudo-terminal at COM6 (config.tsi GPS.PUERTO), and the sounds it plays
	// (the sound stand-ins print them on standard error).
	sealed class Drive : IDisposable
	{
		public readonly Pty Pty = new Pty();
		public readonly App App;
		public DateTime Utc = new DateTime(2026, 6, 1, 10, 0, 0);
		readonly Stderr err = new Stderr();

		public Drive(params string[] configSql)
		{
			App = App.Start(() =>
			{
				App.Sql("config.tsi", "UPDATE GPS SET PUERTO='6' WHERE ID=1;" + string.Join(";", configSql) + ";");
				Pty.PointCom(6);
			});
		}

		public string Sounds { get { return err.Text; } }

		public int Distance { get { return int.Parse(App.Text("__main_lbldistancia")); } }

		// The next second of the receiver at this place; returns once timer1 has shown it.
		public void At(double lat, double lon, double knots = 30, double course = 0, int satellites = 8)
		{
			Utc = Utc.AddSeconds(1);
			Pty.Fix(lat, lon, knots, course, Utc, satellites);
			string shown = Utc.ToString(":mm:ss");
			App.Wait(() => App.Text("__main_hora").EndsWith(shown));
			App.Settle();
		}

		// Here, with the search (timer2) due to query the cameras on its next tick; returns once it has.
		public void Search(double lat, double lon, double course)
		{
			App.SetVar("main_contadortick2", "5");
			At(lat, lon, 30, course);
			App.Wait(() => App.Var("main_contadortick2") == "0");
			App.Settle();
		}

		// A point as the search hands it on: its row in Temp (the search's 16 values) and __main_activar_alarma_gps.
		public void HandOn(int id, double lat, double lon, string vel, int type, double length)
		{
			var c = System.Globalization.CultureInfo.InvariantCulture;
			var any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			App.UI(() =>
			{
				object dst = typeof(Telnorel.b4p).GetMethod("__main_calcular_distancia", any).Invoke(App.P, new object[] {
					App.Get<Control>("__main_lat").Text, App.Get<Control>("__main_lon").Text, lat.ToString(c), lon.ToString(c) });
				App.Get<CEnhancedTable>("__main_temp").AddRow(id.ToString(), lat.ToString(c), lon.ToString(c), vel, "360", "tramo", "", type.ToString(), dst, "0", "N", length.ToString(c), "0", "N", "1", "N");
				typeof(Telnorel.b4p).GetMethod("__main_activar_alarma_gps", any).Invoke(App.P, new object[] { lat.ToString(c), lon.ToString(c), "0" });
			});
		}

		public void Dispose()
		{
			try { App.Dispose(); }
			finally
			{
				Pty.Dispose();
				err.Dispose();
			}
		}
	}
}
