using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Nice.BluePC.Common;
using Nice.Systems;

namespace Nice.BluePC.Data
{
	/// <summary>
	/// The store on the program's database (the connection string of the settings): each query
	/// reads the database into a table shaped as the BluePCDataSet's, and every customer change is
	/// written to the database at once. An installation is the customer row of the same key.
	/// </summary>
	public class MDBDataAccessManager : BaseDataAccessManager
	{
		private BluePCDataSet bluePCDataSet;
		private String deviceId;
		private String repositoryRootPath;

		public MDBDataAccessManager(ApplicationSettings settings, BluePCDataSet bluePCDataSet, IDataDirectory dataDirectory)
		{
			this.bluePCDataSet = bluePCDataSet;
			// Customers made here carry this device's id; a profile without one stores an empty id.
			this.deviceId = settings.DeviceId == null ? "" : settings.DeviceId;
			this.repositoryRootPath = dataDirectory.DataDirectoryPath;
			dataDirectory.DataDirectoryChanged += new DataDirectoryEventHandler(dataDirectory_DataDirectoryChanged);
		}

		void dataDirectory_DataDirectoryChanged(object sender, string dataDirectoryPath)
		{
			this.repositoryRootPath = dataDirectoryPath;
		}

		private OleDbConnection OpenConnection()
		{
			OleDbConnection connection = new OleDbConnection(Nice.BluePC.Properties.Settings.Default.dataConnectionString);
			connection.Open();
			return connection;
		}

		/// <summary>
		/// Runs a query whose ? placeholders take the values in order, into a new table with the
		/// columns of the dataset's table of that name.
		/// </summary>
		private DataTable Query(String tableName, String sql, params object[] values)
		{
			DataTable result = this.bluePCDataSet.Tables[tableName].Clone();
			using (OleDbConnection connection = OpenConnection())
			using (OleDbCommand command = new OleDbCommand(sql, connection))
			{
				foreach (object value in values)
					command.Parameters.AddWithValue("?", value);
				new OleDbDataAdapter(command).Fill(result);
			}
			return result;
		}

		private int Execute(String sql, params object[] values)
		{
			using (OleDbConnection connection = OpenConnection())
			using (OleDbCommand command = new OleDbCommand(sql, connection))
			{
				foreach (object value in values)
					command.Parameters.AddWithValue("?", value);
				return command.ExecuteNonQuery();
			}
		}

		private static DataRow FirstOrNull(DataTable table)
		{
			return table.Rows.Count > 0 ? table.Rows[0] : null;
		}

		#region Catalogue

		public override DataTable GetRemotesFamiliesList()
		{
			return Query("RemotesFamily", "SELECT * FROM RemotesFamily ORDER BY Description");
		}

		/// <summary>
		/// Null when no model has the id.
		/// </summary>
		public override DataRow GetRemote(String id)
		{
			return FirstOrNull(Query("Remotes", "SELECT * FROM Remotes WHERE Id = ?", id));
		}

		public override DataTable GetRemotesList()
		{
			return Query("Remotes", "SELECT * FROM Remotes ORDER BY Description");
		}

		public override DataTable GetRemotesList(CodingTypeEnum codingType, String family)
		{
			return FilteredList("Remotes", codingType, family);
		}

		public override DataTable GetControlUnitsFamiliesList()
		{
			return Query("ControlUnitsFamily", "SELECT * FROM ControlUnitsFamily ORDER BY Description");
		}

		public override DataTable GetControlUnitsList()
		{
			return Query("ControlUnits", "SELECT * FROM ControlUnits ORDER BY Description");
		}

		public override DataTable GetControlUnitsList(CodingTypeEnum codingType, String family)
		{
			return FilteredList("ControlUnits", codingType, family);
		}

		/// <summary>
		/// Null when no model has the id.
		/// </summary>
		public override DataRow GetControlUnit(String id)
		{
			return FirstOrNull(Query("ControlUnits", "SELECT * FROM ControlUnits WHERE Id = ?", id));
		}

		/// <summary>
		/// Models of a coding type and of a family; CodingTypeEnum.ALL (and the names that stand
		/// for it) and a null family select them all.
		/// </summary>
		private DataTable FilteredList(String tableName, CodingTypeEnum codingType, String family)
		{
			String sql = "SELECT * FROM " + tableName + " WHERE 1 = 1";
			List<object> values = new List<object>();
			if (codingType != CodingTypeEnum.ALL)
			{
				sql += " AND CodingType = ?";
				values.Add((int)codingType);
			}
			if (family != null)
			{
				sql += " AND Family = ?";
				values.Add(family);
			}
			return Query(tableName, sql + " ORDER BY Description", values.ToArray());
		}

		#endregion

		#region Customers

		/// <summary>
		/// Customers whose name lies between fromName and toName, and whose name and city contain
		/// the given texts when these are not empty, sorted by name.
		/// </summary>
		public override DataTable GetCustomersList(String fromName, String toName, String name, String city)
		{
			String sql = "SELECT * FROM Customers WHERE Name >= ? AND Name <= ?";
			List<object> values = new List<object>();
			values.Add(fromName);
			values.Add(toName);
			if (name != null && name.Trim().Length > 0)
			{
				sql += " AND Name LIKE ?";
				values.Add("%" + name + "%");
			}
			if (city != null && city.Trim().Length > 0)
			{
				sql += " AND City LIKE ?";
				values.Add("%" + city + "%");
			}
			return Query("Customers", sql + " ORDER BY Name", values.ToArray());
		}

		/// <summary>
		/// Inserts the row when its Id is -1 (new Id = this device's highest + 10, DeviceId of this
		/// device, RowVersion 0), else writes it over the stored row of its key. SynchState: I for
		/// a new row and U for a changed one in Client mode, N otherwise; a row still waiting to be
		/// inserted keeps I. In Server mode the caller's RowVersion goes up after the write.
		/// </summary>
		public override bool UpdateCustomer(DataRow customer)
		{
			try
			{
				if ((int)customer["Id"] == -1)
				{
					customer["Id"] = GetNewCustomerId() + 10;
					customer["DeviceId"] = this.deviceId;
					customer["SynchState"] = this.Mode == DataAccessModeEnum.Client ? SYNCH_STATE_INSERTED : SYNCH_STATE_NONE;
					customer["RowVersion"] = 0;
					return Execute("INSERT INTO Customers (DeviceId, Id, Name, Address, City, Country, State, Postcode, Phone, EMail, Fax, CreateDate, CreateUser, UpdateDate, UpdateUser, RowVersion, SynchState) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
						customer["DeviceId"], customer["Id"], customer["Name"], customer["Address"], customer["City"],
						customer["Country"], customer["State"], customer["Postcode"], customer["Phone"], customer["EMail"],
						customer["Fax"], customer["CreateDate"], customer["CreateUser"], customer["UpdateDate"],
						customer["UpdateUser"], customer["RowVersion"], customer["SynchState"]) == 1;
				}

				if (this.Mode == DataAccessModeEnum.Client && customer["SynchState"].ToString() != SYNCH_STATE_INSERTED)
					customer["SynchState"] = SYNCH_STATE_UPDATED;
				bool updated = Execute("UPDATE Customers SET Name = ?, Address = ?, City = ?, Country = ?, State = ?, Postcode = ?, Phone = ?, EMail = ?, Fax = ?, CreateDate = ?, CreateUser = ?, UpdateDate = ?, UpdateUser = ?, RowVersion = ?, SynchState = ? WHERE DeviceId = ? AND Id = ?",
					customer["Name"], customer["Address"], customer["City"], customer["Country"], customer["State"],
					customer["Postcode"], customer["Phone"], customer["EMail"], customer["Fax"], customer["CreateDate"],
					customer["CreateUser"], customer["UpdateDate"], customer["UpdateUser"], customer["RowVersion"],
					customer["SynchState"], customer["DeviceId"], customer["Id"]) == 1;
				if (updated && this.Mode == DataAccessModeEnum.Server)
					customer["RowVersion"] = (int)customer["RowVersion"] + 1;
				return updated;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The highest customer Id of this device, 1 when it has none.
		/// </summary>
		private int GetNewCustomerId()
		{
			using (OleDbConnection connection = OpenConnection())
			using (OleDbCommand command = new OleDbCommand("SELECT MAX(Id) FROM Customers WHERE DeviceId = ?", connection))
			{
				command.Parameters.AddWithValue("?", this.deviceId);
				object max = command.ExecuteScalar();
				return max == null || max == DBNull.Value ? 1 : Convert.ToInt32(max);
			}
		}

		public override bool DeleteCustomer(DataRow customer)
		{
			try
			{
				return Execute("DELETE FROM Customers WHERE DeviceId = ? AND Id = ?", customer["DeviceId"], customer["Id"]) == 1;
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion

		#region Installations

		/// <summary>
		/// The installations of a device, or of one customer of it when customer is not -1.
		/// </summary>
		public override DataTable GetInstallationsList(String device, int customer)
		{
			if (customer == -1)
				return Query("Customers", "SELECT * FROM Customers WHERE DeviceId = ? ORDER BY Name", device);
			return Query("Customers", "SELECT * FROM Customers WHERE DeviceId = ? AND Id = ?", device, customer);
		}

		public override DataRow GetInstallation(string deviceId, int id)
		{
			return FirstOrNull(GetInstallationsList(deviceId, id));
		}

		public override bool UpdateInstallation(DataRow installation)
		{
			return UpdateCustomer(installation);
		}

		public override bool DeleteInstallation(DataRow installation)
		{
			return DeleteCustomer(installation);
		}

		#endregion

		public override String RepositoryRootPath
		{
			get { return this.repositoryRootPath; }
		}

		/// <summary>
		/// Reads every table into the dataset and writes it, with its schema, into the folder.
		/// </summary>
		public override bool ExportXMLDataset(String outputPath)
		{
			foreach (DataTable table in this.bluePCDataSet.Tables)
			{
				table.Clear();
				table.Merge(Query(table.TableName, "SELECT * FROM " + table.TableName));
			}
			this.bluePCDataSet.WriteXml(Path.Combine(outputPath, "BluePCDataSet.xml"), XmlWriteMode.IgnoreSchema);
			this.bluePCDataSet.WriteXmlSchema(Path.Combine(outputPath, "BluePCDataSet_schema.xml"));
			return true;
		}
	}
}
