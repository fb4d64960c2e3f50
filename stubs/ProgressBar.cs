// Stands in for Basic4ppc's ProgressBar library (ProgressBar.ProgressBar), over the Windows Forms ProgressBar placed on the parent.
namespace ProgressBar
{
	public class ProgressBar
	{
		private System.Windows.Forms.ProgressBar bar = new System.Windows.Forms.ProgressBar();

		public ProgressBar(System.Windows.Forms.Control parent, int left, int top, int width, int height)
		{
			bar.SetBounds(left, top, width, height);
			parent.Controls.Add(bar);
		}

		public int Minimum
		{
			set { bar.Minimum = value; }
		}

		public int Maximum
		{
			get { return bar.Maximum; }
			set { bar.Maximum = value; }
		}

		public int Value
		{
			set { bar.Value = value; }
		}

		public bool Visible
		{
			set { bar.Visible = value; }
		}

		public void BringToFront()
		{
			bar.BringToFront();
		}
	}
}
