using System;
using System.IO;
using Xunit;

namespace Apro4Wm.Tests
{
	public class CodepageFileTests
	{
		readonly string path = Path.GetTempFileName();

		[Fact]
		public void WritesLinesInACodePageAndReadsThemBackUntilEof()
		{
			var f = new BytesConverter.CodepageFile();
			f.FileOpen(path, 1, 1252);
			f.FileWrite("año");
			f.FileWrite("€");
			f.FileClose();
			Assert.Equal(0xF1, File.ReadAllBytes(path)[1]);
			f.FileOpen(path, 0, 1252);
			Assert.Equal("año", f.FileRead());
			Assert.Equal("€", f.FileRead());
			Assert.Equal("@eof@", f.FileRead());
			f.Dispose();
		}

		[Fact]
		public void FileReadToEndReturnsTheRest()
		{
			File.WriteAllBytes(path, new byte[] { 0x61, 0x0A, 0xF1, 0x0A, 0x62 });
			var f = new BytesConverter.CodepageFile();
			f.FileOpen(path, 0, 1252);
			Assert.Equal("a", f.FileRead());
			Assert.Equal("ñ\nb", f.FileReadToEnd());
			f.FileClose();
		}

		[Fact]
		public void AFileModeOtherThanReadOrWriteIsRefused()
		{
			var f = new BytesConverter.CodepageFile();
			var e = Assert.Throws<Exception>(() => f.FileOpen(path, 2, 1252));
			Assert.Equal("FileMode must be either cRead or cWrite", e.Message);
		}
	}
}
