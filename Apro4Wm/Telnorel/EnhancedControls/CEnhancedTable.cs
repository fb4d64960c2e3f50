using System;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace Telnorel.EnhancedControls
{
	/// <summary>
	/// A Basic4ppc table: a DataGrid bound to a DataTable, shown in the order of its DefaultView
	/// (rows are addressed by DefaultView index), with TableStyles[0] holding one column style per column.
	/// </summary>
	public class CEnhancedTable : DataGrid, IEnhancedControl
	{
		private DataTable table;

		public CEnhancedTable(Telnorel.b4p owner, string name)
		{
			new CRunTimeEvents(owner, this).Hook(this);
			table = new DataTable(name);
			Bind(table);
		}

		public DataTable dataTable
		{
			get
			{
				if (DataSource is DataTable && DataSource != table)
					Bind((DataTable)DataSource);
				return table;
			}
		}

		private void Bind(DataTable t)
		{
			table = t;
			if (table.TableName == "")
				table.TableName = "Table";
			TableStyles.Clear();
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = table.TableName;
			foreach (DataColumn c in table.Columns)
				style.GridColumnStyles.Add(NewColumnStyle(c.ColumnName, style.PreferredColumnWidth));
			TableStyles.Add(style);
			if (DataSource != table)
				DataSource = table;
		}

		// A library (B4PSQL's ExecuteTable) may bind the grid to a new table.
		protected override void OnDataSourceChanged(EventArgs e)
		{
			if (DataSource is DataTable && DataSource != table)
				Bind((DataTable)DataSource);
			base.OnDataSourceChanged(e);
		}

		private static DataGridColumnStyle NewColumnStyle(string name, int width)
		{
			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.MappingName = name;
			cs.HeaderText = name;
			cs.Width = width;
			return cs;
		}

		private DataGridColumnStyle ColumnStyle(string name)
		{
			foreach (DataGridColumnStyle cs in TableStyles[0].GridColumnStyles)
				if (string.Compare(cs.MappingName, name, StringComparison.OrdinalIgnoreCase) == 0)
					return cs;
			return null;
		}

		private static object ToColumnType(DataColumn c, object value)
		{
			if (value is string && c.DataType != typeof(string))
				return (string)value == "" ? DBNull.Value : Convert.ChangeType(value, c.DataType, Telnorel.b4p.cul);
			return value;
		}

		public void AddCol(Type type, string name, int width, bool computed)
		{
			table.Columns.Add(name, type);
			DataGridColumnStyle cs = ColumnStyle(name);
			if (cs == null)
				TableStyles[0].GridColumnStyles.Add(NewColumnStyle(name, width));
			else
				cs.Width = width;
		}

		public void RemoveCol(string name)
		{
			DataGridColumnStyle cs = ColumnStyle(name);
			if (cs != null)
				TableStyles[0].GridColumnStyles.Remove(cs);
			table.Columns.Remove(name);
		}

		public void AddRow(params object[] values)
		{
			object[] row = new object[values.Length];
			for (int i = 0; i < values.Length; i++)
				row[i] = ToColumnType(table.Columns[i], values[i]);
			table.Rows.Add(row);
		}

		public object GetCell(string col, int row, bool asString)
		{
			object value = table.DefaultView[row][col];
			if (asString)
				return value == DBNull.Value ? "" : Convert.ToString(value, Telnorel.b4p.cul);
			if (value != DBNull.Value && !(value is string) && !(value is double) && value is IConvertible)
				return Convert.ToDouble(value, Telnorel.b4p.cul);
			return value;
		}

		public void SetCell(string col, int row, object value)
		{
			table.DefaultView[row].Row[col] = ToColumnType(table.Columns[col], value);
		}

		public void LoadCSV(string file, char separator, bool header, bool createColumns)
		{
			using (StreamReader sr = new StreamReader(Telnorel.Other.FixPath(file)))
			{
				string line = sr.ReadLine();
				if (line == null)
					throw new IOException("The file is empty: " + file);
				string[] first = line.Split(separator);
				if (createColumns)
					for (int i = 0; i < first.Length; i++)
						AddCol(typeof(string), header ? first[i] : "Column" + (i + 1), TableStyles[0].PreferredColumnWidth, false);
				if (header)
					line = sr.ReadLine();
				for (; line != null; line = sr.ReadLine())
					AddRow(line.Split(separator));
			}
		}

		public void SaveCSV(string file, char separator, bool header)
		{
			using (StreamWriter sw = new StreamWriter(Telnorel.Other.FixPath(file), false))
			{
				if (header)
				{
					string[] names = new string[table.Columns.Count];
					for (int i = 0; i < names.Length; i++)
						names[i] = table.Columns[i].ColumnName;
					sw.WriteLine(string.Join(separator.ToString(), names));
				}
				for (int r = 0; r < table.DefaultView.Count; r++)
				{
					string[] cells = new string[table.Columns.Count];
					for (int i = 0; i < cells.Length; i++)
						cells[i] = (string)GetCell(table.Columns[i].ColumnName, r, true);
					sw.WriteLine(string.Join(separator.ToString(), cells));
				}
			}
		}
	}
}
