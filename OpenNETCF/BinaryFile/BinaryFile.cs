/*
 * Wraps one caller-supplied stream with a BinaryWriter and a BinaryReader that share one text
 * encoding, so typed values, length-prefixed strings and raw bytes can be written and read at the
 * stream's current position. A file or image is stored as an 8-byte length followed by its raw
 * bytes. EmbedFile writes that layout, and RetrieveFile or RetrieveImage must be called at the
 * matching position to read it back. Position, Offset and Length work on the stream directly.
 */
using System;
namespace BinaryFile
{
	public class BinaryFile : IDisposable
	{

		private System.IO.Stream fs;

		private System.IO.BinaryWriter bw;
		private System.IO.BinaryReader br;
		private System.Text.Encoding enc;

		/// <summary>
		/// Picks ASCII or UTF-8 for the string methods and for StringToBytes/BytesToString. bw or
		/// br stays null when the stream can't be written or read, so only the matching half of the
		/// methods is usable.
		/// </summary>
		public BinaryFile(System.IO.Stream ConnectionName,bool ASCII)
		{
		

			fs=ConnectionName;
			if (ASCII)
				enc=System.Text.Encoding.ASCII;
			else
				enc=System.Text.Encoding.UTF8;
			
			if(ConnectionName.CanWrite)
				bw = new System.IO.BinaryWriter(fs,enc);
			if(ConnectionName.CanRead)
				br = new System.IO.BinaryReader(fs,enc);
		}

		public BinaryFile(System.IO.Stream ConnectionName,int CodePage)
		{
			
			// The code page is resolved to an encoding before anything else is stored, so an
			// unknown code page throws here.
			enc = System.Text.Encoding.GetEncoding(CodePage);
			fs=ConnectionName;
			if(ConnectionName.CanWrite)
				bw = new System.IO.BinaryWriter(fs,enc);
			if(ConnectionName.CanRead )
				br = new System.IO.BinaryReader(fs,enc);
		}


		public double DLLVersion{ get{ return 1.2;}}

		public void EmbedFile(string FileName)
		{
		
			using(System.IO.FileStream TempFile=new System.IO.FileStream(FileName,System.IO.FileMode.Open,System.IO.FileAccess.Read))
			{
				
				byte[] buffer=new byte[4096];
				// The Int64 length goes first so the retrieve methods know how many payload bytes
				// follow, and the copy then goes straight to the stream in 4096-byte chunks.
				bw.Write(TempFile.Length);
				int iRead=TempFile.Read(buffer,0,4096);
				while(iRead > 0)
				{
					fs.Write(buffer,0,iRead);
					iRead=TempFile.Read(buffer,0,4096);
				}
			
			}
		}
		
		public void RetrieveFile(string TargetFile)
		{
			using(System.IO.FileStream TempFile=new System.IO.FileStream(TargetFile,System.IO.FileMode.Create,System.IO.FileAccess.Write))
			{
				byte[] buffer=new byte[4096];
				long iSize=br.ReadInt64();
				// Each read asks for at most the bytes still owed, so no bytes past this entry are
				// consumed; for a 10000-byte entry the requests are 4096, 4096 and 1808.
				int iRead=fs.Read(buffer,0,Math.Min(4096,(int)iSize));
				long iTotalRead=0;
				while(iTotalRead < iSize)
				{
					iTotalRead+=iRead;
					TempFile.Write(buffer,0,iRead);
					iRead=fs.Read(buffer,0,Math.Min(4096,(int)(iSize-iTotalRead)));
				}
			}
					
		}

		public System.Drawing.Bitmap RetrieveImage()
		{
			long iSize=br.ReadInt64();
			System.Drawing.Bitmap TempPic=null;
			using(System.IO.MemoryStream TempFile=new System.IO.MemoryStream((int)iSize))
			{
				byte[] buffer=new byte[4096];
				int iRead=fs.Read(buffer,0,Math.Min(4096,(int)iSize));
				long iTotalRead=0;
				while(iTotalRead < iSize)
				{
					iTotalRead+=iRead;
					TempFile.Write(buffer,0,iRead);
					iRead=fs.Read(buffer,0,Math.Min(4096,(int)(iSize-iTotalRead)));
				}
				// Rewinds the filled buffer so the Bitmap decodes from its first byte and not from
				// the end.
				TempFile.Position=0;
				TempPic=new System.Drawing.Bitmap(TempFile);
			}

			return TempPic;
		}
		public void Offset(long i)
		{
			// Moves relative to the current position; for example, Offset(8) skips one stored
			// Int64.
			fs.Seek(i, System.IO.SeekOrigin.Current);
		}

		public void WriteInt16(short i)
		{
			bw.Write(i);
		}

		public void WriteInt32(int i)
		{
			bw.Write(i);
		}

		public void WriteInt64(long i)
		{
			bw.Write(i);
		}

		public void WriteSingle(float i)
		{
			bw.Write(i);
		}
		public void WriteString(string s)
		{
			// BinaryWriter puts a length prefix before the encoded bytes, so the value must be
			// read back with ReadString using the same encoding.
			bw.Write(s);
		}

		public void WriteBytes(byte[] buffer)
		{
			fs.Write(buffer,0,buffer.GetLength(0));
		}
	
		public void WriteBytes(byte[] buffer,int index,int count)
		{
			fs.Write(buffer,index,count);
		}
	
		public void WriteDouble(double d)
		{
			bw.Write(d);
		}
		
		public void WriteBool(bool b)
		{
			bw.Write(b); 
		}
	
		public void WriteByte(byte b)
		{
			bw.Write(b);
		}
		
		public byte ReadByte()
		{
			return br.ReadByte();
		}

		public double ReadDouble()
		{
			return br.ReadDouble();
		}

		public float ReadSingle()
		{
			return br.ReadSingle();
		}

		public bool ReadBool()
		{
			return br.ReadBoolean();
		}
		/// <summary>
		/// The Int16 is widened to int on return.
		/// </summary>
		public int ReadInt16()
		{
			return br.ReadInt16();
		}
		public int ReadInt32()
		{
			return br.ReadInt32();
		}
		public long ReadInt64()
		{
			return br.ReadInt64();
		}
		public string ReadString()
		{
			return br.ReadString();
		}
		/// <summary>
		/// Fills buffer from index 0 and returns how many bytes arrived, which can be fewer than
		/// count.
		/// </summary>
		public int ReadBytes(byte[] buffer,int count)
		{
			return fs.Read(buffer,0,count);
		}
		
		//allow user to set position
		public long Position
		{
			get { return fs.Position;}
			set { fs.Position=value;}
		}

		public long Length{get{return fs.Length;}}


		public byte[] StringToBytes(string String)
		{
			return enc.GetBytes(String);
		}
		public string BytesToString(byte[] Buffer,int Index,int Count)
		{
			return enc.GetString(Buffer,Index,Count);
		}

		/// <summary>
		/// Closes the reader, the writer and the stream handed to the constructor, so the caller's
		/// stream can't be used afterwards.
		/// </summary>
		public void Dispose()
		{
			if(br != null)
				br.Close();
			if(bw != null)
				bw.Close();
			if(fs != null)
				fs.Close();


		} 

	}
}
