using System;
using System.IO;
using Xunit;

namespace Apro4Wm.Tests
{
	// Tests that use the registry (its file comes from APRO4WM_REGISTRY) belong to this collection.
	[Collection("Registry")]
	public class RegistryTests : IDisposable
	{
		const string Key = "Software\\APRO4WM";
		readonly string previous = Environment.GetEnvironmentVariable("APRO4WM_REGISTRY");
		readonly string file = Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N") + ".txt");
		readonly Registry.Registry reg = new Registry.Registry();

		public RegistryTests()
		{
			Environment.SetEnvironmentVariable("APRO4WM_REGISTRY", file);
			reg.RootKey(Registry.Registry.rtCurrentUser);
			reg.CreateSubKey("", "Software");
			reg.CreateSubKey("Software", "APRO4WM");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("APRO4WM_REGISTRY", previous);
			File.Delete(file);
		}

		[Fact]
		public void CreatesCountsAndEnumeratesSubKeys()
		{
			reg.CreateSubKey(Key, "Zeta");
			reg.CreateSubKey(Key, "año\\Beta");
			reg.CreateSubKey(Key, "Zeta");
			Assert.Equal(2, reg.SubKeyCount(Key));
			Assert.Equal(new[] { "año", "Zeta" }, reg.GetSubKeyNames(Key));
			Assert.Equal(new[] { "Beta" }, reg.GetSubKeyNames(Key + "\\año"));
		}

		[Fact]
		public void DeletesSubKeysWithTheirDescendants()
		{
			reg.CreateSubKey(Key, "A\\B");
			reg.CreateSubKey(Key, "C");
			reg.DeleteSubKeyTree(Key, "A");
			reg.DeleteSubKey(Key, "C");
			Assert.Equal(0, reg.SubKeyCount(Key));
			Assert.Throws<System.Runtime.InteropServices.ExternalException>(() => reg.GetValue(Key + "\\A\\B", "x"));
			// a key that is not there is not deleted, and says so
			Assert.Throws<System.Runtime.InteropServices.ExternalException>(() => reg.DeleteSubKeyTree(Key, "A"));
			Assert.Throws<System.Runtime.InteropServices.ExternalException>(() => reg.DeleteSubKey(Key, "C"));
		}

		[Fact]
		public void WritesAndReadsBackEachValueKind()
		{
			reg.SetStringValue(Key, "Texto", "año €");
			reg.SetDWordValue(Key, "SonidoVolVoz", -64);
			reg.SetMultiStringValue(Key, "Lista", new[] { "uno", "tres" });
			reg.SetBinaryValue(Key, "Datos", new byte[] { 0, 255, 7 });
			Assert.Equal("año €", reg.GetString(Key, "Texto"));
			Assert.Equal(-64, reg.GetInt(Key, "SonidoVolVoz"));
			Assert.Equal(-64, reg.GetValue(Key, "SonidoVolVoz"));
			Assert.Equal(new[] { "uno", "tres" }, reg.GetStringsArray(Key, "Lista"));
			Assert.Equal(new byte[] { 0, 255, 7 }, reg.GetBytesArray(Key, "Datos"));
		}

		[Fact]
		public void GetValueKindNamesTheKind()
		{
			reg.SetStringValue(Key, "s", "x");
			reg.SetDWordValue(Key, "d", 1);
			reg.SetMultiStringValue(Key, "m", new[] { "x" });
			reg.SetBinaryValue(Key, "b", new byte[] { 1 });
			Assert.Equal("REG_SZ", reg.GetValueKind(Key, "s"));
			Assert.Equal("REG_DWORD", reg.GetValueKind(Key, "d"));
			Assert.Equal("REG_MULTI_SZ", reg.GetValueKind(Key, "m"));
			Assert.Equal("REG_BINARY", reg.GetValueKind(Key, "b"));
		}

		[Fact]
		public void AMissingValueIsNullAndAnEmptyString()
		{
			Assert.Null(reg.GetValue(Key, "CheckForUpdates"));
			Assert.Equal("", reg.GetString(Key, "CheckForUpdates"));
		}

		[Fact]
		public void EnumeratesCountsAndDeletesValues()
		{
			reg.SetDWordValue(Key, "PanVoz", 128);
			reg.SetStringValue(Key, "ModoDiaNoche", "1");
			reg.SetDWordValue(Key, "PanVoz", 100);
			Assert.Equal(2, reg.ValueCount(Key));
			Assert.Equal(new[] { "ModoDiaNoche", "PanVoz" }, reg.GetValueNames(Key));
			reg.DeleteValue(Key, "PanVoz");
			Assert.Equal(new[] { "ModoDiaNoche" }, reg.GetValueNames(Key));
			Assert.Throws<ArgumentException>(() => reg.DeleteValue(Key, "PanVoz"));
		}

		[Fact]
		public void SettingsSurviveARestart()
		{
			reg.SetDWordValue(Key, "VolRD", 50);
			Environment.SetEnvironmentVariable("APRO4WM_REGISTRY", file + ".other");
			Assert.Throws<System.Runtime.InteropServices.ExternalException>(() => reg.GetValue(Key, "VolRD"));
			Environment.SetEnvironmentVariable("APRO4WM_REGISTRY", file);
			Assert.Equal(50, reg.GetInt(Key, "VolRD"));
		}
	}
}
