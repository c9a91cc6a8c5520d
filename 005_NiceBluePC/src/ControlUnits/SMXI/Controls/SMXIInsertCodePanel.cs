/*
 * Adds SMXI-specific editing to the shared insert-code panel: a function index from cbFunction and
 * four button flags. In edit mode, InitBindings loads both from the current SMXIMemoryRecord;
 * otherwise it resets them. On save, AddRemote passes them to SMXIController, and UpdateRecord
 * writes them to the record. ButtonsCheck is visible only in group edit and starts unchecked;
 * clicking a button control or releasing the mouse on the combo ticks it, and FillRecord copies
 * function and buttons only when it is ticked.
 */
using System;
using System.Windows.Forms;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.BluePC.ControlUnits.Controls;

namespace Nice.BluePC.ControlUnits.SMXI.Controls
{
	/// <summary>Fornisce l'interfaccia di inserimento di telecomandi nella memoria di una centralina SMXI</summary>
	public partial class SMXIInsertCodePanel : InsertCodePanel
	{
		/// <summary>Inizializza la classe</summary>
		public SMXIInsertCodePanel()
		{
			//
			// Questa chiamata serve per il supporto di Windows Form Designer
			//
			InitializeComponent();
		}


		///<inheritdoc/>
		protected override void ConfigPanels()
		{
			base.ConfigPanels();

			//In modifica di gruppo inizialmente i pulsanti non sono aggiornati
			ButtonsCheck.Visible = groupEdit;
			// Cleared on every configuration, so a group edit leaves each record's function and
			// buttons as they were until the user touches those controls.
			ButtonsCheck.Checked = false;
		}

		///<inheritdoc/>
		protected override bool ButtonsVisible()
		{
			return true;
		}

		///<inheritdoc/>
		protected override bool FunctionVisible()
		{
			return true;
		}

		///<inheritdoc/>
		protected override bool OriginalVisible()
		{
			// The original field is shown only when the selected unit's coding type is Flor.
			return ((Nice.Systems.Device)controller.CurrentSettings.SelectedCU).CodingType == Nice.Systems.CodingTypeEnum.Flor;
		}

		///<inheritdoc/>
		protected override void InitBindings()
		{
			base.InitBindings();
			if (mode == ModeEnum.Edit)
			{
				SMXIMemoryRecord memRecord = (SMXIMemoryRecord)currentRecord;
				cbFunction.SelectedIndex = memRecord.Function;
				// Indexes 0 to 3 are read, so the record's array must hold at least four entries.
				bool[] buttons = memRecord.Buttons;
				cbButton1.Checked = buttons[0];
				cbButton2.Checked = buttons[1];
				cbButton3.Checked = buttons[2];
				cbButton4.Checked = buttons[3];
			}
			else
			{
				cbFunction.SelectedIndex = 0;
				cbButton1.Checked = false;
				cbButton2.Checked = false;
				cbButton3.Checked = false;
				cbButton4.Checked = false;
			}
		}

		///<inheritdoc/>
		protected override bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes)
		{
			bool[] buttons;
			byte function = (byte)cbFunction.SelectedIndex;
			// With function index 0 the button states are ignored: for example, function 0 with
			// button 2 checked still sends four false values.
			if (function != 0)
			{
				buttons = new bool[4];
				buttons[0] = cbButton1.Checked;
				buttons[1] = cbButton2.Checked;
				buttons[2] = cbButton3.Checked;
				buttons[3] = cbButton4.Checked;
			}
			else
				buttons = new bool[4];

			// The cast requires the panel's controller to be an SMXIController.
			return ((SMXIController)controller).AddRemote(fromRemote, toRemote, step, description, notes, buttons, function);
		}

		///<inheritdoc/>
		protected override bool UpdateRecord()
		{
			//Aggiorna i dati del record
			SMXIMemoryRecord memRecord = (SMXIMemoryRecord)currentRecord; ;
			memRecord.Function = (byte)cbFunction.SelectedIndex;
			if (memRecord.Function != 0)
			{
				memRecord.Buttons = new bool[4];
				memRecord.Buttons[0] = cbButton1.Checked;
				memRecord.Buttons[1] = cbButton2.Checked;
				memRecord.Buttons[2] = cbButton3.Checked;
				memRecord.Buttons[3] = cbButton4.Checked;
			}
			else
				memRecord.Buttons = new bool[4];
			// The base update runs after the function and buttons are set on the record, so it
			// sees the new values.
			return base.UpdateRecord();
		}

		///<inheritdoc/>
		protected override void TxReceived()
		{
			base.TxReceived();

			//Aggiorna i pulsanti sulla base della ricezione ottica
			bool[] buttons = remote.Buttons;
			cbButton1.Checked = buttons[0];
			cbButton2.Checked = buttons[1];
			cbButton3.Checked = buttons[2];
			cbButton4.Checked = buttons[3];
		}


		private void cbFunction_DrawItem(object sender, DrawItemEventArgs e) { }

		///<inheritdoc/>
		protected override void FillRecord(MemoryRecord memoryRecord)
		{
			//Riempie il record con i dati dell'interfaccia
			base.FillRecord(memoryRecord);
			SMXIMemoryRecord smxiRecord = (SMXIMemoryRecord)memoryRecord;

			// Unticked means the user left function and buttons alone, so the record keeps its
			// existing values.
			if (ButtonsCheck.Checked)
			{
				smxiRecord.Function = (byte)cbFunction.SelectedIndex;
				if (smxiRecord.Function != 0)
				{
					smxiRecord.Buttons = new bool[4];
					smxiRecord.Buttons[0] = cbButton1.Checked;
					smxiRecord.Buttons[1] = cbButton2.Checked;
					smxiRecord.Buttons[2] = cbButton3.Checked;
					smxiRecord.Buttons[3] = cbButton4.Checked;
				}
				else
					smxiRecord.Buttons = new bool[4];
			}
		}

		/// <summary>
		/// All four button controls share this handler.
		/// </summary>
		private void cbButton1_Click(object sender, EventArgs e)
		{
			ButtonsCheck.Checked = true;
		}

		/// <summary>
		/// A mouse-up counts as a change even if the selection stays the same.
		/// </summary>
		private void cbFunction_MouseUp(object sender, MouseEventArgs e)
		{
			ButtonsCheck.Checked = true;
		}
	}
}
