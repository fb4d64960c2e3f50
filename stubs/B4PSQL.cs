// Stands in for Basic4ppc's SQL library (B4PSQL: Connection, Command, DataReader),
// over SQLite through Mono.Data.Sqlite (Debian's libmono-sqlite4.0-cil).
using System;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace B4PSQL
{
	public class Connection
	{
		private SqliteConnection cn = new SqliteConnection();
		private SqliteTransaction trans;

		public object Value
		{
			get { return cn; }
		}

		// "Data Source = " + path, the path with Windows separators
		public void Open(string connectionString)
		{
			if (cn.State != ConnectionState.Closed)
				Close();
			cn.ConnectionString = connectionString.Replace('\\', '/');
			cn.Open();
		}

		public void Close()
		{
			trans = null;
			cn.Close();
		}

		// commands created afterwards on this connection run inside the transaction;
		// one left open by a failed statement is carried on
		public void BeginTransaction()
		{
			if (trans == null)
				trans = cn.BeginTransaction();
		}

		public void EndTransaction()
		{
			if (trans == null)
				return;
			SqliteTransaction t = trans;
			trans = null;
			t.Commit();
		}
	}

	public class Command
	{
		private SqliteCommand cmd;

		public Command(string commandText, object connection)
		{
			cmd = new SqliteCommand(commandText, (SqliteConnection)connection);
		}

		public string CommandText
		{
			get { return cmd.CommandText; }
			set { cmd.CommandText = value; }
		}

		// name without '@'
		public void AddParameter(string name)
		{
			cmd.Parameters.Add(new SqliteParameter("@" + name));
		}

		public void SetParameter(string name, string value)
		{
			cmd.Parameters["@" + name].Value = value;
		}

		public int ExecuteNonQuery()
		{
			return cmd.ExecuteNonQuery();
		}

		public object ExecuteReader()
		{
			return cmd.ExecuteReader();
		}

		// loads the result (at most maxRows rows, 0 = all) into the grid: columns named as the result's,
		// numeric columns as double, the others as string
		public void ExecuteTable(System.Windows.Forms.DataGrid grid, int maxRows)
		{
			DataTable table = new DataTable();
			using (SqliteDataReader r = cmd.ExecuteReader())
			{
				int n = r.FieldCount;
				bool[] text = new bool[n];
				bool[] number = new bool[n];
				for (int i = 0; i < n; i++)
					number[i] = IsNumericType(r.GetFieldType(i));
				System.Collections.Generic.List<object[]> rows = new System.Collections.Generic.List<object[]>();
				while ((maxRows == 0 || rows.Count < maxRows) && r.Read())
				{
					object[] row = new object[n];
					for (int i = 0; i < n; i++)
					{
						row[i] = DataReader.Cell(r, i);
						if (row[i] is string)
							text[i] = true;
						else if (row[i] is double)
							number[i] = true;
					}
					rows.Add(row);
				}
				for (int i = 0; i < n; i++)
					table.Columns.Add(r.GetName(i), number[i] && !text[i] ? typeof(double) : typeof(string));
				foreach (object[] row in rows)
				{
					for (int i = 0; i < n; i++)
						if (row[i] is double && text[i])
							row[i] = ((double)row[i]).ToString("R", CultureInfo.InvariantCulture);
					table.Rows.Add(row);
				}
			}
			grid.DataSource = table;
		}

		internal static bool IsNumericType(Type t)
		{
			return t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t == typeof(long) || t == typeof(int);
		}
	}

	public class DataReader
	{
		private SqliteDataReader reader;
		private bool onRow;     // the reader stands on a row
		private bool unread;    // that row is the first one, not yet returned by ReadNextRow

		// the reader is moved onto the first row at once, so that GetValue works before ReadNextRow
		public object Value
		{
			set
			{
				reader = (SqliteDataReader)value;
				onRow = reader.Read();
				unread = true;
			}
		}

		public bool ReadNextRow()
		{
			if (unread)
				unread = false;
			else
				onRow = reader.Read();
			return onRow;
		}

		// the value as text: "" for NULL, numbers in invariant form, dates as stored
		public string GetValue(int index)
		{
			if (!onRow)
				throw new InvalidOperationException("No current row");
			object v = Cell(reader, index);
			if (v == DBNull.Value)
				return "";
			if (v is double)
				return ((double)v).ToString("R", CultureInfo.InvariantCulture);
			return (string)v;
		}

		public bool IsDBNull(int index)
		{
			return !onRow || reader.IsDBNull(index);
		}

		public void Close()
		{
			if (reader != null)
				reader.Close();
		}

		// DBNull, a double (numbers as stored) or a string (text as stored: also dates)
		internal static object Cell(SqliteDataReader r, int i)
		{
			if (r.IsDBNull(i))
				return DBNull.Value;
			Type t = r.GetFieldType(i);
			if (Command.IsNumericType(t))
			{
				try { return r.GetDouble(i); }
				catch (InvalidCastException) { return r.GetString(i); }
			}
			if (t == typeof(string) || t == typeof(DateTime))
			{
				try { return r.GetString(i); }
				catch (InvalidCastException) { return r.GetDouble(i); }
			}
			object v = r.GetValue(i);
			if (v is byte[])
				return System.Text.Encoding.UTF8.GetString((byte[])v);
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}
	}
}
