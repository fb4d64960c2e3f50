using System;
using System.IO;
using System.Text;


namespace Telnorel
{
	/// <summary>A stream kept in b4p.htStreams; closed through this interface.</summary>
	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(Other.FixPath(path), encoding)
		{
		}
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(Other.FixPath(path), append, encoding)
		{
		}
	}

	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path, FileMode mode, FileAccess access) : base(Other.FixPath(path), mode, access)
		{
		}
	}
}
