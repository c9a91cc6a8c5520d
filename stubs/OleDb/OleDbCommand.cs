// Part of the System.Data.OleDb stand-in (see OleDbConnection.cs): a command runs on SQLite through Mono.Data.Sqlite,
// after turning the Jet SQL the program uses into SQLite SQL, or reads a sheet of an Excel connection.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// SQL command with positional '?' parameters, as OLE DB binds them.
	/// </summary>
	public sealed class OleDbCommand : DbCommand
	{
		/// <summary>
		/// The Jet DDL type that Mono.Data.Sqlite would read back as Int64: Jet LONG is 32-bit, SQLite INT.
		/// </summary>
		private static readonly Regex jetLong = new Regex(@"\bLONG\b", RegexOptions.IgnoreCase);
		private static readonly Regex ddl = new Regex(@"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase);
		/// <summary>
		/// The only query the Excel driver is given: Select * from [Sheet$].
		/// </summary>
		private static readonly Regex sheetQuery = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[([^\]]*)\]\s*$", RegexOptions.IgnoreCase);

		private string commandText = "";
		private OleDbConnection connection;
		private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand() { }

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			Connection = connection;
		}

		public override string CommandText
		{
			get { return commandText; }
			set { commandText = value ?? ""; }
		}

		public override int CommandTimeout { get; set; }

		public override CommandType CommandType { get; set; } = CommandType.Text;

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new OleDbConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (OleDbConnection)value; }
		}

		public new OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameters; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return null; }
			set { }
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteNonQuery();
			}
		}

		public override object ExecuteScalar()
		{
			using (SqliteCommand command = ToSqlite())
			{
				return command.ExecuteScalar();
			}
		}

		public new OleDbDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			OleDbConnection closeOnClose = (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null;
			behavior &= ~CommandBehavior.CloseConnection;
			if (connection != null && connection.Workbook != null)
			{
				return new OleDbDataReader(Sheet().CreateDataReader(), null, closeOnClose);
			}
			SqliteCommand command = ToSqlite();
			return new OleDbDataReader(command.ExecuteReader(behavior), command, closeOnClose);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader(behavior);
		}

		public new OleDbParameter CreateParameter()
		{
			return new OleDbParameter();
		}

		protected override DbParameter CreateDbParameter()
		{
			return CreateParameter();
		}

		public override void Cancel() { }

		public override void Prepare() { }

		/// <summary>
		/// The same command for SQLite; parameters are handed on unnamed, so they bind by position.
		/// </summary>
		private SqliteCommand ToSqlite()
		{
			if (connection == null || connection.Sqlite == null)
			{
				throw new InvalidOperationException("The connection is not open.");
			}
			SqliteCommand command = connection.Sqlite.CreateCommand();
			command.CommandText = ddl.IsMatch(commandText) ? jetLong.Replace(commandText, "INT") : commandText;
			foreach (OleDbParameter parameter in parameters)
			{
				SqliteParameter p = new SqliteParameter();
				p.Value = parameter.Value ?? DBNull.Value;
				command.Parameters.Add(p);
			}
			return command;
		}

		/// <summary>
		/// The sheet named by "Select * from [Name$]" ("$" and Jet's quotes around the name are optional).
		/// </summary>
		private DataTable Sheet()
		{
			Match match = sheetQuery.Match(commandText);
			if (!match.Success)
			{
				throw new NotSupportedException("Only \"Select * from [Sheet$]\" is supported on an Excel file: " + commandText);
			}
			string name = match.Groups[1].Value.Trim('\'');
			if (name.EndsWith("$"))
			{
				name = name.Substring(0, name.Length - 1);
			}
			DataTable sheet = connection.Workbook.Tables[name];
			if (sheet == null)
			{
				throw new InvalidOperationException("The sheet '" + name + "' does not exist.");
			}
			return sheet;
		}
	}
}
