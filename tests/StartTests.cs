using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	[Collection("Program")]
	public class StartTests
	{
		// The program's own start shows FPral laid out, with both databases open, after the evaluation banner.
		[Fact]
		public void StartShowsTheMainScreenAfterTheEvaluationBanner()
		{
			using (var app = App.Start())
			{
				Assert.Empty(app.Errors);
				Assert.Contains(app.Boxes, b => b.Contains("VERSION DE EVALUACI"));
				var fpral = app.Get<CEnhancedForm>("__main_fpral");
				Assert.Same(fpral, app.P.mainForm);
				Assert.True(app.UI(() => fpral.Visible));
				Assert.Equal("false", app.Var("main_reguser"));
				Assert.Equal("L", app.Var("main_orientacion"));
				var vel = app.Get<Control>("__main_vel");
				Assert.True(app.UI(() => vel.Width > 0 && vel.Height > 0 && vel.Right <= fpral.ClientSize.Width));
				// both databases answer
				Assert.NotEqual("", app.Var("main_vhttp"));
				Assert.True(app.UI(() => app.Get<CEnhancedTable>("__main_temp").dataTable.Columns.Count) == 16);
			}
		}
	}
}
