// Part of the System.Data.OleDb stand-in (see OleDbConnection.cs): connection string builder and schema ids.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
	{
		public string Provider
		{
			get { return Get("Provider"); }
			set { this["Provider"] = value; }
		}

		public string DataSource
		{
			get { return Get("Data Source"); }
			set { this["Data Source"] = value; }
		}

		private string Get(string key)
		{
			object value;
			return TryGetValue(key, out value) ? (string)value : "";
		}
	}

	public sealed class OleDbSchemaGuid
	{
		/// <summary>
		/// OLE DB DBSCHEMA_TABLES.
		/// </summary>
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}
}
