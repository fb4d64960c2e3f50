using System;
using System.Drawing;
using System.Windows.Forms;


namespace Telnorel.EnhancedControls
{
	/// <summary>A button painted as MyBitmap (stretched) with Text centred over it.</summary>
	public class CEnhancedImageButton : Control, IEnhancedControl
	{
		private Bitmap myBitmap;

		public CEnhancedImageButton(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public Bitmap MyBitmap
		{
			get { return myBitmap; }
			set
			{
				myBitmap = value;
				Invalidate();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (myBitmap != null)
				e.Graphics.DrawImage(myBitmap, ClientRectangle);
			if (Text != "")
				TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}
	}
}
