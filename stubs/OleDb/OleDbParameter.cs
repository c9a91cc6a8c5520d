// Part of the System.Data.OleDb stand-in (see OleDbConnection.cs): parameters of an OleDbCommand. Only the values
// are handed on to SQLite, by position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// OLE DB data types named by the program (values as in OLE DB).
	/// </summary>
	public enum OleDbType
	{
		Integer = 3,
		Date = 7,
		VarWChar = 202
	}

	public sealed class OleDbParameter : DbParameter
	{
		public OleDbParameter() { }

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
		{
			ParameterName = parameterName;
			OleDbType = dbType;
			Size = size;
			Direction = direction;
			Precision = precision;
			Scale = scale;
			SourceColumn = sourceColumn;
			SourceVersion = sourceVersion;
			SourceColumnNullMapping = sourceColumnNullMapping;
			Value = value;
		}

		/// <summary>
		/// OleDbType and DbType are separate here, and neither is inferred from Value. The public
		/// class links the two and infers them from the value. A new parameter here has OleDbType
		/// 0, while the public default is VarWChar.
		/// </summary>
		public OleDbType OleDbType { get; set; }

		public override DbType DbType { get; set; } = DbType.Object;

		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

		public override bool IsNullable { get; set; }

		public override string ParameterName { get; set; }

		public override int Size { get; set; }

		public override string SourceColumn { get; set; }

		public override bool SourceColumnNullMapping { get; set; }

		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

		public override object Value { get; set; }

		public override void ResetDbType()
		{
			DbType = DbType.Object;
		}
	}

	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> items = new List<OleDbParameter>();

		public OleDbParameter Add(OleDbParameter value)
		{
			items.Add(value);
			return value;
		}

		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			OleDbParameter parameter = new OleDbParameter();
			parameter.ParameterName = parameterName;
			parameter.Value = value;
			return Add(parameter);
		}

		/// <summary>
		/// A null, or a parameter already held by another collection, is added here, where the
		/// public collection throws.
		/// </summary>
		public override int Add(object value)
		{
			items.Add((OleDbParameter)value);
			return items.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values)
			{
				Add(value);
			}
		}

		public override void Clear()
		{
			items.Clear();
		}

		public override bool Contains(object value)
		{
			return items.Contains(value as OleDbParameter);
		}

		public override bool Contains(string value)
		{
			return IndexOf(value) >= 0;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)items).CopyTo(array, index);
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public override IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		protected override DbParameter GetParameter(int index)
		{
			return items[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			return items[IndexOf(parameterName)];
		}

		public override int IndexOf(object value)
		{
			return items.IndexOf(value as OleDbParameter);
		}

		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(p => p.ParameterName == parameterName);
		}

		public override void Insert(int index, object value)
		{
			items.Insert(index, (OleDbParameter)value);
		}

		public override void Remove(object value)
		{
			items.Remove(value as OleDbParameter);
		}

		public override void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			items.RemoveAt(IndexOf(parameterName));
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			items[index] = (OleDbParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			items[IndexOf(parameterName)] = (OleDbParameter)value;
		}

		public override object SyncRoot
		{
			get { return ((ICollection)items).SyncRoot; }
		}
	}
}
