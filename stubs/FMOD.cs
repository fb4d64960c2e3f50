// Stand-in for the FMOD library of Basic4ppc (FMOD.FMOD): wav/mp3 playback on the Pocket PC.
// There is no sound output here: each sound played, looped or stopped is printed as one line on standard error.
// The playback state is shared by all FMOD objects, as the device has one sound engine: the program stops
// a loop through a new FMOD object (Play("") then Stop1()). A file that does not exist throws, as on the device.
using System;

namespace FMOD
{
	public class FMOD
	{
		static readonly object engine = new object();
		static string current;

		public void Play(string path)
		{
			if (path == "") return;
			Start(path, false);
		}

		public void PlayLoop(string path)
		{
			Start(path, true);
		}

		public void Stop1()
		{
			lock (engine)
			{
				if (current == null) return;
				Console.Error.WriteLine("FMOD: stop " + current);
				current = null;
			}
		}

		static void Start(string path, bool loop)
		{
			string file = DeviceFiles.Find(path);
			lock (engine)
			{
				current = file;
				Console.Error.WriteLine("FMOD: " + (loop ? "loop " : "play ") + file);
			}
		}
	}
}
