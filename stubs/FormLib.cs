// Stands in for Basic4ppc's FormLib library (FormLib.FormLib): Resize when the form turns between
// portrait and landscape, text alignment, font style and the form's minimize box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FormLib
{
	public class FormLib
	{
		private Form form;
		private bool landscape;

		public event EventHandler Resize;

		public FormLib(Form form, object owner)
		{
			this.form = form;
			landscape = form.Width > form.Height;
			form.Resize += new EventHandler(form_Resize);
		}

		// raised with this FormLib as sender, only when the orientation changes
		private void form_Resize(object sender, EventArgs e)
		{
			bool now = form.Width > form.Height;
			if (now == landscape)
				return;
			landscape = now;
			if (Resize != null)
				Resize(this, EventArgs.Empty);
		}

		public int alLeft
		{
			get { return (int)HorizontalAlignment.Left; }
		}

		public int alCenter
		{
			get { return (int)HorizontalAlignment.Center; }
		}

		public int alRight
		{
			get { return (int)HorizontalAlignment.Right; }
		}

		public void TextAlignment(Control control, int alignment)
		{
			HorizontalAlignment a = (HorizontalAlignment)alignment;
			if (control is Label)
				((Label)control).TextAlign = a == HorizontalAlignment.Center ? ContentAlignment.TopCenter : a == HorizontalAlignment.Right ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
			else if (control is TextBox)
				((TextBox)control).TextAlign = a;
		}

		public void SetFontStyle(Control control, bool bold, bool italic, bool underline, bool strikeout)
		{
			FontStyle s = FontStyle.Regular;
			if (bold) s |= FontStyle.Bold;
			if (italic) s |= FontStyle.Italic;
			if (underline) s |= FontStyle.Underline;
			if (strikeout) s |= FontStyle.Strikeout;
			control.Font = new Font(control.Font, s);
		}

		public bool MinimizeBox
		{
			set { form.MinimizeBox = value; }
		}
	}
}
