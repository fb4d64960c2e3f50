// Stands in for Basic4ppc's PopUp2 library (PopUp2.PopUp2): a window that shows a text under a title
// and closes itself after the given seconds.
using System;
using System.Windows.Forms;

namespace PopUp2
{
	public class PopUp2
	{
		private Form form = new Form();
		private Timer timer = new Timer();

		// the last argument (always true in the program) is not used here
		public PopUp2(string text, string title, int seconds, bool flag)
		{
			form.Text = title;
			form.TopMost = true;
			Label label = new Label();
			label.Text = text;
			label.Dock = DockStyle.Fill;
			form.Controls.Add(label);
			timer.Interval = seconds * 1000;
			timer.Tick += new EventHandler(timer_Tick);
			timer.Start();
			form.Show();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			timer.Stop();
			form.Close();
		}
	}
}
