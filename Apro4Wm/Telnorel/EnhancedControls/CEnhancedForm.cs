using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace Telnorel.EnhancedControls
{
	/// <summary>
	/// A Basic4ppc form: modeless show() and reusable close(), a drawing layer (graphics) painted behind the
	/// controls and an optional fore layer (foreGraphics) over it whose owner.transColor pixels are transparent.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl
	{
		private Telnorel.b4p owner;
		private CRunTimeEvents events;
		private Bitmap backBitmap, foreBitmap;
		private Graphics backGraphics, foreLayerGraphics;
		private ImageAttributes foreAttributes;
		private bool focusedBeforeDialog;

		public CEnhancedForm(Telnorel.b4p owner, string name)
		{
			this.owner = owner;
			events = new CRunTimeEvents(owner, this);
			DoubleBuffered = true;
			// as on a Pocket PC, every form fills the screen
			StartPosition = FormStartPosition.Manual;
			FormBorderStyle = FormBorderStyle.None;
			Bounds = Screen.PrimaryScreen.Bounds;
		}

		#region Show and close

		public void show()
		{
			if (owner.shownForm == null)
			{
				// The first form shown is the main form: the b4p constructor runs it with Application.Run.
				owner.mainForm = this;
				owner.shownForm = this;
			}
			else
			{
				Show();
				BringToFront();
			}
			events.Raise("show");
		}

		public void close()
		{
			if (this == owner.mainForm)
			{
				Close();
				return;
			}
			Hide();
			events.Raise("close");
		}

		// Escape stands for the Pocket PC title bar's "ok": it closes a form shown over the main form as close() does.
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData != Keys.Escape || this == owner.mainForm)
				return base.ProcessDialogKey(keyData);
			close();
			return true;
		}

		// A message box disables the forms under it; when it closes, the form that had the keyboard gets it back, as on the
		// Pocket PC (without a window manager nothing else gives it back).
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!Enabled)
				focusedBeforeDialog = ContainsFocus;
			else if (focusedBeforeDialog)
				Focus();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (this != owner.mainForm)
			{
				if (!owner.quitFlag)
				{
					e.Cancel = true;
					Hide();
					events.Raise("close");
				}
				return;
			}
			if (!e.Cancel)
				events.Raise("close");
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == owner.mainForm)
				owner.CloseProgram();
		}

		#endregion

		#region Layers

		public Graphics graphics
		{
			get
			{
				if (backBitmap == null)
				{
					backBitmap = NewLayer(BackColor);
					backGraphics = Graphics.FromImage(backBitmap);
				}
				return backGraphics;
			}
		}

		public bool ForeLayer
		{
			get { return foreBitmap != null; }
			set
			{
				if (value && foreBitmap == null)
				{
					foreBitmap = NewLayer(owner.transColor);
					foreLayerGraphics = Graphics.FromImage(foreBitmap);
					foreAttributes = new ImageAttributes();
					foreAttributes.SetColorKey(owner.transColor, owner.transColor);
				}
				else if (!value && foreBitmap != null)
				{
					foreLayerGraphics.Dispose();
					foreBitmap.Dispose();
					foreLayerGraphics = null;
					foreBitmap = null;
				}
				Invalidate();
			}
		}

		public Graphics foreGraphics
		{
			get { return foreLayerGraphics; }
		}

		private Bitmap NewLayer(Color color)
		{
			Size screen = Screen.PrimaryScreen.Bounds.Size;
			Bitmap b = new Bitmap(Math.Max(screen.Width, ClientSize.Width), Math.Max(screen.Height, ClientSize.Height));
			using (Graphics g = Graphics.FromImage(b))
				g.Clear(color);
			return b;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			// A new form colour erases the drawings.
			if (backGraphics != null)
				backGraphics.Clear(BackColor);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (backBitmap != null)
				e.Graphics.DrawImage(backBitmap, 0, 0, backBitmap.Width, backBitmap.Height);
			if (foreBitmap != null)
				e.Graphics.DrawImage(foreBitmap, new Rectangle(0, 0, foreBitmap.Width, foreBitmap.Height), 0, 0, foreBitmap.Width, foreBitmap.Height, GraphicsUnit.Pixel, foreAttributes);
		}

		public void drawImage(Graphics g, Bitmap bmp, int x, int y)
		{
			g.DrawImage(bmp, x, y, bmp.Width, bmp.Height);
			Invalidate();
		}

		public void circle(Graphics g, int x, int y, int radius, Color color, bool filled)
		{
			if (filled)
				using (SolidBrush b = new SolidBrush(color))
					g.FillEllipse(b, x - radius, y - radius, 2 * radius, 2 * radius);
			else
				using (Pen p = new Pen(color))
					g.DrawEllipse(p, x - radius, y - radius, 2 * radius, 2 * radius);
			Invalidate();
		}

		public void polygon(Graphics g, string[,] points, int start, int count, Color color, bool filled)
		{
			Point[] pts = new Point[count];
			for (int i = 0; i < count; i++)
				pts[i] = new Point((int)double.Parse(points[start + i, 0], Telnorel.b4p.cul), (int)double.Parse(points[start + i, 1], Telnorel.b4p.cul));
			if (filled)
				using (SolidBrush b = new SolidBrush(color))
					g.FillPolygon(b, pts);
			else
				using (Pen p = new Pen(color))
					g.DrawPolygon(p, pts);
			Invalidate();
		}

		#endregion
	}
}
