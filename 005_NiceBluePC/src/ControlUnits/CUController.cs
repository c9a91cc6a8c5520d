using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Nice.Common.Log;
using static Nice.BluePC.Resources;
using Nice.BluePC;
using Nice.BluePC.ControlUnits;
using Nice.Systems;
using Nice.Systems.Configurations;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Systems.ControlUnits;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;


namespace Nice.BluePC.ControlUnits
{

	/// <summary>
	/// Clase base abstracta para los controladores de tareas relacionadas con Mandos(UC o CU).
	/// Los métodos que realiza esta clase son comunes a todos los tipos de Mandos, si alguno de ellos necesita
	/// que su método sea de un tipo especial los métodos específicos serán sobreescritos en la subclase 
	/// para el tipo concreto.
	/// </summary>
	public abstract class CUController : BaseController
	{
		#region Public enums
		public enum SearchModeEnum
		{
			New = 0,
			Read = 1,
			Write = 2
		}
		#endregion

		#region Private properties
		private const string CLASS_NAME = "Nice.BluePC.ControlUnits.CUController";
		#endregion        

		#region Protected properties
        protected string errorDetail;
        protected CUSettings currentSettings;
        private Remote remote;
        private BasePanel parentPanel;
        private bool advancedMode;
        private bool pasteWithoutAsk;
		protected SelectPasteTypeForm pasteTypeForm;
		protected bool executionCancelled = false;
		#endregion

		#region Properties accessors
        public string ErrorDetail
        {
            get { return errorDetail; }
        }

        public CUSettings CurrentSettings
        {
            get { return currentSettings; }
            set { currentSettings = value; }
        }

        public Remote Remote
        {
            get
            {
                return remote;
            }
            set
            {
                remote = value;
            }
        }

        public BasePanel ParentPanel
        {
            get
            {
                return parentPanel;
            }

            set
            {
                parentPanel = value;
            }
        }

        public bool AdvancedMode
        {
            get
            {
                return advancedMode;
            }

            set
            {
                advancedMode = value;
            }
        }

        public bool PasteWithoutAsk
        {
            get
            {
                return pasteWithoutAsk;
            }

            set
            {
                pasteWithoutAsk = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// parentPanel must not be null, because the base constructor reads its ParentBaseForm
        /// before this body runs.
        /// </summary>
        public CUController(BasePanel parentPanel, ApplicationData applicationData, CUSettings settings) : 
			base(parentPanel.ParentBaseForm, applicationData)
        {				
			currentSettings = settings;
            this.parentPanel = parentPanel;
            // New controllers start in advanced mode, which works on InternalMemory instead of
            // writing each change straight to SelectedCU.
            this.AdvancedMode = true;

            pasteTypeForm = new SelectPasteTypeForm();
        }
        #endregion        

        #region public Methods

        /// <summary>
        /// Format the memory.
        /// </summary>
        public virtual bool FormatMemory()
        {  
			// The wait panel is shown before the confirmation dialog, and the finally block hides
			// it on every path, including cancel.
			try
			{              
				parentPanel.ShowWaitPanel(ModuleResources.wait, true);
					
				// Cancelling the confirmation also returns true, so callers cannot tell a
				// cancelled format from a completed one.
				if (baseForm.ShowMessage(MessageTypeEnum.CONFIRM, MessageBoxButtons.OKCancel, ModuleResources.confirm_format) == DialogResult.OK)
				{
					// InitMemory runs first so that InternalMemory exists before Format is called
					// on it.
					InitMemory();
					if (!CurrentSettings.InternalMemory.Format(true))
					{
						throw new Exception(CurrentSettings.InternalMemory.ErrorDetail);
					}
					return true;
				}
				else
                {
					return true;             
				}								
			}  
			catch(Exception ex)
			{      	
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);				
				return false;
			}
			finally
			{
				parentPanel.HideWaitPanel();
			}
		}


        /// <summary>
        /// Read the memory from device.
        /// </summary>
        public virtual bool ReadMemory()
        {
			// Reading replaces any in-memory state through InitMemory, so unsaved edits in
			// InternalMemory are discarded.
			try
			{
				baseForm.ShowWaitCursor();
				parentPanel.ShowWaitPanel(ModuleResources.loading, true);

				InitMemory();
				if (!CurrentSettings.InternalMemory.Load())
				{
					throw new Exception(CurrentSettings.InternalMemory.ErrorDetail);
				}

                // If memory is virgin initialize	
                if (CurrentSettings.InternalMemory.IsVirgin)
                {
                    CurrentSettings.InternalMemory.New();
                }
					
				return true;
			}
			catch(Exception ex)
			{				
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
				return false;
			}
			finally
			{
				baseForm.HideWaitCursor();
				parentPanel.HideWaitPanel();
			}
		}


        /// <summary>
        /// Create a new memory for the InternalCU.
        /// </summary>
        public virtual bool NewMemory()
        {
			try
			{
				parentPanel.ShowWaitPanel(ModuleResources.loading);   				
				// No device read happens here. InitMemory followed by New gives an empty memory
				// built only in the program.
				InitMemory();			

                 CurrentSettings.InternalMemory.New();

				return true;
			}
			catch(Exception ex)
			{				
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
				return false;				
			}
			finally
			{
				baseForm.HideWaitCursor();
				parentPanel.HideWaitPanel();
			}
		}

        /// <summary>
        /// Completes a record before it is inserted.
        /// </summary>
        /// <param name="record">The record to complete</param>
        protected virtual void FillRecordForInsert(ref MemoryRecord record)
        {
        }

        /// <summary>
        /// Add remotes given range interval with given step.
        /// </summary>
        /// <param name="fromRemote">Initial remote code</param>
        /// <param name="toRemote">Final remote code</param>
        /// <param name="step">Step</param>
        /// <returns>If all was ok, false otherwise</returns>
        public bool AddRemote(Remote fromRemote, Remote toRemote, int step, string description, string notes)
        {
			// Adds either a range or a single code. The range path runs only when endCode > 0,
			// step > 0 and endCode > initialCode. Anything else, including a null toRemote, a step
			// of 0 or to <= from, adds only initialCode, which is 0 when fromRemote is null.
			try
			{
                baseForm.ShowWaitCursor();

                Remote newRemote = null;
                uint initialCode, endCode;
                // Both codes start at 0 so that a missing fromRemote or toRemote falls through to
                // the single-code path.
                initialCode = endCode = 0;
                // rnd stays 0 unless fromRemote is a RollingCodeRemote, and every generated remote
                // gets the same rnd as the first one.
                int rnd = 0;

                if (fromRemote != null)
                {
                    initialCode = fromRemote.Code;
                    if (fromRemote is RollingCodeRemote)
                    {
                        rnd = ((RollingCodeRemote)fromRemote).Rnd;
                    }
                }

                if (toRemote != null)
                {
                    endCode = toRemote.Code;
                }


                bool continueAppend = true;
                // Example: from 100 to 110 with step 5 adds codes 100, 105 and 110. With step 4 it
                // adds 100, 104 and 108, because the end code is only reached when (end - start)
                // is a multiple of step.
                if ((endCode > 0) && (step > 0) && (endCode > initialCode))
                {
                    // Code Range
                    for (uint code = initialCode; code <= endCode; code = (uint)(code + step))
                    {
                        // Create remote
                        newRemote = RemotesFactory.getRemote(currentSettings.SelectedCU.CodingType);
                        newRemote.Code = code;
                        if (rnd > 0)
                        {
                            ((RollingCodeRemote)newRemote).Rnd = rnd;
                        }

                        // An empty description or empty notes leaves whatever value
                        // GetMemoryRecord or the factory already set.
                        if ((description != null) && (description.Length > 0))
                        {
                            newRemote.Description = description;
                        }

                        MemoryRecord rec = GetMemoryRecord(newRemote);
                        if ((notes!= null) && (notes.Length > 0))
                        {
                            rec.Notes = notes;
                        }

                        // This hook lets subclasses complete the record after the description and
                        // notes are set but before it is stored.
                        FillRecordForInsert(ref rec);

                        // In non-advanced mode the record is first inserted into SelectedCU's
                        // memory. A null result means that insert failed, and for a duplicate the
                        // user chooses whether to go on.
                        if (!advancedMode)
                        {
                            rec = AppendMemoryRecord(rec, ref continueAppend);
                        }
                        // In the range path a null record is skipped and the loop carries on,
                        // unless the user declined to continue.
                        if (rec != null)
                        {
                            // A match in the current installation overwrites the description and
                            // notes given by the caller.
                            GetNameFromCurrentInstallation(rec);

                            // The first failed add aborts the whole range. Codes already added
                            // before it stay in memory.
                            if (!CurrentSettings.InternalMemory.AddMemoryRecord(rec, true))
                            {
                                if (string.IsNullOrEmpty(CurrentSettings.InternalMemory.ErrorDetail))
                                {
                                    baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error_adding_codes);
                                }
                                else
                                {
                                    baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, CurrentSettings.InternalMemory.ErrorDetail);
                                }

                                return false;
                            }
                        }
                        // continueAppend can only turn false in non-advanced mode, after the user
                        // answers No to the duplicate prompt.
                        if (!continueAppend)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Single code
                    newRemote = RemotesFactory.getRemote(currentSettings.SelectedCU.CodingType);
                    newRemote.Code = initialCode;
                    if (rnd > 0)
                    {
                        ((RollingCodeRemote)newRemote).Rnd = rnd;
                    }

                    if ((description != null) && (description.Length > 0))
                    {
                        newRemote.Description = description;
                    }

                    MemoryRecord rec = GetMemoryRecord(newRemote);

                    if ((notes!= null) && (notes.Length > 0))
                    {
                        rec.Notes = notes;
                    }

                    FillRecordForInsert(ref rec);

                    // Unlike the range path, a null record here ends the call with false.
                    if (!advancedMode)
                    {
                        rec = AppendMemoryRecord(rec, ref continueAppend);
                    }
                    if (rec != null)
                    {
                        GetNameFromCurrentInstallation(rec);

                        if (!CurrentSettings.InternalMemory.AddMemoryRecord(rec, true))
                        {
                            if (string.IsNullOrEmpty(CurrentSettings.InternalMemory.ErrorDetail))
                            {
                                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error_adding_codes);
                            }
                            else
                            {
                                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, CurrentSettings.InternalMemory.ErrorDetail);
                            }
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
			}
			catch(Exception ex)
			{											
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
				return false;
			}
			finally
			{
				baseForm.HideWaitCursor();
			}
        }

		/// <summary>
		/// Cast a string error code received from memory to a real error.
		/// </summary>
		/// <param name="errorCode">The string error code</param>
		/// <returns>The string error code</returns>
		protected string GetMemoryError(string errorCode)
		{
			// Maps a device error code to the resource string "mem_err_" + code. If that resource
			// is missing, the raw code itself is returned.
			string strError;
            // Obtain from resources
			try
			{
				strError = ModuleResources.ResourceManager.GetString("mem_err_" + errorCode);
			}
			catch
			{
				// This fallback applies only when the lookup throws. A missing key returns null
				// and is handled below instead.
				strError = "Memory Error = " + errorCode; 
			}                

			if (strError == null)
			{						
				strError = errorCode;
			}
			return strError;
		}

        /// <summary>
        /// Search in current installation for a remote and want its description and notes
        /// </summary>
        /// <param name="rec">The remote to search for</param>
        private void GetNameFromCurrentInstallation(MemoryRecord rec)
        {
            // Only the first installation match, found with the exact flag set to true, supplies
            // the description and notes. Lookup errors are logged and the record is left
            // unchanged.
            try
            {
                if (applicationData.CurrentInstallation != null)
                {
                    MemoryRecord[] records = applicationData.CurrentInstallation.FindRemote(rec, true);
                    if (records.Length > 0)
                    {
                        rec.Description = records[0].Description;
                        rec.Notes = records[0].Notes;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetNameFromCurrentInstallation", ex.Message);
            }
        }

        /// <summary>
        /// Search in current installation for a remote and update their name
        /// </summary>
        /// <param name="rec">The remote to search for</param>
        private void SetNameInCurrentInstallation(MemoryRecord rec)
        {
            // Every installation match, found with the exact flag set to false, receives the
            // record's description and notes, so one edit can rename several entries.
            try
            {
                if (applicationData.CurrentInstallation != null)
                {
                    MemoryRecord[] records = applicationData.CurrentInstallation.FindRemote(rec, false);
                    if (records.Length > 0)
                    {

                        for (int index = 0; index < records.Length; index++)
                        {
                            records[index].Description = rec.Description;
                            records[index].Notes = rec.Notes;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "SetNameInCurrentInstallation", ex.Message);
            }
        }

        /// <summary>
        /// Remove remote controls from memory.
        /// </summary>
        /// <param name="r">The remote controls to remove</param>		
        public bool RemoveRemotes(MemoryRecord [] r)
        {
            // Records are removed one at a time. A failure stops the loop and leaves earlier
            // removals in place. Cancelling returns true.
            try
            {
                parentPanel.ShowWaitPanel(ModuleResources.wait);
                if (baseForm.ShowMessage(MessageTypeEnum.CONFIRM, MessageBoxButtons.OKCancel, ModuleResources.confirm_delete) == DialogResult.OK)
                {
                    foreach (MemoryRecord rec in r)
                    {
                        if (!advancedMode)
                        {
                            // In non-advanced mode a record that is not found only shows a
                            // message, and the loop goes on.
                            DeleteMemoryRecord(rec);
                        }
                        else
                        {
                            if (!CurrentSettings.InternalMemory.RemoveMemoryRecord(rec))
                            {
                                throw new Exception(CurrentSettings.InternalMemory.ErrorDetail);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
                return false;
            }
            finally
            {
                parentPanel.HideWaitPanel();
            }
        }


        /// <summary>
        /// Update a remote control at memory.
        /// </summary>
        /// <param name="rec">The record to update</param>
        public bool UpdateRemote(MemoryRecord rec)
        {
            try
            {
                parentPanel.ShowWaitPanel(ModuleResources.wait);

                // Non-advanced mode updates the record in the unit, then writes the returned
                // record back at the index where it is found.
                if (!AdvancedMode)
                {
                    // Update in CU
                    rec = CurrentSettings.InternalMemory.UpdateRecord(rec);                    

                    if (rec != null)
                    {
                        // Update in memory
                        int index = currentSettings.InternalMemory.FindMemoryRecord(rec);

                        // Update in memory
                        CurrentSettings.InternalMemory.SetMemoryRecord(index, rec);                    
                    }
                }
                else
                {
                    // First try update in CU
                    SetNameInCurrentInstallation(rec);                             
                    // Update in memory
                    if (!CurrentSettings.InternalMemory.SetMemoryRecord(rec.Address, rec))
                    {
                        throw new Exception(CurrentSettings.InternalMemory.ErrorDetail);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
                return false;
            }
            finally
            {
                parentPanel.HideWaitPanel();
            }
        }				
        
        /// <summary>
        /// Update a remote control at memory.
        /// </summary>
        /// <param name="rec">The record to update</param>
        public bool UpdateRemote(MemoryRecord [] records)
        {
            // Records are processed in order. In advanced mode the first failure throws and leaves
            // earlier records updated.
            try
            {
                parentPanel.ShowWaitPanel(ModuleResources.wait);

                if (!AdvancedMode)
                {
                    // Update in CU
                    for(int i = 0; i != records.Length; ++i)
                    {
                        MemoryRecord rec = records[i];

                        rec = CurrentSettings.InternalMemory.UpdateRecord(rec);                    

                        if (rec != null)
                        {
                            // Update in memory
                            int index = currentSettings.InternalMemory.FindMemoryRecord(rec);

                            // Update in memory
                            CurrentSettings.InternalMemory.SetMemoryRecord(index, rec);                    
                        }
                    }
                }
                else
                {
                    // First try update in CU
                    for(int i = 0; i != records.Length; ++i)
                    {
                        MemoryRecord rec = records [i];

                        SetNameInCurrentInstallation(rec);                             
                        // Update in memory
                        if (!CurrentSettings.InternalMemory.SetMemoryRecord(rec.Address, rec))
                        {
                            throw new Exception(CurrentSettings.InternalMemory.ErrorDetail);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
                return false;
            }
            finally
            {
                parentPanel.HideWaitPanel();
            }
        }				

        /// <summary>
        /// Search on current CU for a specific remote
        /// </summary>
        /// <param name="r">The Remote to search for</param>
        public virtual List<MemoryRecord> FindRemote(MemoryRecord r, bool showWarning)
        {
            List<MemoryRecord> recs = new List<MemoryRecord>();
            // First search in memory
            if (advancedMode)
            {
                // Advanced mode searches only the in-program memory, while the other mode asks
                // SelectedCU's memory.
                int index = currentSettings.InternalMemory.FindMemoryRecord(r);

                if (index >= 0)
                {
                    // Found in table, retrieve             
                    recs.Add(CurrentSettings.InternalMemory.GetMemoryRecord(index));
                }
                else if (showWarning)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error_code_not_found);
                }
            }
            else
            {
                MemoryRecord rec = FindMemoryRecord(r, showWarning);
                if (rec != null)
                {
                    recs.Add(rec);
                }
            }

            return recs;
        }


        public virtual bool Save()
        {
			
			try
			{                	
				parentPanel.ShowWaitPanel(ModuleResources.wait, true);

				if (!CurrentSettings.InternalMemory.Save())
				{
					throw new Exception(CurrentSettings.InternalMemory.ErrorDetail);
				}  
				return true;			
			}
			catch(Exception ex)
			{
				// The exception message is treated as a device error code and translated through
				// GetMemoryError.
				string detail = GetMemoryError(ex.Message);					
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, detail);
				return false;
			}
			finally
			{                
				parentPanel.HideWaitPanel();
			}
		}		
        
				
		/// <summary>
		/// Serialize the current CU to clipboard.
		/// </summary>		
		/// <returns>If everything is ok</returns>
		public virtual bool Copy()
		{
            try
            {
				Nice.Systems.Configurations.ControlUnits.IO.CUSerializer cuSerializer = 
					new Nice.Systems.Configurations.ControlUnits.IO.CUSerializer();
                // The selected unit's Id, Family and Image are copied onto InternalCU before it is
                // serialized, so the copy carries the selected unit's identity. This also changes
                // InternalCU itself.
                if (currentSettings.SelectedCU != null)
                {
                    currentSettings.InternalCU.Id = currentSettings.SelectedCU.Id;
                    currentSettings.InternalCU.Family = currentSettings.SelectedCU.Family;
                    currentSettings.InternalCU.Image = currentSettings.SelectedCU.Image;
                }
				System.Xml.XmlDocument newDoc = cuSerializer.GetXMLDocument(currentSettings.InternalCU);
				this.applicationData.ControlUnitClipboard = newDoc;
				return true;
			}
			catch(Exception ex)
			{
				string detail = GetMemoryError(ex.Message);								
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, detail);
				return false;
			}
		}


		/// <summary>
		/// Deserializes from the clipboard a CU and set it into the InternalCU of current settings.
		/// </summary>
		/// <returns>If everything is ok</returns>
		public virtual bool Paste()
		{
			try
			{
				Nice.Systems.Configurations.ControlUnits.IO.CUSerializer cuSerializer = 
					new Nice.Systems.Configurations.ControlUnits.IO.CUSerializer();
				// The clipboard document is deserialized before the password check. InternalCU is
				// replaced only if the check passes, and otherwise stays as it was.
				ControlUnit newCU = cuSerializer.GetControlUnit(this.applicationData.ControlUnitClipboard);

				bool ret = this.CheckCUPassword(newCU);

				if (ret)
				{
					currentSettings.InternalCU = newCU;
				}

				return ret;
			}
			catch(Exception ex)
			{
				string detail = GetMemoryError(ex.Message);								
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, detail);
				return false;
			}
		}


		/// <summary>
		/// Checks if the paste functions of the tray list have to be enabled or disabled.
		/// </summary>
		/// <returns>TRUE if the paste should be enabled</returns>
		public virtual bool IsPasteEnabled()
		{
			// The base controller never enables paste. Subclasses decide.
			return false;
		}

        #endregion

		
		#region protected Methods     

        /// <summary>
        /// Check password to know if has access to a specific CU
        /// </summary>
        /// <param name="cu">The CU to check for</param>
        /// <returns>True if password is right, false otherwise</returns>
        protected virtual bool CheckCUPassword(ControlUnit cu)
        {
            // The base controller accepts every unit. Subclasses that protect units override this.
            return true;
        }
		#endregion


		#region Internal methods
		/// <summary>
		/// Reads a Control Unit from a file served with the fileName.
		/// </summary>
		/// <param name="fileName">The path of the file where the CU is</param>
		/// <returns>The recovered CU, null if there was an error</returns>
		protected ControlUnit ReadFromFile(string fileName) 
		{
			try
			{
				this.ParentPanel.ShowWaitPanel(ModuleResources.wait);

                ControlUnit cu = new CUSerializer().ReadFromFile(fileName);
				return cu;
			}
			catch(Exception ex) 
			{
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
				return null;
			}
			finally
			{
				this.ParentPanel.HideWaitPanel();
			}
		}


		/// <summary>
		/// Writes a Control Unit to a file.
		/// </summary>
		/// <param name="fileName">The name of the file where the CU will be saved</param>
		/// <returns>True if all the operation goes correctly, false otherwise</returns>
		public virtual bool WriteFile(string fileName)
		{
			try
			{
                // InternalCU is stamped with the selected unit's identity the same way as in Copy,
                // so files and clipboard copies match.
                if (currentSettings.SelectedCU != null)
                {
                    currentSettings.InternalCU.Id = currentSettings.SelectedCU.Id;
                    currentSettings.InternalCU.Family = currentSettings.SelectedCU.Family;
                    currentSettings.InternalCU.Image = currentSettings.SelectedCU.Image;
                }
				// A blank or whitespace-only description is rejected before anything is written,
				// though HideWaitPanel still runs in finally.
				if (this.currentSettings.InternalCU.Description == null || this.currentSettings.InternalCU.Description.Trim().Length == 0)
				{
                    throw new System.Exception(ModuleResources.specify_descr);
                }

				this.ParentPanel.ShowWaitPanel(ModuleResources.wait);

				CUSerializer cuSerializer = new CUSerializer();
				cuSerializer.WriteToFile(fileName, this.currentSettings.InternalCU);

				return true;
			}
			catch(Exception ex)
			{
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
				return false;
			}		
			finally
			{
				this.ParentPanel.HideWaitPanel();
			}
		}
		#endregion

		#region New/Edit/Delete of MemoryRecord methods

		/// <summary>
		/// Append a record to the selected CU.
		/// </summary>
		/// <param name="record">Record to append</param>
		/// <param name="continueAppend">True if we need to wait for the user response, false otherwise</param>
		/// <returns>The record result if everything goes right, null otherwise</returns>
		public MemoryRecord AppendMemoryRecord(MemoryRecord record, ref bool continueAppend)
		{				
			try
			{
				// The record is inserted into SelectedCU's memory, not into InternalMemory. A null
				// result is treated as a code that already exists.
				MemoryRecord newRecord = currentSettings.SelectedCU.InternalMemory.InsertRecord(record);

                if (newRecord == null)
                {
                    // Yes means keep going with the rest of a range. No stops it after this
                    // record.
                    continueAppend = baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.YesNo, ModuleResources.error_code_exists) == DialogResult.Yes;
                }
                
                return newRecord;
			}
			catch(Exception ex)
			{
				baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
				return null;
			}					
		}

		/// <summary>
		/// Search a remote from current CU
		/// </summary>
		/// <param name="record">Record to search</param>
		/// <param name="showWarning">True if has to show a warning dialog if the remote is not found, false otherwise</param>
		/// <returns>The record result if was found, null otherwise</returns>
		public MemoryRecord FindMemoryRecord(MemoryRecord record, bool showWarning)
		{
			try
			{
				baseForm.ShowWaitCursor();
				// Errors are shown only when showWarning is set, so silent lookups return null
				// without any dialog.
				MemoryRecord ret = currentSettings.SelectedCU.InternalMemory.FindRecord(record);

                // See if have it in the CU
                if (ret == null)
				{ 
                    if (showWarning)
                    {
                        baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error_code_not_found);                        
                    }                       
				}
                
                return ret;
			}
			catch(Exception ex)
			{
                if (showWarning)
                {
                    baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);                    
                }
				return null;
			}					
			finally
			{
				baseForm.HideWaitCursor();
			}
		}

        public bool DeleteMemoryRecord(MemoryRecord rec)
		{
			try
			{				
				// This returns true even when nothing was deleted. A missing record is reported
				// only by a message.
				MemoryRecord deletedRecord = currentSettings.SelectedCU.InternalMemory.DeleteRecord(rec);

				if (deletedRecord == null)
				{ 
                    baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.error_code_not_found);                    
				}
				return true;
			}
			catch(Exception ex)
			{
                baseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);                                    
				return false;
			}					
		}

		#endregion

		#region Abstract Methods
		/// <summary>
		/// Show a edit window to modify a remote on a specific type of CU.
		/// </summary>
		/// <param name="r">The remote to edit</param>
		/// <returns>The edited remote</returns>
		public abstract MemoryRecord GetMemoryRecord(Remote r);

		/// <summary>
		/// Initilize the System.Remote.RemoteMemory InternalMemory.
		/// </summary>
		public abstract void InitMemory();
		#endregion

		#region IExecutable

		public bool IsExecutionCancelled
		{
			get
			{
				return this.executionCancelled;
			}
		}
		#endregion
	}
}
