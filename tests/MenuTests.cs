using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	[Collection("Program")]
	public class MenuTests : IDisposable
	{
		public void Dispose()
		{
			Net.Proxy(null);
		}

		static string Msg(App app, string id)
		{
			return NetworkTests.Msg(app, id);
		}

		static void Licence(string firstLine)
		{
			File.WriteAllText(Path.Combine(App.Dir, "licencia.lic"), firstLine + "\r\n");
		}

		// The SOS: the red-cross button, two confirmations, then the SMS (text, position, heading, speed, map link) to each
		// phone, and the urgency mode: warnings and detector stopped, exit refused.
		[Fact]
		public void SosSendsTheSmsAndEntersUrgencyMode()
		{
			using (var err = new Stderr())
			using (var pty = new Pty())
			using (var app = App.Start(() =>
			{
				App.Sql("config.tsi", "UPDATE GPS SET PUERTO='6' WHERE ID=1; UPDATE SOS SET TEXTO='Accidente', TELEFONO='600111222', TELEFONO2='612345678' WHERE ID=1");
				pty.PointCom(6);
			}))
			{
				NetworkTests.Fix(pty, app, 40.417, -3.704);
				app.Answer(DialogResult.Yes, DialogResult.Yes);
				app.Call("__main_btninformar_click");
				Assert.Empty(app.Errors);
				string lat = app.Text("__main_lat"), lon = app.Text("__main_lon");
				string text = "Accidente\r\nLat. " + lat + "\r\n\r\nLon. " + lon + "\r\n\r\nRumbo " + app.Text("__main_rumbo") + "\r\n\r\nVel. " + app.Text("__main_vel")
					+ "\r\n\r\nhttp://www.google.es/m?site=maps&source=qwt&q=" + lat + "," + lon + "&z=12";
				text = text.Replace("\r\n", " | ");
				Assert.Equal(new[] { "SMS to 600111222: " + text, "SMS to 612345678: " + text }, err.Lines.Where(l => l.StartsWith("SMS to ")));
				Assert.StartsWith("40.41", lat);
				Assert.Equal("true", app.Var("main_modourgencia"));
				Assert.Equal("0", app.Var("main_tipord"));
				Assert.False(app.UI(() => app.Get<Timer>("__main_timer2").Enabled || app.Get<Timer>("__main_timer3").Enabled));
				app.Call("__main_mnu_click");
				app.Settle();
				Assert.True(app.UI(() => app.P.mainForm.Visible));
			}
		}

		// The SOS from the menu: a phone that is not a number, or "0", gets no SMS; a second "No" sends none, but the first
		// "Yes" has already put the program in urgency mode; a first "No" does nothing.
		[Fact]
		public void SosSkipsPhonesThatAreNoNumberAndNeedsBothConfirmations()
		{
			using (var err = new Stderr())
			using (var app = App.Start(() => App.Sql("config.tsi", "UPDATE SOS SET TELEFONO='112 SOS', TELEFONO2='0' WHERE ID=1")))
			{
				app.Answer(DialogResult.No);
				app.Call("__main_mnuenviarsos_click");
				Assert.Equal("false", app.Var("main_modourgencia"));
				app.Answer(DialogResult.Yes, DialogResult.Yes);
				app.Call("__main_mnuenviarsos_click");
				Assert.DoesNotContain("SMS to ", err.Text);
				App.Sql("config.tsi", "UPDATE SOS SET TELEFONO='600111222' WHERE ID=1");
				app.SetVar("main_modourgencia", "false");
				app.Answer(DialogResult.Yes, DialogResult.No);
				app.Call("__main_mnuenviarsos_click");
				Assert.DoesNotContain("SMS to ", err.Text);
				Assert.Equal("true", app.Var("main_modourgencia"));
				Assert.Empty(app.Errors);
			}
		}

		// "Activar aplicación" shows the user and version; "Activar" without licencia.lic gives message 33.
		[Fact]
		public void ActivatingWithoutALicenceFileIsRefused()
		{
			using (var app = App.Start())
			{
				app.Call("__main_registrar_click");
				Assert.Equal(app.Var("main_user"), app.Text("__main_reglabel1"));
				Assert.Equal("Abril 2010", app.Text("__main_reglabel2"));
				app.Call("__main_regbutton1_click");
				Assert.Equal(Msg(app, "33"), app.Boxes.Last());
				Assert.Equal("false", app.Var("main_reguser"));
				Assert.Empty(app.Errors);
			}
		}

		// Escape, as the Pocket PC title bar's "ok", leaves the map download (no control of its own closes it) through its
		// close: the GPS is connected again and the search restarted. The form has the keyboard back after a message box.
		[Fact]
		public void EscapeLeavesTheMapDownloadAfterAMessageBoxAndTheGpsRunsAgain()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				var form = app.Get<CEnhancedForm>("__main_fftpdowload");
				app.Call("__main_mnuactualizarftp_click");
				Assert.False(app.UI(() => app.Get<Timer>("__main_timer1").Enabled));
				app.Call("__main_imgbtnftpdownload_click");
				Assert.Equal(Msg(app, "20"), app.Boxes.Last());
				Assert.True(app.UI(() => form.ContainsFocus));
				app.UI(() =>
				{
					var escape = Message.Create(form.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero); // WM_KEYDOWN, as the message loop hands it on
					form.PreProcessMessage(ref escape);
				});
				App.Wait(() => !app.UI(() => form.Visible));
				Assert.True(app.UI(() => app.Get<Timer>("__main_timer2").Enabled));
				d.At(41.30, 2.0);
				Assert.Empty(app.Errors);
			}
		}

		// Activating: a licence file whose first line is empty gives message 34; one that is no licence code gives message 35
		// (a line that is not even hex also makes __main_decryptit report its error first, as the code does).
		[Fact]
		public void ActivatingWithAnEmptyOrWrongCodeIsRefused()
		{
			using (var app = App.Start(() => Licence("")))
			{
				app.Call("__main_registrar_click");
				app.Call("__main_regbutton1_click");
				Assert.Equal(Msg(app, "34"), app.Boxes.Last());
				Licence(App.Encrypt("ABCD" + DateTime.Now.ToString("MMyy") + "Nadie"));
				app.Call("__main_regbutton1_click");
				Assert.Equal(Msg(app, "35"), app.Boxes.Last());
				Assert.Empty(app.Errors);
				Licence("no es una licencia");
				app.Call("__main_regbutton1_click");
				Assert.Equal(Msg(app, "35"), app.Boxes.Last());
				Assert.Contains("__main_decryptit", app.Errors.Single());
				Assert.Equal("false", app.Var("main_reguser"));
				Assert.Equal("|", App.Sql("config.tsi", "SELECT RESU, PARITY FROM GPS").Single());
			}
		}

		// Activating: a JMMC code of another month is expired (message 37); the code still asks the licence server
		// (register.php), which always refuses: message 45. Nothing is registered.
		[Fact]
		public void AnExpiredCodeIsRefusedAndTheLicenceServerRefuses()
		{
			using (var app = App.Start(() =>
			{
				Net.Point(Net.Port);
				Licence(App.Encrypt("JMMC00" + DateTime.Now.ToString("yy") + "Nadie"));
			}))
			{
				app.Call("__main_registrar_click");
				app.Call("__main_regbutton1_click");
				Assert.Equal(new[] { Msg(app, "37"), Msg(app, "45") }, app.Boxes.Skip(app.Boxes.Count - 2));
				Assert.Equal("false", app.Var("main_reguser"));
				Assert.Equal("|", App.Sql("config.tsi", "SELECT RESU, PARITY FROM GPS").Single());
				Assert.Empty(app.Errors);
			}
		}

		// "Acerca de" shows the program's version, the user and the map version from System.tsi. A copy whose stored device id
		// is not this device's is "Copia No registrada"; with this device's id (as registering stores it) and no licence, it is
		// the evaluation version, in Catalan "Versió evaluació".
		[Fact]
		public void AboutShowsTheVersions()
		{
			string map = App.Sql("System.tsi", "SELECT VERSION FROM VERSION").Single();
			using (var app = App.Start())
			{
				app.Call("__main_mnuinfo_click");
				Assert.Contains("Versión del programa: \r\nAbril 2010\r\nUsuario: Copia No registrada\r\nMapa de puntos: " + map, app.Boxes.Last());
			}
			string device = App.Encrypt(new System.Hardware().GetDeviceID());
			using (var app = App.Start(() => App.Sql("config.tsi", "UPDATE GPS SET LANG=2, PARITY='" + device + "'")))
			{
				app.Call("__main_mnuinfo_click");
				Assert.Contains("Usuari: Versió evaluació\r\nMapa de punts: " + map, app.Boxes.Last());
				Assert.Equal("false", app.Var("main_reguser"));
				Assert.Empty(app.Errors);
			}
		}

		// "Reiniciar Windows" asks first; "Yes" asks the stand-in for a soft reset (this machine is not reset), "No" does not.
		[Fact]
		public void SoftResetAsksFirst()
		{
			using (var err = new Stderr())
			using (var app = App.Start())
			{
				app.Answer(DialogResult.No);
				app.Call("__main_mnuresetwin_click");
				Assert.DoesNotContain("soft reset", err.Text);
				app.Answer(DialogResult.Yes);
				app.Call("__main_mnuresetwin_click");
				Assert.Equal(Msg(app, "11"), app.Boxes.Last());
				Assert.Equal(1, err.Count("dzHW: soft reset asked for"));
				Assert.Empty(app.Errors);
			}
		}

		// "Salir" closes the main screen: the detector (a 966/660 on COM7) switched off, databases closed, the program ends.
		[Fact]
		public void ExitSwitchesTheDetectorOffAndEndsTheProgram()
		{
			using (var rd = new Pty())
			using (var app = App.Start(() =>
			{
				App.Sql("config.tsi", "UPDATE GPS SET RECEPCION=1; UPDATE A SET P='7'");
				rd.PointCom(7);
			}))
			{
				App.Wait(() => rd.Received.Length >= 2);
				rd.Take();
				app.Call("__main_mnu_click");
				App.Wait(() => app.P.mainForm.IsDisposed);
				App.Wait(() => rd.Received.Length >= 2);
				Assert.Equal(new byte[] { 0, 0 }, rd.Take());
				foreach (string db in new[] { "__main_dbconfig", "__main_dbsystem" })
					Assert.Equal(System.Data.ConnectionState.Closed, ((System.Data.IDbConnection)app.Get<B4PSQL.Connection>(db).Value).State);
				Assert.Empty(app.Errors);
			}
		}

		// A phone call (the file named by PHONECALL, there while the call lasts) pauses the online warnings;
		// its end restores them.
		[Fact]
		public void APhoneCallPausesOnlineWarnings()
		{
			string call = Path.Combine(App.Dir, "call");
			File.Delete(call);
			Environment.SetEnvironmentVariable("PHONECALL", call);
			using (var app = App.Start(() => App.Sql("config.tsi", "UPDATE GPS SET BACKGROUND=1 WHERE ID=1")))
			{
				Assert.Equal("true", app.Var("main_datos_online"));
				File.WriteAllText(call, "");
				App.Wait(() => app.Var("main_datos_online") == "false");
				File.Delete(call);
				App.Wait(() => app.Var("main_datos_online") == "true");
				Assert.Empty(app.Errors);
			}
		}
	}
}
