// Stand-in for the hssNET sound mixer library (hssNET.Speaker, hssNET.Sound, hssNET.Channel1): PCM wav output
// with mixer channels on the Pocket PC. There is no sound output here: each sound played, looped or stopped is
// printed as one line on standard error. Closing the speaker stops every channel still looping.
// Loading a file that does not exist throws, as on the device.
using System;
using System.Collections.Generic;

namespace hssNET
{
	public class Speaker
	{
		uint channels = 16;
		int next;
		readonly List<Channel> playing = new List<Channel>();

		public void open(uint rate, uint bits, bool stereo, uint device, uint channels)
		{
			this.channels = channels == 0 ? 1 : channels;
		}

		public void close()
		{
			lock (playing)
			{
				foreach (Channel c in playing)
					if (c.Loop) Console.Error.WriteLine("hssNET: stop " + c.File);
				playing.Clear();
			}
		}

		public int playSound(object sound)
		{
			Sound s = (Sound)sound;
			lock (playing)
			{
				int n = next;
				next = (int)((next + 1) % channels);
				playing.RemoveAll(c => c.Number == n);
				playing.Add(new Channel { Number = n, File = s.File });
				Console.Error.WriteLine("hssNET: play " + s.File + " volume " + s.Volume + " pan " + s.Pan + " channel " + n);
				return n;
			}
		}

		public object channel(int number)
		{
			lock (playing)
				return playing.Find(c => c.Number == number) ?? new Channel { Number = number };
		}
	}

	class Channel
	{
		public int Number;
		public string File;
		public bool Loop;
	}

	public class Sound
	{
		internal string File;
		internal uint Volume = 64, Pan = 128;

		public void load(string path)
		{
			File = DeviceFiles.Find(path);
		}

		public void volume(uint v) { Volume = v; }

		public void pan(uint p) { Pan = p; }

		public object Value() { return this; }
	}

	public class Channel1
	{
		object value;

		public object Value { get { return value; } set { this.value = value; } }

		public bool LoopChannel
		{
			get { Channel c = value as Channel; return c != null && c.Loop; }
			set
			{
				Channel c = this.value as Channel;
				if (c == null || c.File == null || c.Loop == value) return;
				c.Loop = value;
				Console.Error.WriteLine("hssNET: " + (value ? "loop " : "stop looping ") + c.File);
			}
		}
	}
}
