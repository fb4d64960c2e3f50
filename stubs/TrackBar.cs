// Stands in for Basic4ppc's TrackBar library (TrackBar.TrackBar), over the Windows Forms TrackBar placed on the parent.
namespace TrackBar
{
	public class TrackBar
	{
		private System.Windows.Forms.TrackBar bar = new System.Windows.Forms.TrackBar();

		public TrackBar(System.Windows.Forms.Control parent, int left, int top, int width, int height, bool vertical)
		{
			bar.Orientation = vertical ? System.Windows.Forms.Orientation.Vertical : System.Windows.Forms.Orientation.Horizontal;
			bar.AutoSize = false;
			bar.SetBounds(left, top, width, height);
			parent.Controls.Add(bar);
		}

		public int Minimum
		{
			set { bar.Minimum = value; }
		}

		public int Maximum
		{
			set { bar.Maximum = value; }
		}

		public int TickFrequency
		{
			set { bar.TickFrequency = value; }
		}

		public int Value
		{
			get { return bar.Value; }
			set { bar.Value = value; }
		}
	}
}
