// Stands in for Basic4ppc's NotifyIcon library (NotifyIconNS.NotifyIcon): the program's icon in the tray,
// over the Windows Forms NotifyIcon.
namespace NotifyIconNS
{
	public class NotifyIcon
	{
		private System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();

		// Windows Mobile 6 or later; nothing differs here
		public bool Version6andAbove { get; set; }

		public void Add()
		{
			icon.Icon = System.Drawing.SystemIcons.Application;
			icon.Visible = true;
		}
	}
}
