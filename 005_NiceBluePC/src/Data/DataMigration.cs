/*
 * Brings the local Access database up to date at startup. Start resolves the live database path
 * from the connection string and, if that file is missing, seeds it from the bundled data_new.mdb.
 * VerifyDatabase then applies, in ascending version order, every .ssql script whose version is
 * above the one stored in the Versions table. Each script runs against a temporary copy, and that
 * copy replaces the live file only after all its commands have succeeded; the live file is renamed
 * to .BACKUP first so it can be put back. fileOld is shared state: Start overwrites it and
 * ExecuteScript reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.IO;

using log4net;

using Nice.Common.Utils;

namespace Nice.BluePC.Data
{
    /// <summary>
    /// Data Migration class
    /// </summary>
    public class DataMigration
    {
        /// <summary>
        /// Log
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DataMigration));

        /// <summary>
        /// Supplies DataDirectoryPath, which Start uses to expand the |DataDirectory| token in the
        /// connection string.
        /// </summary>
        private DataDirectoryManager _dataDirectoryManager = null;

        /// <summary>
        /// The bundled template database; its folder is also where VerifyDatabase looks for the
        /// .ssql scripts.
        /// </summary>
        private string fileNew = (string)FileUtils.getFilePath(@"data/data_new.mdb");
        /// <summary>
        /// Default path of the live database, replaced in Start by the resolved DataSource of the
        /// configured connection.
        /// </summary>
        private string fileOld = (string)FileUtils.getFilePath(@"data/data.mdb");

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dataDirectoryManager"></param>
        public DataMigration(DataDirectoryManager dataDirectoryManager)
        {
            _dataDirectoryManager = dataDirectoryManager;
        }

        /// <summary>
        /// 
        /// </summary>
        public bool Start()
        {
            // Returns false and shows an error box for any failure in the copy or the
            // verification; otherwise it returns true.
            try
            {
                // Recupero nome file da utilizzare                
                try
                {
                    // The connection is built only to parse DataSource and is never opened; any
                    // failure here is swallowed, leaving fileOld at its default path.
                    using (OleDbConnection dataConnection = new OleDbConnection(Nice.BluePC.Properties.Settings.Default.dataConnectionString))
                    {
                        fileOld = dataConnection.DataSource;
                        // Example: a DataSource of "|DataDirectory|\data.mdb" with
                        // DataDirectoryPath "C:\X" becomes "C:\X\data.mdb".
                        if (fileOld.Contains(@"|DataDirectory|"))
                        {
                            fileOld = fileOld.Replace(@"|DataDirectory|", _dataDirectoryManager.DataDirectoryPath);
                        }
                    }
                }
                catch
                {
                }

                // Copia file
                if (!File.Exists(fileOld) && File.Exists(fileNew))
                {
                    // The template is copied only when the live file is absent and the template
                    // exists, so an existing database is never overwritten.
                    File.Copy(fileNew, fileOld);
                }

                // Verifica data Database e migration
                VerifyDatabase();
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Errore nella verifica/aggiornamento database", ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "Data Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Copies every Customers row from the live database (conn1) into the Customers table of
        /// data_new.mdb (conn2). It first deletes all existing destination rows, then marks each
        /// copied row with SYNCH_STATE_NONE. It returns true on success and false on any exception.
        /// </summary>
        private bool MigrateData()
        {
            OleDbConnection conn1 = null;
            OleDbConnection conn2 = null;
            
            try
            {
                // Connessione 1
                conn1 = new OleDbConnection();
                conn1.ConnectionString = Nice.BluePC.Properties.Settings.Default.dataConnectionString;
                conn1.Open();
                
                // Connessione 2
                conn2 = new OleDbConnection();
                // conn2 reuses the live connection string with the resolved data source swapped
                // for fileNew, so every other provider setting stays the same.
                conn2.ConnectionString = Nice.BluePC.Properties.Settings.Default.dataConnectionString.Replace(conn1.DataSource, fileNew);
                conn2.Open();

                // Carica dati Customer
                OleDbDataAdapter dataAdapter1 = new OleDbDataAdapter("SELECT * FROM CUSTOMERS", conn1);
                DataSet dataSet = new DataSet();
                dataAdapter1.Fill(dataSet, "Customers");
                
                OleDbDataAdapter dataAdapter2 = new OleDbDataAdapter();
                // A SELECT command is needed on the adapter for OleDbCommandBuilder to generate
                // the UPDATE and DELETE commands further down.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM CUSTOMERS", conn2);
                dataAdapter2.SelectCommand = cmd; 

                // Crea Insert Command
                string insertCommand = "INSERT INTO Customers (";
                string insertValues = " VALUES (";
                // Example: columns Id and Name give "INSERT INTO Customers (Id, Name)  VALUES
                // (:Id, :Name)", once the trailing ", " is trimmed from both parts.
                foreach (DataColumn column in dataSet.Tables["Customers"].Columns)
                {
                    insertCommand += column.ColumnName + ", ";
                    insertValues += ":" + column.ColumnName + ", ";
                }
                insertCommand = insertCommand.Substring(0, insertCommand.Length - 2);
                insertValues = insertValues.Substring(0, insertValues.Length - 2);
                insertCommand += ") " + insertValues + ")";
                
                cmd = new OleDbCommand();
                cmd.Connection = conn2;
                // OLE DB binds "?" placeholders by position, so the parameters below must be added
                // in the same order as the column list. Each parameter's SourceColumn takes the
                // Current value of the DataRow column with the same name.
                cmd.CommandText = "INSERT INTO `Customers` (`DeviceId`, `Id`, `Name`, `Address`, `City`, `Country`, `State`, `Postcode`, `Phone`, `EMail`, `Fax`, `CreateDate`, `CreateUser`, `UpdateDate`, `UpdateUser`, `RowVersion`, `SynchState`) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add(new OleDbParameter("DeviceId", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "DeviceId", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Id", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Id", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Address", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Address", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("City", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "City", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Country", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Country", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("State", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "State", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Postcode", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Postcode", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Phone", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Phone", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("EMail", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "EMail", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("Fax", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "Fax", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("CreateDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "CreateDate", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "CreateUser", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("UpdateDate", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UpdateDate", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("UpdateUser", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "UpdateUser", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("RowVersion", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "RowVersion", System.Data.DataRowVersion.Current, false, null));
                cmd.Parameters.Add(new OleDbParameter("SynchState", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "SynchState", System.Data.DataRowVersion.Current, false, null));
                dataAdapter2.InsertCommand = cmd;

                // Assegna comandi di Update e Delete
                OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(dataAdapter2);
                dataAdapter2.UpdateCommand = cmdBuilder.GetUpdateCommand();
                dataAdapter2.DeleteCommand = cmdBuilder.GetDeleteCommand();                

                // Pulisce la tabella di destinazione                
                DataSet dataSetDest = new DataSet();
                // Every destination row is loaded and marked Deleted, and Update then sends one
                // DELETE per row, emptying the table before the copy.
                dataAdapter2.Fill(dataSetDest, "Customers");
                foreach (DataRow rowDest in dataSetDest.Tables["Customers"].Rows)
                {
                    rowDest.Delete();
                }
                dataAdapter2.Update(dataSetDest.Tables["Customers"]);

                // Aggiorna dati utenti
                foreach (DataRow row in dataSet.Tables["Customers"].Rows)
                {
                    // Values are copied by column name, so each source column must also exist in
                    // the destination table; if one is missing, the indexer throws and the method
                    // returns false.
                    DataRow nr = dataSetDest.Tables["Customers"].NewRow();
                    foreach (DataColumn column in dataSet.Tables["Customers"].Columns)
		            {
                        nr[column.ColumnName] = row[column.ColumnName];
		            }
                    // Overrides whatever SynchState came from the source row.
                    nr["SynchState"] = BaseDataAccessManager.SYNCH_STATE_NONE;
                    dataSetDest.Tables["Customers"].Rows.Add(nr);
                    // Each row is inserted at once. An affected count of 0 throws, so the method
                    // returns false, and the rows inserted before that stay in the destination
                    // because no transaction wraps the loop.
                    int count = dataAdapter2.Update(new DataRow[] { nr });
                    if (count <= 0)
                    {
                        throw new Exception("Error Updating Customer:" + row["Name"]);
                    }
                }                
                dataSetDest.AcceptChanges();

                return true;
            }
            catch (Exception)
            {
                try { conn1.Close(); }
                catch { }
                try { conn2.Close(); }
                catch { }
                return false;
            }
            finally
            {
                conn1.Close();
                conn2.Close();
            }
        }

        /// <summary>
        /// Loads the scripts from the template folder in ascending version order. A script runs
        /// when the database has no version or a lower one. The version is re-read after each run,
        /// so later comparisons use whatever the script left in Versions. Example: database 1.2,
        /// scripts 1.1, 1.2 and 1.3, so only 1.3 runs. Scripts change fileOld, while LoadDbVersion
        /// reads through the connection string; the two match when Start resolved fileOld from that
        /// same string.
        /// </summary>
        private void VerifyDatabase()
        {
            try
            {
                // Recupera e carica gli script contenuti nella cartella Data
                string path = new FileInfo(fileNew).DirectoryName;
                Version currVersion = LoadDbVersion();
                IList<SqlScript> scripts = LoadScripts(path);
                
                for (int i = 0; i < scripts.Count; i++)
                {
                    if(log.IsDebugEnabled)
                    {
                        log.DebugFormat("Processa script: {0}", scripts[i].Filename);
                    }
                    // Version.CompareTo is negative when the current version is lower than the
                    // script version.
                    if (currVersion == null || currVersion.CompareTo(scripts[i].SqlVersion) < 0)
                    {                        
                        ExecuteScript(scripts[i]);
                        currVersion = LoadDbVersion();                        
                    }
                    if(log.IsDebugEnabled)
                    {
                        log.DebugFormat("Script processato correttamente: {0}", scripts[i].Filename);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Errore verifica database", ex);
                // Rethrown so that Start logs the error, shows it and returns false.
                throw ex;
            }
        }

        /// <summary>
        /// Reads the first column of the first Versions row with ExecuteScalar. A missing, empty or
        /// non-string value yields null, which makes every script run. A malformed version string
        /// raises FormatException inside the try and also yields null. Errors from Open are outside
        /// the try and reach the caller.
        /// </summary>
        private Version LoadDbVersion()
        {
            Version version = null;

            using (OleDbConnection conn1 = new OleDbConnection(Nice.BluePC.Properties.Settings.Default.dataConnectionString))
            {
                conn1.Open();

                try
                {
                    using (OleDbCommand cmd = conn1.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = "SELECT Version FROM Versions";
                        string result = cmd.ExecuteScalar() as string;
                        if (!string.IsNullOrEmpty(result))
                        {
                            version = new Version(result);
                        }
                    }
                    if (log.IsDebugEnabled)
                    {
                        log.DebugFormat("Letta versione database: {0}", version);
                    }
                    return version;
                }
                catch (Exception ex)
                {
                    log.Error("Errore nella lettura della versione database", ex);                    
                }
            }
            // Reached only when the query or the parsing failed and was logged.
            return null;
        }

        /// <summary>
        /// Keying a SortedList by Version returns the scripts in ascending version order. Two files
        /// with the same version make Add throw, which fails the whole verification, and so does
        /// any deserialize error. An empty folder gives an empty list, so nothing runs.
        /// </summary>
        private IList<SqlScript> LoadScripts(string path)
        {
            // Contenitore degli script ordinato per versione SQL
            SortedList<Version, SqlScript> scripts = new SortedList<Version, SqlScript>();

            // Recupera i file con estensione .ssql che rappresentano gli script
            string[] files = Directory.GetFiles(path, "*.ssql");            
            foreach (var file in files)
            {
                using (StreamReader sr = new StreamReader(file))
                {
                    SqlScript script = SqlScript.Deserialize(sr);
                    // Filename is not part of the XML, so it is set here for logging.
                    script.Filename = file;
                    scripts.Add(script.SqlVersion, script);
                }
            }
            return scripts.Values;
        }

        /// <summary>
        /// Runs the script against a temporary copy of the live file, then swaps that copy in with
        /// a backup rename so the live file can be restored if the swap fails. Any failure is
        /// logged and rethrown, and the temporary file is deleted on every path.
        /// </summary>
        private void ExecuteScript(SqlScript script)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Esecuzione script: {0}", script.Filename);
            }            

            // Copia file
            string tempFile = Path.GetTempFileName();
            try
            {                                
                File.Copy(fileOld, tempFile, true);

                // Esegue i comandi nel file
                using (OleDbConnection conn = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=True", tempFile)))
                {
                    conn.Open();
                    try
                    {
                        using (OleDbCommand cmd1 = conn.CreateCommand())
                        {
                            cmd1.CommandType = System.Data.CommandType.Text;
                            for (int i = 0; i < script.SqlCommands.Count; i++)
                            {
                                cmd1.CommandText = script.SqlCommands[i];
                                cmd1.ExecuteNonQuery();
                            }
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }

                if (log.IsDebugEnabled)
                {
                    log.DebugFormat("Esecuzione script completata correttamente: {0}", script.Filename);
                }

                // Se è arrivato qui è filato via liscio tutto
                bool moved = false;
                try
                {
                    // Effettua il backup file
                    if (log.IsDebugEnabled)
                    {
                        log.DebugFormat("Move file: {0} --> {1}", fileOld, fileOld + ".BACKUP");
                    }
                    // File.Move throws if a .BACKUP file already exists, and in that case nothing
                    // has been changed yet.
                    File.Move(fileOld, fileOld + ".BACKUP");
                    moved = true;

                    // Effettua l'aggiornamento
                    if (log.IsDebugEnabled)
                    {
                        log.DebugFormat("Copy file: {0} --> {1}", tempFile, fileOld);
                    }
                    // Overwrite is true because a file with the live name may exist again by this
                    // point.
                    File.Copy(tempFile, fileOld, true);
                    
                    if (log.IsDebugEnabled)
                    {
                        log.DebugFormat("Delete file: {0}", fileOld + ".BACKUP");
                    }
                    File.Delete(fileOld + ".BACKUP");
                }
                catch(Exception ex)
                {
                    // The backup is restored only if the Move succeeded, even when only deleting
                    // the backup failed after a good copy.
                    if(moved && File.Exists(fileOld + ".BACKUP"))
                    {
                        File.Delete(fileOld);
                        File.Move(fileOld + ".BACKUP", fileOld);
                    }
                    // Rethrown so that the outer handler logs the script name and VerifyDatabase
                    // stops.
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("Errore nell'esecuzione dello script [{0}]", script.Filename), ex);
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, so no temporary copy is left behind.
                File.Delete(tempFile);
            }
        }
    }
}
