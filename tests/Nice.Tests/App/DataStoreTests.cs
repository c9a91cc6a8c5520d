/*
 * Tests of the program's data store, reached through TestApp.Data, so every test shares one
 * migrated database and one application data object. The tests cover building the database by
 * migration, catalogue queries, customer saves under each access mode, installation save and
 * delete, and moving the data folder. Tests that change process-wide or shared settings (the
 * DataDirectory AppDomain value, the store's Mode, the data folder) put them back in a finally
 * block, so later tests see the state TestApp set up.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Nice.BluePC;
using Nice.BluePC.Data;
using Nice.BluePC.Installations;
using Nice.Systems;
using Nice.Systems.Configurations.Installations;
using Xunit;

namespace Nice.Tests.App
{
	public class DataStoreTests
	{
		private static BaseDataAccessManager Store
		{
			get { return TestApp.Data.DataAccessManager; }
		}

		[Fact]
		public void MigrationBuildsTheDatabaseOnceFromTheScripts()
		{
			// A new GUID-named folder means the migration starts with no database in it.
			string folder = Path.Combine(Path.GetTempPath(), "nicemigration" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The DataDirectory value is process-wide, and the OleDb connection expands
			// |DataDirectory| from it when it opens. It is restored afterwards so the other tests
			// keep using TestApp's folder.
			object before = AppDomain.CurrentDomain.GetData("DataDirectory");
			try
			{
				AppDomain.CurrentDomain.SetData("DataDirectory", folder);
				DataMigration migration = new DataMigration(new DataDirectoryManager());
				Assert.True(migration.Start());
				string database = Path.Combine(folder, "data.mdb");
				Assert.True(new FileInfo(database).Length > 0);
				Assert.NotNull(Store.GetRemote("MOCARD"));

				// Running a second migration must not touch the file. An unchanged last-write time
				// shows the database is built only once.
				DateTime written = File.GetLastWriteTimeUtc(database);
				Assert.True(new DataMigration(new DataDirectoryManager()).Start());
				Assert.Equal(written, File.GetLastWriteTimeUtc(database));
			}
			finally
			{
				AppDomain.CurrentDomain.SetData("DataDirectory", before);
			}
		}

		[Fact]
		public void CatalogueSelectsByFamilyAndCodingTypeAndNoFilterSelectsAll()
		{
			DataTable opera = Store.GetRemotesList(CodingTypeEnum.None, "OPERA");
			Assert.Contains("ONE1", opera.Rows.Cast<DataRow>().Select(r => (string)r["Id"]));
			// Every row returned for family OPERA must carry that family. CodingTypeEnum.None
			// therefore adds no coding-type filter here.
			Assert.All(opera.Rows.Cast<DataRow>(), r => Assert.Equal("OPERA", r["Family"]));
			// ALL with a null family must select as many rows as the overload with no arguments.
			Assert.Equal(Store.GetRemotesList().Rows.Count, Store.GetRemotesList(CodingTypeEnum.ALL, null).Rows.Count);

			// The coding type is taken from the first BM control unit. The query filtered by that
			// coding type alone must return only units of it.
			CodingTypeEnum bm = (CodingTypeEnum)Store.GetControlUnitsList(CodingTypeEnum.Unknown, "BM").Rows[0]["CodingType"];
			Assert.All(Store.GetControlUnitsList(bm, null).Rows.Cast<DataRow>(), r => Assert.Equal((int)bm, r["CodingType"]));
			Assert.Null(Store.GetControlUnit("NO-SUCH-MODEL"));
			Assert.Contains("BM", Store.GetControlUnitsFamiliesList().Rows.Cast<DataRow>().Select(r => (string)r["Id"]));
		}

		/// <summary>
		/// Each case gives the access mode, the SynchState expected after insert and after update,
		/// and the RowVersion after the update. For example, Server leaves "N" and raises
		/// RowVersion to 1, while Client marks the row "I".
		/// </summary>
		[Theory]
		[InlineData(DataAccessModeEnum.InputOutput, "N", "N", 0)]
		[InlineData(DataAccessModeEnum.Client, "I", "I", 0)]
		[InlineData(DataAccessModeEnum.Server, "N", "N", 1)]
		public void CustomerInsertUpdateDeleteFollowTheSynchronisationRules(DataAccessModeEnum mode, string afterInsert, string afterUpdate, int versionAfterUpdate)
		{
			DataAccessModeEnum saved = Store.Mode;
			// Mode belongs to the one shared store, so it is restored in the finally block.
			Store.Mode = mode;
			try
			{
				// This list serves only as the source of the customers schema for NewRow.
				DataTable customers = Store.GetCustomersList("", "\uFFFF", null, null);
				DataRow row = customers.NewRow();
				// After the save the test expects the store to have replaced -1 with the assigned
				// id in the same row.
				row["Id"] = -1;
				row["Name"] = "Rossi " + mode;
				row["City"] = "Oderzo";
				row["CreateDate"] = DateTime.Today;
				Assert.True(Store.UpdateCustomer(row));
				int id = (int)row["Id"];
				Assert.NotEqual(-1, id);
				Assert.Equal(afterInsert, row["SynchState"]);

				// The name includes the mode, so rows left by other cases of this theory do not
				// match.
				DataRow stored = Store.GetCustomersList("", "\uFFFF", "Rossi " + mode, "Oderzo").Rows[0];
				stored["City"] = "Treviso";
				Assert.True(Store.UpdateCustomer(stored));
				Assert.Equal(afterUpdate, stored["SynchState"]);
				Assert.Equal(versionAfterUpdate, stored["RowVersion"]);
				// The installation read by the customer's DeviceId and id must show the updated
				// city.
				Assert.Equal("Treviso", Store.GetInstallation((string)stored["DeviceId"], id)["City"]);

				Assert.True(Store.DeleteCustomer(stored));
				Assert.Equal(0, Store.GetCustomersList("", "\uFFFF", "Rossi " + mode, null).Rows.Count);
			}
			finally
			{
				Store.Mode = saved;
			}
		}

		[Fact]
		public void InstallationIsSavedReadListedAndDeleted()
		{
			OBoxInstController controller = new OBoxInstController(null, TestApp.Data);
			OBoxInstallation inst = new OBoxInstallation();
			inst.DeviceId = "D1";
			inst.Id = 21;
			inst.Customer = new Customer();
			inst.Customer.DeviceId = "D1";
			inst.Customer.Id = 21;
			inst.Description = "Villa";
			inst.ReferencePerson = "Anna";
			Assert.True(controller.Save(inst));

			OBoxInstallation read = controller.ReadOBoxInstallation("D1", 21);
			Assert.Equal("Villa", read.Description);
			Assert.Equal("Anna", read.ReferencePerson);

			controller.SetCurrentInstallation(read);
			// Making the installation current stores its id in the profile. Deleting it then
			// clears CurrentInstallation, and reading it again gives an installation with Id -1.
			Assert.Equal(21, TestApp.Data.CurrentProfile.CurrentInstallationId);
			controller.Delete(read);
			Assert.Null(TestApp.Data.CurrentInstallation);
			Assert.Equal(-1, controller.ReadOBoxInstallation("D1", 21).Id);
		}

		[Theory]
		[InlineData(DataDirectoryManager.DataDirectoryActions.Keep, false)]
		[InlineData(DataDirectoryManager.DataDirectoryActions.Overwrite, true)]
		public void ChangingTheDataFolderCopiesOnlyOnOverwrite(DataDirectoryManager.DataDirectoryActions action, bool copied)
		{
			DataDirectoryManager directory = TestApp.Data.DataDirectoryManager;
			string original = directory.DataDirectoryPath;
			string folder = Path.Combine(Path.GetTempPath(), "nicefolder" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				directory.SaveDataDirectory(folder, action);
				// Keep leaves the new folder empty; Overwrite copies data.mdb and the inst folder
				// into it.
				Assert.Equal(copied, File.Exists(Path.Combine(folder, "data.mdb")));
				Assert.Equal(copied, Directory.Exists(Path.Combine(folder, "inst")));
				Assert.Equal(copied ? DataDirectoryManager.DataDirectoryCheckResults.Exists : DataDirectoryManager.DataDirectoryCheckResults.Empty,
					directory.CheckDataDirectory(folder));

				// The folder in use, chosen again with a trailing separator, keeps its data.
				directory.SaveDataDirectory(folder + "/", action);
				Assert.Equal(copied, File.Exists(Path.Combine(folder, "data.mdb")));
			}
			finally
			{
				// The original folder is chosen again with the None action, so the shared data
				// folder is back for the other tests.
				directory.SaveDataDirectory(original, DataDirectoryManager.DataDirectoryActions.None);
			}
		}
	}
}
