/*
 * Manages a detected unit of this family and the in-memory copy of its settings and memory
 * records, and writes that copy back to the device. SearchControlUnit reads the device firmware
 * and builds a control unit with a fresh memory from CreateMemory. The other methods then work on
 * CurrentSettings: adding remotes, pasting or loading a unit, changing the coding type, and
 * saving. Every memory handed to the settings is wired to the shared memoryManager and to the
 * parent panel's Progress handler, so that later load, format and write calls reach the device and
 * report progress. Save formats the device first when it holds data and the memory is marked
 * IsNew.
 */
using System;
using System.Text;

using System.Windows.Forms;
using Nice.Systems;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;
using Nice.Common.Log;

namespace Nice.BluePC.ControlUnits.SMXI
{
	public class SMXIController : CUController
	{
		#region Constants
		private const string CLASS_NAME = "Nice.BluePC.ControlUnits.SMXI.SMXIController";
		#endregion

		#region Fields

		/// <summary>
		/// Shared device memory manager. Each memory built or pasted here is given this manager, so
		/// that it can load, format and write.
		/// </summary>
		protected IMemoryManager memoryManager;
		private WizardStatusEnum wizardStatus;
		/// <summary>
		/// Holds the buttons and function chosen in the extended AddRemote until
		/// FillRecordForInsert copies them into the record being inserted.
		/// </summary>
		private SMXIMemoryRecord addTmpRec;
		/// <summary>
		/// Set only while CheckCUPassword runs, so that the password callback can see the unit
		/// being checked; it is cleared in the finally block.
		/// </summary>
		private ControlUnit tmpPaste;
		#endregion


		#region Properties
		public WizardStatusEnum WizardStatus
		{
			get { return wizardStatus; }
			set { wizardStatus = value; }
		}
		#endregion


		public SMXIController(BasePanel parentPanel, ApplicationData applicationData, SMXISettings settings)
			:
			base(parentPanel, applicationData, settings)
		{
			memoryManager = applicationData.Client.SMXManager;
		}

		/// <summary>
		/// Matches the device firmware against the stored unit list by its first two characters,
		/// ignoring case (for example, firmware "AB12" matches a row with "ab03"). The first
		/// matching row wins. Any exception gives null, including one from a row with no match or a
		/// version shorter than two characters. Only a failed firmware read also sets errorDetail.
		/// </summary>
		public SMXIControlUnit SearchControlUnit()
		{
			this.errorDetail = null;

			SMXIControlUnit cu = null;

			try
			{
				string firmwareVersion = "";

				try
				{
					firmwareVersion = applicationData.Client.SMXManager.GetFirmware();
				}
				catch (Exception ec)
				{
					errorDetail = ec.Message;
					throw ec;
				}

				System.Data.DataTable dtCu = applicationData.DataAccessManager.GetControlUnitsList(Nice.Systems.CodingTypeEnum.Unknown, "SMX");

				foreach (System.Data.DataRow dr in dtCu.Rows)
				{
					if (dr["FirmwareVersion"].ToString().Substring(0, 2).Equals(firmwareVersion.Substring(0, 2), StringComparison.OrdinalIgnoreCase))
					{
						cu = (SMXIControlUnit)ControlUnitsFactory.getControlUnit(dr);
						break;
					}
				}

				// The unit from the factory has no usable memory yet, so one is built for its
				// coding type and wired to the device.
				cu.InternalMemory = CreateMemory(cu.CodingType);

				return cu;
			}
			catch (Exception)
			{
				return null;
			}
		}

        private SMXIMemory CreateMemory(CodingTypeEnum codingType)
        {
            SMXIMemory memory = ControlUnitsFactory.getSMXIMemory(codingType);
			memory.CodingType = codingType;
			memory.MemoryManager = memoryManager;
			// Attaching the handlers here means every memory from CreateMemory reports progress to
			// the parent panel.
			memory.SelectBank += new Memory.SelectBankEventHandler(MemorySelectBank);
			memory.Progress += new Memory.ProgressEventHandler(ParentPanel.Progress);

			return memory;
		}

		/// <summary>
		/// Uses a throwaway memory, so the settings are not touched. A failed Load counts as "not
		/// empty", because both conditions must hold.
		/// </summary>
		public bool CheckIfMemoryIsEmpty()
        {
            SMXIMemory memory = ControlUnitsFactory.getSMXIMemory(CurrentSettings.SelectedCU.CodingType);
			memory.MemoryManager = memoryManager;
			if (memory.Load(128) && memory.IsEmpty())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#region -- Add Remote --
		public override MemoryRecord GetMemoryRecord(Remote r)
		{
			MemoryRecord record = new SMXIMemoryRecord(CurrentSettings.InternalMemory);
			if (record != null) record.Remote = r;
			return record;
		}

		/// <summary>
		/// Copies the values staged by the extended AddRemote into the record. addTmpRec must be
		/// set before an insert reaches here, or the field access throws.
		/// </summary>
		protected override void FillRecordForInsert(ref MemoryRecord record)
		{
			base.FillRecordForInsert(ref record);
			SMXIMemoryRecord rec = (SMXIMemoryRecord)record;
			rec.Buttons = addTmpRec.Buttons;
			rec.Function = addTmpRec.Function;
		}

		public bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes, bool[] buttons, byte function)
		{
			// Staged in a field because the base AddRemote overload takes no buttons or function.
			this.addTmpRec = new SMXIMemoryRecord(CurrentSettings.InternalMemory);
			this.addTmpRec.Buttons = buttons;
			this.addTmpRec.Function = function;

			return AddRemote(fromRemote, toRemote, step, description, notes);
		}
		#endregion

		/// <summary>
		/// Replaces InternalCU with a copy that has an empty, wired memory of the selected unit's
		/// coding type, which discards the records held in memory.
		/// </summary>
		public override void InitMemory()
		{
			SMXIMemory oldMem = (SMXIMemory)CurrentSettings.SelectedCU.InternalMemory;
			SMXIMemory newMem = CreateMemory(oldMem.CodingType);

			SMXIControlUnit newCU = new SMXIControlUnit();
			newCU.Copy(CurrentSettings.InternalCU);
			newCU.CodingType = oldMem.CodingType;
			
			newCU.InternalMemory = newMem;

			CurrentSettings.InternalCU = newCU;
		}

		/// <summary>
		/// Returns true with nothing changed when no unit is selected. A change of coding type
		/// needs the user's OK and forces a format and fresh detection. Cancelling or failing
		/// detection returns false with the settings unchanged.
		/// </summary>
		public bool UpdateControlUnit(SMXIControlUnit cu)
		{
			if (this.currentSettings.SelectedCU == null)
			{
				return true;
			}

			bool formatNeeded = false;
			if (cu.CodingType != CurrentSettings.SelectedCU.CodingType)
			{
				if (baseForm.ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OKCancel, ModuleResources.coding_type_invalid) == DialogResult.OK)
				{
					formatNeeded = true;
				}
				else
				{
					return false;
				}
			}
			SMXIMemory oldMem = (SMXIMemory)this.CurrentSettings.InternalMemory;
			SMXIMemory newMem = (SMXIMemory) cu.InternalMemory;
			if ((oldMem != null) && (newMem != null))
			{
				// A new wired memory gets the old records through Copy, so the settings never hold
				// the caller's memory object.
				SMXIMemory mem = CreateMemory(oldMem.CodingType);

				if (formatNeeded)
				{
					// After formatting, the unit is detected again. SearchControlUnit can return
					// null, and then the update fails without changing the settings.
					mem.Format(true);
					cu = SearchControlUnit();
					if (cu == null)
					{
						return false;
					}
				}

				mem.Copy(oldMem);

				this.CurrentSettings.InternalCU.Copy(cu);
				this.CurrentSettings.InternalMemory = mem;
			}
			this.currentSettings.SelectedCU = cu;
			return true;
		}

		public void MemorySelectBank(ref bool result, int nextBank, Memory.MemoryOperationType opType)
		{

		}

		/// <summary>
		/// If the device already holds data, the user must confirm. The device is then formatted
		/// only when the memory was marked IsNew by a paste or load. Cancelling returns false, and
		/// the finally block still hides the wait panel. Exceptions become an error message and a
		/// false result.
		/// </summary>
		public override bool Save()
		{
			try
			{
				ParentPanel.ShowWaitPanel(ModuleResources.wait, true);
				bool ok = true;
				
				SMXIMemory mem = (SMXIMemory)this.currentSettings.SelectedCU.InternalMemory;
				if (!CheckIfMemoryIsEmpty())
				{
					if (baseForm.ShowMessage(MessageTypeEnum.Information, MessageBoxButtons.OKCancel, ModuleResources.memory_not_empty) == DialogResult.OK)
					{
						if (currentSettings.InternalMemory.IsNew)
						{
							// TickCount is in milliseconds, so stop minus start is the time that
							// is logged.
							long start = Environment.TickCount;
							ok = mem.Format(true);
							long stop = Environment.TickCount;
							if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Save", "Solo formattazione SMXI: {0} ms", (stop - start));
						}
						else
						{
							ok = true;
						}
					}
					else
					{
						return false;
					}
				}

				if (ok)
				{
					long start = Environment.TickCount;
					ok = base.Save();
					long stop = Environment.TickCount;
					if (CommonLogger.IsDebugEnabled) CommonLogger.Debug(CLASS_NAME, "Save", "Solo scrittura SMXI: {0} ms", (stop - start));
				}

				return ok;
			}
			catch (Exception ex)
			{
				baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, GetMemoryError(ex.Message));
				return false;
			}
			finally
			{
				ParentPanel.HideWaitPanel();
			}
		}

		/// <summary>
		/// The clipboard unit is accepted only if it is of this type or of the BM type and has the
		/// same coding type as InternalCU.
		/// </summary>
		public override bool IsPasteEnabled()
		{
			if (applicationData.ControlUnitClipboard != null)
			{
				ControlUnit clip = new Nice.Systems.Configurations.ControlUnits.IO.CUSerializer().GetControlUnit(applicationData.ControlUnitClipboard);
				return clip != null && ((clip is BMControlUnit && clip.CodingType == currentSettings.InternalCU.CodingType)
					|| (clip is SMXIControlUnit && clip.CodingType == currentSettings.InternalCU.CodingType));
			}
			return false;
		}

		public override bool Paste()
		{
			try
			{
				// PasteWithoutAsk, when true, skips the paste-type dialog inside SetInternalCU.
				return SetInternalCU(new Nice.Systems.Configurations.ControlUnits.IO.CUSerializer().GetControlUnit(applicationData.ControlUnitClipboard), PasteWithoutAsk);
			}
			catch (Exception ex)
			{
				baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, GetMemoryError(ex.Message));
				return false;
			}
		}

		public bool ReadFile(string fileName)
		{
			try
			{
				ControlUnit cu = base.ReadFromFile(fileName);
				// A file whose coding type differs is reported and rejected before SetInternalCU,
				// so it never reaches the settings.
				if (cu != null && cu.CodingType != currentSettings.InternalCU.CodingType)
				{
					baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_invalid_cod_type + " " + cu.CodingType);
					cu = null;
				}
				if (cu != null)
				{
					if (SetInternalCU(cu, false))
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch (Exception ex)
			{
				baseForm.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// A BM unit is converted using the current unit's firmware version. The pasted unit always
		/// becomes InternalCU. Its memory is the pasted one, or with Merge, the old memory updated
		/// in place.
		/// </summary>
		private bool SetInternalCU(ControlUnit newCU, bool replaceAll)
		{
			pasteTypeForm.LoadType = SelectPasteTypeForm.LoadTypeEnum.MemoryCodes;
			pasteTypeForm.Lock();

			bool replace = replaceAll || (pasteTypeForm.ShowDialog(baseForm) == DialogResult.OK);

			if (replace)
			{
				SMXIControlUnit cu = null;

				if (newCU is SMXIControlUnit)
				{
					cu = (SMXIControlUnit)newCU;
				}
				else if (newCU is BMControlUnit)
				{
					cu = Nice.Systems.Configurations.ControlUnits.Converters.SMXIConverter.Convert((BMControlUnit)newCU, ((SMXIControlUnit)this.currentSettings.InternalCU).FirmwareVersion);
				}

				if (CheckCUPassword(newCU))
				{
					bool startUpType = true;

					bool memoryType = true;


					// Merge is on when its bit is set in MemoryLoadType, whatever other bits are
					// set.
					bool memoryMerge = !((this.pasteTypeForm.MemoryLoadType & SelectPasteTypeForm.MemoryLoadTypeEnum.Merge) == SelectPasteTypeForm.MemoryLoadTypeEnum.None);

					SMXIControlUnit target = (SMXIControlUnit)this.currentSettings.InternalCU;

					if (startUpType)
					{
						this.currentSettings.InternalCU = cu;
					}

					if (memoryType)
					{
						if (memoryMerge)
						{
							int pos = -1;
							foreach (MemoryRecord mr in cu.InternalMemory.RecordList)
							{
								// A record found in the old memory keeps its slot and only takes
								// the pasted description and notes. Any other record is added with
								// its address reset to -1.
								if ((pos = target.InternalMemory.FindMemoryRecord(mr)) != -1)
								{
									MemoryRecord mrnew = target.InternalMemory.GetMemoryRecord(pos);
									mrnew.Remote.Description = mr.Description;
									mrnew.Notes = mr.Notes;
								}
								else
								{
									mr.Address = -1;
									target.InternalMemory.AddMemoryRecord(mr, true);
								}
							}

							this.currentSettings.InternalCU.InternalMemory = target.InternalMemory;
						}
						else
						{
							this.currentSettings.InternalCU.InternalMemory = cu.InternalMemory;
						}
					}
					else
					{
						this.currentSettings.InternalCU.InternalMemory = target.InternalMemory;
					}

					// IsNew makes the next Save format a non-empty device before writing.
					this.currentSettings.InternalCU.InternalMemory.IsNew = true;
					this.currentSettings.InternalCU.InternalMemory.MemoryManager = this.memoryManager;
					// Removing before adding keeps this handler subscribed exactly once. Removing
					// a handler that is not subscribed has no effect, and handlers made from the
					// same method and target compare equal.
					this.currentSettings.InternalCU.InternalMemory.SelectBank -= new Memory.SelectBankEventHandler(MemorySelectBank);
					this.currentSettings.InternalCU.InternalMemory.SelectBank += new Memory.SelectBankEventHandler(MemorySelectBank);
					this.currentSettings.InternalCU.InternalMemory.Progress -= new Memory.ProgressEventHandler(this.ParentPanel.Progress);
					this.currentSettings.InternalCU.InternalMemory.Progress += new Memory.ProgressEventHandler(this.ParentPanel.Progress);
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Called by InputPasswordForm with the typed text. Text that is not an integer makes Parse
		/// throw, which gives false. Only BM memories are checked, and any other unit is logged and
		/// refused.
		/// </summary>
		private bool CheckPastedCuPassword(string psw)
		{
			try
			{
				if (this.tmpPaste is BMControlUnit)
				{
					BMMemory mem = this.tmpPaste.InternalMemory as BMMemory;
					return mem.CheckPassword(Int32.Parse(psw));
				}
				CommonLogger.Warn(CLASS_NAME, "CheckPastedCuPassword", "Check password not implemented [{0}]", this.tmpPaste.GetType().FullName);
				return false;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// BM units with a password of 0 or 65535 pass without a prompt. Other BM units pass only
		/// when the dialog returns OK, and units of any other type always pass.
		/// </summary>
		protected override bool CheckCUPassword(ControlUnit cu)
		{
			try
			{
				this.tmpPaste = cu;

				if (cu is BMControlUnit)
				{
					BMMemory tmp = cu.InternalMemory as BMMemory;
					if (tmp.Password == 0 || tmp.Password == 65535)
					{
						return true;
					}
					InputPasswordForm ipf = new InputPasswordForm(new CheckPasswordDelegate(CheckPastedCuPassword));
					return ipf.ShowDialog() == DialogResult.OK;
				}

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				this.tmpPaste = null;
			}
		}

	}
}
