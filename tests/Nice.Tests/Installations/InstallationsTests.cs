using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Nice.BluePC;
using Nice.BluePC.Data;
using Nice.BluePC.Installations;
using Nice.BluePC.Installations.Controls;
using Nice.BluePC.Installations.Reports;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.Configurations.Installations;
using Nice.Tests.Systems;
using Nice.Windows.Forms;
using Xunit;

using Nice.Tests.App;

namespace Nice.Tests.Installations
{
	/// <summary>
	/// The program's data (see TestApp) and a form for the panels.
	/// </summary>
	public class InstallationsFixture : IDisposable
	{
		public readonly string DataDir = TestApp.DataDirectory;
		public readonly ApplicationData AppData = TestApp.Data;
		public readonly BaseForm Form;

		public InstallationsFixture()
		{
			Form = new BaseForm();
			Form.Show();
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}

	public class InstallationsTests : IClassFixture<InstallationsFixture>
	{
		private readonly InstallationsFixture fx;
		private readonly OBoxInstController controller;

		public InstallationsTests(InstallationsFixture fx)
		{
			this.fx = fx;
			this.controller = new OBoxInstController(fx.Form, fx.AppData);
		}

		#region Helpers

		private static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Answers the next modal window (message box, dialog) with result.
		/// </summary>
		private static void Answer(DialogResult result)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal) { timer.Stop(); f.DialogResult = result; return; }
			};
			timer.Start();
		}

		private static void SelectRow(CustomerListControl list, DataRow row)
		{
			for (int i = 0; i < list.BindingSource.Count; i++)
				if (((DataRowView)list.BindingSource[i]).Row["Id"].Equals(row["Id"]) && ((DataRowView)list.BindingSource[i]).Row["DeviceId"].Equals(row["DeviceId"]))
					list.BindingSource.Position = i;
		}

		private CustomerListControl NewList()
		{
			CustomerListControl list = new CustomerListControl();
			list.Init(fx.Form, fx.AppData);
			return list;
		}

		/// <summary>
		/// A unit of the catalogue's BM model with two codes, the second one given.
		/// </summary>
		private static BMControlUnit Unit(string description, uint code)
		{
			BMControlUnit cu = new BMControlUnit { Id = "Smart4Qube", Description = description, Family = "BM" };
			cu.CodingType = CodingTypeEnum.FLOR;
			cu.InternalMemory.AddMemoryRecord(MemoryTests.Record(cu.InternalMemory, 1001, 1), false);
			cu.InternalMemory.AddMemoryRecord(MemoryTests.Record(cu.InternalMemory, code, 2), false);
			return cu;
		}

		/// <summary>
		/// A customer made as the user does: New on the list, name typed in the detail panel, save; its
		/// installation gets the given units. Returns the stored row.
		/// </summary>
		private DataRow NewCustomer(string name, params ControlUnit[] units)
		{
			CustomerListControl list = NewList();
			list.Insert();
			CustomerDetailPanel panel = new CustomerDetailPanel(fx.Form, fx.AppData, list.BindingSource, DetailMode.Insert);
			fx.Form.PushPanel(panel);
			Find<TextBox>(panel, "txtName").Text = name;
			panel.MainToolStrip.Items["toolBtnSave"].PerformClick();
			DataRow row = ((DataRowView)list.BindingSource.Current).Row;
			if (units.Length > 0)
			{
				OBoxInstallation inst = controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]);
				foreach (ControlUnit cu in units)
					inst.AddControlUnit(cu);
				Assert.True(controller.Save(inst));
			}
			fx.Form.PopAll();
			return row;
		}

		#endregion

		[Fact]
		public void NewCustomerIsStoredWithItsInstallation()
		{
			DataRow row = NewCustomer("Rossi " + Guid.NewGuid().ToString("N"));

			Assert.NotEqual(-1, (int)row["Id"]);
			OBoxInstallation inst = controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]);
			Assert.Equal((int)row["Id"], inst.Id);
			Assert.Equal(row["Name"], inst.Description);
			CustomerListControl list = NewList();
			Assert.Contains(list.BindingSource.List.Cast<DataRowView>(), v => v.Row["Id"].Equals(row["Id"]) && v.Row["Name"].Equals(row["Name"]));
		}

		[Fact]
		public void CopyMakesANewCustomerWithACopyOfTheInstallation()
		{
			DataRow source = NewCustomer("Bianchi " + Guid.NewGuid().ToString("N"), Unit("Gate", 4711));
			CustomerListPanel listPanel = new CustomerListPanel(fx.Form, fx.AppData);
			fx.Form.PushPanel(listPanel);
			CustomerListControl list = Find<CustomerListControl>(listPanel, "customerListControl");
			SelectRow(list, source);

			listPanel.CopyRow();
			CustomerDetailPanel detail = (CustomerDetailPanel)fx.Form.Controls[0];
			detail.MainToolStrip.Items["toolBtnSave"].PerformClick();
			DataRow copy = ((DataRowView)list.BindingSource.Current).Row;
			fx.Form.PopAll();

			Assert.NotEqual(source["Id"], copy["Id"]);
			Assert.Equal(source["Name"], copy["Name"]);
			OBoxInstallation inst = controller.ReadOBoxInstallation((string)copy["DeviceId"], (int)copy["Id"]);
			Assert.Equal((int)copy["Id"], inst.Id);
			Assert.Equal("Gate", Assert.Single(inst.ControlUnits).Description);
			Assert.Single(controller.ReadOBoxInstallation((string)source["DeviceId"], (int)source["Id"]).ControlUnits);
		}

		[Theory]
		[InlineData(DialogResult.OK, false)]
		[InlineData(DialogResult.Cancel, true)]
		public void DeleteRemovesCustomerAndInstallationOnlyWhenConfirmed(DialogResult answer, bool kept)
		{
			DataRow row = NewCustomer("Verdi " + Guid.NewGuid().ToString("N"), Unit("Door", 4712));
			CustomerListPanel listPanel = new CustomerListPanel(fx.Form, fx.AppData);
			fx.Form.PushPanel(listPanel);
			CustomerListControl list = Find<CustomerListControl>(listPanel, "customerListControl");
			SelectRow(list, row);
			list.DataGridView.ClearSelection();
			list.DataGridView.Rows[list.BindingSource.Position].Selected = true;

			Answer(answer);
			listPanel.MainToolStrip.Items["toolBtnDelete"].PerformClick();
			fx.Form.PopAll();

			Assert.Equal(kept, fx.AppData.DataAccessManager.GetInstallation((string)row["DeviceId"], (int)row["Id"]) != null);
			Assert.Equal(kept ? 1 : 0, controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]).ControlUnits.Count);
		}

		[Theory]
		[InlineData(0, true)]
		[InlineData(1, false)]
		public void KeysAreEditableOnlyWhileNoUnitIsAttached(int units, bool editable)
		{
			DataRow row = NewCustomer("Neri " + Guid.NewGuid().ToString("N"), units == 0 ? new ControlUnit[0] : new ControlUnit[] { Unit("Bar", 4713) });
			CustomerListControl list = NewList();
			SelectRow(list, row);

			CustomerDetailPanel panel = new CustomerDetailPanel(fx.Form, fx.AppData, list.BindingSource, DetailMode.Edit);

			Assert.Equal(editable, Find<GroupBox>(panel, "gbKeys").Enabled);
			panel.Dispose();
		}

		[Fact]
		public void UnitFileExportedAndImportedIntoAnInstallationIsStored()
		{
			string file = Path.Combine(fx.DataDir, "unit.bm");
			new CUSerializer().WriteToFile(file, Unit("Garage", 4714));
			DataRow row = NewCustomer("Gialli " + Guid.NewGuid().ToString("N"), new CUSerializer().ReadFromFile(file));

			OBoxInstallation inst = controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]);
			ControlUnit cu = Assert.Single(inst.ControlUnits);
			Assert.Equal("Garage", cu.Description);
			Assert.Equal(2, cu.InternalMemory.CodesCount);
		}

		/// <summary>
		/// Import refuses a unit whose description the installation has already, and one whose model the
		/// catalogue does not know (the store answers null for it).
		/// </summary>
		[Fact]
		public void ImportRulesRestOnDescriptionLookupAndUnknownModel()
		{
			OBoxInstallation inst = new OBoxInstallation();
			inst.AddControlUnit(Unit("Gate", 4715));
			Assert.True(inst.FindCUByDescription("Gate") >= 0);
			Assert.True(inst.FindCUByDescription("Other") < 0);
			Assert.NotNull(fx.AppData.DataAccessManager.GetControlUnit("Smart4Qube"));
			Assert.Null(fx.AppData.DataAccessManager.GetControlUnit("NO_SUCH_MODEL"));
		}

		[Fact]
		public void TypedCodeSearchFindsTheUnitAndMemoryIndex()
		{
			DataRow row = NewCustomer("Blu " + Guid.NewGuid().ToString("N"), Unit("Park", 7654321));
			SearchCodeControl search = new SearchCodeControl();
			fx.Form.Controls.Add(search);
			search.Init(fx.Form, fx.AppData);

			Find<TextBox>(search, "txtCode").Text = "7654321";
			Find<Nice.Windows.Controls.RenvaLia>(search, "btnSearch").PerformClick();
			DataGridViewRow found = Assert.Single(search.DataGridView.Rows.Cast<DataGridViewRow>());
			found.Selected = true;
			SearchCodeControl.SearchResult result = search.GetCurrentResult();
			fx.Form.Controls.Remove(search);

			Assert.Equal((int)row["Id"], result.Installation.Id);
			Assert.Equal("Park", result.ControlUnit.Description);
			Assert.Equal(1, result.MemoryIndex);
			Assert.Equal(2, ((DataRowView)found.DataBoundItem).Row["MemoryIndex"]);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ReportDataHoldsTheInstallationsUnits(bool detailed)
		{
			OBoxInstallation inst = new OBoxInstallation { Id = 5, DeviceId = "D", Description = "Report" };
			inst.AddControlUnit(Unit("One", 4716));
			inst.AddControlUnit(Unit("Two", 4717));
			int installations = -1, units = -1;
			using (InstallationReportForm frm = new InstallationReportForm())
			{
				frm.Shown += delegate
				{
					ReportViewer viewer = frm.Controls.OfType<ReportViewer>().Single();
					foreach (ReportDataSource source in viewer.LocalReport.DataSources)
					{
						if (source.Name == "InstallationsDataSet_Installations") installations = ((BindingSource)source.Value).Count;
						if (source.Name == "InstallationsDataSet_ControlUnits") units = ((BindingSource)source.Value).Count;
					}
					frm.Close();
				};
				frm.ViewReport(inst, detailed);
			}
			Assert.Equal(1, installations);
			Assert.Equal(2, units);
		}

		[Fact]
		public void SynchStatusCountsCustomersNotSynchronised()
		{
			SynchStatusControl status = new SynchStatusControl();
			status.Init(null, fx.AppData);
			Label label = Find<Label>(status, "lblStatus");
			string before = label.Text;
			DataAccessModeEnum mode = fx.AppData.DataAccessManager.Mode;
			fx.AppData.DataAccessManager.Mode = DataAccessModeEnum.Client;
			try
			{
				NewCustomer("Viola " + Guid.NewGuid().ToString("N"));
			}
			finally
			{
				fx.AppData.DataAccessManager.Mode = mode;
			}
			status.ForceUpdate();

			Assert.Equal(int.Parse(before.Split(':')[1]) + 1, int.Parse(label.Text.Split(':')[1]));
		}

		[Fact]
		public void ReconciliationShowsTheStoredRowAndEditsTheIncomingOne()
		{
			DataRow oldRow = NewCustomer("Grigi " + Guid.NewGuid().ToString("N"));
			DataTable incoming = oldRow.Table.Clone();
			DataRow newRow = incoming.Rows.Add(oldRow.ItemArray);
			newRow["Name"] = "Changed";

			using (CustomerDataReconciliationForm frm = new CustomerDataReconciliationForm(fx.Form, fx.AppData, oldRow.Table.Columns, oldRow, newRow))
			{
				frm.Show();
				TextBox oldName = Find<TextBox>(Find<CustomerDetailControl>(frm, "customerDetailOld"), "txtName");
				TextBox newName = Find<TextBox>(Find<CustomerDetailControl>(frm, "customerDetailNew"), "txtName");
				Assert.Equal(oldRow["Name"], oldName.Text);
				Assert.True(oldName.ReadOnly);
				Assert.Equal("Changed", newName.Text);
				Assert.False(newName.ReadOnly);
			}
		}
	}
}
