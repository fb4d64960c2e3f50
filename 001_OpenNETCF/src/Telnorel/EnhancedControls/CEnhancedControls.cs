using System;
using System.Drawing;
using System.Windows.Forms;


namespace Telnorel.EnhancedControls
{
	public class CEnhancedLabel : Label, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedLabel(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedImage : PictureBox, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedImage(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
			SizeMode = PictureBoxSizeMode.StretchImage;
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}

		public Bitmap MyBitmap
		{
			get { return (Bitmap)Image; }
			set { Image = value; }
		}
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedTextBox(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedButton(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedCheckBox : CheckBox, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedCheckBox(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedRadioBtn : RadioButton, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedRadioBtn(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedCombo(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedNumUpDown : NumericUpDown, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedNumUpDown(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedPanel : Panel, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedPanel(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			events.Hook(this);
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedTimer : Timer, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedTimer(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			Tick += delegate { events.Raise("tick"); };
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		private CRunTimeEvents events;

		public CEnhancedMenu(Telnorel.b4p owner, string name)
		{
			events = new CRunTimeEvents(owner);
			Click += delegate { events.Raise("click"); };
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			events.Add(eventName, subName);
		}
	}
}
