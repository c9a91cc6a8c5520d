/*
 * Implements the data access contract over one DataSet read from an XML schema file and an XML
 * data file. The constructor starts loading on a background thread, and the Get methods for
 * remotes, control units and customers go through GetBluePCDataset, which waits for that load.
 * Queries copy a table or filtered view with ToTable and return the copy, so callers edit detached
 * rows. UpdateCustomer writes those rows back into the stored table and rewrites the whole data
 * file. The repository folder path comes from the IDataDirectory and is kept current through its
 * change event.
 */
using System;
using System.Data;
using System.IO;
using Nice.BluePC.Common;
using System.Threading;
using Nice.Systems;

namespace Nice.BluePC.Data
{
    public class XMLDataAccessManager : BaseDataAccessManager
    {
        private String xmlSchemaFile;
        private String xmlDataFile;
        private DataSet bluePCDataset;
        private String deviceId;
        /// <summary>
        /// Set only at the end of LoadXML; GetBluePCDataset waits on it.
        /// </summary>
        private Boolean loaded = false;
        private String repositoryRootPath;

        public XMLDataAccessManager(ApplicationSettings settings, String xmlSchemaFile, String xmlDataFile, IDataDirectory dataDirectory)
        {
            this.xmlSchemaFile = xmlSchemaFile;
            this.xmlDataFile = xmlDataFile;
            // The device id is stamped on customers created here and limits the id search in
            // GetNewCustomerId.
            this.deviceId = settings.DeviceId;
            this.CheckFiles();

            // Load the Data Set
            ThreadStart process = new ThreadStart(this.LoadXML);
            // The load runs off the constructor's thread, so construction returns before the data
            // is read.
            new Thread(process).Start();

            // Subscribe
            this.repositoryRootPath = dataDirectory.DataDirectoryPath;
            // The path is taken now and replaced each time the directory raises
            // DataDirectoryChanged.
            dataDirectory.DataDirectoryChanged += new DataDirectoryEventHandler(dataDirectory_DataDirectoryChanged);

        }

        void dataDirectory_DataDirectoryChanged(object sender, string dataDirectoryPath)
        {
            this.repositoryRootPath = dataDirectoryPath;
        }


        private void LoadXML()
        {
            // The schema is read before the data so columns get the schema's types and keys rather
            // than ones inferred from the data; Rows.Find in UpdateCustomer relies on a primary
            // key.
            this.bluePCDataset = new DataSet();
            this.bluePCDataset.ReadXmlSchema(this.xmlSchemaFile);
            this.bluePCDataset.ReadXml(this.xmlDataFile);
            this.loaded = true;
        }

        private DataSet GetBluePCDataset()
        {
            // Spins until loaded is true, keeping the caller's thread busy for the whole load.
            while (!this.loaded)
            {
                // Wait until the xml data set is completely loaded
            }
            return this.bluePCDataset;
        }

        public override DataTable GetRemotesFamiliesList()
        {
            DataView familiesView = this.GetBluePCDataset().Tables["RemotesFamily"].DefaultView;
            // The returned table is a copy. Sort is set on its DefaultView only, so the rows stay
            // in file order and callers must read through DefaultView to see them sorted.
            DataTable familiesTable = familiesView.ToTable();
            familiesTable.DefaultView.Sort = "Description";
            return familiesTable;
        }

        public override DataRow GetRemote(String id)
        {
            DataView remotesView = this.GetBluePCDataset().Tables["Remotes"].DefaultView;
            DataTable remotesTable = remotesView.ToTable();
            // Returns the first match as a row of a new detached table; with no match Rows[0]
            // throws IndexOutOfRangeException.
            remotesTable.DefaultView.RowFilter = "Id ='" + id + "'";
            remotesTable.DefaultView.Sort = "Id";
            return remotesTable.DefaultView.ToTable().Rows[0];
        }

        public override DataTable GetRemotesList()
        {
            DataView remotesView = this.GetBluePCDataset().Tables["Remotes"].DefaultView;
            DataTable remotesTable = remotesView.ToTable();
            // As with the families list, only the DefaultView is sorted.
            remotesTable.DefaultView.Sort = "Description";
            return remotesTable;
        }

        public override DataTable GetRemotesList(CodingTypeEnum codingType, String family)
        {
            DataView remotesView = this.GetBluePCDataset().Tables["Remotes"].DefaultView;
            DataTable remotesTable = remotesView.ToTable();
            
            // CodingTypeEnum.ALL leaves the filter empty, and a null family adds no condition.
            // With both set, the filter reads CodingType ='<value>' AND Family = '<family>'.
            // Unlike the unfiltered lists, the result is taken from the view, so its rows are
            // already in Description order.
            if (codingType != CodingTypeEnum.ALL)
            {
                remotesTable.DefaultView.RowFilter = "CodingType ='" + (byte)codingType + "'";
            }
            if (family != null)
            {
                if (remotesTable.DefaultView.RowFilter != "")
                {
                    remotesTable.DefaultView.RowFilter += " AND ";
                }
                remotesTable.DefaultView.RowFilter += "Family = '" +  family + "'";
            }

            remotesTable.DefaultView.Sort = "Description";
            return remotesTable.DefaultView.ToTable();
        }

        public override DataTable GetCustomersList(String fromName, String toName, String name, String city)
        {
            DataView customersView = this.GetBluePCDataset().Tables["Customers"].DefaultView;
            DataTable customersTable = customersView.ToTable();
            // The name range is inclusive at both ends and compared as strings. Name and city add
            // substring LIKE matches only when they contain non-blank text. Values pass through
            // EscapeFilterValue so a quote inside them does not end the literal.
            customersTable.DefaultView.RowFilter = "name>='" + EscapeFilterValue(fromName) + "' AND name<='" + EscapeFilterValue(toName) +"'";
            if (name != null && name.Trim().Length > 0)
            {
                customersTable.DefaultView.RowFilter += " AND name LIKE '%" + EscapeFilterValue(name) + "%'";
            }
            if (city != null && city.Trim().Length > 0)
            {
                customersTable.DefaultView.RowFilter += " AND city LIKE '%" + EscapeFilterValue(city) + "%'";
            }
            customersTable.DefaultView.Sort = "Name";
            return customersTable.DefaultView.ToTable();
        }

        private DataTable GetAllCustomers()
        {
            DataView customersView = this.GetBluePCDataset().Tables["Customers"].DefaultView;
            DataTable customersTable = customersView.ToTable();
            return customersTable;
        }

        public override bool UpdateCustomer(DataRow customer)
        {
            try
            {
                DataTable customerTable = this.bluePCDataset.Tables["Customers"];
                // Id -1 marks a row that is not yet stored.
                if ((int)customer["Id"] == -1) // A new customer. Insert
                {
                    // The new id is the highest id for this device plus 10: if the device's
                    // highest is 25 the row gets 35, and with no rows the base of 1 gives 11.
                    customer["Id"] = this.GetNewCustomerId() + 10;
                    customer["DeviceId"] = this.deviceId;
                    // In client mode a new row is flagged I; otherwise it is stored as N.
                    if (this.Mode == DataAccessModeEnum.Client)
                    {
                        customer["SynchState"] = SYNCH_STATE_INSERTED;
                    }
                    else
                    {
                        customer["SynchState"] = SYNCH_STATE_NONE;
                    }
                    customer["RowVersion"] = 0;
                    // Adds a new row built from the values, so the caller's detached row itself is
                    // not attached to the table.
                    customerTable.Rows.Add(customer.ItemArray);
                }
                else
                {
                    if (this.Mode == DataAccessModeEnum.Client && customer["SynchState"].ToString() != BaseDataAccessManager.SYNCH_STATE_INSERTED)
                    {
                        customer["SynchState"] = SYNCH_STATE_UPDATED;
                    }
                    // Finds the stored row by primary key and copies every column from the
                    // caller's row. If no stored row matches, Find returns null, the copy throws
                    // and the method returns false.
                    DataRow customerOrigRow = customerTable.Rows.Find(this.GetPKValues(customerTable, customer));
                    foreach (DataColumn col in customerTable.Columns)
                    {
                        customerOrigRow[col.ColumnName] = customer[col.ColumnName];
                    }
                    // Update the Row Version only if the user is using an xml Server
                    if (this.Mode == DataAccessModeEnum.Server)
                    {
                        // The version goes up on the caller's row after the values are
                        // copied, so the stored row takes the new version as well.
                        customer["RowVersion"] = (int)customer["RowVersion"] + 1;
                        customerOrigRow["RowVersion"] = customer["RowVersion"];
                    }
                }
                // AcceptChanges clears row states before the whole dataset is written over the
                // data file without schema; any exception from here or above makes the method
                // return false.
                this.bluePCDataset.AcceptChanges();
                this.bluePCDataset.WriteXml(this.xmlDataFile, XmlWriteMode.IgnoreSchema);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Searches only customers whose DeviceId is this device and takes the largest id, or 1
        /// when there are none.
        /// </summary>
        private int GetNewCustomerId()
        {
            DataTable customersTable = GetAllCustomers();
            customersTable.DefaultView.Sort = "id DESC";
            customersTable.DefaultView.RowFilter = "DeviceId = '" + this.deviceId + "'";
            int max = 1;
            DataRowCollection rows = customersTable.DefaultView.ToTable().Rows;
            if (rows.Count > 0)
            {
                max = (int)rows[0]["id"];
            }
            return max;
        }

        public override bool DeleteCustomer(DataRow customer)
        {
            // Reports success without changing anything.
            return true; // No Customers allowed to be deleted in this application.
        }

        #region Control Units methods
        /// <summary>
        /// The control-unit queries follow the same pattern as the remote queries above, on the
        /// ControlUnitsFamily and ControlUnits tables.
        /// </summary>
        public override DataTable GetControlUnitsFamiliesList()
        {
            DataView familiesView = this.GetBluePCDataset().Tables["ControlUnitsFamily"].DefaultView;
            DataTable familiesTable = familiesView.ToTable();
            familiesTable.DefaultView.Sort = "Description";
            return familiesTable;
        }

        public override DataTable GetControlUnitsList()
        {
            DataView controlUnitsView = this.GetBluePCDataset().Tables["ControlUnits"].DefaultView;
            DataTable controlUnitsTable = controlUnitsView.ToTable();
            controlUnitsTable.DefaultView.Sort = "Description";
            return controlUnitsTable;
        }

        public override DataTable GetControlUnitsList(CodingTypeEnum codingType, String family)
        {
            DataView controlUnitsView = this.GetBluePCDataset().Tables["ControlUnits"].DefaultView;
            DataTable controlUnitsTable = controlUnitsView.ToTable();

            if (codingType != CodingTypeEnum.ALL)
            {
                controlUnitsTable.DefaultView.RowFilter = "CodingType ='" + (byte)codingType + "'";
            }
            if (family != null)
            {
                if (controlUnitsTable.DefaultView.RowFilter != "")
                {
                    controlUnitsTable.DefaultView.RowFilter += " AND ";
                }
                controlUnitsTable.DefaultView.RowFilter += "Family = '" +  family + "'";
            }
            
            controlUnitsTable.DefaultView.Sort = "Description";
            return controlUnitsTable.DefaultView.ToTable();
        }

        public override DataRow GetControlUnit(String id)
        {
            DataView controlUnitsView = this.GetBluePCDataset().Tables["ControlUnits"].DefaultView;
            DataTable controlUnitsTable = controlUnitsView.ToTable();
            controlUnitsTable.DefaultView.RowFilter = "Id ='" + id + "'";
            controlUnitsTable.DefaultView.Sort = "Id";
            // With no match, Rows[0] throws IndexOutOfRangeException.
            return controlUnitsTable.DefaultView.ToTable().Rows[0];   
        }
        #endregion


        public override DataTable GetInstallationsList(String device, int customer)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override DataRow GetInstallation(string deviceId, int id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool UpdateInstallation(DataRow isntallation)
        {
            throw new Exception("The method or operation is not implemented.");
        }

	    public override bool DeleteInstallation(DataRow installation)
        {
            throw new Exception("The method or operation is not implemented.");
        }

	    public override bool ExportXMLDataset(String outputPath)
        {
            // Writes the current dataset into outputPath under the same file names the application
            // loads from its Data folder, as data without schema plus a separate schema file.
            this.bluePCDataset.WriteXml(outputPath + "\\BluePCDataSet.xml", XmlWriteMode.IgnoreSchema);
            this.bluePCDataset.WriteXmlSchema(outputPath + "\\BluePCDataSet_schema.xml");
            return true;
        }

        #region Aux methodss
        /// <summary>
        /// Clears read-only on the data file so UpdateCustomer can rewrite it; errors are ignored.
        /// </summary>
        private void CheckFiles()
        {
            try
            {
                FileInfo file = new FileInfo(this.xmlDataFile);
                if (file.Exists && (file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    file.Attributes = FileAttributes.Normal;
                }
            }
            catch { }
        }

        /// <summary>
        /// Doubles single quotes for DataView filter literals, so it's becomes it''s; null passes
        /// through unchanged.
        /// </summary>
        private static String EscapeFilterValue(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        public override String RepositoryRootPath
        {
            get
            {
                return this.repositoryRootPath;
            }
        }
    }
}
