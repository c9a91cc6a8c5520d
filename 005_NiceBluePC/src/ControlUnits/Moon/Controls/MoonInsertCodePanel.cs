/*
 * Provides the edit panel for one memory type's remote records, adding a usage counter with an
 * unlimited flag, two channel flags and, for MOT memories, an ID from 1 to 4 on top of the base
 * insert-code panel. ConfigPanels chooses which sections show for the current mode and memory, and
 * InitBindings then loads a record in Edit mode or sets defaults in Insert mode. AddRemote hands
 * the values to the MoonController, FillCurrentRecord writes them all to a single record, and
 * FillRecord writes only the marked fields in a group edit. The event handlers set the
 * CounterCheck, ChannelsCheck and IdCheck marks whenever their fields change.
 */
using System;
using System.Windows.Forms;
using Nice.Windows.Controls;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Systems.Remotes;
using Nice.Systems.ControlUnits;
using Nice.Systems;
using Nice.BluePC.ControlUnits;

namespace Nice.BluePC.ControlUnits.Moon.Controls
{
	public partial class MoonInsertCodePanel : InsertCodePanel
	{
		#region Constructor
		public MoonInsertCodePanel()
		{
			InitializeComponent();

            // Both code boxes share these limits, and ten characters is enough for every digit of
            // the maximum value.
            txtCode.MaxValue = txtToCode.MaxValue = 4294967293d;
            txtCode.MaxLength = txtToCode.MaxLength = 10;
        }
		#endregion

        protected override void ConfigPanels()
        {
            base.ConfigPanels();

            // The cast throws if the current memory is not a MoonMemory, so this panel must only
            // be used with such memories.
            MoonMemory motMemory = (MoonMemory)controller.CurrentSettings.InternalMemory;

            if (mode == ModeEnum.Search)
            {
                this.MoonPanel.Visible = false;
            }
            else if ((motMemory is TransponderMemory) && (motMemory.Mode == MoonMemory.ProgrammingModeEnum.Advanced))
            {
                // For an Advanced transponder, the counter and channel panel stays hidden while a
                // master is missing, because InitBindings then fills that record as a master.
                this.MoonPanel.Visible = !((TransponderMemory)motMemory).MissingMaster();
            }
            else
            {
                this.MoonPanel.Visible = true;
            }

            // The ID choice appears only for non-Bluebus MOT memories and can be changed only
            // while inserting.
            MOTIdPanel.Visible = ((motMemory is MOTMemory) && !motMemory.IsBluebusVersion);
            MOTIdPanel.Enabled = (mode == ModeEnum.Insert);

            CounterCheck.Visible = ChannelsCheck.Visible = IdCheck.Visible = groupEdit;

            // Clearing the marks means a group edit starts with no optional fields selected, and
            // the handlers set them again as fields change.
            CounterCheck.Checked = ChannelsCheck.Checked = IdCheck.Checked = false;
        }

		#region Configurazione pannello
		protected override bool RNDVisible()
		{
			return false;
		}

		protected override bool ButtonsVisible()
		{
			return false;
		}

		protected override bool FunctionVisible()
		{
			return false;
		}

		protected override bool OriginalVisible()
		{
			return false;
		}
		#endregion

		#region Metodi executed
		protected override void InitBindings()
		{
			base.InitBindings();

			MoonMemory motMemory = (MoonMemory)controller.CurrentSettings.InternalMemory;

			if (mode == ModeEnum.Edit)
			{
				MoonMemoryRecord mtRecord = (MoonMemoryRecord)currentRecord;
				// Setting Checked raises CheckStateChanged only when the value changes, so the
				// explicit call below is still needed when the state is unchanged.
				if (mtRecord.IsUnlimited)
				{
					cbUnlimited.Checked = true;
				}
				else
				{
					cbUnlimited.Checked = false;
				}

				this.OnUpdateUnlimitedCheck();

				// This runs after OnUpdateUnlimitedCheck so that the stored counter replaces the
				// 1022 or "999" it writes.
				txtCounter.IntValue = mtRecord.Counter;
				txtDescription.Enabled = true;
				txtNotes.Enabled = true;
				cbCH1.Checked = mtRecord.Channel1;
				cbCH2.Checked = mtRecord.Channel2;

				if (motMemory is MOTMemory)
				{
					// The code is zero-padded to the record's digit count, so VirtualCode 42 with
					// DigitNumber 5 shows "00042".
					txtCode.Text = mtRecord.VirtualCode.ToString().PadLeft(((MOTMemoryRecord)currentRecord).DigitNumber, '0');
					rbId1.Checked = ((MOTMemoryRecord)currentRecord).Id == 1;
					rbId2.Checked = ((MOTMemoryRecord)currentRecord).Id == 2;
					rbId3.Checked = ((MOTMemoryRecord)currentRecord).Id == 3;
					rbId4.Checked = ((MOTMemoryRecord)currentRecord).Id == 4;
				}
			}
			else if (mode == ModeEnum.Insert)
			{
				if (motMemory is TransponderMemory)
				{
					// The missing master is added with locked fields: "Master 1" if slot 0 is
					// empty, otherwise "Master 2".
					if ((((TransponderMemory)motMemory).MissingMaster() && motMemory.Mode == MoonMemory.ProgrammingModeEnum.Advanced))
					{
						txtDescription.Text = "Professional";
						txtDescription.Enabled = false;
						if (motMemory.IsRecordNullOrEmpty(0))
							txtNotes.Text = "Master 1";
						else
							txtNotes.Text = "Master 2";
						txtNotes.Enabled = false;
					}
					else
					{
						txtDescription.Enabled = true;
						txtNotes.Enabled = true;
					}
				}
				else
				{
					rbId1.Checked = true;
				}

				// New records default to unlimited use with both channels on.
				cbUnlimited.Checked = true;
				this.OnUpdateUnlimitedCheck();
				cbCH1.Checked = true;
				cbCH2.Checked = true;
			}
		}

		protected override bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes)
		{
			int counter = ((NumericTextBox)txtCounter).IntValue;
			bool unlimited = cbUnlimited.Checked;
			bool ch1 = cbCH1.Checked;
			bool ch2 = cbCH2.Checked;
			// For memories other than MOT, id and digits are passed to the controller as 0.
			int id = 0;
			int digits = 0;

			if (controller.CurrentSettings.InternalMemory is MOTMemory)
			{
				if (rbId1.Checked)
					id = 1;
				else if (rbId2.Checked)
					id = 2;
				else if (rbId3.Checked)
					id = 3;
				else if (rbId4.Checked)
					id = 4;

				// Leading zeros count toward the length, so "00042" gives 5 digits.
				digits = txtCode.Text.Length;
			}

			return ((MoonController)controller).AddRemote(
				fromRemote,
				toRemote,
				step,
				description,
				notes,
				counter, unlimited, ch1, ch2, id, digits);
		}

		protected override void FillCurrentRecord()
		{
			MoonMemoryRecord motMemoryRecord = (MoonMemoryRecord)currentRecord;

			motMemoryRecord.Counter = txtCounter.IntValue;
			motMemoryRecord.IsUnlimited = cbUnlimited.Checked;
			motMemoryRecord.Channel1 = cbCH1.Checked;
			motMemoryRecord.Channel2 = cbCH2.Checked;

			if (motMemoryRecord is MOTMemoryRecord)
			{
				if (rbId1.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 1;
				else if (rbId2.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 2;
				else if (rbId3.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 3;
				else if (rbId4.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 4;
			}

			base.FillCurrentRecord();
		}

		/// <summary>
		/// Applies edits to each record in a group edit. The counter and unlimited flag, channels
		/// and ID are written only when their check boxes are marked.
		/// </summary>
		protected override void FillRecord(MemoryRecord memoryRecord)
		{
			base.FillRecord(memoryRecord);

			MoonMemoryRecord motMemoryRecord = (MoonMemoryRecord)memoryRecord;

			if (CounterCheck.Checked)
			{
				motMemoryRecord.Counter = txtCounter.IntValue;
				motMemoryRecord.IsUnlimited = cbUnlimited.Checked;
			}

			if (ChannelsCheck.Checked)
			{
				motMemoryRecord.Channel1 = cbCH1.Checked;
				motMemoryRecord.Channel2 = cbCH2.Checked;
			}

			// Even when IdCheck is marked, the ID is written only to MOT records.
			if (IdCheck.Checked && (motMemoryRecord is MOTMemoryRecord))
			{
				if (rbId1.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 1;
				else if (rbId2.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 2;
				else if (rbId3.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 3;
				else if (rbId4.Checked)
					((MOTMemoryRecord)motMemoryRecord).Id = 4;
			}
		}
		#endregion

		#region Event Handlers

        /// <summary>
        /// When unlimited is checked, the counter is masked, set to 1022 and locked; unchecking it
        /// resets the counter to "999" for editing. Either assignment raises TextChanged, which
        /// marks CounterCheck.
        /// </summary>
        private void OnUpdateUnlimitedCheck()
        {
            if (cbUnlimited.Checked)
            {
                txtCounter.PasswordChar = '#';
                txtCounter.IntValue = 1022;
                txtCounter.Enabled = false;
            }
            else
            {
                txtCounter.PasswordChar = '\0';
                txtCounter.Text = "999";
                txtCounter.Enabled = true;
            }
        }

        private void cbUnlimited_CheckStateChanged(object sender, EventArgs e)
        {
            OnUpdateUnlimitedCheck();
            CounterCheck.Checked = true;
        }

        private void cbCH1_Click(object sender, EventArgs e)
        {
            // A CheckBox toggles before Click fires, so unchecking CH1 while CH2 is off turns CH1
            // back on, keeping at least one channel selected.
            if (!cbCH1.Checked && !cbCH2.Checked)
            {
                cbCH1.Checked = true;
            }
            ChannelsCheck.Checked = true;
        }

        private void cbCH2_Click(object sender, EventArgs e)
        {
            if (!cbCH2.Checked && !cbCH1.Checked)
            {
                cbCH2.Checked = true;
            }
            ChannelsCheck.Checked = true;
        }

        protected override Remote GetRemote()
        {
            // Every coding type except At4T gets a Neo remote, and the result is also kept in the
            // remote field.
            if (controller.CurrentSettings.InternalMemory.CodingType != CodingTypeEnum.At4T)
            {
                remote = RemotesFactory.getRemote(CodingTypeEnum.Neo);
            }
            else
            {
                remote = RemotesFactory.getRemote(CodingTypeEnum.At4T);
            }

            return remote;
        }

        private void txtCounter_TextChanged(object sender, EventArgs e)
        {
            CounterCheck.Checked = true;
        }
        
        /// <summary>
        /// All four ID radio buttons share this handler, so choosing any ID marks IdCheck.
        /// </summary>
        private void rbId1_Click(object sender, EventArgs e)
        {
            IdCheck.Checked = true;
        }

		#endregion
	}
}
