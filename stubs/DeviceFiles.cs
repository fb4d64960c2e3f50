// Helper of the device stand-ins (FMOD, hssNET): finds on this machine a file named by the program as on the
// Pocket PC, where paths use '\' and the file system ignores case. A missing file throws, as on the device.
using System;
using System.IO;

static class DeviceFiles
{
	internal static string Find(string path)
	{
		string p = path.Replace('\\', Path.DirectorySeparatorChar);
		if (File.Exists(p)) return p;
		string dir = Path.GetDirectoryName(p);
		if (dir != "" && Directory.Exists(dir))
			foreach (string f in Directory.GetFiles(dir))
				if (string.Equals(Path.GetFileName(f), Path.GetFileName(p), StringComparison.OrdinalIgnoreCase)) return f;
		throw new FileNotFoundException("Could not find file '" + path + "'.", path);
	}
}
