/*
 * Base user control for a unit's function panels: a title label above a content panel, with hooks
 * that subclasses override. Init stores the form, application data and control unit in protected
 * fields for those overrides to use.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Classe base per i pannelli delle funzioni degli apparati.
/// </summary>
namespace Nice.BluePC.ControlUnits.Controls {
	public partial class CUFunctionPanel : UserControl {

		#region Fields

		protected ApplicationData			applicationData;
		protected BaseForm					baseForm;
		protected Nice.Systems.ControlUnits.ControlUnit		controlUnit;

		#endregion

		#region Construction / Initialization

		public CUFunctionPanel() {
			InitializeComponent();
		}

		#endregion

		#region Eventhandler

		#endregion

		#region Helpers

		public virtual void Init(BaseForm baseForm, ApplicationData applicationData, Nice.Systems.ControlUnits.ControlUnit controlUnit) {
			this.baseForm = baseForm;
			this.applicationData = applicationData;
			this.controlUnit = controlUnit;
		}

		public virtual void Open() {
		}

		public virtual void Close() {
		}

		/// <summary>
		/// The three Perform steps return true by default, so a subclass that does not override
		/// them reports success.
		/// </summary>
		public virtual Boolean StartPerform() {
			return true;
		}

		public virtual Boolean Perform() {
			return true;
		}

		public virtual Boolean EndPerform() {
			return true;
		}

		#endregion

	}
}
