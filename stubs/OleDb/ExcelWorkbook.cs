// Part of the System.Data.OleDb stand-in (see OleDbConnection.cs): reads an Excel 97-2003 workbook through
// ExcelDataReader the way the Jet "Excel 8.0" driver presents it, one table per sheet, first row = column names.
using System;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
	/// <summary>
	/// Loads every sheet of a workbook into a DataTable named after the sheet.
	/// </summary>
	internal static class ExcelWorkbook
	{
		public static DataSet Read(string path)
		{
			DataSet workbook = new DataSet();
			using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
			{
				do
				{
					DataTable sheet = workbook.Tables.Add(reader.Name);
					bool header = true;
					while (reader.Read())
					{
						if (header)
						{
							// Jet names a column after its first-row cell, or F1, F2... when that cell is empty.
							for (int i = 0; i < reader.FieldCount; i++)
							{
								string name = Convert.ToString(reader.GetValue(i));
								if (name.Length == 0 || sheet.Columns.Contains(name))
								{
									name = "F" + (i + 1);
								}
								sheet.Columns.Add(name, typeof(object));
							}
							header = false;
							continue;
						}
						object[] values = new object[sheet.Columns.Count];
						for (int i = 0; i < values.Length; i++)
						{
							values[i] = (i < reader.FieldCount ? reader.GetValue(i) : null) ?? DBNull.Value;
						}
						sheet.Rows.Add(values);
					}
				}
				while (reader.NextResult());
			}
			return workbook;
		}
	}
}
