// Stand-in for the Phone library (Phone.Phone): call-state notifications of the Pocket PC phone.
// There is no phone here; a test (or a run) makes a call start or end with RaiseTalkingStart / RaiseTalkingEnd,
// which print one line on standard error and raise the event with the Phone as sender. Each event is raised
// from a method named after it, not inlined, so that the runtime's MetapelEruim can tell the two apart.
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Phone
{
	public class Phone
	{
		readonly Form form;

		public event EventHandler TalkingStart;
		public event EventHandler TalkingEnd;

		public Phone(Form form)
		{
			this.form = form;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseTalkingStart()
		{
			Console.Error.WriteLine("Phone: call started");
			EventHandler h = TalkingStart;
			if (h != null) h(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseTalkingEnd()
		{
			Console.Error.WriteLine("Phone: call ended");
			EventHandler h = TalkingEnd;
			if (h != null) h(this, EventArgs.Empty);
		}
	}
}
