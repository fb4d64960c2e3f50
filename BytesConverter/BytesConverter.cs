using System;
using System.Text;
using System.IO;

namespace BytesConverter
{
/// <summary>
/// BytesConverter takes bytes and converts them to strings or vice versa.
/// </summary>
public class BytesConverter
{
	public static double version = 1.2;

	public BytesConverter() { }

	public bool BooleanFromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToBoolean(bytes,start);
	}

	public byte[] BooleanToBytes(bool val)
	{
		return BitConverter.GetBytes(val);
	}

	public char CharFromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToChar(bytes,start);
	}

	public byte[] CharToBytes(char val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns a float value extracted from the byte array.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public float SingleFromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToSingle(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from a float value.
	/// </summary>
	/// <param name="val">value</param>
	/// <returns>byte array containing val</returns>
	public byte[] SingleToBytes(float val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns a double extracted from a byte array.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start">start index for bytes from start</param>
	/// <returns></returns>
	public double DoubleFromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToDouble(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from a double.
	/// </summary>
	/// <param name="val"></param>
	/// <returns></returns>
	public byte[] DoubleToBytes(double val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns a short int from bytes.
	/// </summary>
	/// <param name="bytes">byte array</param>
	/// <param name="start">index into array</param>
	/// <returns>short int extracted</returns>
	public short Int16FromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToInt16(bytes,start);
	}

	/// <summary>
	/// Returns a short int to a byte array
	/// </summary>
	/// <param name="val">short int</param>
	/// <returns>a byte array</returns>
	public byte[] Int16ToBytes(short val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns a 32-bit int from a byte array
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public int Int32FromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToInt32(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from a 32-bit int.
	/// </summary>
	/// <param name="val"></param>
	/// <returns></returns>
	public byte[] Int32ToBytes(int val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns a 64-bit int from a byte array.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start">start index for bytes</param>
	/// <returns></returns>
	public long Int64FromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToInt64(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from a 64-bit int.
	/// </summary>
	/// <param name="val"></param>
	/// <returns></returns>
	public byte[] Int64ToBytes(long val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns an unsigned 16-bit int from a byte array.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public ushort UInt16FromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToUInt16(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from an unsigned 16-bit int.
	/// </summary>
	/// <param name="val"></param>
	/// <returns></returns>
	public byte[] UInt16ToBytes(ushort val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns an unsigned 32-bit int from a byte array.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public uint UInt32FromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToUInt32(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from an unsigned 32-bit int.
	/// </summary>
	/// <param name="val"></param>
	/// <returns></returns>
	public byte[] UInt32ToBytes(uint val)
	{
		return BitConverter.GetBytes(val);
	}

	/// <summary>
	/// Returns an unsigned 64-bit int from a byte array.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public ulong UInt64FromBytes(byte[] bytes, int start)
	{
		return BitConverter.ToUInt64(bytes,start);
	}

	/// <summary>
	/// Returns a byte array from an unsigned 64-bit int.
	/// </summary>
	/// <param name="val"></param>
	/// <returns></returns>
	public byte[] UInt64ToBytes(ulong val)
	{
		return BitConverter.GetBytes(val);
	}
    
    /// <summary>
    /// Returns hex string from byte array
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="start"></param>
    /// <param name="length"></param>
    /// <returns></returns>
	public string HexFromBytes(byte[] bytes, int start, int length)
	{
		return BitConverter.ToString(bytes,start,length);
	}

    /// <summary>
    /// Returns byte array from hex string
    /// </summary>
    /// <param name="hex"></param>
    /// <returns></returns>
	public byte[] HexToBytes(string hex)
	{
        System.Collections.ArrayList bytes = new System.Collections.ArrayList();
        int index = 0;
        bool flip = true;
        byte b = 0;

        hex = hex.ToUpper();

        for (int i=0; i<hex.Length; i++)
        {
            if (hex[i] != '-')
            {
                byte v = (byte)(hex[i] - '0');
                if (v > 9) v = (byte)(v - 7);
                b = (byte)((b << 4) + v);
                flip = !flip;
                if (flip == true)
                {
                    bytes.Add(b);
                    index += 1;
                }
            }
        }

        return ((byte[])bytes.ToArray(typeof(byte)));
	}

    /// <summary>
    /// Returns a character string from a byte array containing single bytes
    /// terminated by a zero byte.
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="start"></param>
    /// <returns></returns>
	public string StringFromChars(byte[] bytes, int start)
	{
        StringBuilder sb = new StringBuilder();
        int i = start;

        while (bytes[i] != 0)
        {
            sb.Append((char)(bytes[i++]));
        }

        return (sb.ToString());
	}

    /// <summary>
    /// Returns a byte array containing single byte characters terminated by a zero byte.
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
	public byte[] StringToChars(string str)
	{
        byte[] chars = new byte[str.Length + 1];
        int i;

        for (i=0;i<str.Length;i++) chars[i] = (byte)(str[i]);

        chars[i] = 0;

        return chars;
	}

	/// <summary>
	/// Returns a string from bytes expected to be an Int16 array encoding single bytes
	/// (TrueType characters in x86 for example) terminated with a 2-byte zero value.
	/// (see StringFromChars for single byte characters terminated with a 1-byte zero
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public string StringFromShorts(byte[] bytes, int start)
	{
		StringBuilder sb = new StringBuilder();
		for (int i=start;bytes[i] != 0 || bytes[i+1] != 0;i+=2) sb.Append((char)(bytes[i] + (bytes[i+1]<<8)));
		return (sb.ToString());
	}

	/// <summary>
	/// Returns an Int16 array containing 2 byte representations of each of the characters
	/// in str. The array is terminated with 2-byte zeroes.
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public byte[] StringToShorts(string str)
	{
		byte[] b = new byte[(str.Length * 2) + 2];
		int i;
		int j = 0;
		for (i=0;i<str.Length;i++) {
			b[j++] = (byte)(str[i] & 0xFF);
			b[j++] = (byte)(str[i] >> 8);
		}
		b[j++] = 0; b[j] = 0;
		return b;
	}

	/// <summary>
	/// Returns a string from the byte array encoded with the code page (pages) provided.
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <param name="codepage"></param>
	/// <returns></returns>
	public string StringFromCodepage(byte[] bytes, int start, int codepage)
	{
		Encoding enc = System.Text.Encoding.GetEncoding(codepage);
		int i = start;
		int j = 0;
		while (bytes[i] != 0) {i++; j++;}
		return enc.GetString(bytes,start,j);
	}

	/// <summary>
	/// Returns a byte array from a string encoded with the code page (pages) provided.
	/// </summary>
	/// <param name="str"></param>
	/// <param name="codepage"></param>
	/// <returns></returns>
	public byte[] StringToCodepage(string str, int codepage)
	{
		Encoding enc = System.Text.Encoding.GetEncoding(codepage);
		byte[] bytesOut = new byte[enc.GetByteCount(str) + 1];
		byte[] bytesIn = enc.GetBytes(str);
		Array.Copy(bytesIn,0,bytesOut,0,bytesIn.Length);
		bytesOut[bytesOut.Length-1] = 0;
		return bytesOut;
	}

	/// <summary>
	/// Returns a string from the byte array encoded in UTF8
	/// </summary>
	/// <param name="bytes"></param>
	/// <param name="start"></param>
	/// <returns></returns>
	public string StringFromUtf8(byte[] bytes, int start)
	{
		Encoding enc = System.Text.Encoding.UTF8;
		int i = start;
		int j = 0;
		while (bytes[i] != 0) {i++; j++;}
		return enc.GetString(bytes,start,j);
	}

	/// <summary>
	/// Returns a byte array containing the characters in str encoded in UTF8
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public byte[] StringToUtf8(string str)
	{
		Encoding enc = System.Text.Encoding.UTF8;
		byte[] bytesOut = new byte[enc.GetByteCount(str) + 1];
		byte[] bytesIn = enc.GetBytes(str);
		Array.Copy(bytesIn,0,bytesOut,0,bytesIn.Length);
		bytesOut[bytesOut.Length-1] = 0;
		return bytesOut;
	}

	public double DllVersion
	{
		get
		{
			return version;
		}
	}

}


//======================
// CodepageFile Class
//======================
/// <summary>
/// CodepageFile provides file options for reading and writing files which are coded
/// in any one of .Net's supported code pages. Text codepages.txt for the list.
/// It's essentially an instance of the StreamReader and StreamWriter classes with
/// encoding supplied by .Net's Encoding class. Realize that there are significant issues on
/// mismatching the encoding under- or post-Windows XP.
/// </summary>
public class CodepageFile : IDisposable
{
	private StreamReader sr;
	private StreamWriter sw;
	private Encoding enc;
	private FileStream fs;

	public CodepageFile()
	{
		FileClose();
	}

	/// <summary>
	/// Open a codepage file.
	/// </summary>
	/// <param name="pathname">path to file</param>
	/// <param name="filemode">read or write mode. cRead = 0, cWrite = 1</param>
	/// <param name="codepage">one of the codepages supported by .Net.</param>
	public void FileOpen(string pathname, int filemode, int codepage)
	{
		FileClose();
		enc = Encoding.GetEncoding(codepage);
		if (filemode == 1) {
			sw = new StreamWriter(pathname,false,enc);
		} else if (filemode == 0) {
			sr = new StreamReader(pathname,enc);
		} else throw new Exception("FileMode must be either cRead or cWrite");
	}

	/// <summary>
	/// Close a codepage file.
	/// </summary>
	public void FileClose()
	{
		if (sr != null) sr.Close();
		if (sw != null) sw.Close();
	}

	/// <summary>
	/// Read a line and return it. If there's nothing to read, "@eof@" is returned.
	/// </summary>
	/// <returns></returns>
	public string FileRead()
	{
		string s = sr.ReadLine();
		if (s != null) return s;
		else return "@eof@";
	}

	/// <summary>
	/// Read the entire ling. This can only be called after the file has been opened in cRead mode.
	/// </summary>
	/// <returns></returns>
	public string FileReadToEnd()
	{
		return sr.ReadToEnd();
	}

	/// <summary>
	/// Write a line. This can only be called after the file has been opened in cWrite mode
	/// </summary>
	/// <param name="str"></param>
	public void FileWrite(string str)
	{
		sw.WriteLine(str);
	}

	public double DllVersion
	{
		get
		{
			return BytesConverter.version;
		}
	}

	public void Dispose()
	{
		FileClose();
	}
}
};
