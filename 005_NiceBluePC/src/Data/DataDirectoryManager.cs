/*
 * Keeps the application's data folder, the one holding data.mdb and the inst folder, in the
 * AppDomain "DataDirectory" slot and in the user setting. UpdateDataSource takes the folder from
 * the setting, falling back to a Data subfolder of the application path, publishes it, reloads
 * connection strings and raises DataDirectoryChanged. SaveDataDirectory may first copy the current
 * folder's content to the new one, moving what was there into a backup subfolder, then stores the
 * choice and calls UpdateDataSource. CheckDataDirectory reports how much of that content a
 * candidate folder already has.
 */
using System;
using System.Configuration;
using System.IO;
using Nice.Common.Log;
using Nice.Common.Utils;

namespace Nice.BluePC.Data {
	public class DataDirectoryManager : BaseDataAccessManager.IDataDirectory {

		#region Nested types

		public enum DataDirectoryCheckResults {
			Error,
			Empty,
			Partial,
			Exists
		}

		public enum DataDirectoryActions {
			None,
			Keep,
			Overwrite
		}

		#endregion

		#region Fields

		private const String CLASS_NAME = "Nice.BluePC.Data.DataDirectoryManager";

		#endregion

		#region Events

		public event BaseDataAccessManager.DataDirectoryEventHandler DataDirectoryChanged;

		#endregion

		#region Properties

		/// <summary>
		/// Restituisce la directory del data-directory.
		/// </summary>
		public String DataDirectoryPath {
			get { return GetDataDirectoryPath(); }
		}

		#endregion

		#region Notifications
		
		protected void NotifyDataDirectoryChanged(String dataDirectoryPath) {
			BaseDataAccessManager.DataDirectoryEventHandler handler = DataDirectoryChanged;
			if (handler != null) {
				handler(this,dataDirectoryPath);
			}
		}

		#endregion

		#region Public

		/// <summary>
		/// Restituisce la directory dei dati.
		/// </summary>
		public String GetDataDirectoryPath() {
			// Reads the AppDomain slot, which is null until UpdateDataSource has set it.
			return (String)AppDomain.CurrentDomain.GetData("DataDirectory");
		}

		/// <summary>
		/// Aggiorna l'origine dati.
		/// </summary>
		public void UpdateDataSource() {
			String folder;

			if (String.IsNullOrEmpty(Nice.BluePC.Properties.Settings.Default.DataDirectory)) {
				folder = Path.Combine(Nice.Common.Utils.FileUtils.getApplicationPath(), "Data");
			}
			else {
				folder = Nice.BluePC.Properties.Settings.Default.DataDirectory;
			}
			// ADO.NET replaces |DataDirectory| in connection strings with this AppDomain value;
			// slashes become backslashes here, but the event below receives the folder as it was
			// read.
			AppDomain.CurrentDomain.SetData("DataDirectory", folder.Replace("/", "\\"));
			CommonLogger.Info(CLASS_NAME, "CreateDataAccessManager", "DataDirectory = {0}", AppDomain.CurrentDomain.GetData("DataDirectory"));

			// Makes the next read of the connection strings reload them from the configuration
			// file.
			ConfigurationManager.RefreshSection("connectionStrings");

			NotifyDataDirectoryChanged(folder);
		}

		/// <summary>
		/// Returns the stored folder, or null when the setting is empty, which stands for the
		/// default Data folder.
		/// </summary>
		public String LoadDataDirectory() {
			String folder = Nice.BluePC.Properties.Settings.Default.DataDirectory;
			if (!String.IsNullOrEmpty(folder)) {
				return folder;
			}
			else {
				return null;
			}
		}

		public void SaveDataDirectory(String folder, DataDirectoryActions action) {
			String oldFolder = (String)AppDomain.CurrentDomain.GetData("DataDirectory");
			// Taken before the Overwrite branch replaces an empty folder with the default path, so
			// the setting still stores null for the default.
			Boolean defaultFolder = String.IsNullOrEmpty(folder);

			if (oldFolder != folder) {
				String sourceFile;
				String destFile;

				// None and Keep copy nothing: the setting changes and the new folder is used as it
				// stands. Overwrite copies data.mdb and inst from the folder in use; any failure
				// is logged and rethrown, so the setting is left unchanged.
				switch (action) {
				case DataDirectoryActions.None:
					break;
				case DataDirectoryActions.Keep:
					break;
				case DataDirectoryActions.Overwrite:
					// An empty folder stands for the default Data folder, which is where the
					// content is copied to.
					if (String.IsNullOrEmpty(folder)) {
						folder = Path.Combine(Nice.Common.Utils.FileUtils.getApplicationPath(), "Data");
					}
					// The folder in use, however its path is written, is not copied onto itself.
					if (String.Equals(oldFolder.TrimEnd('\\'), folder.Replace("/", "\\").TrimEnd('\\'), StringComparison.OrdinalIgnoreCase)) {
						break;
					}

					#region Cancello folder backup
					// Deleting and recreating the backup folder leaves it holding only what this
					// call moves aside.
					try {
						destFile = Path.Combine(folder, "backup");
						if (Directory.Exists(destFile)) {
							Directory.Delete(destFile, true);
						}

						Directory.CreateDirectory(destFile);
					} catch (Exception ex) {
						CommonLogger.Error(ex, CLASS_NAME, "SaveDataDirectory[1]", "Errore nella cancellazione backup esistente");
						throw ex;
					}
					#endregion

					#region Copia Data.mdb

					try {
						sourceFile = Path.Combine(oldFolder, "data.mdb");
						destFile = Path.Combine(folder, "data.mdb");
						if (!File.Exists(sourceFile)) {
							throw new ApplicationException(String.Format("Database sorgente non trovato [{0}]", sourceFile));
						}
						if (File.Exists(destFile)) {
							// An existing database is moved into backup rather than overwritten,
							// since File.Copy below does not overwrite.
							File.Move(destFile, Path.Combine(Path.Combine(folder, "backup"), "data.mdb"));
						}
						File.Copy(sourceFile, destFile);
					} catch (Exception ex) {
						CommonLogger.Error(ex, CLASS_NAME, "SaveDataDirectory[2]", "Errore nella copia del database");
						throw ex;
					}
					#endregion

					#region Copia cartella inst

					try {
						sourceFile = Path.Combine(oldFolder, "inst");
						destFile = Path.Combine(folder, "inst");
						if (!Directory.Exists(sourceFile)) {
							throw new ApplicationException(String.Format("Repository installazioni sorgente non trovato [{0}]", sourceFile));
						}
						if (Directory.Exists(destFile)) {
							// The old inst folder is moved whole into backup, so DirectoryCopy
							// starts on a missing destination and its non-overwriting file copies
							// do not collide.
							Directory.Move(destFile, Path.Combine(Path.Combine(folder, "backup"), "inst"));
						}
						DirectoryCopy(sourceFile, destFile, true);
					}
					catch (Exception ex) {
						CommonLogger.Error(ex, CLASS_NAME, "SaveDataDirectory[3]", "Errore nella copia del repositoty installazioni");
						throw ex;
					}
					#endregion
					break;
				}
			}

			Nice.BluePC.Properties.Settings.Default.DataDirectory = defaultFolder ? null : folder;
			Nice.BluePC.Properties.Settings.Default.Save();
			// Runs in every case, also when the folder did not change, so the AppDomain value and
			// listeners are refreshed each time.
			UpdateDataSource();
		}

		/// <summary>
		/// Empty input checks the default Data folder. Example: data.mdb present and inst missing
		/// gives Partial; both gives Exists; neither gives Empty; an exception, such as from an
		/// invalid path, gives Error after logging.
		/// </summary>
		public DataDirectoryCheckResults CheckDataDirectory(String folder) {
			try {
				if (String.IsNullOrEmpty(folder)) {
					folder = Path.Combine(Nice.Common.Utils.FileUtils.getApplicationPath(), "Data");
				}
				Boolean databaseExists = File.Exists(Path.Combine(folder, "data.mdb"));
				Boolean instExists = Directory.Exists(Path.Combine(folder, "inst"));

				if (databaseExists && instExists) {
					return DataDirectoryCheckResults.Exists;
				}
				if (databaseExists || instExists) {
					return DataDirectoryCheckResults.Partial;
				}
			}
			catch (Exception ex) {
				CommonLogger.Error(ex, CLASS_NAME, "CheckDataDirectory", "Errore nella verifica della directory per il data-directory [folder={0}]", folder);
				return DataDirectoryCheckResults.Error;
			}

			return DataDirectoryCheckResults.Empty;
		}


		#endregion

		#region Private

		/// <summary>
		/// Copies the files of the source folder, then, when copySubDirs is set, recurses into each
		/// subfolder depth first. Each destination folder is created if needed; CopyTo with
		/// overwrite false throws on a file that already exists.
		/// </summary>
		private static void DirectoryCopy(String sourceDirName, String destDirName, Boolean copySubDirs) {
			// Get the subdirectories for the specified directory.
			DirectoryInfo dirInfo = new DirectoryInfo(sourceDirName);
			if (!dirInfo.Exists) {
				throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
			}

			DirectoryInfo[] dirs = dirInfo.GetDirectories();
			// If the destination directory doesn't exist, create it.
			if (!Directory.Exists(destDirName)) {
				Directory.CreateDirectory(destDirName);
			}

			// Get the files in the directory and copy them to the new location.
			FileInfo[] files = dirInfo.GetFiles();
			String temppath;
			foreach (FileInfo file in files) {
				temppath = Path.Combine(destDirName, file.Name);
				file.CopyTo(temppath, false);
			}

			// If copying subdirectories, copy them and their contents to new location.
			if (copySubDirs) {
				foreach (DirectoryInfo subdir in dirs) {
					temppath = Path.Combine(destDirName, subdir.Name);
					DirectoryCopy(subdir.FullName, temppath, copySubDirs);
				}
			}
		}

		#endregion

	}
}
