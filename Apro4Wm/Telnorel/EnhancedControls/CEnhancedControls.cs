using System;
using System.Drawing;
using System.Windows.Forms;


namespace Telnorel.EnhancedControls
{
	public class CEnhancedLabel : Label, IEnhancedControl
	{
		public CEnhancedLabel(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedImage : PictureBox, IEnhancedControl
	{
		public CEnhancedImage(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
			SizeMode = PictureBoxSizeMode.StretchImage;
		}

		public Bitmap MyBitmap
		{
			get { return (Bitmap)Image; }
			set { Image = value; }
		}
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		public CEnhancedTextBox(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		public CEnhancedButton(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedCheckBox : CheckBox, IEnhancedControl
	{
		public CEnhancedCheckBox(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedRadioBtn : RadioButton, IEnhancedControl
	{
		public CEnhancedRadioBtn(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		public CEnhancedCombo(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedNumUpDown : NumericUpDown, IEnhancedControl
	{
		public CEnhancedNumUpDown(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedPanel : Panel, IEnhancedControl
	{
		public CEnhancedPanel(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
		}
	}

	public class CEnhancedTimer : Timer, IEnhancedControl
	{
		public CEnhancedTimer(Telnorel.b4p owner, string name)
		{
			CRunTimeEvents events = new CRunTimeEvents(owner, this);
			Tick += delegate { events.Raise("tick"); };
		}
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		public CEnhancedMenu(Telnorel.b4p owner, string name)
		{
			CRunTimeEvents events = new CRunTimeEvents(owner, this);
			Click += delegate { events.Raise("click"); };
		}
	}
}
