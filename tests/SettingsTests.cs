using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	static class Controls
	{
		public static T C<T>(this App app, string name) where T : class
		{
			return (T)app.P.htControls[name];
		}

		// A menu item chosen as the user chooses it.
		public static void Menu(this App app, string item)
		{
			app.UI(() => app.C<MenuItem>(item).PerformClick());
		}

		public static string Cell(this App app, string table, string col, int row)
		{
			return app.UI(() => (string)app.C<CEnhancedTable>(table).GetCell(col, row, true));
		}
	}

	[Collection("Program")]
	public class SettingsTests
	{
		// The speed limiter: a quick speed button, a percentage and a sound file (previewed): saved to LIMITADOR, in use at once, shown again.
		[Fact]
		public void SpeedLimiterIsSavedUsedAndShownAgain()
		{
			using (var sounds = new Stderr())
			{
				using (var app = App.Start())
				{
					app.Menu("__main_mnulimitador");
					app.Call("__main_imglimvel70_click");
					app.UI(() =>
					{
						app.C<ComboBox>("__main_comboconfiglimitadorporcentaje").SelectedIndex = 2;
						app.C<Control>("__main_txtficheroavisolimitador").Text = "\\x.wav";
					});
					app.Call("__main_imglimitadorvel_click");
					Assert.Contains(sounds.Played, l => l.EndsWith("/x.wav"));
					app.Call("__main_imgbuttonlimitador_click");
					Assert.Empty(app.Errors);
					Assert.Equal(new[] { "70|\\x.wav|10" }, App.Sql("config.tsi", "SELECT VEL, SOUND_FILE, PORCENTAJE FROM LIMITADOR"));
					Assert.Equal("70 10 \\x.wav", app.Var("main_limitador_vel") + " " + app.Var("main_porcentaje_limitador") + " " + app.Var("main_fichero_aviso_vel"));
				}
				using (var app = App.Restart())
				{
					Assert.Equal("70 10 \\x.wav", app.Var("main_limitador_vel") + " " + app.Var("main_porcentaje_limitador") + " " + app.Var("main_fichero_aviso_vel"));
					app.Menu("__main_mnulimitador");
					Assert.Equal("70 10 \\x.wav", app.UI(() => app.C<ComboBox>("__main_numlimitadorvel").Text + " "
						+ app.C<ComboBox>("__main_comboconfiglimitadorporcentaje").Text + " " + app.C<Control>("__main_txtficheroavisolimitador").Text));
					Assert.Empty(app.Errors);
				}
			}
		}

		// The speed limiter's sound file chosen in the file dialog (as the program's own folder names it), or left as it was when the dialog is cancelled.
		[Fact]
		public void SoundFileFromTheDialogOrLeftWhenCancelled()
		{
			using (var sounds = new Stderr())
			using (var app = App.Start())
			{
				app.Menu("__main_mnulimitador");
				app.UI(() => app.C<Control>("__main_txtficheroavisolimitador").Text = "\\fintramo.wav");
				Choose(app, null);
				Assert.Equal("\\fintramo.wav", app.Text("__main_txtficheroavisolimitador"));
				Choose(app, Path.Combine(App.Dir, "x.wav"));
				Assert.Equal(Path.DirectorySeparatorChar + "x.wav", app.Text("__main_txtficheroavisolimitador"));
				app.Call("__main_imglimitadorvel_click");
				Assert.Empty(app.Errors);
				Assert.Contains(sounds.Played, l => l.EndsWith("/x.wav"));
			}
		}

		// Answers the file dialog that the browse button opens: with a file, or cancelled (null).
		static void Choose(App app, string file)
		{
			var dialog = app.Get<OpenFileDialog>("__main_opendialog1");
			dialog.InitialDirectory = App.Dir; // not the folder that Mono remembers from another run
			Func<string, object> field = n => typeof(FileDialog).GetField(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
			new Thread(() =>
			{
				Form form = null;
				App.Wait(() =>
				{
					try { form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible && f.IsHandleCreated); }
					catch (InvalidOperationException) { } // the program's thread changed the list meanwhile
					return form != null;
				}, 60000);
				form.BeginInvoke((MethodInvoker)delegate
				{
					if (file != null)
						((ComboBox)field("fileNameComboBox")).Text = file;
					((Button)field(file != null ? "openSaveButton" : "cancelButton")).PerformClick();
				});
			}) { IsBackground = true }.Start();
			app.Call("__main_imgbtnabrirfichero_click");
		}

		// Each quick button of the speed limiter selects its own speed.
		[Fact]
		public void QuickSpeedButtonsSelectTheirSpeed()
		{
			using (var app = App.Start())
			{
				app.Menu("__main_mnulimitador");
				foreach (int v in new[] { 30, 40, 50, 70, 80, 90 })
				{
					app.Call("__main_imglimvel" + v + "_click");
					Assert.Equal(v.ToString(), app.UI(() => app.C<ComboBox>("__main_numlimitadorvel").Text));
				}
			}
		}

		// Warning distances: a distance, a level and A. Prox changed in the table: saved to TIPO_CONTROL, shown again after a restart.
		[Fact]
		public void WarningDistancesAreSavedAndShownAgain()
		{
			using (var app = App.Start())
			{
				app.Menu("__main_mnuavisador");
				Assert.Equal("Radar movil", app.Cell("__main_tableavisosgps", "Aviso", 1));
				foreach (var change in new[] { Tuple.Create(2, "650"), Tuple.Create(3, "4"), Tuple.Create(4, "s") })
					Change(app, 1, change.Item1, change.Item2);
				Assert.DoesNotContain(app.Boxes, b => !b.Contains("EVALUACI"));
				Assert.Equal(new[] { "650|4|S" }, App.Sql("config.tsi", "SELECT DISTANCIA, NIVEL_AVISO, APROX FROM TIPO_CONTROL WHERE CODIGO=2"));
				app.Call("__main_imgbtnavisogps_click");
				Assert.Empty(app.Errors);
				// in use at once by the search: level and A. Prox (the evaluation version keeps only type 1, at 350 m)
				var p = (string[,])app.Get<object>("var__main_puntop");
				Assert.Equal("0 0 4 S", string.Join(" ", p[1, 0], p[1, 1], p[1, 2], p[1, 3]));
			}
			using (var app = App.Restart())
			{
				app.Menu("__main_mnuavisador");
				Assert.Equal("650 4 S", app.Cell("__main_tableavisosgps", "Dst.", 1) + " " + app.Cell("__main_tableavisosgps", "Nivel", 1) + " " + app.Cell("__main_tableavisosgps", "A. Prox", 1));
				Assert.Equal(16, app.UI(() => app.C<CEnhancedTable>("__main_tableavisosgps").dataTable.Rows.Count));
			}
		}

		static void Change(App app, int row, int col, string value)
		{
			app.UI(() =>
			{
				var t = app.C<CEnhancedTable>("__main_tableavisosgps");
				t.CurrentCell = new DataGridCell(row, col);
				app.C<Control>("__main_txtavisosgpsdst").Text = value;
			});
			app.Call("__main_btnavisosgpscambiar_click");
			app.Settle();
		}

		// Warning distances: a level out of 0-4, A. Prox other than S/N, an empty value or the ID/Aviso column each give their message; nothing saved.
		[Fact]
		public void WarningDistanceMistakesGiveTheirMessages()
		{
			using (var app = App.Start())
			{
				app.Menu("__main_mnuavisador");
				app.Boxes.Clear();
				Change(app, 0, 3, "5");
				Change(app, 0, 4, "X");
				Change(app, 0, 2, "");
				Change(app, 0, 1, "300");
				Change(app, 0, 0, "300");
				string[] msgs = { "17", "44", "15", "15", "15" };
				Assert.Equal(msgs.Select(m => app.Call("__main_msg_box", "ES", m)).ToArray(), app.Boxes.ToArray());
				Assert.Equal(new[] { "500|3|S" }, App.Sql("config.tsi", "SELECT DISTANCIA, NIVEL_AVISO, APROX FROM TIPO_CONTROL WHERE CODIGO=1"));
				Assert.Equal("3", app.Cell("__main_tableavisosgps", "Nivel", 0));
			}
		}

		// GPS settings: port, baud rate, parity, bits, stop bits, angles, scan box and automatic distance: saved to GPS,
		// the GPS port reopened with them (a fix on the new port is read), shown again after a restart.
		[Fact]
		public void GpsSettingsAreSavedAndThePortReopened()
		{
			using (var old = new Pty())
			using (var gps = new Pty())
			{
				using (var app = App.Start(() => { old.PointCom(5); gps.PointCom(6); App.Sql("config.tsi", "UPDATE GPS SET PUERTO='5'"); }))
				{
					app.Menu("__main_mnugps");
					Assert.Equal("5", app.Text("__main_txtpuerto"));
					app.UI(() =>
					{
						app.C<Control>("__main_txtpuerto").Text = "6";
						app.C<Control>("__main_txtbaudios").Text = "9600";
						app.C<Control>("__main_txtparidad").Text = "E";
						app.C<Control>("__main_txtbits").Text = "7";
						app.C<Control>("__main_txtstopbits").Text = "2";
						app.C<NumericUpDown>("__main_numgpsangulolow").Value = 20;
						app.C<NumericUpDown>("__main_numgpsangulohigh").Value = 90;
						app.C<NumericUpDown>("__main_numgpslargo").Value = 2000;
						app.C<NumericUpDown>("__main_numgpsancho").Value = 500;
						app.C<CheckBox>("__main_chkboxgpsconfig").Checked = true;
					});
					app.Call("__main_chkboxgpsconfig_click");
					app.Call("__main_imggpsconfig_click");
					Assert.Empty(app.Errors);
					Assert.Equal(new[] { "6|9600|E|7|2|20|90|2000|500|S" },
						App.Sql("config.tsi", "SELECT PUERTO, BAUDIOS, PARIDAD, BITS, STOPBITS, FILTRO1_ESCANEO, FILTRO2_ESCANEO, LARGO_ESCANEO, ANCHO_ESCANEO, AUTOSPEED FROM GPS"));
					Assert.Equal("20 90 2000 500 S", string.Join(" ", new[] { "filtro1_escaneo", "filtro2_escaneo", "largo_escaneo", "ancho_escaneo", "autospeed" }.Select(n => app.Var("main_" + n))));
					var serial = app.Get<Serial.Serial>("__main_serial1");
					Assert.Equal("6 9600 E 7 2 True", string.Join(" ", serial.CommPort, serial.BitRate, serial.Parity, serial.DataBits, serial.StopBits, serial.PortOpen));
					App.Wait(() => { gps.Fix(40.4168, -3.7038, 20, 90, DateTime.UtcNow, 7); Thread.Sleep(300); return app.Text("__main_lat").Contains("40"); }, 5000);
				}
				using (var app = App.Restart(() => { gps.PointCom(6); }))
				{
					app.Menu("__main_mnugps");
					Assert.Equal("6 9600 E 7 2 20 90 2000 500 True", app.UI(() => string.Join(" ", new[] { "txtpuerto", "txtbaudios", "txtparidad", "txtbits", "txtstopbits" }
						.Select(n => app.C<Control>("__main_" + n).Text)
						.Concat(new[] { "numgpsangulolow", "numgpsangulohigh", "numgpslargo", "numgpsancho" }.Select(n => app.C<NumericUpDown>("__main_" + n).Value.ToString()))
						.Concat(new[] { app.C<CheckBox>("__main_chkboxgpsconfig").Checked.ToString() }))));
					Assert.Empty(app.Errors);
				}
			}
		}

		// A GPS port with no device behind it: saved all the same, the main screen says the port could not be opened.
		[Fact]
		public void GpsPortThatCannotBeOpenedIsNamed()
		{
			using (var gps = new Pty())
			using (var app = App.Start(() => { gps.PointCom(6); App.Sql("config.tsi", "UPDATE GPS SET PUERTO='6'"); Environment.SetEnvironmentVariable("COM9", "/nonexistent/com9"); }))
			{
				app.Menu("__main_mnugps");
				app.UI(() => app.C<Control>("__main_txtpuerto").Text = "9");
				app.Call("__main_imggpsconfig_click");
				Assert.Empty(app.Errors);
				Assert.Equal(new[] { "9" }, App.Sql("config.tsi", "SELECT PUERTO FROM GPS"));
				Assert.Equal(app.Call("__main_msg_box", "ES", "43") + "9", app.Text("__main_label1"));
			}
		}

		// A baud rate that is not a number: the settings are not saved, which says so, and config.tsi is left free for
		// others to write (as sqlite3 does here).
		[Fact]
		public void GpsSettingsThatCannotBeSavedLeaveTheDatabaseFree()
		{
			using (var app = App.Start())
			{
				app.Menu("__main_mnugps");
				app.UI(() => app.C<Control>("__main_txtbaudios").Text = "rapido");
				app.Call("__main_imggpsconfig_click");
				Assert.Single(app.Errors);
				Assert.Equal(new[] { "6" }, App.Sql("config.tsi", "UPDATE GPS SET PUERTO='6' WHERE ID=1; SELECT PUERTO FROM GPS;"));
			}
		}

		// The initial settings: speed unit, time zone, hourly chime and its sound (previewed), backlight, night mode and update check:
		// saved to GPS and the registry, the unit label follows at once, shown again after a restart.
		[Fact]
		public void InitialSettingsAreSavedAppliedAndShownAgain()
		{
			using (var sounds = new Stderr())
			{
				int startBoxes;
				using (var app = App.Start())
				{
					startBoxes = app.Boxes.Count;
					app.Menu("__main_mnuinicio");
					Assert.Equal("Km/h", app.UI(() => app.C<ComboBox>("__main_combotipovel").Text));
					Assert.False(app.UI(() => app.C<CheckBox>("__main_checkconfigsegundoplano").Visible)); // online warnings: not in the evaluation version
					app.UI(() =>
					{
						app.C<ComboBox>("__main_combotipovel").SelectedIndex = 1;
						app.C<ComboBox>("__main_comboconfighuso").Text = "-3";
						app.C<CheckBox>("__main_checkconfigavisohora").Checked = true;
						app.C<Control>("__main_txtficheroavisohora").Text = "\\x.wav";
						app.C<CheckBox>("__main_checkconfigluceson").Checked = true;
						app.C<RadioButton>("__main_radiobtn2").Checked = true;
						app.C<CheckBox>("__main_checkconfigupdates").Checked = true;
					});
					app.Call("__main_imgbtnconfigplay_click");
					Assert.Contains(sounds.Played, l => l.EndsWith("/x.wav"));
					app.Call("__main_imageconfigguardar_click");
					Assert.Empty(app.Errors);
					Assert.Equal(new[] { "2|-3|1|1|\\x.wav" }, App.Sql("config.tsi", "SELECT UNIDADES_VELOCIDAD, HUSO_HORARIO, AVISO_HORA, LIGHTON, SOUND_FILE FROM GPS"));
					Assert.Equal("Millas", app.Text("__main_lbltipovel"));
					Assert.Contains("Hardware: backlight always on", sounds.Lines);
					Assert.Equal(Color.Black.ToArgb(), app.UI(() => app.P.mainForm.BackColor.ToArgb()));
					Assert.Equal("2 -3 1 \\x.wav 1 1", string.Join(" ", new[] { "tipo_vel", "huso", "aviso_hora", "fichero_aviso_hora", "mododianoche", "checkforupdates" }.Select(n => app.Var("main_" + n))));
				}
				using (var app = App.Restart())
				{
					// the update check ran at the start: one box more (its answer, or its error when no server answers on localhost)
					Assert.Equal(startBoxes + 1, app.Boxes.Count);
					app.Boxes.Clear();
					Assert.Equal("Millas", app.Text("__main_lbltipovel"));
					Assert.Equal("1 1", app.Var("main_mododianoche") + " " + app.Var("main_checkforupdates"));
					Assert.Equal(Color.Black.ToArgb(), app.UI(() => app.P.mainForm.BackColor.ToArgb()));
					app.Menu("__main_mnuinicio");
					Assert.Equal("Millas -3 True \\x.wav True True True", app.UI(() => string.Join(" ",
						app.C<ComboBox>("__main_combotipovel").Text, app.C<ComboBox>("__main_comboconfighuso").Text,
						app.C<CheckBox>("__main_checkconfigavisohora").Checked, app.C<Control>("__main_txtficheroavisohora").Text,
						app.C<CheckBox>("__main_checkconfigluceson").Checked, app.C<RadioButton>("__main_radiobtn2").Checked,
						app.C<CheckBox>("__main_checkconfigupdates").Checked)));
					Assert.Empty(app.Errors);
				}
			}
		}

		// The online settings: request period, history hours, purge and its age: saved to GPS, the period in use at once, shown again after a restart.
		[Fact]
		public void OnlineSettingsAreSavedAndShownAgain()
		{
			using (var app = App.Start())
			{
				app.Menu("__main_mnuonline");
				Assert.Equal("10 2 False 24", OnlineForm(app));
				app.UI(() =>
				{
					app.C<ComboBox>("__main_fonlineconfigcombo1").SelectedIndex = 6;
					app.C<ComboBox>("__main_fonlineconfigcombo2").SelectedIndex = 7;
					app.C<CheckBox>("__main_fonlineconfigchk2").Checked = true;
					app.C<ComboBox>("__main_fonlineconfigcombo3").SelectedIndex = 2;
				});
				app.Call("__main_fonlineconfigbtn_click");
				Assert.Empty(app.Errors);
				Assert.Equal(new[] { "60|24|1|168" }, App.Sql("config.tsi", "SELECT OLREQUEST, OLRESPONSE, DEPURAR, DEPURAR_CADA FROM GPS"));
				Assert.Equal("7200 24", app.Var("main_tiempoonline") + " " + app.Var("main_olresponse"));
			}
			using (var app = App.Restart())
			{
				Assert.Equal("7200 24 1 168", string.Join(" ", new[] { "tiempoonline", "olresponse", "depurar", "depurar_cada" }.Select(n => app.Var("main_" + n))));
				app.Menu("__main_mnuonline");
				Assert.Equal("60 24 True 168", OnlineForm(app));
			}
		}

		static string OnlineForm(App app)
		{
			return app.UI(() => string.Join(" ", app.C<ComboBox>("__main_fonlineconfigcombo1").Text, app.C<ComboBox>("__main_fonlineconfigcombo2").Text,
				app.C<CheckBox>("__main_fonlineconfigchk2").Checked, app.C<ComboBox>("__main_fonlineconfigcombo3").Text));
		}

		// The SOS message and two phone numbers saved to SOS; the form shows them when reopened.
		[Fact]
		public void SosSettingsAreSaved()
		{
			using (var app = App.Start())
			{
				app.Menu("__main_mnusos");
				app.UI(() =>
				{
					app.C<Control>("__sos_configsosmessagetxt").Text = "Accidente, ayuda";
					app.C<Control>("__sos_configsostel").Text = "600111222";
					app.C<Control>("__sos_configsostel2").Text = "600333444";
				});
				app.Call("__sos_imagebutton1_click");
				Assert.Empty(app.Errors);
				Assert.False(app.UI(() => app.C<Form>("__sos_fconfigsos").Visible));
				Assert.Equal(new[] { "Accidente, ayuda|600111222|600333444" }, App.Sql("config.tsi", "SELECT TEXTO, TELEFONO, TELEFONO2 FROM SOS"));
				app.Menu("__main_mnusos");
				Assert.Equal("600111222", app.Text("__sos_configsostel"));
			}
		}

		// The sound levels: the eight track bars and the four test buttons (each its sound at its level): saved to the registry, shown again after a restart.
		[Fact]
		public void SoundLevelsAreSavedPlayedAndShownAgain()
		{
			string[] bars = { "trackvolvoz", "trackpanvoz", "trackvolex", "trackpanex", "trackvolrd", "trackpanrd", "trackvolprox", "trackpanprox" };
			using (var sounds = new Stderr())
			{
				using (var app = App.Start())
				{
					app.Menu("__main_mnusonido");
					app.UI(() =>
					{
						for (int i = 0; i < bars.Length; i++)
							app.Get<TrackBar.TrackBar>("__main_" + bars[i]).Value = 10 + i;
					});
					foreach (int b in new[] { 2, 3, 4, 5 })
						app.Call("__main_imagebutton" + b + "_click");
					Assert.Equal(new[] { "1x0ES.wav volume 10 pan 11", "fintramo.wav volume 12 pan 13", "x.wav volume 16 pan 17", "Ka.wav volume 14 pan 15" },
						sounds.Played.Where(l => l.StartsWith("hssNET")).Select(l => l.Substring(l.LastIndexOf('/') + 1, l.IndexOf(" channel") - l.LastIndexOf('/') - 1)).ToArray());
					app.Call("__main_imagebutton1_click");
					Assert.Empty(app.Errors);
					Assert.Equal("10 11 12 13 14 15 16 17", string.Join(" ", new[] { "volvoz", "panvoz", "volex", "panex", "volrd", "panrd", "volprox", "panprox" }.Select(n => app.Var("main_sonido" + n))));
				}
				using (var app = App.Restart())
				{
					app.Menu("__main_mnusonido");
					Assert.Equal("10 11 12 13 14 15 16 17", app.UI(() => string.Join(" ", bars.Select(n => app.Get<TrackBar.TrackBar>("__main_" + n).Value))));
					Assert.Empty(app.Errors);
				}
			}
		}

		// Each language relabels every menu and form and the messages, ticks its item; the choice is kept in GPS.LANG.
		[Fact]
		public void EachLanguageRelabelsEverythingAndIsKept()
		{
			string[] items = { "es", "cat", "uk", "fr", "nl" };
			string[] codes = { "ES", "C", "UK", "F", "NL" };
			string[] speedLimit = { "Limitador velocidad", "Limitador velocitat", "Speed Limit", "Limiteur de vitesse", "Snelheidsbegrenzer" };
			using (var app = App.Start())
			{
				var forward = new Dictionary<int, string[]>();
				var messages = new HashSet<string>();
				foreach (int i in new[] { 0, 1, 2, 3, 4, 3, 2, 1, 0 })
				{
					app.Menu("__main_" + items[i]);
					Assert.Equal(codes[i], app.Var("main_lang"));
					Assert.Equal(speedLimit[i], app.UI(() => app.C<MenuItem>("__main_mnulimitador").Text));
					Assert.Equal(items.Select((n, k) => k == i).ToArray(), app.UI(() => items.Select(n => app.C<MenuItem>("__main_" + n).Checked).ToArray()));
					Assert.Equal(new[] { (i + 1).ToString() }, App.Sql("config.tsi", "SELECT LANG FROM GPS"));
					messages.Add(app.Call("__main_msg_box", codes[i], "6"));
					// what a language sets does not depend on the language before it
					string[] texts = Labels(app);
					if (forward.ContainsKey(i))
						Assert.Equal(forward[i], texts);
					else
						forward[i] = texts;
				}
				Assert.Equal(5, messages.Count);
				app.Menu("__main_uk");
				Assert.Empty(app.Errors);
			}
			using (var app = App.Restart())
			{
				Assert.Equal("UK", app.Var("main_lang"));
				Assert.True(app.UI(() => app.C<MenuItem>("__main_uk").Checked));
				Assert.Equal("Speed Limit", app.UI(() => app.C<MenuItem>("__main_mnulimitador").Text));
			}
		}

		static string[] Labels(App app)
		{
			// (only the Catalan relabel sets the FAvisosGPS title, as written)
			return app.UI(() => app.P.htControls.Keys.Cast<object>().Where(k => (string)k != "__main_favisosgps").OrderBy(k => k.ToString())
				.Select(k => app.P.htControls[k]).Select(c => c is Control ? ((Control)c).Text : c is MenuItem ? ((MenuItem)c).Text : null).ToArray());
		}
	}
}
