/*
 * Dialog that edits a control unit's description: the constructor fills the text box from the
 * unit, Save writes the text back and closes with OK, Cancel closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Nice.Common.Log;
using Nice.Systems;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.Installations {
	public partial class CustomerCURenameForm : Form {

		#region Nested types

		#endregion

		#region Fields

		private const String CLASS_NAME = "Nice.BluePC.Installations.CustomerCURenameForm";

		private BaseForm						_parentBaseForm;
		private ControlUnit						_currentControlUnit;

		#endregion

		#region Events

		#endregion

		#region Properties

		#endregion

		#region Construction / Initialization

		public CustomerCURenameForm() {
			InitializeComponent();
		}

		/// <summary>
		/// controlUnit must not be null, since its description is read at once; parentBaseForm is
		/// used when a blank description is saved.
		/// </summary>
		public CustomerCURenameForm(BaseForm parentBaseForm, ControlUnit controlUnit) : this() {
			_parentBaseForm = parentBaseForm;
			_currentControlUnit = controlUnit;

			txtDescription.Text = _currentControlUnit.Description;
		}

		#endregion

		#region Eventhandler

		private void btnCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnSave_Click(object sender, EventArgs e) {
			try {
				// Blank or whitespace-only text is refused with a warning and the form stays open;
				// otherwise the text is stored as typed, spaces included, and setting DialogResult
				// closes the modal dialog.
				if (String.IsNullOrEmpty(txtDescription.Text.Trim())) {
					_parentBaseForm.ShowMessage(Nice.Windows.Forms.MessageTypeEnum.Warning, MessageBoxButtons.OK, ModuleResources.specify_descr);
					txtDescription.Focus();
					txtDescription.SelectAll();
				} else {
					_currentControlUnit.Description = txtDescription.Text;
					DialogResult = DialogResult.OK;
				}
			} catch (Exception ex) {
				// A failure is only logged and the dialog stays open.
				CommonLogger.Error(ex, CLASS_NAME, "btnSave_Click", "Errore rename control-unit");
			}
		}

		#endregion

		#region Helpers

		#endregion

	}


}
