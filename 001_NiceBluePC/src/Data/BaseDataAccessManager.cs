/*
 * Abstract contract for reading and writing BluePC catalog and customer data as ADO.NET DataTables
 * and DataRows, with a client/server mode and the synch-state codes stored on edited rows.
 * IDataDirectory lets an implementation learn the repository folder and follow changes to it.
 */
using System;
using System.Data;
using Nice.Systems;

namespace Nice.BluePC.Data
{
    public abstract class BaseDataAccessManager
    {
        public static String SYNCH_STATE_NONE = "N";
        public static String SYNCH_STATE_UPDATED = "U";
        public static String SYNCH_STATE_INSERTED = "I";

        public delegate void DataDirectoryEventHandler(object sender, String dataDirectoryPath);

        public interface IDataDirectory
        {
            String DataDirectoryPath { get; }
            event DataDirectoryEventHandler DataDirectoryChanged;
        }

        private DataAccessModeEnum mode;

        public abstract DataTable GetRemotesFamiliesList();
        public abstract DataRow GetRemote(String id);
        public abstract DataTable GetRemotesList();
        public abstract DataTable GetRemotesList(CodingTypeEnum codingType, String family);

        public abstract DataTable GetCustomersList(String fromName, String toName, String name, String city);
        public abstract bool UpdateCustomer(DataRow customer);
        public abstract bool DeleteCustomer(DataRow customer);

        public abstract DataTable GetControlUnitsFamiliesList();
        public abstract DataTable GetControlUnitsList();
        public abstract DataTable GetControlUnitsList(Nice.Systems.CodingTypeEnum codingType, String family);
        public abstract DataRow GetControlUnit(String id);

        public abstract DataTable GetInstallationsList(String device, int customer);
	    public abstract DataRow GetInstallation(string deviceId, int id);
	    public abstract bool UpdateInstallation(DataRow installation);
        public abstract bool DeleteInstallation(DataRow installation);

        public abstract String RepositoryRootPath { get; }
        public abstract bool ExportXMLDataset(String outputPath);

        public DataAccessModeEnum Mode
        {
            get
            {
                return this.mode;
            }

            set
            {
                this.mode = value;
            }
        }

        /// <summary>
        /// Collects the row's values for the table's primary-key columns, in key order, so the
        /// array can be passed to DataRowCollection.Find on that table. The row may come from a
        /// copied table as long as it has columns with the same names. A table without a primary
        /// key gives an empty array.
        /// </summary>
        public Object[] GetPKValues(DataTable theTable, DataRow theRow)
        {
            DataColumn[] pks = theTable.PrimaryKey;
            Object[] pkVals = new Object[pks.Length];
            for (int i = 0; i < pks.Length; i++)
            {
                pkVals[i] = theRow[pks[i].ColumnName];
            }
            return pkVals;
        }

    }

}
