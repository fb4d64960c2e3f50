using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;


namespace Telnorel.EnhancedControls
{
	/// <summary>A control whose events (click, tick, show, close, gotfocus, lostfocus) call b4p subs.</summary>
	public interface IEnhancedControl
	{
	}

	public static class CEnhancedControl
	{
		/// <summary>The control's event eventName calls the sub subName.</summary>
		public static void AddRunTimeEvent(this IEnhancedControl control, string eventName, string subName)
		{
			CRunTimeEvents events;
			CRunTimeEvents.ofControl.TryGetValue(control, out events);
			events.Add(eventName, subName);
		}
	}

	/// <summary>The subs registered for the events of one control.</summary>
	internal class CRunTimeEvents
	{
		internal static ConditionalWeakTable<IEnhancedControl, CRunTimeEvents> ofControl = new ConditionalWeakTable<IEnhancedControl, CRunTimeEvents>();
		private Telnorel.b4p owner;
		private Hashtable subs = new Hashtable();

		public CRunTimeEvents(Telnorel.b4p owner, IEnhancedControl control)
		{
			this.owner = owner;
			ofControl.Add(control, this);
		}

		public void Add(string eventName, string subName)
		{
			subs[eventName.ToLower(CultureInfo.InvariantCulture)] = subName;
		}

		public void Raise(string eventName)
		{
			string subName = (string)subs[eventName];
			if (subName != null)
				CEnhancedObject.CallSub(owner, subName);
		}

		public void Hook(Control c)
		{
			c.Click += delegate { Raise("click"); };
			c.GotFocus += delegate { Raise("gotfocus"); };
			c.LostFocus += delegate { Raise("lostfocus"); };
		}
	}

	public class CEnhancedObject
	{
		private Telnorel.b4p owner;
		public Hashtable htShemotAzamim = new Hashtable();

		public CEnhancedObject(Telnorel.b4p owner)
		{
			this.owner = owner;
		}

		/// <summary>Calls the b4p sub (no parameters, returns string) found by name whatever its case; nothing if there is none.</summary>
		internal static void CallSub(Telnorel.b4p owner, string subName)
		{
			if (owner.quitFlag)
				return;
			MethodInfo mi = FindSub(owner, subName);
			if (mi == null)
				return;
			try
			{
				mi.Invoke(owner, null);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}

		private static MethodInfo FindSub(Telnorel.b4p owner, string subName)
		{
			string key = subName.ToLower(CultureInfo.InvariantCulture);
			if (!owner.htSubs.ContainsKey(key))
				owner.htSubs[key] = typeof(Telnorel.b4p).GetMethod(subName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.IgnoreCase, null, Type.EmptyTypes, null);
			return (MethodInfo)owner.htSubs[key];
		}

		private class EventSink
		{
			public Telnorel.b4p owner;
			public string subName;

			public void Handle(object sender, EventArgs e)
			{
				CallSub(owner, subName);
			}
		}

		public void AddRunTimeEvent(object control, string name, string eventName, string subName)
		{
			if (control == null)
				throw new ArgumentException("Control not found: " + name);
			EventInfo ei = control.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
			if (ei == null)
				throw new ArgumentException("Event not found: " + name + "." + eventName);
			EventSink sink = new EventSink();
			sink.owner = owner;
			sink.subName = subName;
			ei.AddEventHandler(control, Delegate.CreateDelegate(ei.EventHandlerType, sink, "Handle"));
		}

		public object GetControlStringOrRef(string module, object nameOrRef)
		{
			string name = nameOrRef as string;
			if (name == null)
				return nameOrRef;
			int dot = name.IndexOf('.');
			if (dot >= 0)
			{
				module = name.Substring(0, dot);
				name = name.Substring(dot + 1);
			}
			object o = owner.htControls["__" + module + "_" + name];
			if (o == null)
				throw new ArgumentException("Control not found: " + module + "." + name);
			return o;
		}

		/// <summary>
		/// The handler of library-object events: calls the sub "object name_event" of the object that raised it (sender).
		/// The event is the only one of the sender's type, or the one named in the sender's method that raised it,
		/// or else the only one of its events that has a sub.
		/// </summary>
		public void MetapelEruim(object sender, EventArgs e)
		{
			if (owner.quitFlag || sender == null)
				return;
			string objName = htShemotAzamim[sender] as string;
			if (objName == null)
				return;
			Type t = sender.GetType();
			EventInfo[] events = t.GetEvents(BindingFlags.Instance | BindingFlags.Public);
			string ev = null;
			if (events.Length == 1)
				ev = events[0].Name;
			else
			{
				foreach (StackFrame f in new StackTrace(1, false).GetFrames())
				{
					MethodBase m = f.GetMethod();
					if (m == null || !FromType(m.DeclaringType, t))
						continue;
					foreach (EventInfo ei in events)
						if (m.Name.IndexOf(ei.Name, StringComparison.OrdinalIgnoreCase) >= 0 && (ev == null || ei.Name.Length > ev.Length))
							ev = ei.Name;
					if (ev != null)
						break;
				}
			}
			if (ev == null)
			{
				// Otherwise the only event of the sender that has a sub.
				foreach (EventInfo ei in events)
				{
					if (FindSub(owner, objName + "_" + ei.Name) == null)
						continue;
					if (ev != null)
						return;
					ev = ei.Name;
				}
				if (ev == null)
					return;
			}
			string subName = objName + "_" + ev.ToLower(CultureInfo.InvariantCulture);
			if (owner.mainForm != null && owner.mainForm.InvokeRequired)
				owner.mainForm.Invoke((MethodInvoker)delegate { CallSub(owner, subName); });
			else
				CallSub(owner, subName);
		}

		private static bool FromType(Type declaring, Type t)
		{
			for (; declaring != null; declaring = declaring.DeclaringType)
				if (declaring == t || t.IsSubclassOf(declaring))
					return true;
			return false;
		}
	}
}
