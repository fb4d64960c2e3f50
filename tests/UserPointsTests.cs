using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	[Collection("Program")]
	public class UserPointsTests
	{
		const string Points = "INSERT INTO DATOS_USUARIO VALUES (40.1,-3.1,10,'A-1','1','uno',1,'2026-01-01 10:00:00',50);"
			+ "INSERT INTO DATOS_USUARIO VALUES (40.2,-3.2,20,'A-2','2','dos',2,'2026-01-02 10:00:00',0);"
			+ "INSERT INTO DATOS_USUARIO VALUES (40.3,-3.3,30,'A-3','3','tres',16,'2026-01-03 10:00:00',120);";

		static App WithGps(Pty gps)
		{
			var app = App.Start(() => { gps.PointCom(6); App.Sql("config.tsi", "UPDATE GPS SET PUERTO='6'"); });
			return app;
		}

		static void Fix(App app, Pty gps, double course)
		{
			App.Wait(() => { gps.Fix(40.4168, -3.7038, 20, course, DateTime.UtcNow, 7); Thread.Sleep(300); return app.Text("__main_rumbo").Contains(course.ToString()); }, 5000);
		}

		// The store buttons ahead, reverse and both ways each store the GPS position with their heading, and play the saved sound.
		[Fact]
		public void TheThreeButtonsStoreThePointWithTheirHeading()
		{
			using (var sounds = new Stderr())
			using (var gps = new Pty())
			using (var app = WithGps(gps))
			{
				Fix(app, gps, 100);
				foreach (string button in new[] { "btnmemorizar", "btnmemorizar1", "btnmemorizar360" })
				{
					app.Call("__main_" + button + "_click");
					app.Call("__main_timer10_tick"); // the end of the sound, without waiting its 3 s
				}
				Assert.Empty(app.Errors);
				Assert.Equal(new[] { "40.4168|-3.7038|100.0|16|", "40.4168|-3.7038|280.0|16|", "40.4168|-3.7038|360.0|16|" },
					App.Sql("config.tsi", "SELECT round(LATITUD,6), round(LONGITUD,6), RUMBO, TIPO, CARRETERA FROM DATOS_USUARIO ORDER BY rowid"));
				Assert.Equal(3, sounds.Played.Count(l => l.EndsWith("/guardarES.wav")));
			}
		}

		// Storing with no heading yet: nothing is stored and nothing said; reversing 180 stores 1, not 360.
		[Fact]
		public void NoHeadingStoresNothingAndReverse180Is1()
		{
			using (var gps = new Pty())
			using (var app = WithGps(gps))
			{
				int boxes = app.Boxes.Count;
				app.Call("__main_btnmemorizar_click");
				app.Call("__main_btnmemorizar1_click");
				app.Call("__main_btnmemorizar360_click");
				Assert.Empty(App.Sql("config.tsi", "SELECT * FROM DATOS_USUARIO"));
				Assert.Equal(boxes, app.Boxes.Count);
				Fix(app, gps, 180);
				app.Call("__main_btnmemorizar1_click");
				Assert.Equal(new[] { "1.0" }, App.Sql("config.tsi", "SELECT RUMBO FROM DATOS_USUARIO"));
			}
		}

		// A point that cannot be stored says so, and the search and the button are back as they were.
		[Fact]
		public void AStoreThatFailsSaysSo()
		{
			using (var gps = new Pty())
			using (var app = WithGps(gps))
			{
				App.Sql("config.tsi", "DROP TABLE DATOS_USUARIO");
				Fix(app, gps, 100);
				bool timer2 = app.UI(() => app.C<System.Windows.Forms.Timer>("__main_timer2").Enabled);
				app.Call("__main_btnmemorizar360_click");
				Assert.Equal("Error en la grabación", app.Boxes.Last());
				Assert.Equal(timer2, app.UI(() => app.C<System.Windows.Forms.Timer>("__main_timer2").Enabled));
				Assert.True(app.UI(() => app.C<Control>("__main_btnmemorizar360").Enabled));
				Assert.Empty(app.Errors);
			}
		}

		static string Shown(App app)
		{
			return app.UI(() => string.Join("|", new[] { "txtdulat", "txtdulong", "txtdurumbo", "txtducarretera", "txtdupk", "txtducomentario", "txtdufecha", "combodutipo", "txtdulim" }
				.Select(n => app.C<Control>("__main_" + n).Text)));
		}

		// The stored points browsed first/previous/next/last ("no more data" at both ends), one edited and saved, shown again after a restart.
		[Fact]
		public void PointsAreBrowsedEditedAndSaved()
		{
			using (var app = App.Start(() => App.Sql("config.tsi", Points)))
			{
				app.Menu("__main_mnuusuario");
				Assert.Equal("40.1|-3.1|10|A-1|1|uno|2026-01-01 10:00:00|1   Radar fijo|50", Shown(app));
				app.Call("__main_imagebutton35_click");
				Assert.StartsWith("40.2|", Shown(app));
				app.Call("__main_imagebutton36_click");
				Assert.Equal("40.3|-3.3|30|A-3|3|tres|2026-01-03 10:00:00|16   Aviso usuario/on-line|120", Shown(app));
				app.Call("__main_imagebutton35_click");
				app.Call("__main_imagebutton33_click");
				Assert.StartsWith("40.1|", Shown(app));
				app.Call("__main_imagebutton34_click");
				Assert.StartsWith("40.1|", Shown(app));
				string noMore = app.Call("__main_msg_box", "ES", "7");
				Assert.Equal(new[] { noMore, noMore }, app.Boxes.Skip(1).ToArray());
				app.UI(() =>
				{
					app.C<Control>("__main_txtdulat").Text = "40.15";
					app.C<Control>("__main_txtdurumbo").Text = "45";
					app.C<Control>("__main_txtducarretera").Text = "N-6";
					app.C<Control>("__main_txtducomentario").Text = new string('c', 120);
					app.C<ComboBox>("__main_combodutipo").SelectedIndex = 4;
					app.C<ComboBox>("__main_txtdulim").Text = "90";
				});
				app.Call("__main_imagebutton39_click");
				Assert.Empty(app.Errors);
				Assert.Equal(new[] { "45.0|N-6|100|5|90" }, App.Sql("config.tsi", "SELECT RUMBO, CARRETERA, length(COMENTARIO), TIPO, LIMITE FROM DATOS_USUARIO WHERE LATITUD=40.15"));
				// closed, the search runs again
				app.UI(() => app.C<CEnhancedForm>("__main_fdatosusuarios").close());
				Assert.True(app.UI(() => app.C<System.Windows.Forms.Timer>("__main_timer2").Enabled));
			}
			using (var app = App.Restart())
			{
				app.Menu("__main_mnuusuario");
				Assert.Equal("40.15|-3.1|45|N-6|1|" + new string('c', 100) + "|2026-01-01 10:00:00|5   Semaforo|90", Shown(app));
			}
		}

		// A point without a type (TIPO 0, no entry in the list) cannot be saved, which says so; what is saved after it
		// (here the SOS settings) is written to config.tsi all the same.
		[Fact]
		public void ASaveThatFailsLeavesLaterSavesWritten()
		{
			using (var app = App.Start(() => App.Sql("config.tsi", "INSERT INTO DATOS_USUARIO VALUES (40.1,-3.1,10,'A-1','1','uno',0,'2026-01-01 10:00:00',50);")))
			{
				app.Menu("__main_mnuusuario");
				Assert.Equal(-1, app.UI(() => app.C<ComboBox>("__main_combodutipo").SelectedIndex));
				app.Call("__main_imagebutton39_click");
				Assert.Single(app.Errors);
				app.UI(() => app.C<CEnhancedForm>("__main_fdatosusuarios").close());
				app.Menu("__main_mnusos");
				app.UI(() => app.C<Control>("__sos_configsostel").Text = "600111222");
				app.Call("__sos_imagebutton1_click");
				Assert.Equal(new[] { "600111222" }, App.Sql("config.tsi", "SELECT TELEFONO FROM SOS"));
			}
		}

		// Of the stored points, delete and delete all ask first; No keeps the points, Yes removes them; an empty table gives its messages.
		[Fact]
		public void DeleteAndDeleteAllAskFirst()
		{
			using (var app = App.Start(() => App.Sql("config.tsi", Points)))
			{
				app.Menu("__main_mnuusuario");
				app.Answer(DialogResult.No);
				app.Call("__main_imagebutton38_click");
				Assert.Equal(3, App.Sql("config.tsi", "SELECT * FROM DATOS_USUARIO").Length);
				app.Answer(DialogResult.Yes);
				app.Call("__main_imagebutton38_click");
				Assert.Equal(new[] { "40.2", "40.3" }, App.Sql("config.tsi", "SELECT LATITUD FROM DATOS_USUARIO"));
				Assert.StartsWith("40.2|", Shown(app));
				app.Answer(DialogResult.No);
				app.Menu("__main_mnudu");
				Assert.Equal(2, App.Sql("config.tsi", "SELECT * FROM DATOS_USUARIO").Length);
				app.Answer(DialogResult.Yes);
				app.Menu("__main_mnudu");
				Assert.Empty(App.Sql("config.tsi", "SELECT * FROM DATOS_USUARIO"));
				Assert.Equal("|||||||1   Radar fijo|0", Shown(app));
				string[] ask = { app.Call("__main_msg_box", "ES", "11") };
				Assert.Equal(ask.Concat(ask).Concat(ask).Concat(ask).Concat(new[] { app.Call("__main_msg_box", "ES", "6") }), app.Boxes.Skip(1));
				// the buttons do nothing on an empty table
				app.Boxes.Clear();
				foreach (int b in new[] { 33, 34, 35, 36, 38, 39 })
					app.Call("__main_imagebutton" + b + "_click");
				Assert.Empty(app.Boxes);
				Assert.Empty(app.Errors);
			}
			using (var app = App.Restart())
			{
				app.Menu("__main_mnuusuario");
				Assert.Equal(new[] { app.Call("__main_msg_box", "ES", "5") }, app.Boxes.Skip(1));
			}
		}

		// The user types into a field and goes to the next one.
		static void Leave(App app, string field, string text)
		{
			var c = app.C<Control>("__main_" + field);
			var next = app.C<Control>("__main_txtducarretera");
			// X delivers the focus a moment later: wait for it each time
			app.UI(() => c.Focus());
			App.Wait(() => app.UI(() => { Application.DoEvents(); return c.Focused; }));
			int boxes = app.Boxes.Count;
			app.UI(() => { c.Text = text; next.Focus(); });
			// left: the next field has the focus, or the check's message has been shown (and the focus sent back)
			App.Wait(() => app.UI(() => { Application.DoEvents(); return next.Focused || app.Boxes.Count > boxes; }));
			app.Settle();
		}

		// In the stored points form, a latitude or longitude that is not a number, a heading that is not one or is out of 0-360, each give their message when left;
		// a comma is taken for a point.
		[Fact]
		public void FieldsAreCheckedWhenLeft()
		{
			using (var app = App.Start(() => App.Sql("config.tsi", Points)))
			{
				app.Menu("__main_mnuusuario");
				app.Boxes.Clear();
				foreach (var f in new[] { Tuple.Create("txtdulat", "4O.5"), Tuple.Create("txtdulong", "x"), Tuple.Create("txtdurumbo", "361"),
					Tuple.Create("txtdurumbo", "-1"), Tuple.Create("txtdurumbo", "n"), Tuple.Create("txtdurumbo", "360") })
				{
					Leave(app, f.Item1, f.Item2);
					app.UI(() => app.C<Control>("__main_" + f.Item1).Text = "45"); // right again before the focus leaves it
				}
				Leave(app, "txtdulat", "40,5");
				Assert.Equal("40.5", app.Text("__main_txtdulat"));
				Assert.Equal(new[] { "8", "9", "10", "10", "10" }.Select(m => app.Call("__main_msg_box", "ES", m)), app.Boxes);
				Assert.Empty(app.Errors);
			}
		}
	}
}
