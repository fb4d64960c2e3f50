using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Xunit;

namespace Apro4Wm.Tests
{
	// The program started as its users start it: the b4p constructor (initialize(), _globals(), __main_app_start(),
	// Application.Run) on its own UI thread, beside its own databases (fresh copies), with a registry of its own.
	// Message boxes are recorded and answered: with the next of Answers, else with their default button.
	public sealed class App : IDisposable
	{
		public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public readonly b4p P;
		public readonly List<string> Boxes = new List<string>();
		public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
		readonly Thread ui;
		readonly Thread watcher;
		volatile bool done;

		// prepare runs before the start, with the program's folder fresh: to change a setting or a database.
		public static App Start(Action prepare = null, params string[] args)
		{
			foreach (string db in new[] { "config.tsi", "System.tsi" })
				File.Copy(Path.Combine(Dir, "pristine", db), Path.Combine(Dir, db), true);
			foreach (string f in new[] { "AvisosRD.txt", "NMEA.txt", "licencia.lic" })
				File.Delete(Path.Combine(Dir, f));
			NewRegistry(false);
			if (prepare != null)
				prepare();
			return new App(args);
		}

		// Starts the program again on what the last run left (databases, files, the registry as saved to its file).
		public static App Restart(Action prepare = null, params string[] args)
		{
			NewRegistry(true);
			if (prepare != null)
				prepare();
			return new App(args);
		}

		// The registry stand-in keeps its tree in memory while its file name stays the same: each start gets a new name.
		static int starts;
		static void NewRegistry(bool keep)
		{
			string last = Environment.GetEnvironmentVariable("APRO4WM_REGISTRY");
			string reg = Path.Combine(Dir, "registry.test" + (++starts % 2) + ".txt");
			File.Delete(reg);
			if (keep && File.Exists(last))
				File.Copy(last, reg);
			Environment.SetEnvironmentVariable("APRO4WM_REGISTRY", reg);
		}

		App(string[] args)
		{
			P = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
			ui = new Thread(() => typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(P, new object[] { args }));
			ui.SetApartmentState(ApartmentState.STA);
			watcher = new Thread(Watch) { IsBackground = true };
			watcher.Start();
			ui.Start();
			Wait(() => P.mainForm != null && P.mainForm.IsHandleCreated && P.mainForm.Visible, 60000);
			Settle();
		}

		void Watch()
		{
			var seen = new HashSet<Form>();
			while (!done)
			{
				Form[] forms;
				try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
				catch (InvalidOperationException) { continue; }
				foreach (Form f in forms)
				{
					if (f.GetType().Name != "MessageBoxForm" || !f.IsHandleCreated || !f.Visible || !seen.Add(f))
						continue;
					f.BeginInvoke((MethodInvoker)delegate
					{
						lock (Boxes)
							Boxes.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
						DialogResult answer;
						lock (Answers)
							answer = Answers.Count > 0 ? Answers.Dequeue() : DefaultAnswer(f);
						f.GetType().GetMethod(answer + "Click", Any | BindingFlags.IgnoreCase).Invoke(f, new object[] { f, EventArgs.Empty });
					});
				}
				Thread.Sleep(20);
			}
		}

		static DialogResult DefaultAnswer(Form box)
		{
			var kind = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", Any).GetValue(box);
			var def = (MessageBoxDefaultButton)box.GetType().GetField("msgbox_default", Any).GetValue(box);
			DialogResult[] buttons =
				kind == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No } :
				kind == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel } :
				kind == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } :
				kind == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel } :
				kind == MessageBoxButtons.AbortRetryIgnore ? new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore } :
				new[] { DialogResult.OK };
			int i = def == MessageBoxDefaultButton.Button3 ? 2 : def == MessageBoxDefaultButton.Button2 ? 1 : 0;
			return buttons[Math.Min(i, buttons.Length - 1)];
		}

		public static void Wait(Func<bool> until, int ms = 10000)
		{
			var end = DateTime.Now.AddMilliseconds(ms);
			while (!until())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("the program did not get there in time; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
				Thread.Sleep(20);
			}
		}

		// Lets the UI thread work off what is queued (timers, paints, boxes).
		public void Settle()
		{
			UI(() => Application.DoEvents());
			Thread.Sleep(50);
		}

		public T UI<T>(Func<T> f)
		{
			T r = default(T);
			Exception ex = null;
			P.mainForm.Invoke((MethodInvoker)delegate
			{
				try { r = f(); }
				catch (Exception e) { ex = e; }
			});
			if (ex != null)
				throw new TargetInvocationException(ex);
			return r;
		}

		public void UI(Action a)
		{
			UI(() => { a(); return 0; });
		}

		// A sub of the program, called on its UI thread as its events call it.
		public string Call(string sub, params object[] args)
		{
			MethodInfo m = typeof(b4p).GetMethods(Any).First(x => x.Name == sub && x.GetParameters().Length == args.Length);
			return UI(() => (string)m.Invoke(P, args));
		}

		public T Get<T>(string field)
		{
			return (T)typeof(b4p).GetField(field, Any).GetValue(P);
		}

		// sqlite3 on one of the program's databases (config.tsi, System.tsi): the output's lines, fields split by '|'.
		public static string[] Sql(string db, string sql)
		{
			var psi = new ProcessStartInfo("sqlite3", "\"" + Path.Combine(Dir, db) + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
			using (var p = Process.Start(psi))
			{
				p.StandardInput.WriteLine(sql);
				p.StandardInput.Close();
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			}
		}

		// As __main_encryptit: the text through Common.Crypto with the program's key, in hex.
		public static string Encrypt(string text)
		{
			return string.Concat(new Common.Crypto().Encrypt("427143", Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
		}

		// A global of a module: Var("main_actgps") is var__main_actgps.
		public string Var(string name)
		{
			return Convert.ToString(typeof(b4p).GetField("var__" + name, Any).GetValue(P));
		}

		public void SetVar(string name, string value)
		{
			typeof(b4p).GetField("var__" + name, Any).SetValue(P, value);
		}

		public string Text(string control)
		{
			return UI(() => ((Control)P.htControls[control]).Text);
		}

		// The texts of the PopUp2 windows open now (the device's notices that close by themselves), the last one last.
		public string[] PopUps
		{
			get { return UI(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType() == typeof(Form) && f.Text == "APRO4WM").Select(f => f.Controls[0].Text).ToArray()); }
		}

		// The "An error occurred on sub" boxes of ShowError.
		public string[] Errors
		{
			get { lock (Boxes) return Boxes.Where(b => b.StartsWith("An error occurred")).ToArray(); }
		}

		public void Answer(params DialogResult[] answers)
		{
			lock (Answers)
				foreach (DialogResult a in answers)
					Answers.Enqueue(a);
		}

		public void Dispose()
		{
			try
			{
				if (ui.IsAlive && P.mainForm != null && P.mainForm.IsHandleCreated)
					P.mainForm.BeginInvoke((MethodInvoker)delegate { P.mainForm.Close(); });
				if (!ui.Join(20000))
					ui.Abort();
			}
			finally
			{
				done = true;
			}
		}
	}

	// What the stand-ins print on standard error (sounds played, taps, soft reset), while it is in use.
	public sealed class Stderr : IDisposable
	{
		readonly StringWriter w = new StringWriter();
		readonly TextWriter old = Console.Error;

		public Stderr()
		{
			Console.SetError(TextWriter.Synchronized(w));
		}

		public string Text
		{
			get { lock (w) return w.ToString(); }
		}

		public string[] Lines
		{
			get { return Text.Split('\n').Select(l => l.Trim()).ToArray(); }
		}

		// The sounds played or looped (one line each from the sound stand-ins).
		public string[] Played
		{
			get { return Lines.Where(l => l.Contains(": play ")).ToArray(); }
		}

		public int Count(string pattern)
		{
			return Regex.Matches(Text, pattern).Count;
		}

		public void Dispose()
		{
			Console.SetError(old);
		}
	}

	// The tests that start the program run one at a time: one screen, one program folder.
	[CollectionDefinition("Program", DisableParallelization = true)]
	public class ProgramCollection
	{
	}
}
