/*
 * Builds the dataset's schema in code. The constructor creates each table through AddTable, which
 * takes alternating column names and types, and then sets the primary keys. Customers is keyed by
 * DeviceId and Id together, so the same Id can occur once per device. Each catalogue table is
 * keyed by its string Id alone.
 */
using System;
using System.Data;

namespace Nice.BluePC.Data
{
	/// <summary>
	/// The program's data: the catalogue of remote and receiver models with their families, the
	/// customers (one installation each), the database version and the receiver outputs.
	/// </summary>
	public class BluePCDataSet : DataSet
	{
		public BluePCDataSet()
		{
			DataSetName = "BluePCDataSet";

			DataTable customers = AddTable("Customers",
				"DeviceId", typeof(string), "Id", typeof(int), "Name", typeof(string), "Address", typeof(string),
				"City", typeof(string), "Country", typeof(string), "State", typeof(string), "Postcode", typeof(string),
				"Phone", typeof(string), "EMail", typeof(string), "Fax", typeof(string), "CreateDate", typeof(DateTime),
				"CreateUser", typeof(string), "UpdateDate", typeof(DateTime), "UpdateUser", typeof(string),
				"RowVersion", typeof(int), "SynchState", typeof(string));
			customers.PrimaryKey = new DataColumn[] { customers.Columns["DeviceId"], customers.Columns["Id"] };

			AddTable("Remotes",
				"Id", typeof(string), "Description", typeof(string), "CodingType", typeof(int), "Family", typeof(string),
				"FirmwareVersion", typeof(string), "ImageFile", typeof(string), "CodeStart", typeof(int),
				"CodeStep", typeof(int), "ChannelsNumber", typeof(int), "CodesNumber", typeof(int), "TypeInfo", typeof(string));
			AddTable("RemotesFamily", "Id", typeof(string), "Description", typeof(string));
			AddTable("ControlUnits",
				"Id", typeof(string), "Description", typeof(string), "CodingType", typeof(int), "Family", typeof(string),
				"FirmwareVersion", typeof(string), "ImageFile", typeof(string), "TypeInfo", typeof(string));
			AddTable("ControlUnitsFamily", "Id", typeof(string), "Description", typeof(string));
			AddTable("Versions", "Version", typeof(string));
			// Outputs gets no columns here.
			AddTable("Outputs");

			// A primary key makes Id unique and non-null in that table, so adding a second row
			// with the same Id throws a constraint exception.
			foreach (string catalogue in new string[] { "Remotes", "RemotesFamily", "ControlUnits", "ControlUnitsFamily" })
				Tables[catalogue].PrimaryKey = new DataColumn[] { Tables[catalogue].Columns["Id"] };
		}

		/// <summary>
		/// A table with the given columns, as name and type pairs.
		/// </summary>
		private DataTable AddTable(string name, params object[] columns)
		{
			DataTable table = Tables.Add(name);
			// Pairs are read two at a time, so ("Id", typeof(string)) adds one string column. With
			// an odd count the last name has no type, and reading past the end of the array
			// throws.
			for (int i = 0; i < columns.Length; i += 2)
				table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
			return table;
		}
	}
}
