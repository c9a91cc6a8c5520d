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
		/// <summary>
		/// All tests share TestApp's one store, so each customer name carries a GUID to stay
		/// unique.
		/// </summary>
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

	/// <summary>
	/// One form and data store serve every test of the class; each test gets a fresh controller.
	/// </summary>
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
			// Searches all nested controls and takes the first match; a missing name throws.
			return (T)root.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Answers the modal windows (message box, dialog) that open next, one step each, in order.
		/// </summary>
		private static void Answer(params Action<Form>[] steps)
		{
			// A Windows Forms timer ticks on the UI thread, and a modal dialog's message loop
			// keeps dispatching its ticks. Call Answer before the click that opens the dialog,
			// since that click blocks until the dialog closes.
			Timer timer = new Timer();
			timer.Interval = 100;
			int next = 0;
			Form last = null;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f != last && !f.IsDisposed)
					{
						last = f;
						steps[next++](f);
						// If fewer dialogs open than there are steps, the timer keeps ticking.
						if (next == steps.Length) timer.Stop();
						return;
					}
			};
			timer.Start();
		}

		private static void Answer(DialogResult result)
		{
			Answer(f => f.DialogResult = result);
		}

		/// <summary>
		/// Types the path into an open/save file dialog and accepts it.
		/// </summary>
		private static Action<Form> PickFile(string path)
		{
			return f =>
			{
				// The file dialog must be a Form whose editable drop-down combo is the file name
				// box; AcceptButton confirms it.
				f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				f.AcceptButton.PerformClick();
			};
		}

		private static void SelectRow(CustomerListControl list, DataRow row)
		{
			// Rows are matched on both Id and DeviceId; with no match Position stays as it was.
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
			// The model Id must be one the catalogue knows, or import refuses the unit.
			BMControlUnit cu = new BMControlUnit { Id = "Smart4Qube", Description = description, Family = "BM" };
			cu.CodingType = CodingTypeEnum.FLOR;
			// Two codes make CodesCount 2 after a round trip; the given code is the second, at
			// memory index 1.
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
			// The row is read after Save, when its Id and DeviceId hold the stored values.
			panel.MainToolStrip.Items["toolBtnSave"].PerformClick();
			DataRow row = ((DataRowView)list.BindingSource.Current).Row;
			// Save already created the customer's installation; it is saved again only when units
			// are added.
			if (units.Length > 0)
			{
				OBoxInstallation inst = controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]);
				foreach (ControlUnit cu in units)
					inst.AddControlUnit(cu);
				Assert.True(controller.Save(inst));
			}
			// Clearing the form leaves the next panel alone on it.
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
			// CopyRow pushes the detail panel of the copy as the form's first control.
			CustomerDetailPanel detail = (CustomerDetailPanel)fx.Form.Controls[0];
			detail.MainToolStrip.Items["toolBtnSave"].PerformClick();
			DataRow copy = ((DataRowView)list.BindingSource.Current).Row;
			int gridRows = list.DataGridView.Rows.Count;
			fx.Form.PopAll();

			// The copy must show as exactly one grid row, so grid and binding source agree.
			Assert.Equal(list.BindingSource.Count, gridRows);

			Assert.NotEqual(source["Id"], copy["Id"]);
			Assert.Equal(source["Name"], copy["Name"]);
			OBoxInstallation inst = controller.ReadOBoxInstallation((string)copy["DeviceId"], (int)copy["Id"]);
			Assert.Equal((int)copy["Id"], inst.Id);
			Assert.Equal("Gate", Assert.Single(inst.ControlUnits).Description);
			// The source keeps its own unit, so the copy is not a move.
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
			// The grid selection is set to the binding position so both name the same row.
			list.DataGridView.ClearSelection();
			list.DataGridView.Rows[list.BindingSource.Position].Selected = true;

			// Answer comes first because the click blocks in the confirmation box; OK deletes,
			// Cancel keeps.
			Answer(answer);
			listPanel.MainToolStrip.Items["toolBtnDelete"].PerformClick();
			fx.Form.PopAll();

			Assert.Equal(kept, fx.AppData.DataAccessManager.GetInstallation((string)row["DeviceId"], (int)row["Id"]) != null);
			// The installation is still read back after a delete, with no units.
			Assert.Equal(kept ? 1 : 0, controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]).ControlUnits.Count);
		}

		[Theory]
		[InlineData(0, true)]
		[InlineData(1, false)]
		public void KeysAreEditableOnlyWhileNoUnitIsAttached(int units, bool editable)
		{
			DataRow row = NewCustomer("Neri " + Guid.NewGuid().ToString("N"), units == 0 ? new ControlUnit[0] : new ControlUnit[] { Unit("Bar", 4713) });
			CustomerDetailPanel panel = EditPanel(row);
			bool enabled = Find<GroupBox>(panel, "gbKeys").Enabled;
			fx.Form.PopAll();

			Assert.Equal(editable, enabled);
		}

		/// <summary>
		/// Opens the detail panel of the row in Edit mode on the form.
		/// </summary>
		private CustomerDetailPanel EditPanel(DataRow row)
		{
			CustomerListControl list = NewList();
			SelectRow(list, row);
			CustomerDetailPanel panel = new CustomerDetailPanel(fx.Form, fx.AppData, list.BindingSource, DetailMode.Edit);
			fx.Form.PushPanel(panel);
			return panel;
		}

		[Fact]
		public void UnitExportedToFileIsImportedIntoAnotherInstallation()
		{
			string file = Path.Combine(fx.DataDir, Guid.NewGuid().ToString("N") + ".bm");
			DataRow source = NewCustomer("Gialli " + Guid.NewGuid().ToString("N"), Unit("Garage", 4714));
			CustomerDetailPanel panel = EditPanel(source);
			Find<ListView>(panel, "lwControlUnits").Items[0].Selected = true;
			Answer(PickFile(file));
			panel.MainToolStrip.Items["toolBtnWriteFile"].PerformClick();
			fx.Form.PopAll();

			DataRow target = NewCustomer("Arancio " + Guid.NewGuid().ToString("N"));
			panel = EditPanel(target);
			Answer(PickFile(file));
			panel.MainToolStrip.Items["toolBtnReadFile"].PerformClick();
			bool keysEnabled = Find<GroupBox>(panel, "gbKeys").Enabled;
			panel.MainToolStrip.Items["toolBtnSave"].PerformClick();
			fx.Form.PopAll();

			// Keys lock as soon as a unit is imported, before Save.
			Assert.False(keysEnabled);
			ControlUnit cu = Assert.Single(controller.ReadOBoxInstallation((string)target["DeviceId"], (int)target["Id"]).ControlUnits);
			Assert.Equal("Garage", cu.Description);
			Assert.Equal(2, cu.InternalMemory.CodesCount);
		}

		/// <summary>
		/// Import refuses, with a warning, a unit whose description the installation has already and
		/// one whose model the catalogue does not know.
		/// </summary>
		[Theory]
		[InlineData("Gate", "Smart4Qube")]
		[InlineData("Other", "NO_SUCH_MODEL")]
		public void ImportRefusesDuplicateDescriptionAndUnknownModel(string description, string model)
		{
			string file = Path.Combine(fx.DataDir, Guid.NewGuid().ToString("N") + ".bm");
			BMControlUnit unit = Unit(description, 4715);
			// The model Id comes from the theory data; the second case uses one the catalogue
			// lacks.
			unit.Id = model;
			new CUSerializer().WriteToFile(file, unit);
			DataRow row = NewCustomer("Marroni " + Guid.NewGuid().ToString("N"), Unit("Gate", 4715));
			CustomerDetailPanel panel = EditPanel(row);
			bool warned = false;

			// The file dialog takes the first step; warned is set only if a second modal window,
			// the warning, opens.
			Answer(PickFile(file), f => { warned = true; f.DialogResult = DialogResult.OK; });
			panel.MainToolStrip.Items["toolBtnReadFile"].PerformClick();
			panel.MainToolStrip.Items["toolBtnSave"].PerformClick();
			fx.Form.PopAll();

			Assert.True(warned);
			Assert.Equal("Gate", Assert.Single(controller.ReadOBoxInstallation((string)row["DeviceId"], (int)row["Id"]).ControlUnits).Description);
		}

		[Fact]
		public void TypedCodeSearchFindsTheUnitAndMemoryIndex()
		{
			DataRow row = NewCustomer("Blu " + Guid.NewGuid().ToString("N"), Unit("Park", 7654321));
			SearchCodeControl search = new SearchCodeControl();
			fx.Form.Controls.Add(search);
			search.Init(fx.Form, fx.AppData);

			Find<TextBox>(search, "txtCode").Text = "7654321";
			Find<Nice.Windows.Controls.NiceButton>(search, "btnSearch").PerformClick();
			// 7654321 is used by this unit only, so the search must give exactly one row.
			DataGridViewRow found = Assert.Single(search.DataGridView.Rows.Cast<DataGridViewRow>());
			found.Selected = true;
			SearchCodeControl.SearchResult result = search.GetCurrentResult();
			fx.Form.Controls.Remove(search);

			Assert.Equal((int)row["Id"], result.Installation.Id);
			Assert.Equal("Park", result.ControlUnit.Description);
			// The result's MemoryIndex counts from 0, while the grid column shows 1 + 1 = 2.
			Assert.Equal(1, result.MemoryIndex);
			Assert.Equal(2, ((DataRowView)found.DataBoundItem).Row["MemoryIndex"]);
			// A text box of its tool strip left to the finalizer fails under Mono when the test domain unloads.
			search.Dispose();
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
				// The counts are taken once the form is shown, then the form is closed so the
				// using block can end.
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
			// One installation with two units whatever the detailed flag.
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
			// Client mode makes the new customer count as not synchronised; the shared mode is
			// restored in finally.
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

			// The label reads "text:N"; N must grow by exactly one.
			Assert.Equal(int.Parse(before.Split(':')[1]) + 1, int.Parse(label.Text.Split(':')[1]));
		}

		[Fact]
		public void ReconciliationShowsTheStoredRowAndEditsTheIncomingOne()
		{
			DataRow oldRow = NewCustomer("Grigi " + Guid.NewGuid().ToString("N"));
			// Clone copies only the columns, so the incoming row is an identical row in a separate
			// table.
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
