// Part of the System.Data.OleDb stand-in (see OleDbConnection.cs): DataSet fill/update and the command builder,
// on the ADO.NET common base classes.
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbDataAdapter : DbDataAdapter
	{
		public OleDbDataAdapter() { }

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand
		{
			get { return (OleDbCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		public new OleDbCommand InsertCommand
		{
			get { return (OleDbCommand)base.InsertCommand; }
			set { base.InsertCommand = value; }
		}

		public new OleDbCommand UpdateCommand
		{
			get { return (OleDbCommand)base.UpdateCommand; }
			set { base.UpdateCommand = value; }
		}

		public new OleDbCommand DeleteCommand
		{
			get { return (OleDbCommand)base.DeleteCommand; }
			set { base.DeleteCommand = value; }
		}

		/// <summary>
		/// Raised before each row is sent; the command builder listens to it.
		/// </summary>
		internal event Action<RowUpdatingEventArgs> RowUpdating;

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			if (RowUpdating != null)
			{
				RowUpdating(value);
			}
		}
	}

	/// <summary>
	/// Builds UPDATE/DELETE/INSERT commands from the adapter's SELECT, with '?' placeholders and [ ] quoting as Jet.
	/// </summary>
	public sealed class OleDbCommandBuilder : DbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
			DataAdapter = adapter;
		}

		public new OleDbCommand GetUpdateCommand()
		{
			return (OleDbCommand)base.GetUpdateCommand();
		}

		public new OleDbCommand GetDeleteCommand()
		{
			return (OleDbCommand)base.GetDeleteCommand();
		}

		/// <summary>
		/// This stub leaves the body empty, so each parameter keeps whatever type it infers from
		/// its value. The library's OleDbCommandBuilder instead sets the parameter's OleDbType,
		/// precision and scale from the column's schema row.
		/// </summary>
		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }

		protected override string GetParameterName(int parameterOrdinal)
		{
			return "p" + parameterOrdinal;
		}

		protected override string GetParameterName(string parameterName)
		{
			return parameterName;
		}

		protected override string GetParameterPlaceholder(int parameterOrdinal)
		{
			return "?";
		}

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			if (adapter == DataAdapter)
			{
				((OleDbDataAdapter)adapter).RowUpdating -= RowUpdatingHandler;
			}
			else
			{
				((OleDbDataAdapter)adapter).RowUpdating += RowUpdatingHandler;
			}
		}
	}
}
