/*
 * Base toolbar panel for control unit screens that adds a Print button and an Installation
 * drop-down and moves control units between the panel and the current installation. Loading an
 * installation CU serializes it to XML, places it briefly in applicationData.ControlUnitClipboard
 * and calls the overridable PasteFromClipBoard; saving or adding runs back through
 * CopyToClipBoard, and each path restores the earlier clipboard in finally. lastSelectedCU records
 * which listed installation CU the Save item overwrites. A data source value and a dirty flag kept
 * in step with the controller's memory choose the warning shown when Back or Home would drop
 * edits.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Xml;
using Nice.BluePC.Installations;
using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.Installations;
using Nice.Systems.Configurations.ControlUnits.IO;
using Nice.Windows.Forms;

#endregion

namespace Nice.BluePC.ControlUnits
{
    public class CUPanel : BasePanel
    {
        #region private fields
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Read here for the print report, the dirty checks, the paste flag and the cancelled
        /// state, but not assigned in this class, so those paths need it set first.
        /// </summary>
        protected CUController controller;
        /// <summary>
        /// Persists the current installation after UpdateSelectedCU or AddToInstallation changes
        /// it.
        /// </summary>
        protected OBoxInstController instController;                

        /// <summary>
        /// Stays null until the first CreateInstallationMenu call builds it; later calls reuse it
        /// and only rebuild the CU entries.
        /// </summary>
        private ToolStripDropDownButton instButton;
        private ToolStripButton printButton;
        private ToolStripMenuItem miInstallation;
        private ToolStripMenuItem miSaveInstallation;
        private ToolStripMenuItem miAddToInstallation;
        /// <summary>
        /// Index in CurrentInstallation.ControlUnits of the entry the Save item overwrites; -1
        /// means none is selected, and UpdateSelectedCU then does nothing.
        /// </summary>
        private int lastSelectedCU;

        /// <summary>
        /// Where the CU data now shown in the panel came from; CheckIfModified picks its exit
        /// warning from this value.
        /// </summary>
        public enum ControlUnitDataSources
        {
            Undefined,
            Memory,
            Device,
            File,
            Installation
        }

        /// <summary>
        /// Fixed by the first CUDataSourceChange call while still Undefined; afterwards only
        /// CUDataSourceAcceptChanges can move it, and only away from Memory.
        /// </summary>
        private ControlUnitDataSources _cuDataSource;
        /// <summary>
        /// Mirrors the memory's IsDirty flag through InternalMemory_PropertyChanged; when false,
        /// CheckIfModified falls back to the generic warning even if the memory is dirty.
        /// </summary>
        private bool _cuDataSourceDirty;
        #endregion

        /// <summary>
        /// Disposes the designer container and then lets the base panel release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Cleared while this code itself changes Checked on CU menu items, so the CheckedChanged
        /// events that raises are ignored rather than starting another selection.
        /// </summary>
        private bool enableCheckEvent = true;
        #region CUPanel

        /// <summary>
        /// Builds only the component container; the installation controller, Print button and data
        /// source setup are done only by the other constructor.
        /// </summary>
        public CUPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// newControlUnit marks the panel's data as created in memory instead of loaded from a
        /// source.
        /// </summary>
        public CUPanel(BaseForm parentBaseForm, ApplicationData applicationData, bool newControlUnit)
            : base(parentBaseForm, applicationData)
        {
            InitializeComponent();            

            // Used later to write the installation to storage after it is changed.
            this.instController = new OBoxInstController(parentBaseForm, applicationData);            

            // No installation CU is selected yet, so Save cannot overwrite anything.
            this.lastSelectedCU = -1;

            #region Print
            // Print button placed on the right of the main tool strip with the image above the
            // text.
            printButton = new ToolStripButton();
            printButton.Image = global::Nice.BluePC.ControlUnits.Resources.print;
            printButton.Text = ModuleResources.print;
            printButton.ImageScaling = ToolStripItemImageScaling.None;
            printButton.ImageTransparentColor = Color.Transparent;
            printButton.ImageAlign = ContentAlignment.TopCenter;
            printButton.TextAlign = ContentAlignment.TopCenter;
            printButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printButton.AutoSize = true;
            printButton.Alignment = ToolStripItemAlignment.Right;
            printButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            printButton.Margin = new Padding(4, 1, 0, 2);

            // Opens the report for the controller's current CU.
            printButton.Click += new EventHandler(printButton_Click);

            this.MainToolStrip.Items.Add(printButton);          
            #endregion

            // Start undefined and clean, so the first CUDataSourceChange call decides the real
            // source.
            _cuDataSource = ControlUnitDataSources.Undefined;
            _cuDataSourceDirty = false;

            // With the source Undefined, CUDataSourceChange sets it to Memory; if controller is
            // still null here the flag becomes true and the empty catches skip the event hookup.
            if (newControlUnit)
            {
                CUDataSourceChange(CUPanel.ControlUnitDataSources.Memory);
            }
        }

        // Print report
        private void printButton_Click(object sender, EventArgs e)
        {            
            // Shows the report for the controller's internal CU and disposes the form once
            // ViewCUReport returns.
            Nice.BluePC.ControlUnits.Reports.ViewReportForm form = new Nice.BluePC.ControlUnits.Reports.ViewReportForm();
            form.ViewCUReport(controller.CurrentSettings.InternalCU);
            form.Dispose();
        }
        #endregion

        #region Installation

        //Crea il menu Installation
        protected void CreateInstallationMenu(ControlUnit cu)
        {
            #region Crea il menu (solo se il bottone non è stato creato, e quindi è la prima volta che si apre il programma)
            // Builds the drop-down once; the layout is header, separator, CU entries, separator,
            // Save, Add, and the removal loop below depends on it.
            if (this.instButton == null)
            {
                this.instButton = new ToolStripDropDownButton();
                this.instButton.Image = global::Nice.BluePC.ControlUnits.Resources.add_rem_inst;
                this.instButton.Text = ModuleResources.installation;
                this.instButton.ImageScaling = ToolStripItemImageScaling.None;
                this.instButton.ImageTransparentColor = Color.Transparent;
                this.instButton.ImageAlign = ContentAlignment.TopCenter;
                this.instButton.TextAlign = ContentAlignment.TopCenter;
                this.instButton.TextImageRelation = TextImageRelation.ImageAboveText;
                this.instButton.AutoSize = true;
                this.instButton.Alignment = ToolStripItemAlignment.Right;
                this.instButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.instButton.Margin = new Padding(4, 1, 0, 2);

                // Header entry showing the installation description; it has no click handler and
                // no Tag, so the CU-item loops skip it.
                miInstallation = new ToolStripMenuItem();
                miInstallation.BackgroundImage = global::Nice.BluePC.ControlUnits.Resources.sfondo_header22;
                miInstallation.BackgroundImageLayout = ImageLayout.Tile;
                miInstallation.Font = new Font(this.MainToolStrip.Font.Name, this.MainToolStrip.Font.Size, FontStyle.Bold | FontStyle.Italic);               
                this.instButton.DropDownItems.Add(miInstallation);

                // The CU entries are inserted between these two separators, starting at index 2.
                instButton.DropDownItems.Add(new ToolStripSeparator());
                instButton.DropDownItems.Add(new ToolStripSeparator());

                miSaveInstallation = new ToolStripMenuItem();
                miSaveInstallation.Text = ModuleResources.save;
                // Hidden until a CU entry is checked and UpdateSaveMenuItem shows it.
                miSaveInstallation.Visible = false;
                miSaveInstallation.Click += new EventHandler(miSaveInstallation_Click);
                this.instButton.DropDownItems.Add(miSaveInstallation);

                miAddToInstallation = new ToolStripMenuItem();
                miAddToInstallation.Text = ModuleResources.add_to_inst;
                miAddToInstallation.Visible = true;
                miAddToInstallation.Click += new EventHandler(miAddToInstallation_Click);
                this.instButton.DropDownItems.Add(miAddToInstallation);

                this.MainToolStrip.Items.Add(this.instButton);
            }
            #endregion

            #region Crea gli elementi di menù relativi alla CU corrente e alle eventuali altre CU nell'installazione
            // Without a current installation the whole drop-down button is hidden and no entries
            // are built.
            if (applicationData.CurrentInstallation != null)
            {
                OBoxInstallation inst = applicationData.CurrentInstallation;

                miInstallation.Text = inst.Description;

                //rimuovo le vecchie CU che ci sono ancora
                int i;
                // Removes everything between the separators, back to front so indexes stay valid.
                // With two old entries the items are header 0, separator 1, CUs 2 and 3, separator
                // 4, Save 5, so i runs from 3 down to 2; with none, i starts at 1 and nothing is
                // removed.
                for (i = this.instButton.DropDownItems.IndexOf(this.miSaveInstallation) - 2; i >= this.instButton.DropDownItems.IndexOf(this.miInstallation) + 2; i--)
                    this.instButton.DropDownItems.RemoveAt(i);

                //inserisco tante voci di menù quante sono le CU, facendo in modo in modo che siano dello
                //stesso CU Type dell'attuale CU (nel caso in cui assegno una nuova CU).
                int pos = 2;
                // Hidden again before the rebuild; it reappears only if the passed cu is among the
                // listed entries.
                miSaveInstallation.Visible = false;
                // Entries are inserted at pos, which starts just after the first separator, so
                // they keep the installation's order.
                for (int j = 0; j < inst.ControlUnits.Count; j++)
                {
                    ControlUnit ccu = inst.ControlUnits[j];
                    // Lists only installation CUs with the same runtime type and CodingType as cu;
                    // with a null cu no entries are added.
                    if (cu != null && 
                        cu.GetType().Equals(ccu.GetType()) &&
                        cu.CodingType == ccu.CodingType)
                    {
                        ToolStripMenuItem mnuItem = new ToolStripMenuItem();
                        string text = ccu.Description;

                        // Descriptions longer than 28 characters become their first 25 plus "...";
                        // a 30-character description gives 28 characters, one of 28 stays whole.
                        if (text.Length > 28)
                            text = text.Substring(0, 25) + "...";
                        mnuItem.Text = text;

                        // The tooltip keeps the full description that the menu text may have cut.
                        mnuItem.ToolTipText = ccu.Description;
                        mnuItem.CheckOnClick = true;
                        // Checked only for the entry that is the passed cu; that entry also
                        // becomes the Save target.
                        mnuItem.Checked = cu == ccu;

                        //aggiorno il menu dello Save (nel caso della CU corrente)
                        if (mnuItem.Checked)
                        {
                            UpdateSaveMenuItem(ccu);
                        }
                        
                        mnuItem.Tag = ccu;
                        // Hooked after Checked is set, so the initial check does not trigger a
                        // selection.
                        mnuItem.CheckedChanged += new EventHandler(cuMenuItem_CheckedChanged);

                        instButton.DropDownItems.Insert(pos++, mnuItem);
                    }
                }
                // Shown whenever an installation exists, even if no CU matched the filter.
                instButton.Visible = true;
            }
            else
            {
                instButton.Visible = false;               
            }
            #endregion
        }

        //Chiede al panel di aggiornare la CU con quella corrente (tasto SAVE dell'installazione)
        void miSaveInstallation_Click(object sender, EventArgs e)
        {
            // Save entry: copies the panel into a CU and, after confirmation, overwrites the
            // selected installation CU.
            OnSaveCurrentCU();            
        }

        /// <summary>
        /// Chiede al panel di aggiungere questa CU all'installazione.
        /// </summary>
        void miAddToInstallation_Click(object sender, EventArgs e)
        {
            // Add entry: copies the panel into a CU and, after confirmation, appends it to the
            // installation.
            OnAddToInstallation();
        }

        //Chiede al panel di selezionare la CU nell'installazione corrente
        void cuMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item, so this runs whether it became checked or
            // unchecked; either way it tries to load that CU with a confirmation and without
            // clearing the memory dirty flag. On success the entry is forced checked, the others
            // unchecked and the Save target moved to it; on failure it is unchecked.
            if (enableCheckEvent)
            {
                try
                {
                    enableCheckEvent = false;

                    // The Tag was set to the installation CU when the entry was built.
                    ControlUnit cu = (ControlUnit)((ToolStripMenuItem)sender).Tag;
                    if (OnSelectInstallationCU(cu, true, false))
                    {
                        ((ToolStripMenuItem)sender).Checked = true;
                        foreach (ToolStripItem mi in instButton.DropDownItems)
                        {
                            // Only CU entries carry a ControlUnit Tag; header, separators, Save
                            // and Add are left alone.
                            ControlUnit item = (mi.Tag != null && mi.Tag is ControlUnit) ? (ControlUnit)mi.Tag : null;
                            if (item != null && mi != sender)
                            {
                                ((ToolStripMenuItem)mi).Checked = false;
                            }
                        }
                        UpdateSaveMenuItem(cu);
                    }
                    else
                    {
                        ((ToolStripMenuItem)sender).Checked = false;
                    }
                }
                finally
                {
                    // Restored in finally so an exception during selection cannot leave menu
                    // events disabled.
                    enableCheckEvent = true;
                }
            }
        }

        // Aggiorna la voce "Salva modifiche su ..."
        private void UpdateSaveMenuItem(ControlUnit cu)
        {
            {
                // Same 28-character limit as the CU entries; the tooltip below keeps the full
                // description.
                string text = cu.Description;

                if (text.Length > 28)
                    text = text.Substring(0, 25) + "...";
                miSaveInstallation.Text = ModuleResources.save_changes + " \"" + text + "\"";
            }

            miSaveInstallation.ToolTipText = ModuleResources.save_changes + " \"" + cu.Description + "\"";
            miSaveInstallation.Visible = true;
            // Records the CU's position for UpdateSelectedCU; it becomes -1 if the installation
            // does not hold this CU.
            lastSelectedCU = applicationData.CurrentInstallation.ControlUnits.IndexOf(cu);
        }
        #endregion

        #region protected Methods
        //Nasconde lo stato di CU in uso (quindi non devo più aggiornare la CU <se quella attiva nell'installazione> con i dati del pannello
        protected void ResetSelectedCU()
        {
            // Unchecks every CU entry with events disabled and hides Save; with lastSelectedCU at
            // -1 a later save writes nothing.
            try
            {
                enableCheckEvent = false;
                foreach (ToolStripItem mi in instButton.DropDownItems)
                {
                    ControlUnit item = (mi.Tag != null && mi.Tag is ControlUnit) ? (ControlUnit)mi.Tag : null;
                    if (item != null)
                    {
                        ((ToolStripMenuItem)mi).Checked = false;
                    }
                }               
                this.miSaveInstallation.Visible = false;
                this.lastSelectedCU = -1;
            }
            finally
            {
                enableCheckEvent = true;
            }
        }

        /// <summary>
        /// In questo caso viene esplicitamente chiesta la modifica (tasto Save dell'installazione)
        /// </summary>
        protected void UpdateSelectedCU(ControlUnit cu)
        {
            // Needs a description that is not empty or only spaces. Replaces the entry at
            // lastSelectedCU, saves the installation, rebuilds the menu around cu and marks the
            // data as matching the installation. Any exception, including the description check,
            // is shown as an error message instead of propagating.
            try
            {
                if (cu.Description == null || cu.Description.Trim().Length == 0)
                {
                    throw new Exception(ModuleResources.specify_cu_descr);
                }

                // With nothing selected the call is a silent no-op.
                if (this.lastSelectedCU != -1)
                {
                    this.applicationData.CurrentInstallation.SetControlUnit(this.lastSelectedCU, cu);
                    this.instController.WriteInstallation(this.applicationData.CurrentInstallation);
                    CreateInstallationMenu(cu);
                    // A Memory source becomes Installation and is marked clean; an Installation
                    // source is marked clean; other sources are left unchanged.
                    CUDataSourceAcceptChanges(CUPanel.ControlUnitDataSources.Installation);
                }
            }
            catch (Exception ex)
            {
                parentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
            }
        }

        /// <summary>
        /// L'aggiunta di una CU all'installazione, pur essendo una richiesta di modifica dell'installazione,
        /// prevede il cambiamento della CU selezionata.
        /// </summary>
        protected void AddToInstallation(ControlUnit cu)
        {
            // Rejects an empty description and a description already used in the installation,
            // where FindCUByDescription returns -1 when none matches. After adding and saving, the
            // menu is rebuilt with cu, so if the list holds it, it is checked and becomes the Save
            // target through UpdateSaveMenuItem.
            try
            {
                OBoxInstallation inst = applicationData.CurrentInstallation;
                if (cu.Description == null || cu.Description.Trim().Length == 0)
                {
                    throw new Exception(ModuleResources.specify_cu_descr);
                }

                if (inst.FindCUByDescription(cu.Description) != -1)
                {
                    throw new Exception(ModuleResources.cu_descr_exists);
                }
                inst.AddControlUnit(cu);
                this.instController.WriteInstallation(this.applicationData.CurrentInstallation);
                //Aggiorna il menu dell'installazione
                CreateInstallationMenu(cu);
            }
            catch (Exception ex)
            {
                parentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ex.Message);
            }
        }
        #endregion

        #region Virtual metho
        //Metodo override-abile usato per la selezione di una CU presente nell'installazione
        public virtual bool OnSelectInstallationCU(ControlUnit cu)
        {
            // Loads the CU with no confirmation and marks the memory clean afterwards.
            return this.OnSelectInstallationCU(cu, false, true);
        }

        //Seleziona il memory index i, ma non modifica la descrizione
        public virtual void SelectMemoryIndex(int index)
        {
        }

        /// <summary>
        /// Loads the CU with confirmation, keeps the memory dirty state, and rebuilds the menu
        /// around it only when loading succeeds.
        /// </summary>
        public virtual bool OnMergeInstallationCU(ControlUnit cu)
        {                   
            if (OnSelectInstallationCU(cu, true, false))
            {                
                this.CreateInstallationMenu(cu);
                return true;
            }                       
            return false;
        }

        //cu: nuova CU, ask: se e' il caso lancia la pagina di conferma, acceptMemoyChanges: segna o meno la memoria come "pulita"
        public virtual bool OnSelectInstallationCU(ControlUnit cu, bool ask, bool acceptMemoryChanges)
        {
            // Held outside try so finally can restore whatever clipboard was there before.
            XmlDocument clp = null;
            try
            {
                // A false ask lets the subclass paste without asking; finally resets the flag to
                // false.
                this.controller.PasteWithoutAsk = !ask;
                // recupero la  CU selezionata
                CUSerializer serializer = new CUSerializer();
                XmlDocument doc = serializer.GetXMLDocument(cu);

                // Salvo la clipboard precedente
                clp = applicationData.ControlUnitClipboard;
                // PasteFromClipBoard reads from the application clipboard, so the chosen CU is
                // placed there for the paste and removed again in finally.
                applicationData.ControlUnitClipboard = doc;

                // Incollo senza chiedere conferma la clipboard alla CU corrente
                if (PasteFromClipBoard())
                {
                    // Fixes the source to Installation only if it was still Undefined; otherwise
                    // this just refreshes the dirty flag.
                    CUDataSourceChange(ControlUnitDataSources.Installation);

                    if (acceptMemoryChanges)
                    {                        
                        // Clears the dirty flag on CurrentSettings.InternalMemory, so the loaded
                        // data does not count as an unsaved edit.
                        controller.CurrentSettings.InternalMemory.IsDirty = false;                        
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Any failure, including in serialization, reports the CU as not loaded.
                return false;
            }
            finally
            {
                // Runs on every path: clears the paste flag, restores the old clipboard and
                // refilters the main menu.
                this.controller.PasteWithoutAsk = false;
                // reimposto la clipboard precedente
                applicationData.ControlUnitClipboard = clp;
                this.MainMenuControl.Filter();
            }
        }

        //Metodo override-abile per il salvataggio di una CU
        protected virtual void OnSaveCurrentCU()
        {
            // CopyToClipBoard overwrites the application clipboard, so the earlier value is saved
            // first and restored in finally.
            XmlDocument clp = null;
            try
            {
                // recupero la  CU creata dal pannello corrente
                CUSerializer serializer = new CUSerializer();

                // Salvo la clipboard precedente
                clp = applicationData.ControlUnitClipboard;

                // copio da pannello a clipboard
                if (this.CopyToClipBoard())
                {
                    // Reads back the CU the subclass wrote to the clipboard; its description goes
                    // in the overwrite confirmation.
                    ControlUnit cu = serializer.GetControlUnit(applicationData.ControlUnitClipboard);
                    if (parentBaseForm.ShowMessage(MessageTypeEnum.CONFIRM, MessageBoxButtons.OKCancel, ModuleResources.overwrite_cu_inst +
                        " \"" + cu.Description + "\". " + ModuleResources.confirm) == DialogResult.OK)
                    {
                        // Only an OK answer overwrites; exceptions from copying or reading are
                        // swallowed with no message.
                        this.UpdateSelectedCU(cu);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // reimposto la clipboard precedente
                applicationData.ControlUnitClipboard = clp;
                this.MainMenuControl.Filter();
            }
        }

        /// <summary>
        /// Same clipboard round trip as OnSaveCurrentCU, but an OK answer adds the CU to the
        /// installation rather than overwriting one.
        /// </summary>
        protected virtual void OnAddToInstallation()
        {
            XmlDocument clp = null;
            try
            {
                // recupero la  CU creata dal pannello corrente
                CUSerializer serializer = new CUSerializer();

                // Salvo la clipboard precedente
                clp = applicationData.ControlUnitClipboard;

                // copio da pannello a clipboard
                if (this.CopyToClipBoard())
                {
                    ControlUnit cu = serializer.GetControlUnit(applicationData.ControlUnitClipboard);
                    if (this.parentBaseForm.ShowMessage(MessageTypeEnum.CONFIRM, MessageBoxButtons.OKCancel,  ModuleResources.add_cu_inst + " \"" + cu.Description + "\"?") == DialogResult.OK)
                        this.AddToInstallation(cu);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // reimposto la clipboard precedente
                applicationData.ControlUnitClipboard = clp;
                this.MainMenuControl.Filter();
            }
        }
        #endregion

        #region protected Methods override

        /// <summary>
        /// Navigation goes ahead only if nothing is unsaved or the user confirms the warning.
        /// </summary>
        protected override void OnButtonBackClick()
        {
            if (this.CheckIfModified())
            {
                base.OnButtonBackClick();
            }
        }

        /// <summary>
        /// Same guard as the Back button before going home.
        /// </summary>
        protected override void OnButtonHomeClick()
        {
            if (this.CheckIfModified())
            {
                base.OnButtonHomeClick();
            }
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Returns true when the memory is clean. Otherwise asks a Yes/No question and returns true
        /// only for Yes. With the source flag dirty the text follows the source: data read from a
        /// device gets the device warning; Memory has no case of its own and gets the generic one.
        /// </summary>
        private bool CheckIfModified()
        {
            if (this.IsDirty())
            {
                if (_cuDataSourceDirty)
                {
                    switch (_cuDataSource)
                    {
                        case (CUPanel.ControlUnitDataSources.Device):
                            {
                                if (this.parentBaseForm.ShowMessage(MessageTypeEnum.SECURE, MessageBoxButtons.YesNo, ModuleResources.rx_exit_warning_device) == DialogResult.Yes)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        case (CUPanel.ControlUnitDataSources.File):
                            {
                                if (this.parentBaseForm.ShowMessage(MessageTypeEnum.SECURE, MessageBoxButtons.YesNo, ModuleResources.rx_exit_warning_file) == DialogResult.Yes)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        case (CUPanel.ControlUnitDataSources.Installation):
                            {
                                if (this.parentBaseForm.ShowMessage(MessageTypeEnum.SECURE, MessageBoxButtons.YesNo, ModuleResources.rx_exit_warning_installation) == DialogResult.Yes)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        case (CUPanel.ControlUnitDataSources.Undefined):
                        default:
                            {
                                if (this.parentBaseForm.ShowMessage(MessageTypeEnum.SECURE, MessageBoxButtons.YesNo, ModuleResources.rx_exit_warning) == DialogResult.Yes)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                    }
                }
                else
                {
                    // Memory is dirty but the source flag is clean, so no source-specific text
                    // applies.
                    if (this.parentBaseForm.ShowMessage(MessageTypeEnum.SECURE, MessageBoxButtons.YesNo, ModuleResources.rx_exit_warning) == DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;

        }

        //Controllo se il pannello è stato modificato
        private bool IsDirty()
        {
            // The single dirty test behind CheckIfModified.
            return this.controller.CurrentSettings.InternalCU.InternalMemory.IsDirty;
        }
        #endregion

        #region protected virtual Methods

        //Da overridare nei pannelli figli in modo da poter customizzare le operazioni
        //si prende dalla clipboard il CU e si copia negli oggetti su pannello
        protected virtual bool PasteFromClipBoard()
        {
            //default
            return true;
        }

        //Questo metodo recupera i dati dal pannello e li copia nella clipboard
        protected virtual bool CopyToClipBoard()
        {
            //default
            return true;           
        }
        #endregion

        #region public virtual Methods
        /// <summary>
        /// Empty hooks for subclasses; this class never calls them.
        /// </summary>
        public virtual void New()
        {
        }

        public virtual void Read()
        {
        }

        public virtual void Reset()
        {
        }

        //Permette di scrivere i valori dal pannello all'oggetto internal memory
        protected virtual void Write()
        {
        }

        /// <summary>
        /// Null, empty and "_" ids all count as separators.
        /// </summary>
        protected bool IsFunctionMenuSeparator(string functionId)
        {
            if (String.IsNullOrEmpty(functionId) || functionId.Equals("_"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion public virtual Methods

        #region public

        /// <summary>
        /// Property che ritorna true se l'ultima lettura o scrittura dei dati della cu su 
        /// memoria è stata abortita
        /// </summary>
        public virtual bool IsExecutionCancelled
        {
            // Forwards the controller's flag for the last memory read or write.
            get { return this.controller.IsExecutionCancelled; }
        }
        #endregion /public

        /// <summary>
        /// The first call while Undefined fixes the source; later calls keep it and only refresh
        /// the dirty flag from memory. The handler is removed before being added so repeated calls
        /// leave one subscription, and the empty catches skip both steps when controller or its
        /// settings are null.
        /// </summary>
        protected void CUDataSourceChange(ControlUnitDataSources dataSource)
        {
            if (_cuDataSource == (ControlUnitDataSources.Undefined))
            {
                _cuDataSource = dataSource;
                if (controller != null)
                    _cuDataSourceDirty = controller.CurrentSettings.InternalCU.InternalMemory.IsDirty;
                else
                    _cuDataSourceDirty = true;
            }
            else
            {
                _cuDataSourceDirty = controller.CurrentSettings.InternalCU.InternalMemory.IsDirty;
            }

            // Unregister event
            try
            {
                controller.CurrentSettings.InternalCU.InternalMemory.PropertyChanged -= new PropertyChangedEventHandler(InternalMemory_PropertyChanged);
            }
            catch { }

            // Register event
            try
            {                
                controller.CurrentSettings.InternalCU.InternalMemory.PropertyChanged += new PropertyChangedEventHandler(InternalMemory_PropertyChanged);
            }
            catch { }
        }

        /// <summary>
        /// From Memory the source moves to dataSource and memory and flag are both marked clean.
        /// Otherwise the flag is cleared only when dataSource matches the current source: after
        /// loading from a file, passing Installation changes nothing.
        /// </summary>
        protected void CUDataSourceAcceptChanges(ControlUnitDataSources dataSource)
        {
            if (_cuDataSource == ControlUnitDataSources.Memory)
            {
                _cuDataSource = dataSource;
                controller.CurrentSettings.InternalCU.InternalMemory.IsDirty = false;
                _cuDataSourceDirty = false;
            }
            else
            {
                if (_cuDataSource == dataSource)
                {
                    _cuDataSourceDirty = false;
                }
            }
        }

        /// <summary>
        /// Reacts only to the "DirtyUpdated" notification from the memory object the controller now
        /// holds; others are ignored, as are exceptions while reading it.
        /// </summary>
        void InternalMemory_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Aggiorno il flag di dirty
            try
            {
                if (sender == controller.CurrentSettings.InternalCU.InternalMemory && e.PropertyName == "DirtyUpdated")
                    _cuDataSourceDirty = controller.CurrentSettings.InternalCU.InternalMemory.IsDirty;
            }
            catch { }
        }

        /// <summary>
        /// For a panel still in Memory, marks both memory and flag dirty so leaving prompts; other
        /// sources are untouched.
        /// </summary>
        protected void CUDataSourceNewMemoryNotify()
        {
            if (_cuDataSource == ControlUnitDataSources.Memory)
            {
                controller.CurrentSettings.InternalCU.InternalMemory.IsDirty = true;
                _cuDataSourceDirty = true;
            }
        }
    }
}
