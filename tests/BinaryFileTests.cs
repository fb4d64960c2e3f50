using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace Apro4Wm.Tests
{
	public class BinaryFileTests
	{
		[Fact]
		public void WritesAndReadsBackTypedValuesAndRawBytes()
		{
			var bf = new BinaryFile.BinaryFile(new MemoryStream(), false);
			bf.WriteInt16(-2); bf.WriteInt32(70000); bf.WriteInt64(1L << 40); bf.WriteSingle(1.5f);
			bf.WriteDouble(-2.25); bf.WriteBool(true); bf.WriteByte(200); bf.WriteString("año");
			bf.WriteBytes(new byte[] { 9, 1, 2, 3, 9 }, 1, 3); bf.WriteBytes(new byte[] { 4 });
			bf.Position = 0;
			Assert.Equal(-2, bf.ReadInt16()); Assert.Equal(70000, bf.ReadInt32()); Assert.Equal(1L << 40, bf.ReadInt64());
			Assert.Equal(1.5f, bf.ReadSingle()); Assert.Equal(-2.25, bf.ReadDouble()); Assert.True(bf.ReadBool());
			Assert.Equal(200, bf.ReadByte()); Assert.Equal("año", bf.ReadString());
			var raw = new byte[8];
			Assert.Equal(4, bf.ReadBytes(raw, 8));
			Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 0 }, raw);
		}

		[Fact]
		public void EachWrappingEncodesStringsInItsOwnEncoding()
		{
			var ascii = new BinaryFile.BinaryFile(new MemoryStream(), true);
			var utf8 = new BinaryFile.BinaryFile(new MemoryStream(), false);
			var cp = new BinaryFile.BinaryFile(new MemoryStream(), 1252);
			Assert.Equal(new byte[] { 0x3F }, ascii.StringToBytes("ñ"));
			Assert.Equal(new byte[] { 0xC3, 0xB1 }, utf8.StringToBytes("ñ"));
			Assert.Equal(new byte[] { 0x41, 0xF1 }, cp.StringToBytes("Añ"));
			Assert.Equal("ñ", cp.BytesToString(new byte[] { 0x41, 0xF1 }, 1, 1));
			cp.WriteString("ñ");
			Assert.Equal(2, cp.Length);
		}

		[Fact]
		public void CopiesAReadOnlyStreamInChunksAsTheDownloadDoes()
		{
			var data = new byte[10000];
			new Random(1).NextBytes(data);
			var reader = new BinaryFile.BinaryFile(new MemoryStream(data, false), true);
			var target = new MemoryStream();
			var writer = new BinaryFile.BinaryFile(target, false);
			var buf = new byte[4096];
			for (int l = reader.ReadBytes(buf, 4096); l > 0; l = reader.ReadBytes(buf, 4096))
				writer.WriteBytes(buf, 0, l);
			Assert.Equal(data, target.ToArray());
		}

		[Fact]
		public void EmbedsAFileAndRetrievesItAsAFile()
		{
			var src = Path.GetTempFileName();
			var dst = Path.GetTempFileName();
			var data = new byte[5000];
			new Random(2).NextBytes(data);
			File.WriteAllBytes(src, data);
			var bf = new BinaryFile.BinaryFile(new MemoryStream(), false);
			bf.WriteInt32(7);
			bf.EmbedFile(src);
			bf.WriteInt32(8);
			bf.Position = 4;
			bf.RetrieveFile(dst);
			Assert.Equal(data, File.ReadAllBytes(dst));
			Assert.Equal(8, bf.ReadInt32());
		}

		[Fact]
		public void EmbedsAnImageAndRetrievesItAsABitmap()
		{
			var src = Path.GetTempFileName();
			using (var bmp = new Bitmap(3, 2))
			{
				bmp.SetPixel(2, 1, Color.Red);
				bmp.Save(src, System.Drawing.Imaging.ImageFormat.Png);
			}
			var bf = new BinaryFile.BinaryFile(new MemoryStream(), false);
			bf.EmbedFile(src);
			bf.Position = 0;
			var image = bf.RetrieveImage();
			Assert.Equal(new Size(3, 2), image.Size);
			Assert.Equal(Color.Red.ToArgb(), image.GetPixel(2, 1).ToArgb());
		}

		[Fact]
		public void PositionLengthAndOffsetMoveThroughTheStream()
		{
			var bf = new BinaryFile.BinaryFile(new MemoryStream(new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }), true);
			Assert.Equal(10, bf.Length);
			bf.Position = 2;
			bf.Offset(3);
			Assert.Equal(5, bf.Position);
			Assert.Equal(5, bf.ReadByte());
			bf.Offset(-4);
			Assert.Equal(2, bf.ReadByte());
		}

		[Fact]
		public void DisposeClosesTheStream()
		{
			var ms = new MemoryStream();
			new BinaryFile.BinaryFile(ms, true).Dispose();
			Assert.False(ms.CanRead);
		}
	}
}
