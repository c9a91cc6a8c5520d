/*
 * A hand-written typed dataset with a single table. FindRemoteDataTable overrides GetRowType and
 * NewRowFromBuilder so that NewRow hands back FindRemoteRow objects, whose properties read and
 * write the columns by name. Callers get a row from NewFindRemoteRow, fill it in and pass it to
 * AddFindRemoteRow.
 */
using System;
using System.Data;

namespace Nice.BluePC.Data
{
	/// <summary>
	/// Results of a remote code search across the installations: one FindRemote row per memory record found,
	/// with the customer, the control unit's position in the installation and the memory slot counted from 1.
	/// </summary>
	public class InstallationsDataSet : DataSet
	{
		private FindRemoteDataTable tableFindRemote;

		public InstallationsDataSet()
		{
			DataSetName = "InstallationsDataSet";
			tableFindRemote = new FindRemoteDataTable();
			Tables.Add(tableFindRemote);
		}

		public FindRemoteDataTable FindRemote
		{
			get { return tableFindRemote; }
		}

		public class FindRemoteDataTable : DataTable
		{
			public FindRemoteDataTable() : base("FindRemote")
			{
				Columns.Add("CustomerDeviceId", typeof(string));
				Columns.Add("CustomerId", typeof(int));
				Columns.Add("CustomerName", typeof(string));
				Columns.Add("ControlUnitIndex", typeof(int));
				Columns.Add("ControlUnitName", typeof(string));
				Columns.Add("MemoryIndex", typeof(int));
				Columns.Add("MemoryName", typeof(string));
			}

			public FindRemoteRow NewFindRemoteRow()
			{
				// The cast holds because NewRow builds its row through NewRowFromBuilder below.
				// The row stays detached until AddFindRemoteRow adds it.
				return (FindRemoteRow)NewRow();
			}

			public void AddFindRemoteRow(FindRemoteRow row)
			{
				Rows.Add(row);
			}

			protected override Type GetRowType()
			{
				// This must match the class built in NewRowFromBuilder, since DataTable uses it
				// when it creates arrays of rows.
				return typeof(FindRemoteRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new FindRemoteRow(builder);
			}
		}

		public class FindRemoteRow : DataRow
		{
			/// <summary>
			/// Internal, so code outside the assembly gets rows only through the table.
			/// </summary>
			internal FindRemoteRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Text columns turn DBNull into null on read.
			/// </summary>
			public string CustomerDeviceId { get { return (this["CustomerDeviceId"] == DBNull.Value) ? null : (string)this["CustomerDeviceId"]; } set { this["CustomerDeviceId"] = value; } }
			/// <summary>
			/// Int columns are unboxed directly, so reading one that was never set throws
			/// InvalidCastException instead of returning 0.
			/// </summary>
			public int CustomerId { get { return (int)this["CustomerId"]; } set { this["CustomerId"] = value; } }
			public string CustomerName { get { return (this["CustomerName"] == DBNull.Value) ? null : (string)this["CustomerName"]; } set { this["CustomerName"] = value; } }
			public int ControlUnitIndex { get { return (int)this["ControlUnitIndex"]; } set { this["ControlUnitIndex"] = value; } }
			public string ControlUnitName { get { return (this["ControlUnitName"] == DBNull.Value) ? null : (string)this["ControlUnitName"]; } set { this["ControlUnitName"] = value; } }
			public int MemoryIndex { get { return (int)this["MemoryIndex"]; } set { this["MemoryIndex"] = value; } }
			public string MemoryName { get { return (this["MemoryName"] == DBNull.Value) ? null : (string)this["MemoryName"]; } set { this["MemoryName"] = value; } }
		}
	}
}
