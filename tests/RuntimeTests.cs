using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

namespace Apro4Wm.Tests
{
	// The Basic4ppc runtime (Apro4Wm/Telnorel) against a b4p whose constructor (the whole start) is not run.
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

		// A table saved with its header and an empty number loads back: the header names the columns it creates, and is no row;
		// into a numeric column the empty cell loads as empty.
		[Fact]
		public void ATableSavedWithItsHeaderLoadsBack()
		{
			string file = System.IO.Path.GetTempFileName();
			var t = new CEnhancedTable(NewOwner(), "__veralarmas_veralarmastable");
			t.AddCol(typeof(string), "Lat.", 10, false);
			t.AddCol(typeof(double), "Rbo", 10, false);
			t.AddRow("41.3", "");
			t.SaveCSV(file, ';', true);
			var created = new CEnhancedTable(NewOwner(), "__veralarmas_veralarmastable");
			created.LoadCSV(file, ';', true, true);
			Assert.Equal(new[] { "Lat.", "Rbo" }, new[] { created.dataTable.Columns[0].ColumnName, created.dataTable.Columns[1].ColumnName });
			Assert.Equal(1, created.dataTable.Rows.Count);
			t.LoadCSV(file, ';', true, false);
			Assert.Equal("", (string)t.GetCell("Rbo", 1, true));
			System.IO.File.Delete(file);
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
