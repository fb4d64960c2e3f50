using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	// The Basic4ppc runtime (001_OpenNETCF/src/Telnorel) against a b4p whose constructor (the whole start) is not run.
	public class RuntimeTests
	{
		static b4p NewOwner()
		{
			var b = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
			b.htSubs = new Hashtable();
			b.htControls = new CHtControls();
			b.CEnhancedObject = new CEnhancedObject(b);
			return b;
		}

		[Fact]
		public void TableRowsAreTheRowsOfTheSortedView()
		{
			var t = new CEnhancedTable(NewOwner(), "__main_temp");
			t.AddCol(typeof(double), "ID", 10, false);
			t.AddCol(typeof(string), "PK", 10, false);
			t.AddCol(typeof(double), "Dst", 10, false);
			t.dataTable.DefaultView.Sort = "Dst ASC";
			t.AddRow("1", "a", "30");
			t.AddRow(new object[] { "2", "b", "10" });
			Assert.Equal("b", (string)t.GetCell("PK", 0, true));
			Assert.Equal(2d, (double)t.GetCell("ID", 0, false));
			t.SetCell("Dst", 0, "50");
			Assert.Equal("a", (string)t.GetCell("PK", 0, true));
			Assert.NotNull(t.TableStyles[0].GridColumnStyles["pk"]);
			while (t.dataTable.Columns.Count > 0)
				t.RemoveCol(t.TableStyles[0].GridColumnStyles[0].MappingName);
			Assert.Empty(t.TableStyles[0].GridColumnStyles);
		}

		[Fact]
		public void TableFollowsTheGridWhenALibraryBindsItToANewTable()
		{
			var t = new CEnhancedTable(NewOwner(), "__main_tabledu");
			var dt = new DataTable();
			dt.Columns.Add("LATITUD", typeof(string));
			dt.Columns.Add("TIPO", typeof(long));
			dt.Rows.Add("40.1", 3L);
			((System.Windows.Forms.DataGrid)t).DataSource = dt;
			Assert.Same(dt, t.dataTable);
			Assert.Equal(2, t.TableStyles[0].GridColumnStyles.Count);
			Assert.Equal(3d, (double)t.GetCell("TIPO", 0, false));
		}

		[Fact]
		public void LoadCSVSkipsTheHeaderAndThrowsOnAnEmptyFile()
		{
			var t = new CEnhancedTable(NewOwner(), "__veralarmas_veralarmastable");
			t.AddCol(typeof(string), "Lat.", 60, false);
			t.AddCol(typeof(string), "Rbo", 30, false);
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "1;2\n40.1;90\n");
			t.LoadCSV(file, ';', true, false);
			Assert.Single(t.dataTable.DefaultView);
			Assert.Equal("90", (string)t.GetCell("Rbo", 0, true));
			File.WriteAllText(file, "");
			Assert.ThrowsAny<Exception>(() => t.LoadCSV(file, ';', true, false));
			File.Delete(file);
		}

		[Fact]
		public void ControlsAreFoundByTheirDesignNamesWhateverTheCase()
		{
			var b = NewOwner();
			var label = new CEnhancedLabel(b, "__main_lbldistancia");
			b.htControls["__main_lbldistancia"] = label;
			var other = new Other(b);
			Assert.Same(label, b.CEnhancedObject.GetControlStringOrRef("main", "LblDistancia"));
			Assert.Equal(new[] { "lbldistancia" }, other.GetControls("main", ""));
			Assert.Equal("Label", other.ControlType("main", "lbldistancia"));
			Assert.Same(label, b.htControls["_" + other.FixRuntimeControlName("LblDistancia", "main")]);
			Assert.Equal("", other.SubString("abc", 3, 2));
			Assert.Equal("bc", other.SubString("abc", 1, 255));
		}

		[Fact]
		public void FirstShownFormIsTheMainFormAndASecondaryFormIsHiddenByCloseAndRaisesItsCloseSub()
		{
			var b = NewOwner();
			var main = new CEnhancedForm(b, "__main_fpral");
			main.show();
			Assert.Same(main, b.mainForm);
			Assert.Same(main, b.shownForm);
			Assert.False(main.Visible);

			var form = new CEnhancedForm(b, "__veralarmas_fveralarmas");
			var table = new CEnhancedTable(b, "__veralarmas_veralarmastable");
			typeof(b4p).GetField("__veralarmas_veralarmastable", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(b, table);
			table.AddCol(typeof(string), "Rbo", 30, false);
			table.AddRow("90");
			form.AddRunTimeEvent("close", "__veralarmas_fveralarmas_close");
			form.show();
			Assert.True(form.Visible);
			form.close();
			Assert.False(form.Visible);
			Assert.False(form.IsDisposed);
			Assert.Empty(table.dataTable.Rows);
			form.Dispose();
			main.Dispose();
		}
	}
}
