using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Telnorel.EnhancedControls;


namespace Telnorel
{
	/// <summary>Basic4ppc's built-in keywords that the generated code calls as this.Other.X.</summary>
	public class Other
	{
		private b4p owner;

		public Other(b4p owner)
		{
			this.owner = owner;
		}

		/// <summary>The program builds Windows paths (b4pdir + "\\x"); native code (GDI+, sound) needs the platform's separator.</summary>
		internal static string FixPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public string SubString(string s, int start, int count)
		{
			if (start < 0)
				start = 0;
			if (start >= s.Length || count <= 0)
				return "";
			if (start + count > s.Length)
				count = s.Length - start;
			return s.Substring(start, count);
		}

		public string IsNumber(string s)
		{
			double d;
			return double.TryParse(s, NumberStyles.Float, b4p.cul, out d) ? "true" : "false";
		}

		public Bitmap GetBitmapFromString(object fileName)
		{
			return new Bitmap(FixPath(fileName.ToString()));
		}

		public string[] GetControls(string module, string parent)
		{
			string prefix = "__" + module.ToLower(b4p.cul) + "_";
			object parentControl = parent == "" ? null : owner.htControls[prefix + parent];
			ArrayList names = new ArrayList();
			foreach (DictionaryEntry d in owner.htControls)
			{
				string key = (string)d.Key;
				if (!(d.Value is IEnhancedControl) || !key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					continue;
				if (parentControl != null && !(d.Value is Control && ((Control)d.Value).Parent == parentControl))
					continue;
				names.Add(key.Substring(prefix.Length));
			}
			return (string[])names.ToArray(typeof(string));
		}

		public string ControlType(string module, string name)
		{
			object o = owner.htControls["__" + module.ToLower(b4p.cul) + "_" + name];
			if (o == null)
				return "";
			if (o is CEnhancedCombo)
				return "ComboBox";
			return o.GetType().Name.Replace("CEnhanced", "");
		}

		public string FixRuntimeControlName(string name, string module)
		{
			int dot = name.IndexOf('.');
			if (dot >= 0)
			{
				module = name.Substring(0, dot);
				name = name.Substring(dot + 1);
			}
			return ("_" + module + "_" + name).ToLower(b4p.cul);
		}

		public long DateTimeParse(string s, string format)
		{
			return DateTime.ParseExact(s, format, b4p.cul).Ticks;
		}

		public string GetStringFromObject(object o)
		{
			return o == null ? "" : Convert.ToString(o, b4p.cul);
		}

		public void Sound(string file)
		{
			new SoundPlayer(FixPath(file)).Play();
		}
	}
}
