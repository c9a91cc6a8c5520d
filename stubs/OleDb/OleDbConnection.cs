// Stand-in for System.Data.OleDb.OleDbConnection (Microsoft Jet 4.0 OLE DB provider), compiled into the program
// only when it is not built on Windows: Mono throws NotImplementedException for every OleDb class and Jet is
// Windows-only. A Jet connection opens the same file as a SQLite database through Mono.Data.Sqlite; a connection
// whose Extended Properties name Excel reads the workbook through ExcelDataReader.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Connection to a Jet database file (held as SQLite) or to an Excel 97-2003 workbook.
	/// </summary>
	public sealed class OleDbConnection : DbConnection
	{
		private string connectionString = "";
		private SqliteConnection sqlite;
		private DataSet workbook;

		public OleDbConnection() { }

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value ?? ""; }
		}

		/// <summary>
		/// The Data Source of the connection string as written, |DataDirectory| not expanded.
		/// </summary>
		public override string DataSource
		{
			get { return Property("Data Source"); }
		}

		public override string Database
		{
			get { return ""; }
		}

		public override string ServerVersion
		{
			get { return "04.00.0000"; }
		}

		public override ConnectionState State
		{
			get { return (sqlite != null || workbook != null) ? ConnectionState.Open : ConnectionState.Closed; }
		}

		internal bool IsExcel
		{
			get { return Property("Extended Properties").IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0; }
		}

		internal SqliteConnection Sqlite
		{
			get { return sqlite; }
		}

		internal DataSet Workbook
		{
			get { return workbook; }
		}

		/// <summary>
		/// Opens the file named by Data Source. As with Jet, a missing file is an error, not a new database.
		/// </summary>
		public override void Open()
		{
			if (State == ConnectionState.Open)
			{
				throw new InvalidOperationException("The connection is already open.");
			}
			string path = FilePath();
			if (IsExcel)
			{
				workbook = ExcelWorkbook.Read(path);
				return;
			}
			SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
			builder.DataSource = path;
			builder.FailIfMissing = true;
			SqliteConnection connection = new SqliteConnection(builder.ConnectionString);
			connection.Open();
			sqlite = connection;
		}

		public override void Close()
		{
			if (sqlite != null)
			{
				sqlite.Dispose();
				sqlite = null;
			}
			workbook = null;
		}

		public new OleDbCommand CreateCommand()
		{
			return new OleDbCommand(null, this);
		}

		protected override DbCommand CreateDbCommand()
		{
			return CreateCommand();
		}

		/// <summary>
		/// Tables schema of a workbook: one row per sheet, TABLE_NAME in the Jet form "Name$", in workbook order.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			if (schema != OleDbSchemaGuid.Tables || workbook == null)
			{
				throw new NotSupportedException("Only the Tables schema of an Excel connection is available.");
			}
			DataTable tables = new DataTable("Tables");
			tables.Columns.Add("TABLE_NAME", typeof(string));
			tables.Columns.Add("TABLE_TYPE", typeof(string));
			foreach (DataTable sheet in workbook.Tables)
			{
				tables.Rows.Add(sheet.TableName + "$", "TABLE");
			}
			return tables;
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw new NotSupportedException();
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Close();
			}
			base.Dispose(disposing);
		}

		private string Property(string key)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			object value;
			return builder.TryGetValue(key, out value) ? Convert.ToString(value) : "";
		}

		/// <summary>
		/// Data Source with a leading |DataDirectory| expanded as ADO.NET does (AppDomain data "DataDirectory",
		/// else the application folder) and Windows separators turned into '/'.
		/// </summary>
		private string FilePath()
		{
			string path = DataSource;
			const string macro = "|DataDirectory|";
			if (path.StartsWith(macro, StringComparison.OrdinalIgnoreCase))
			{
				string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
				if (string.IsNullOrEmpty(folder))
				{
					folder = AppDomain.CurrentDomain.BaseDirectory;
				}
				path = folder + Path.DirectorySeparatorChar + path.Substring(macro.Length).TrimStart('\\', '/');
			}
			return path.Replace('\\', '/');
		}
	}
}
