using System;
using Xunit;

namespace Apro4Wm.Tests
{
	public class BytesConverterTests
	{
		readonly BytesConverter.BytesConverter bc = new BytesConverter.BytesConverter();

		[Fact]
		public void EachPrimitiveGoesToBytesAndBack()
		{
			Assert.True(bc.BooleanFromBytes(bc.BooleanToBytes(true), 0));
			Assert.Equal('ñ', bc.CharFromBytes(bc.CharToBytes('ñ'), 0));
			Assert.Equal(-1.5f, bc.SingleFromBytes(bc.SingleToBytes(-1.5f), 0));
			Assert.Equal(3.25, bc.DoubleFromBytes(bc.DoubleToBytes(3.25), 0));
			Assert.Equal((short)-300, bc.Int16FromBytes(bc.Int16ToBytes(-300), 0));
			Assert.Equal(-70000, bc.Int32FromBytes(bc.Int32ToBytes(-70000), 0));
			Assert.Equal(-(1L << 40), bc.Int64FromBytes(bc.Int64ToBytes(-(1L << 40)), 0));
			Assert.Equal((ushort)65000, bc.UInt16FromBytes(bc.UInt16ToBytes(65000), 0));
			Assert.Equal(4000000000u, bc.UInt32FromBytes(bc.UInt32ToBytes(4000000000u), 0));
			Assert.Equal(ulong.MaxValue - 1, bc.UInt64FromBytes(bc.UInt64ToBytes(ulong.MaxValue - 1), 0));
			Assert.Equal(0x04030201, bc.Int32FromBytes(new byte[] { 9, 1, 2, 3, 4 }, 1));
		}

		[Fact]
		public void HexGoesToBytesAndBack()
		{
			Assert.Equal("0A-FF-10", bc.HexFromBytes(new byte[] { 1, 0x0A, 0xFF, 0x10, 2 }, 1, 3));
			Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, bc.HexToBytes("0a-ff-10"));
			Assert.Equal(new byte[] { 0xC0, 0x01 }, bc.HexToBytes("C001"));
		}

		[Fact]
		public void OneByteCharsAreZeroTerminated()
		{
			Assert.Equal(new byte[] { 0x41, 0xF1, 0 }, bc.StringToChars("Añ"));
			Assert.Equal("ñB", bc.StringFromChars(new byte[] { 0x41, 0xF1, 0x42, 0, 0x43 }, 1));
		}

		[Fact]
		public void TwoByteCharsAreZeroTerminated()
		{
			Assert.Equal(new byte[] { 0x41, 0, 0xAC, 0x20, 0, 0 }, bc.StringToShorts("A€"));
			Assert.Equal("€", bc.StringFromShorts(new byte[] { 0x41, 0, 0xAC, 0x20, 0, 0, 0x42, 0 }, 2));
		}

		[Fact]
		public void CodepageStringsAreZeroTerminated()
		{
			Assert.Equal(new byte[] { 0x80, 0xF1, 0 }, bc.StringToCodepage("€ñ", 1252));
			Assert.Equal("ñ", bc.StringFromCodepage(new byte[] { 0x80, 0xF1, 0, 0x41 }, 1, 1252));
		}

		[Fact]
		public void Utf8StringsAreZeroTerminated()
		{
			Assert.Equal(new byte[] { 0x41, 0xC3, 0xB1, 0 }, bc.StringToUtf8("Añ"));
			Assert.Equal("ñ", bc.StringFromUtf8(new byte[] { 0x41, 0xC3, 0xB1, 0, 0x42 }, 1));
		}
	}
}
