/*
 * A typed DataSet that feeds a control unit report. It has five tables: units, BM settings, OXI
 * settings, Moon settings and memory records. Each table has a row class whose properties read and
 * write columns by name. The constructor builds all tables and links each settings table to the
 * unit table, matching ControlUnitId to Id. No constraints are created, so unmatched or duplicate
 * Ids are not rejected. String columns read through Text, which turns DBNull into null. The bool
 * and int columns are cast directly, so reading one that was never set throws.
 */
using System;
using System.Data;

namespace Nice.BluePC.ControlUnits.Reports
{
    /// <summary>
    /// The data of a control unit report: the unit, the settings of its type (BM, OXI or Moon) and its
    /// memory records. The report's data sources are named after the data set and a table, for example
    /// CUDataset_ControlUnit. String columns read as null while they hold no value.
    /// </summary>
    public class CUDataset : DataSet
    {
        /// <summary>
        /// The typed properties return these fields. They hold the same table objects that the
        /// constructor adds to Tables.
        /// </summary>
        private ControlUnitDataTable tableControlUnit;
        private BMControlUnitDataTable tableBMControlUnit;
        private OXIControlUnitDataTable tableOXIControlUnit;
        private MoonControlUnitDataTable tableMoonControlUnit;
        private MemoryRecordDataTable tableMemoryRecord;

        public CUDataset()
        {
            DataSetName = "CUDataset";
            // Tables are added in this order, so Tables[0] is ControlUnit and Tables[4] is
            // MemoryRecord. Each table's name comes from its own constructor.
            tableControlUnit = new ControlUnitDataTable();
            Tables.Add(tableControlUnit);
            tableBMControlUnit = new BMControlUnitDataTable();
            Tables.Add(tableBMControlUnit);
            tableOXIControlUnit = new OXIControlUnitDataTable();
            Tables.Add(tableOXIControlUnit);
            tableMoonControlUnit = new MoonControlUnitDataTable();
            Tables.Add(tableMoonControlUnit);
            tableMemoryRecord = new MemoryRecordDataTable();
            Tables.Add(tableMemoryRecord);

            // The settings rows reach their unit row through ControlUnitId, which holds the unit's Id.
            Relations.Add("FK_ControlUnit_BMControlUnit", tableControlUnit.Columns["Id"], tableBMControlUnit.Columns["ControlUnitId"], false);
            // The last argument, false, creates the relation without a UniqueConstraint on Id or a
            // ForeignKeyConstraint on ControlUnitId. Rows can therefore be added in any order, and
            // a settings row whose ControlUnitId matches no unit simply has no parent row.
            Relations.Add("FK_ControlUnit_OXIControlUnit", tableControlUnit.Columns["Id"], tableOXIControlUnit.Columns["ControlUnitId"], false);
            Relations.Add("FK_ControlUnit_MoonControlUnit", tableControlUnit.Columns["Id"], tableMoonControlUnit.Columns["ControlUnitId"], false);
        }

        public ControlUnitDataTable ControlUnit
        {
            get { return tableControlUnit; }
        }

        public BMControlUnitDataTable BMControlUnit
        {
            get { return tableBMControlUnit; }
        }

        public OXIControlUnitDataTable OXIControlUnit
        {
            get { return tableOXIControlUnit; }
        }

        public MoonControlUnitDataTable MoonControlUnit
        {
            get { return tableMoonControlUnit; }
        }

        public MemoryRecordDataTable MemoryRecord
        {
            get { return tableMemoryRecord; }
        }

        /// <summary>
        /// Columns are appended in the order given and allow DBNull, so a new row holds DBNull in
        /// each of them until it is set. A name already in the table throws DuplicateNameException.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        /// <summary>
        /// A column still at DBNull reads as null. Any other value is cast to string, which holds
        /// for the string columns this is used on. For example, Description on a fresh row reads
        /// null.
        /// </summary>
        private static string Text(object value)
        {
            return (value == DBNull.Value) ? null : (string)value;
        }

        /// <summary>
        /// Rows of the unit: its description (also its Id), type, firmware version, coding type and number of
        /// codes.
        /// </summary>
        public class ControlUnitDataTable : DataTable
        {
            public ControlUnitDataTable() : base("ControlUnit")
            {
                // Every unit column is text, including CodesCount. The settings tables join on the
                // Id column.
                AddColumns(this, typeof(string), "Id", "Description", "Type", "Version", "CodesCount", "CodingType");
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes NewRow return a ControlUnitRow. Row
            /// arrays the table builds, such as the results of Select, are also of that type, so
            /// they can be cast to the typed row.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ControlUnitRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ControlUnitRow(builder);
            }
        }

        public class ControlUnitRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's NewRow, which passes the builder.
            /// </summary>
            internal ControlUnitRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter reads its column by name through Text. Each setter stores the value into
            /// the same column.
            /// </summary>
            public string Id { get { return Text(this["Id"]); } set { this["Id"] = value; } }
            public string Description { get { return Text(this["Description"]); } set { this["Description"] = value; } }
            public string Type { get { return Text(this["Type"]); } set { this["Type"] = value; } }
            public string Version { get { return Text(this["Version"]); } set { this["Version"] = value; } }
            public string CodesCount { get { return Text(this["CodesCount"]); } set { this["CodesCount"] = value; } }
            public string CodingType { get { return Text(this["CodingType"]); } set { this["CodingType"] = value; } }
        }

        /// <summary>
        /// Rows of the settings of a BM unit, as the report prints them.
        /// </summary>
        public class BMControlUnitDataTable : DataTable
        {
            public BMControlUnitDataTable() : base("BMControlUnit")
            {
                // All BM settings are stored as text, already formatted for printing.
                AddColumns(this, typeof(string), "ControlUnitId", "Locked", "Password", "Timer", "Altera", "RDNEnabled", "RNDWindow", "Synchro", "OnlyOriginals");
            }

            protected override Type GetRowType()
            {
                return typeof(BMControlUnitRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BMControlUnitRow(builder);
            }
        }

        public class BMControlUnitRow : DataRow
        {
            internal BMControlUnitRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ControlUnitId { get { return Text(this["ControlUnitId"]); } set { this["ControlUnitId"] = value; } }
            public string Locked { get { return Text(this["Locked"]); } set { this["Locked"] = value; } }
            public string Password { get { return Text(this["Password"]); } set { this["Password"] = value; } }
            public string Timer { get { return Text(this["Timer"]); } set { this["Timer"] = value; } }
            public string Altera { get { return Text(this["Altera"]); } set { this["Altera"] = value; } }
            public string RDNEnabled { get { return Text(this["RDNEnabled"]); } set { this["RDNEnabled"] = value; } }
            public string RNDWindow { get { return Text(this["RNDWindow"]); } set { this["RNDWindow"] = value; } }
            public string Synchro { get { return Text(this["Synchro"]); } set { this["Synchro"] = value; } }
            public string OnlyOriginals { get { return Text(this["OnlyOriginals"]); } set { this["OnlyOriginals"] = value; } }

            /// <summary>
            /// Finds the unit row whose Id equals this row's ControlUnitId. It returns null when
            /// there is none, because no constraint forces a match. Setting it copies the given
            /// unit row's Id into ControlUnitId.
            /// </summary>
            public ControlUnitRow ControlUnitRow
            {
                get { return (ControlUnitRow)GetParentRow("FK_ControlUnit_BMControlUnit"); }
                set { SetParentRow(value, Table.ParentRelations["FK_ControlUnit_BMControlUnit"]); }
            }
        }

        /// <summary>
        /// Rows of the settings of an OXI unit, as the report prints them.
        /// </summary>
        public class OXIControlUnitDataTable : DataTable
        {
            public OXIControlUnitDataTable() : base("OXIControlUnit")
            {
                // All twenty OXI columns are text, including the four certificates and the keys.
                AddColumns(this, typeof(string), "ControlUnitId", "Certificate0", "Certificate1", "Certificate2", "Certificate3", "PIN", "AlteraKey", "InstallerKey", "InstallationKey", "OnlyOriginals", "DisableRND", "LockAbilitationCode", "LockCertificate", "LockRemote", "BUSRepeatCode", "BUSReceiveCode", "BUSGroupEnabled", "Repeater", "ButtonRelease", "DisablePriority");
            }

            protected override Type GetRowType()
            {
                return typeof(OXIControlUnitRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OXIControlUnitRow(builder);
            }
        }

        public class OXIControlUnitRow : DataRow
        {
            internal OXIControlUnitRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ControlUnitId { get { return Text(this["ControlUnitId"]); } set { this["ControlUnitId"] = value; } }
            /// <summary>
            /// The four certificate columns are read and written separately. Each one is null until
            /// it has been set.
            /// </summary>
            public string Certificate0 { get { return Text(this["Certificate0"]); } set { this["Certificate0"] = value; } }
            public string Certificate1 { get { return Text(this["Certificate1"]); } set { this["Certificate1"] = value; } }
            public string Certificate2 { get { return Text(this["Certificate2"]); } set { this["Certificate2"] = value; } }
            public string Certificate3 { get { return Text(this["Certificate3"]); } set { this["Certificate3"] = value; } }
            public string PIN { get { return Text(this["PIN"]); } set { this["PIN"] = value; } }
            public string AlteraKey { get { return Text(this["AlteraKey"]); } set { this["AlteraKey"] = value; } }
            public string InstallerKey { get { return Text(this["InstallerKey"]); } set { this["InstallerKey"] = value; } }
            public string InstallationKey { get { return Text(this["InstallationKey"]); } set { this["InstallationKey"] = value; } }
            public string OnlyOriginals { get { return Text(this["OnlyOriginals"]); } set { this["OnlyOriginals"] = value; } }
            public string DisableRND { get { return Text(this["DisableRND"]); } set { this["DisableRND"] = value; } }
            public string LockAbilitationCode { get { return Text(this["LockAbilitationCode"]); } set { this["LockAbilitationCode"] = value; } }
            public string LockCertificate { get { return Text(this["LockCertificate"]); } set { this["LockCertificate"] = value; } }
            public string LockRemote { get { return Text(this["LockRemote"]); } set { this["LockRemote"] = value; } }
            public string BUSRepeatCode { get { return Text(this["BUSRepeatCode"]); } set { this["BUSRepeatCode"] = value; } }
            public string BUSReceiveCode { get { return Text(this["BUSReceiveCode"]); } set { this["BUSReceiveCode"] = value; } }
            public string BUSGroupEnabled { get { return Text(this["BUSGroupEnabled"]); } set { this["BUSGroupEnabled"] = value; } }
            public string Repeater { get { return Text(this["Repeater"]); } set { this["Repeater"] = value; } }
            public string ButtonRelease { get { return Text(this["ButtonRelease"]); } set { this["ButtonRelease"] = value; } }
            public string DisablePriority { get { return Text(this["DisablePriority"]); } set { this["DisablePriority"] = value; } }

            public ControlUnitRow ControlUnitRow
            {
                // Goes through the OXI relation. It matches and returns null the same way as the
                // BM row's parent.
                get { return (ControlUnitRow)GetParentRow("FK_ControlUnit_OXIControlUnit"); }
                set { SetParentRow(value, Table.ParentRelations["FK_ControlUnit_OXIControlUnit"]); }
            }
        }

        /// <summary>
        /// Rows of the settings of a Moon unit, as the report prints them.
        /// </summary>
        public class MoonControlUnitDataTable : DataTable
        {
            public MoonControlUnitDataTable() : base("MoonControlUnit")
            {
                // The first ten Moon columns are text. The ten Disable flags below are bool.
                AddColumns(this, typeof(string), "ControlUnitId", "Mode", "Locked", "Password", "Timer1", "Timer2", "Ch1function", "Ch2function", "ProgrammingPassword", "CardType");
                // The flags are created with no default, so each of them must be set before its
                // getter is read.
                AddColumns(this, typeof(bool), "Disable0", "Disable1", "Disable2", "Disable3", "Disable4", "Disable5", "Disable6", "Disable7", "Disable8", "Disable9");
            }

            protected override Type GetRowType()
            {
                return typeof(MoonControlUnitRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MoonControlUnitRow(builder);
            }
        }

        public class MoonControlUnitRow : DataRow
        {
            internal MoonControlUnitRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ControlUnitId { get { return Text(this["ControlUnitId"]); } set { this["ControlUnitId"] = value; } }
            public string Mode { get { return Text(this["Mode"]); } set { this["Mode"] = value; } }
            public string Locked { get { return Text(this["Locked"]); } set { this["Locked"] = value; } }
            public string Password { get { return Text(this["Password"]); } set { this["Password"] = value; } }
            public string Timer1 { get { return Text(this["Timer1"]); } set { this["Timer1"] = value; } }
            public string Timer2 { get { return Text(this["Timer2"]); } set { this["Timer2"] = value; } }
            public string Ch1function { get { return Text(this["Ch1function"]); } set { this["Ch1function"] = value; } }
            public string Ch2function { get { return Text(this["Ch2function"]); } set { this["Ch2function"] = value; } }
            public string ProgrammingPassword { get { return Text(this["ProgrammingPassword"]); } set { this["ProgrammingPassword"] = value; } }
            public string CardType { get { return Text(this["CardType"]); } set { this["CardType"] = value; } }
            /// <summary>
            /// Cast directly rather than through Text, so a flag still at DBNull throws
            /// InvalidCastException instead of reading false.
            /// </summary>
            public bool Disable0 { get { return (bool)this["Disable0"]; } set { this["Disable0"] = value; } }
            public bool Disable1 { get { return (bool)this["Disable1"]; } set { this["Disable1"] = value; } }
            public bool Disable2 { get { return (bool)this["Disable2"]; } set { this["Disable2"] = value; } }
            public bool Disable3 { get { return (bool)this["Disable3"]; } set { this["Disable3"] = value; } }
            public bool Disable4 { get { return (bool)this["Disable4"]; } set { this["Disable4"] = value; } }
            public bool Disable5 { get { return (bool)this["Disable5"]; } set { this["Disable5"] = value; } }
            public bool Disable6 { get { return (bool)this["Disable6"]; } set { this["Disable6"] = value; } }
            public bool Disable7 { get { return (bool)this["Disable7"]; } set { this["Disable7"] = value; } }
            public bool Disable8 { get { return (bool)this["Disable8"]; } set { this["Disable8"] = value; } }
            public bool Disable9 { get { return (bool)this["Disable9"]; } set { this["Disable9"] = value; } }

            public ControlUnitRow ControlUnitRow
            {
                // Goes through the Moon relation. It returns null when no unit row has the
                // matching Id.
                get { return (ControlUnitRow)GetParentRow("FK_ControlUnit_MoonControlUnit"); }
                set { SetParentRow(value, Table.ParentRelations["FK_ControlUnit_MoonControlUnit"]); }
            }
        }

        /// <summary>
        /// Rows of one record of the unit's memory, numbered from one.
        /// </summary>
        public class MemoryRecordDataTable : DataTable
        {
            public MemoryRecordDataTable() : base("MemoryRecord")
            {
                // There is no relation from this table to the unit table, so ControlUnitId is kept
                // only as a value. It gives no parent-row access.
                AddColumns(this, typeof(string), "ControlUnitId");
                // Address and the two channels are int columns. The other memory columns are text.
                AddColumns(this, typeof(int), "Address");
                AddColumns(this, typeof(string), "Id", "Code", "Original", "RND", "Counter");
                AddColumns(this, typeof(int), "Channel1", "Channel2");
                AddColumns(this, typeof(string), "Notes", "Description");
            }

            protected override Type GetRowType()
            {
                // Lets the table create and hand out MemoryRecordRow instances, the same way the
                // other tables do for their typed rows.
                return typeof(MemoryRecordRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MemoryRecordRow(builder);
            }
        }

        public class MemoryRecordRow : DataRow
        {
            internal MemoryRecordRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ControlUnitId { get { return Text(this["ControlUnitId"]); } set { this["ControlUnitId"] = value; } }
            /// <summary>
            /// Cast directly, so Address, Channel1 and Channel2 must be set before they are read.
            /// Otherwise DBNull throws InvalidCastException.
            /// </summary>
            public int Address { get { return (int)this["Address"]; } set { this["Address"] = value; } }
            public string Id { get { return Text(this["Id"]); } set { this["Id"] = value; } }
            /// <summary>
            /// Code and Counter are text here, so any formatting, such as blanks for empty slots,
            /// must be done before the value is stored.
            /// </summary>
            public string Code { get { return Text(this["Code"]); } set { this["Code"] = value; } }
            public string Original { get { return Text(this["Original"]); } set { this["Original"] = value; } }
            public string RND { get { return Text(this["RND"]); } set { this["RND"] = value; } }
            public string Counter { get { return Text(this["Counter"]); } set { this["Counter"] = value; } }
            public int Channel1 { get { return (int)this["Channel1"]; } set { this["Channel1"] = value; } }
            public int Channel2 { get { return (int)this["Channel2"]; } set { this["Channel2"] = value; } }
            public string Notes { get { return Text(this["Notes"]); } set { this["Notes"] = value; } }
            public string Description { get { return Text(this["Description"]); } set { this["Description"] = value; } }
        }
    }
}
