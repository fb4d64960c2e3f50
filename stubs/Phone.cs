// Stand-in for the Phone library (Phone.Phone): call-state notifications of the Pocket PC phone.
// There is no phone here: a call is in progress while the file named by the environment variable PHONECALL exists.
// A timer looks for it twice a second and raises, on the form's (UI) thread, TalkingStart when it appears and
// TalkingEnd when it goes, each with one line on standard error and the Phone as sender. (Not a Windows Forms
// timer: under Mono, one that ticks while a form is hidden can leave the hiding waiting for ever.) Each event is
// raised from a method named after it, not inlined, so that the runtime's MetapelEruim can tell the two apart.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Phone
{
	public class Phone
	{
		readonly System.Threading.Timer timer;
		bool talking;

		public event EventHandler TalkingStart;
		public event EventHandler TalkingEnd;

		public Phone(Form form)
		{
			timer = new System.Threading.Timer(delegate
			{
				if (!form.IsHandleCreated || File.Exists(Environment.GetEnvironmentVariable("PHONECALL")) == talking)
					return;
				talking = !talking;
				form.BeginInvoke(talking ? (MethodInvoker)RaiseTalkingStart : RaiseTalkingEnd);
			}, null, 500, 500);
			form.Disposed += delegate { timer.Dispose(); };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void RaiseTalkingStart()
		{
			Console.Error.WriteLine("Phone: call started");
			EventHandler h = TalkingStart;
			if (h != null) h(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void RaiseTalkingEnd()
		{
			Console.Error.WriteLine("Phone: call ended");
			EventHandler h = TalkingEnd;
			if (h != null) h(this, EventArgs.Empty);
		}
	}
}
