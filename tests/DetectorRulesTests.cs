using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Apro4Wm.Tests
{
	// The detector's byte rules per model (shared/spec/data.md §6.2) and its error paths.
	[Collection("Program")]
	public class DetectorRulesTests
	{
		// 966/660: a band switched off in table A is ignored; per band the strongest byte counts; Ka before K before Ku (X.wav);
		// the strength sets the repeat period (9 gives 700 ms; its bar, 11, over the maximum is passed over).
		[Fact]
		public void A966FiltersBandsKeepsTheStrongestAndRanksKaKKu()
		{
			using (var err = new Stderr())
			using (var rd = new Pty())
			using (var app = Rd.Start(rd, 1))
			{
				Rd.Sent(rd);
				var sonidos = Rd.Timer(app, "__main_timersonidos");
				Rd.Feed(app, rd, 0x95);
				Assert.True(Rd.Shown(app, "__main_lblku"));
				Assert.Equal(7, Rd.Bar(app, "__main_progressbarku"));
				Assert.Matches(@"play \S+X\.wav", err.Text);
				Rd.Feed(app, rd, 0x90);
				app.SetVar("main_actrd_ku", "N"); // Ku unticked (P17)
				Rd.Feed(app, rd, 0x95);
				Assert.Equal("false", app.Var("main_estoysonandord"));
				Rd.Feed(app, rd, 0xA2, 0xA6, 0xA3);
				Assert.Equal(8, Rd.Bar(app, "__main_progressbark"));
				Assert.Equal(900, app.UI(() => sonidos.Interval));
				Rd.Feed(app, rd, 0xA9);
				Assert.Equal(700, app.UI(() => sonidos.Interval));
				Rd.Feed(app, rd, 0xA3, 0xB2);
				Assert.True(Rd.Shown(app, "__main_lblka"));
				Assert.Equal(4, Rd.Bar(app, "__main_progressbarka"));
				Assert.Equal(1800, app.UI(() => sonidos.Interval));
				Assert.Matches(@"play \S+Ka\.wav[^\n]*\n$", err.Text);
				Assert.Equal(new[] { "Banda Ku", "Banda K" }, Rd.Log().Select(l => l.Split(';').Last()).ToArray());
				Assert.Empty(app.Errors);
			}
		}

		// 975R: X (0x81-0x89) alerts as "Banda X" with X.wav; K 0x91-0x99; Ka 0xA1-0xA9 labelled "Ka"; Ka Super-Wide 0xF1-0xF9 "Ka SW".
		[Fact]
		public void A975RDecodesXKKaAndSuperWide()
		{
			using (var err = new Stderr())
			using (var rd = new Pty())
			using (var app = Rd.Start(rd, 2))
			{
				Rd.Sent(rd);
				Rd.Feed(app, rd, 0x85);
				Assert.Equal("133", app.Text("__main_rdmonitor"));
				Assert.True(Rd.Shown(app, "__main_lblku"));
				Assert.Equal(7, Rd.Bar(app, "__main_progressbarku"));
				Assert.Matches(@"play \S+X\.wav", err.Text);
				Assert.EndsWith(";Banda X", Rd.Log().Last());
				Rd.Feed(app, rd, 0x80);
				Assert.False(Rd.Shown(app, "__main_lblku"));
				Rd.Feed(app, rd, 0x93);
				Assert.Equal(5, Rd.Bar(app, "__main_progressbark"));
				Rd.Feed(app, rd, 0xA4);
				Assert.Equal("Ka", app.Text("__main_lblka"));
				Assert.Equal(6, Rd.Bar(app, "__main_progressbarka"));
				Rd.Feed(app, rd, 0xF7);
				Assert.Equal("Ka SW", app.Text("__main_lblka"));
				Assert.Equal(9, Rd.Bar(app, "__main_progressbarka"));
				Assert.Empty(app.Errors);
			}
		}
	}
}
