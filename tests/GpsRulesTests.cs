using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	// The rules and error paths the GPS jobs rest on.
	[Collection("Program")]
	public class GpsRulesTests
	{
		// The evaluation version searches only the first type, at 350 m whatever TIPO_CONTROL says (500 m):
		// a fixed camera 400 m ahead is listed but not warned of; a mobile one (type 2) is not even listed.
		[Fact]
		public void EvaluationSearchesOnlyTheFirstTypeAt350Metres()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				var temp = app.Get<CEnhancedTable>("__main_temp");
				d.Search(41.3964, 2.15, 0);
				Assert.Equal(1, app.UI(() => temp.dataTable.DefaultView.Count));
				Assert.Equal("false", app.Var("main_actgps"));
				d.Search(41.4475, 2.21, 0);
				Assert.Equal(0, app.UI(() => temp.dataTable.DefaultView.Count));
				Assert.Equal("false", app.Var("main_actgps"));
			}
		}

		// A camera behind the car is outside the box searched ahead of it.
		[Fact]
		public void CameraBehindIsNotSearched()
		{
			using (var d = new Drive())
			{
				d.Search(41.4025, 2.15, 0);
				Assert.Equal(0, d.App.UI(() => d.App.Get<CEnhancedTable>("__main_temp").dataTable.DefaultView.Count));
				Assert.Equal("false", d.App.Var("main_actgps"));
			}
		}

		// A camera that watches one direction (RUMBO 0): met against it, no warning; driving its way, the warning.
		[Fact]
		public void DirectionalCameraWarnsOnlyDrivingItsWay()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				d.Search(40.4530, -3.69, 180);
				Assert.Equal(1, app.UI(() => app.Get<CEnhancedTable>("__main_temp").dataTable.DefaultView.Count));
				Assert.Equal("false", app.Var("main_actgps"));
				d.Search(40.4475, -3.69, 0);
				Assert.Equal("true", app.Var("main_actgps"));
				Assert.Equal("70", app.Text("__main_imglimitegps"));
			}
		}

		// Through the GPS driver, wrapping around 0: a camera watching 355 warns a car heading 2 (the heading window
		// passes north); with time zone -5, 03:30 UTC on 1 June shows 22:30 on 31 May.
		[Fact]
		public void TheGpsDriverWrapsTheHeadingPastNorthAndTheHourPastMidnight()
		{
			Pty.AsGpsDriver(pty =>
			{
				using (var app = App.Start(() =>
				{
					App.Sql("config.tsi", "UPDATE GPS SET HUSO_HORARIO=-5");
					App.Sql("System.tsi", "INSERT INTO RADARES VALUES (300,42.003,2.5,'" + App.Encrypt("50") + "','" + App.Encrypt("355") + "','" + App.Encrypt("Norte") + "',1,'N',0,'2010-04-01 00:00:00')");
				}))
				{
					var t = new DateTime(2026, 6, 1, 3, 30, 0);
					Action<Func<bool>> fixUntil = taken => App.Wait(() => { t = t.AddSeconds(1); pty.Fix(42.0, 2.5, 30, 2, t); System.Threading.Thread.Sleep(300); return taken(); });
					fixUntil(() => app.Text("__main_lat") != "");
					Assert.Equal("22:30", app.Text("__main_hora"));
					Assert.Equal("31/05/26", app.Text("__main_fecha"));
					app.SetVar("main_contadortick2", "5");
					fixUntil(() => app.Var("main_actgps") == "true");
					Assert.Equal("Norte", app.Text("__main_lblavisocrta"));
					Assert.Empty(app.Errors);
				}
			});
		}

		// Through the GPS driver, satellites in use while the receiver has no valid fix or time yet: the satellites are
		// counted, the clock is left as it was, and no error plays the lost-GPS sound.
		[Fact]
		public void TheGpsDriverShowsNoClockWithoutAValidTime()
		{
			Pty.AsGpsDriver(pty =>
			{
				using (var sounds = new Stderr())
				using (var app = App.Start())
				{
					var t = new DateTime(2026, 6, 1, 3, 30, 0);
					App.Wait(() =>
					{
						t = t.AddSeconds(1);
						pty.NoFix(t, 5);
						System.Threading.Thread.Sleep(300);
						return app.Text("__main_label1") == " Sat. :5";
					});
					System.Threading.Thread.Sleep(1500);
					Assert.Equal("", app.Text("__main_hora"));
					Assert.DoesNotContain(sounds.Played, l => l.Contains("sinGPS"));
				}
			});
		}

		// Within 300 m a camera with A.Prox=S loops the proximity sound while over its limit; back under the
		// limit the speed is shown normally and the loop stops.
		[Fact]
		public void ProximitySoundLoopsOverTheLimitAndStopsUnderIt()
		{
			using (var d = new Drive())
			{
				var app = d.App;
				var prox = app.Get<hssNET.Channel1>("__main_canalprox");
				d.Search(41.3975, 2.15, 0);
				App.Wait(() => prox.LoopChannel);
				Assert.Equal("2", app.Var("main_hekkusvar"));
				d.At(41.3980, 2.15, 20);
				App.Wait(() => !prox.LoopChannel);
				Assert.Equal(Color.FromArgb(-16777216), app.UI(() => app.Get<Control>("__main_vel").ForeColor));
				Assert.False(app.UI(() => app.Get<Control>("__main_lbldistancia").Font.Bold));
				Assert.Equal("true", app.Var("main_actgps"));
			}
		}

		// Speed in mph and knots; the hour with the time zone past midnight shows 00 on the next day, and before it (time zone -5) the day before's hour and date.
		[Fact]
		public void SpeedUnitsAndTheHourPastMidnight()
		{
			using (var d = new Drive("UPDATE GPS SET UNIDADES_VELOCIDAD=2"))
			{
				var app = d.App;
				d.Utc = new DateTime(2026, 6, 1, 23, 29, 59);
				d.At(41.30, 2.0, 30);
				Assert.Equal("35", app.Text("__main_vel"));
				Assert.Equal("00:30:00", app.Text("__main_hora"));
				Assert.Equal("02/06/26", app.Text("__main_fecha"));
				app.SetVar("main_tipo_vel", "3");
				d.At(41.30, 2.0, 30);
				Assert.Equal("30", app.Text("__main_vel"));
				app.SetVar("main_huso", "-5"); // as the settings set it
				d.Utc = new DateTime(2026, 6, 2, 3, 29, 59);
				d.At(41.30, 2.0, 30);
				Assert.Equal("22:30:00", app.Text("__main_hora"));
				Assert.Equal("01/06/26", app.Text("__main_fecha"));
			}
		}

		// __funcionesgps_sun: sunrise and sunset in Madrid on 21 June, time zone +1 (05:45 and 20:48); with time zone +5 the
		// sunset falls past midnight (00:48); in Tromsø the sun neither rises on 21 December nor sets on 21 June ("X&X").
		[Fact]
		public void SunriseAndSunsetForThePositionAndDate()
		{
			using (var app = App.Start())
			{
				string sun = app.Call("__funcionesgps_sun", "21/06/2026", "40.4168", "-3.7038");
				Assert.Matches(@"^\d\d:\d\d.\d\d:\d\d$", sun);
				Assert.InRange(TimeSpan.Parse(sun.Substring(0, 5)).TotalMinutes, 5 * 60 + 40, 5 * 60 + 50);
				Assert.InRange(TimeSpan.Parse(sun.Substring(6, 5)).TotalMinutes, 20 * 60 + 43, 20 * 60 + 53);
				app.SetVar("main_huso", "5");
				sun = app.Call("__funcionesgps_sun", "21/06/2026", "40.4168", "-3.7038");
				Assert.InRange(TimeSpan.Parse(sun.Substring(6, 5)).TotalMinutes, 43, 53);
				Assert.Equal("X&X", app.Call("__funcionesgps_sun", "21/12/2026", "69.6492", "18.9553"));
				Assert.Equal("X&X", app.Call("__funcionesgps_sun", "21/06/2026", "69.6492", "18.9553"));
				app.Call("__main_button2_click");
				Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), app.UI(() => app.P.mainForm.BackColor.ToArgb()));
			}
		}

		// In the landscape layout every control of every form lies within its form, none zero-sized.
		[Fact]
		public void LandscapeLayoutKeepsEveryControlOnItsForm()
		{
			using (var app = App.Start())
			{
				var wrong = app.UI(() =>
				{
					var found = new List<string>();
					foreach (object key in app.P.htControls.Keys)
					{
						var form = app.P.htControls[key] as CEnhancedForm;
						if (form != null)
							foreach (Control c in Inside(form))
							{
								Rectangle r = c.Bounds;
								for (Control p = c.Parent; p != form; p = p.Parent)
									r.Offset(p.Location);
								if (r.Width <= 1 || r.Height <= 1 || !form.ClientRectangle.Contains(r))
									found.Add(key + "/" + app.P.htControls.Keys.Cast<object>().FirstOrDefault(k => app.P.htControls[k] == c) + " " + r);
							}
					}
					return found;
				});
				Assert.Equal("L", app.Var("main_orientacion"));
				Assert.Empty(wrong);
			}
		}

		// The program's own controls (not the parts a table or combo is made of).
		static IEnumerable<Control> Inside(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (!(c is IEnhancedControl))
					continue;
				yield return c;
				foreach (Control inner in Inside(c))
					yield return inner;
			}
		}
	}
}
