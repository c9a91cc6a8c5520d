/*
 * Builds a typed DataSet by hand. The constructor creates the Installations and ControlUnits
 * tables and adds them to Tables, and two properties return them typed. Each table overrides
 * GetRowType and NewRowFromBuilder, so NewRow builds that table's own row class, which its NewXRow
 * method casts to. The row properties read string columns through the shared Text helper and int
 * columns by a direct cast. Both tables carry DeviceId and InstallationId columns, but no
 * DataRelation or constraint links them, so keeping them consistent is left to the code that fills
 * them.
 */
using System;
using System.Data;

namespace Nice.BluePC.Installations.Reports
{
    /// <summary>
    /// The data of an installation report (summary or detailed): the installation and its control units.
    /// The report's data sources are named after the data set and a table, for example
    /// InstallationsDataSet_Installations. String columns read as null while they hold no value.
    /// </summary>
    public class InstallationsDataSet : DataSet
    {
        /// <summary>
        /// Set once in the constructor and kept so the typed properties need no lookup by name in
        /// Tables.
        /// </summary>
        private InstallationsDataTable tableInstallations;
        private ControlUnitsDataTable tableControlUnits;

        public InstallationsDataSet()
        {
            DataSetName = "InstallationsDataSet";
            // The order of the Tables.Add calls makes Installations Tables[0] and ControlUnits
            // Tables[1].
            tableInstallations = new InstallationsDataTable();
            Tables.Add(tableInstallations);
            tableControlUnits = new ControlUnitsDataTable();
            Tables.Add(tableControlUnits);
        }

        public InstallationsDataTable Installations
        {
            get { return tableInstallations; }
        }

        public ControlUnitsDataTable ControlUnits
        {
            get { return tableControlUnits; }
        }

        /// <summary>
        /// Adds one column per name, all of the given type, in the order given. A name already in
        /// the table makes Columns.Add throw DuplicateNameException.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        /// <summary>
        /// Maps DBNull.Value to null and casts anything else to string. Every column read through
        /// it is typed string, so the cast holds for any value stored there.
        /// </summary>
        private static string Text(object value)
        {
            return (value == DBNull.Value) ? null : (string)value;
        }

        /// <summary>
        /// Rows of the installation (one row): its customer details, notes and creation date as text.
        /// </summary>
        public class InstallationsDataTable : DataTable
        {
            public InstallationsDataTable() : base("Installations")
            {
                // Columns in order: DeviceId (string), InstallationId (int), then fourteen string
                // columns. With no DefaultValue given, each column of a new row starts as DBNull.
                AddColumns(this, typeof(string), "DeviceId");
                AddColumns(this, typeof(int), "InstallationId");
                AddColumns(this, typeof(string), "Name", "Address", "City", "Country", "State", "ZipCode", "Phone", "Email", "Fax", "ReferencePerson", "ReferenceFunction", "Notes", "Comments", "CreateDate");
            }

            /// <summary>
            /// NewRow calls NewRowFromBuilder, so the cast to InstallationsRow holds. The row stays
            /// detached until AddInstallationsRow puts it in Rows.
            /// </summary>
            public InstallationsRow NewInstallationsRow()
            {
                return (InstallationsRow)NewRow();
            }

            public void AddInstallationsRow(InstallationsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates, or the cast in
            /// NewInstallationsRow and the table's typed row handling would disagree.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(InstallationsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstallationsRow(builder);
            }
        }

        public class InstallationsRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only through the table's NewRow
            /// methods.
            /// </summary>
            internal InstallationsRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each string getter passes the raw value through Text, so an unset column reads as
            /// null. Each setter stores the value as given.
            /// </summary>
            public string DeviceId { get { return Text(this["DeviceId"]); } set { this["DeviceId"] = value; } }
            /// <summary>
            /// InstallationId does not go through Text: reading it while it still holds DBNull
            /// throws InvalidCastException instead of giving null.
            /// </summary>
            public int InstallationId { get { return (int)this["InstallationId"]; } set { this["InstallationId"] = value; } }
            public string Name { get { return Text(this["Name"]); } set { this["Name"] = value; } }
            public string Address { get { return Text(this["Address"]); } set { this["Address"] = value; } }
            public string City { get { return Text(this["City"]); } set { this["City"] = value; } }
            public string Country { get { return Text(this["Country"]); } set { this["Country"] = value; } }
            public string State { get { return Text(this["State"]); } set { this["State"] = value; } }
            public string ZipCode { get { return Text(this["ZipCode"]); } set { this["ZipCode"] = value; } }
            public string Phone { get { return Text(this["Phone"]); } set { this["Phone"] = value; } }
            public string Email { get { return Text(this["Email"]); } set { this["Email"] = value; } }
            public string Fax { get { return Text(this["Fax"]); } set { this["Fax"] = value; } }
            public string ReferencePerson { get { return Text(this["ReferencePerson"]); } set { this["ReferencePerson"] = value; } }
            public string ReferenceFunction { get { return Text(this["ReferenceFunction"]); } set { this["ReferenceFunction"] = value; } }
            public string Notes { get { return Text(this["Notes"]); } set { this["Notes"] = value; } }
            public string Comments { get { return Text(this["Comments"]); } set { this["Comments"] = value; } }
            public string CreateDate { get { return Text(this["CreateDate"]); } set { this["CreateDate"] = value; } }
        }

        /// <summary>
        /// Rows of the installation's control units, in the installation's order (ControlUnitIndex from 0);
        /// the password and certificate columns hold whether a value is set and stay null where the unit type
        /// has none.
        /// </summary>
        public class ControlUnitsDataTable : DataTable
        {
            public ControlUnitsDataTable() : base("ControlUnits")
            {
                AddColumns(this, typeof(string), "DeviceId");
                // DeviceId and InstallationId repeat the installation row's key columns;
                // ControlUnitIndex is the unit's position within that installation.
                AddColumns(this, typeof(int), "InstallationId", "ControlUnitIndex");
                // The fifteen columns that follow are all strings, so counts, versions, keys and
                // certificates are stored as text already formatted by the caller; nothing here
                // converts them.
                AddColumns(this, typeof(string), "ControlUnitId", "Type", "CodingType", "Description", "Version", "Model", "CodesCount", "PIN", "Altera", "InstallerKey", "InstallationKey", "Certificate0", "Certificate1", "Certificate2", "Certificate3");
            }

            /// <summary>
            /// Same pattern as the installations table: NewRow goes through NewRowFromBuilder, and
            /// the row is detached until AddControlUnitsRow.
            /// </summary>
            public ControlUnitsRow NewControlUnitsRow()
            {
                return (ControlUnitsRow)NewRow();
            }

            public void AddControlUnitsRow(ControlUnitsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Has to stay in step with NewRowFromBuilder, which creates ControlUnitsRow objects.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ControlUnitsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ControlUnitsRow(builder);
            }
        }

        public class ControlUnitsRow : DataRow
        {
            internal ControlUnitsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string DeviceId { get { return Text(this["DeviceId"]); } set { this["DeviceId"] = value; } }
            public int InstallationId { get { return (int)this["InstallationId"]; } set { this["InstallationId"] = value; } }
            /// <summary>
            /// Cast straight to int, like InstallationId: a unit row added without these two values
            /// throws InvalidCastException when they are read.
            /// </summary>
            public int ControlUnitIndex { get { return (int)this["ControlUnitIndex"]; } set { this["ControlUnitIndex"] = value; } }
            public string ControlUnitId { get { return Text(this["ControlUnitId"]); } set { this["ControlUnitId"] = value; } }
            public string Type { get { return Text(this["Type"]); } set { this["Type"] = value; } }
            public string CodingType { get { return Text(this["CodingType"]); } set { this["CodingType"] = value; } }
            public string Description { get { return Text(this["Description"]); } set { this["Description"] = value; } }
            public string Version { get { return Text(this["Version"]); } set { this["Version"] = value; } }
            public string Model { get { return Text(this["Model"]); } set { this["Model"] = value; } }
            public string CodesCount { get { return Text(this["CodesCount"]); } set { this["CodesCount"] = value; } }
            public string PIN { get { return Text(this["PIN"]); } set { this["PIN"] = value; } }
            public string Altera { get { return Text(this["Altera"]); } set { this["Altera"] = value; } }
            public string InstallerKey { get { return Text(this["InstallerKey"]); } set { this["InstallerKey"] = value; } }
            public string InstallationKey { get { return Text(this["InstallationKey"]); } set { this["InstallationKey"] = value; } }
            public string Certificate0 { get { return Text(this["Certificate0"]); } set { this["Certificate0"] = value; } }
            public string Certificate1 { get { return Text(this["Certificate1"]); } set { this["Certificate1"] = value; } }
            public string Certificate2 { get { return Text(this["Certificate2"]); } set { this["Certificate2"] = value; } }
            public string Certificate3 { get { return Text(this["Certificate3"]); } set { this["Certificate3"] = value; } }

            /// <summary>
            /// True for DBNull, which includes a row whose Model was never assigned, since new rows
            /// start at DBNull.
            /// </summary>
            public bool IsModelNull()
            {
                return IsNull("Model");
            }

            /// <summary>
            /// Stores DBNull, so the PIN getter then returns null through Text. The following three
            /// methods do the same for Altera, InstallerKey and InstallationKey.
            /// </summary>
            public void SetPINNull()
            {
                this["PIN"] = DBNull.Value;
            }

            public void SetAlteraNull()
            {
                this["Altera"] = DBNull.Value;
            }

            public void SetInstallerKeyNull()
            {
                this["InstallerKey"] = DBNull.Value;
            }

            public void SetInstallationKeyNull()
            {
                this["InstallationKey"] = DBNull.Value;
            }
        }
    }
}
