// Stands in for Basic4ppc's Bitwise library (Bitwise.Bitwise): bit operations, hex numbers,
// and strings to and from bytes (UTF-8).
using System;
using System.Text;

namespace Bitwise
{
	public class Bitwise
	{
		public int AND(int a, int b)
		{
			return a & b;
		}

		public int OR(int a, int b)
		{
			return a | b;
		}

		// upper-case hex, no leading zeros
		public string DecToHex(int n)
		{
			return n.ToString("X");
		}

		public int HexToDec(string hex)
		{
			return Convert.ToInt32(hex, 16);
		}

		public byte[] StringToBytes(string s, int start, int count)
		{
			return Encoding.UTF8.GetBytes(s.Substring(start, count));
		}

		public string BytesToString(byte[] bytes, int start, int count)
		{
			return Encoding.UTF8.GetString(bytes, start, count);
		}
	}
}
