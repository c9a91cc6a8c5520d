/*
 * Shows a panel where the user picks a remote by family and model from database tables, and can
 * also read a physical remote over the radio to fill those choices. The constructor binds the
 * family list, builds the model list and preselects a family. Each model change rebuilds the
 * shared `remote` field from the selected data row. A successful radio search through the Opera
 * controller selects the matching family and model, then copies the values read from the device
 * onto that rebuilt object. The finished `remote` is then either handed to the SelectRemote
 * subscriber by the select button, or passed on by the forward button to a family-specific panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Nice.Common;
using Nice.Common.Log;
using Nice.Common.Utils;
using Nice.Systems.Remotes;
using Nice.Windows.Forms;
using Nice.Windows.Controls;
using Nice.Systems;
using Nice.Systems.Utils;
using Nice.BluePC.IO;

namespace Nice.BluePC.Remotes
{
    /// <summary>
    /// Pannello per la selezione del telecomando di riferimento
    /// </summary>
    public class SelectRemotePanel : BasePanel {

        /// <summary>
        /// Class name passed to the logger when the model image cannot be loaded.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.Remotes.SelectRemotePanel";

        /// <summary>
        /// Current remote: replaced by a factory-built object on every model change, then filled
        /// with the device's values by SetRemote after a search.
        /// </summary>
        private Nice.Systems.Remotes.Remote remote;
        /// <summary>
        /// Stays false for the whole constructor, so selecting a family there does not start a
        /// search that shows warnings.
        /// </summary>
        private bool initialized = false;

        public delegate void SelectRemoteEventHandler(Nice.Systems.Remotes.Remote r);
        public event SelectRemoteEventHandler SelectRemote;

        /// <summary>
        /// Raised only from the select button; does nothing if no handler is subscribed.
        /// </summary>
        protected void OnSelectRemote(Nice.Systems.Remotes.Remote r) {
            if (SelectRemote != null) {
                SelectRemote(r);
            }
        }


        private Panel panel1;
        private Label lblCode;
        private Label lblCodeRnd;
        private Label lblRemoteChannels;
        private Label label1;
        private Label label7;
        private ComboBox cbRemoteModel;
        private PictureBox imageBox;
        private Label label4;
        private Label label3;
        private Label lblfamilyDescr;
        private ComboBox cbRemoteFamily;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel1;
        public Label label5;
        private TableLayoutPanel tableLayoutPanel2;
        public Label label6;
        private NiceButton btnSelect;
        private NiceButton btnSniffer;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filter passed to GetRemotesList. The constructor assigns the real value only after the
        /// first model list is built, so that first list uses this initial value; the later rebuild
        /// from the family handler uses the passed value.
        /// </summary>
        private CodingTypeEnum codingType = (CodingTypeEnum)0xff;

        /// <summary>
        /// Il pannello di selezione del telecomando
        /// </summary>
        public SelectRemotePanel() {
            InitializeComponent();
        }

        public SelectRemotePanel(BaseForm parentBaseForm,
                                 ApplicationData applicationData,
                                 CodingTypeEnum codingType,
                                 SelectRemoteEventHandler selectRemoteHandler)
            : base(parentBaseForm, applicationData)
        {
            InitializeComponent();
            
            Title = ModuleResources.select_remote;
            // The sniffer button appears only when the activation key has TXTest set.
            btnSniffer.Visible = applicationData.ActivationKey.TXTest;

            // 
            // Costruisco la combobox delle famiglie
            // 
            this.SuspendLayout();

            // ValueMember is "Id", so cbRemoteFamily.SelectedValue is the family Id string that
            // the switches below compare with "OPERA" and "OPERA_868".
            DataTable famiglie = applicationData.DataAccessManager.GetRemotesFamiliesList();

            cbRemoteFamily.ValueMember = "Id";
            cbRemoteFamily.DisplayMember = "Description";
            cbRemoteFamily.DataSource = famiglie;

            cbRemoteModel.ValueMember = "Id";
            cbRemoteModel.DisplayMember = "Description";
            UpdateRemoteModelList();

            // 
            // CASO 1: lettura telecomando reale
            // il chiamnte passa come parametro un SelectRemoteEventHandler
            // dov'è definito una callback eseguita al click sul bottone 'selezione telecomando'
            // 
            if (selectRemoteHandler != null) {
                // Case 1: the caller receives the chosen remote through the event, so the select
                // button replaces the forward navigation.
                this.SelectRemote += selectRemoteHandler;
                btnSelect.Visible = true;
                HideNavigation();
            }
            // 
            // CASO 2: visualizzazione o edit di un telecomando esistente
            // la selezione della famiglia di telecomandi permette:
            // (1) di interrogare il codice del telecomando
            //      se non passato tra i parametri
            // (2) di abilitare il passaggio alla pagina successiva
            // 
            else {
                btnSelect.Visible = false;
            }
        
            this.codingType = codingType;

            this.ResumeLayout();

            // Any event raised here finds initialized false, so no search with warnings runs.
            cbRemoteFamily.SelectedValue = "OPERA";

            // Called explicitly because SelectedValueChanged does not fire when the value is
            // already selected; this makes sure the model list and `remote` exist.
            cbRemoteFamily_SelectedValueChanged(cbRemoteFamily, EventArgs.Empty);
            cbRemoteModel_SelectedValueChanged(cbRemoteModel, EventArgs.Empty);

            // Only in case 2 does a quiet search run; with showWarning false, the radio type is
            // not checked and no error is shown.
            if (selectRemoteHandler == null) {
                SearchRemote(false);
            }

            initialized = true;
        }

        /// <summary>
        /// Builds the view/edit variant: no handler and the default coding type filter.
        /// </summary>
        public SelectRemotePanel(BaseForm parentBaseForm, ApplicationData applicationData)
            : this (parentBaseForm, applicationData, (CodingTypeEnum)0xff, null) {}



        /// <summary>
        /// Imposta il telecomando in input e setta di conseguenza
        /// famiglia e modello del telecomando
        /// </summary>
        private void SetRemote(Nice.Systems.Remotes.Remote r) {
            remote = r;
            
            // Sets the family first so that the model list holds r's Id before the model is
            // selected.
            cbRemoteFamily.SelectedValue = r.Family;
            UpdateRemoteModelList();
            cbRemoteModel.SelectedValue = r.Id;
            // Rebuilds `remote` from the selected row, sender is not used. From here `remote` is
            // the factory object, not r, whenever a model is selected.
            cbRemoteModel_SelectedValueChanged(null, null);
            
            // Copies what was read from the device onto the rebuilt object; Code takes r's
            // VirtualCode.
            remote.FirmwareVersion = r.FirmwareVersion;
            remote.Code = r.VirtualCode;
            if (r is RollingCodeRemote) {
                ((RollingCodeRemote)remote).Rnd = ((RollingCodeRemote)r).Rnd;
            }

            // The casts require that, when r is a OneRemote, the factory object built from its row
            // is one too.
            if (r is OneRemote) {
                OneRemote oneRemote = (OneRemote)remote;
                OneRemote rOneRemote = (OneRemote)r;
                oneRemote.Locked = rOneRemote.Locked;
                oneRemote.SetModel(rOneRemote.Brand, rOneRemote.Model);
            }
        }

        /// <summary>
        /// Shows the code labels only for a OneRemote with a nonzero code. Example: Code 1234 gives
        /// "1234 (" + RndAsText + ")".
        /// </summary>
        private void UpdateCodeLabels() {
            if (remote is OneRemote && remote.Code != 0) {
                lblCode.Visible = true;
                lblCodeRnd.Visible = true;
                lblCode.Text = remote.Code + " (" + 
                               ((RollingCodeRemote)(OneRemote)remote).RndAsText + ")";
            }
            else {
                lblCode.Visible = false;
                lblCodeRnd.Visible = false;
            }
        }

        // aggiorna i modelli presenti nella combo in base all'item selezionato
        // della combobox sulla sx (famiglie di telecomandi)
        private void UpdateRemoteModelList() {
            // Models are filtered by coding type and by the selected family Id.
            DataTable modelli = applicationData.DataAccessManager.GetRemotesList(codingType, (string)cbRemoteFamily.SelectedValue);
            // The combo binds through DefaultView, so its items are sorted by Id. The description
            // string below walks Rows in table order.
            modelli.DefaultView.Sort = "Id";

            string s = "";
            foreach (DataRow r in modelli.Rows) {
                s += r["Description"] + ", ";
            }
            // Example: rows "A" and "B" give "A, B, ", trimmed to "A, B". An empty table leaves
            // the previous label text in place.
            if (s.Length > 0) {
                s = s.Substring(0, s.Length-2);
                lblfamilyDescr.Text = s;
            }
            cbRemoteModel.DataSource = modelli;
        }


        private void cbRemoteFamily_SelectedValueChanged(object sender, EventArgs e) {
            // Skips the call while the combo is empty or still binding.
            if (String.IsNullOrEmpty(cbRemoteFamily.Text)) {
                return;
            }

            UpdateRemoteModelList();

            // After construction, only the two Opera families start a search with warnings.
            if (initialized) {
                switch (cbRemoteFamily.SelectedValue as string) {
                    case "OPERA":
                    case "OPERA_868":
                        SearchRemote(true);
                        break;
                    // caso predefinito...
                    default: break;
                }
            }
        }


        private void cbRemoteModel_SelectedValueChanged(object sender, EventArgs e) {

            // Null when the model list is empty; `remote` then keeps its previous value.
            if (cbRemoteModel.SelectedItem == null) {
                return;
            }

            DataRow r = ((DataRowView)cbRemoteModel.SelectedItem).Row;
            // Discards any code or Rnd already on `remote`, which is why SetRemote copies them
            // back afterwards.
            remote = RemotesFactory.getRemoteFromDataRow(r);

            try {
                // A missing or unreadable image is logged and clears the picture; the rest of the
                // update still runs.
                imageBox.Image = new Bitmap(FileUtils.getFilePath(@"images\remotes\serie-" + remote.Image));
            }
            catch(Exception e1) {
                string method = "cbRemoteModel_SelectedValueChanged";
                CommonLogger.Error(e1, CLASS_NAME, method, "Errore nel recupero immagine per telecomando {0}", remote.Image);
                imageBox.Image = null;
            }

            lblRemoteChannels.Text = "" + remote.ChannelsNumber;

            // Unlike UpdateCodeLabels, this shows the labels for any OneRemote, even with Code 0,
            // and uses Rnd rather than RndAsText.
            if (remote is OneRemote) {
                lblCode.Visible = true;
                lblCodeRnd.Visible = true;
                lblCode.Text = remote.Code + " (" + ((OneRemote)remote).Rnd + ")";
            }
            else {
                lblCode.Visible = false;
                lblCodeRnd.Visible = false;
            }
        }

        protected override void OnButtonForwardClick() {
            base.OnButtonForwardClick();
            SelectNextPanel();
        }
        
        private void SelectNextPanel() {
            // Opera families open their panel only if the required radio type check passes. For
            // MOON, only MOON_TP and FLOR_433 open a panel. Each cast requires `remote` to be of
            // that type.
            switch(remote.Family) {
                case "OPERA":
                    if (applicationData.CheckRequiredRadioType(BluePCClient.RadioTypeEnum.MASTER)) {
                        ParentBaseForm.PushPanel(new Remotes.Opera.OperaRemotesPanel(ParentBaseForm, applicationData, (OneRemote)remote));
                    }
                    break;
                case "OPERA_868":
                    if (applicationData.CheckRequiredRadioType(BluePCClient.RadioTypeEnum.SLAVE868)) {
                        ParentBaseForm.PushPanel(new Remotes.Opera.OperaRemotesPanel(ParentBaseForm, applicationData, (OneRemote)remote));
                    }
                    break;
                case "MOON":
                    if (remote.CodingType == CodingTypeEnum.MOON_TP) {
                        ParentBaseForm.PushPanel(new Remotes.Moon.TransponderRemotePanel(ParentBaseForm, applicationData, (TransponderRemote)remote));
                    }
                    else if (remote.CodingType == CodingTypeEnum.FLOR_433) {
                        ParentBaseForm.PushPanel(new Remotes.Moon.MOTRXRemotePanel(ParentBaseForm, applicationData, (FlorRemote)remote));
                    }
                    break;
                default:
                    ParentBaseForm.PushPanel(new RemotesPanel(ParentBaseForm, applicationData, remote));
                    break;
            }
        }

        protected override void OnButtonRefreshClick() {
            base.OnButtonRefreshClick ();
            // Refresh always searches with warnings, so radio checks and the error message apply.
            SearchRemote(true);
        }

        private void SearchRemote(bool showWarning) {
            // questa classe la uso per il search remote...
            Opera.OperaRemoteController myRemoteController = new Opera.OperaRemoteController(this, applicationData);

            //
            // Permette di scegliere tra la modalità 868 e la modalità 433.
            //
            string remoteFamily = cbRemoteFamily.SelectedValue.ToString();
            // With warnings on, a missing radio type for an Opera family ends the search before
            // any radio work; other families skip the check.
            if (showWarning) {
                switch(remoteFamily)
                {
                    case "OPERA":
                        if (!applicationData.CheckRequiredRadioType(BluePCClient.RadioTypeEnum.MASTER)) {
                            return;
                        }
                        break;
                    case "OPERA_868":
                        if (!applicationData.CheckRequiredRadioType(BluePCClient.RadioTypeEnum.SLAVE868)) {
                            return;
                        }
                        break;
                    default: break;
                }
            }
            // The controller is new on each call, so Is868 must be set every time from the family.
            if (remoteFamily == "OPERA_868") {
                myRemoteController.Is868 = true;
            } else {
                myRemoteController.Is868 = false;
            }
    
            // A found remote is applied to the combos and code labels. Otherwise the error is
            // shown only when warnings are on.
            Remote r = myRemoteController.SearchRemote(showWarning);
            if (r != null) {
                SetRemote(r);
                UpdateCodeLabels();
                return;
            }

            // nel caso avessi forzato il 868, riporto il valore a false
            myRemoteController.Is868 = false;

            if (showWarning) {
                ParentBaseForm.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, ModuleResources.unknown_rem_model);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e) {
            // The subscriber gets `remote` before the panel disposes itself.
            OnSelectRemote(remote);
            Dispose();
        }

        private void imageBox_Click(object sender, EventArgs e) {
            if (remote is OneRemote) {
                // Only OneRemote models show details; clicks on other models do nothing.
                string message = remote.Description + " (v. " + remote.FirmwareVersion
                                 + "), Code = " + remote.VirtualCode 
                                 + ", RND = " + ((OneRemote)remote).RndAsText + "";
                parentBaseForm.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, message);
            }
        }

        private void btnSniffer_Click (object sender, EventArgs e) {
            try {
                RemoteSnifferForm rsf = new RemoteSnifferForm();
                // The parent form is hidden while the modal sniffer is open; finally shows it
                // again even if ShowDialog throws.
                parentBaseForm.Hide();
                rsf.ShowDialog();
            }
            finally {
                parentBaseForm.Show();
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRemotePanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelect = new Nice.Windows.Controls.NiceButton();
            this.lblRemoteChannels = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRemoteModel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCodeRnd = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.btnSniffer = new Nice.Windows.Controls.NiceButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblfamilyDescr = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbRemoteFamily = new System.Windows.Forms.ComboBox();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // MenuPanel
            // 
            this.MenuPanel.MinimumSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            // 
            // MainMenuControl
            // 
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            resources.ApplyResources(this.MainMenuControl, "MainMenuControl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.panel1, 0);
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.lblWait, "lblWait");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnSelect, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblRemoteChannels, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbRemoteModel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblCodeRnd, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblCode, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnSniffer, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.BorderColor = System.Drawing.Color.Black;
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelect.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.ExtraData = null;
            this.btnSelect.Focusable = true;
            this.btnSelect.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnSelect.GlassEffect = false;
            this.btnSelect.ImageIndex = 3;
            this.btnSelect.ImageList = null;
            this.btnSelect.IsDefault = false;
            this.btnSelect.IsTabButton = false;
            this.btnSelect.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.RoundFactor = 3;
            this.btnSelect.ShadowColor = System.Drawing.Color.Empty;
            this.btnSelect.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
            this.btnSelect.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSelect.TextColor = System.Drawing.Color.White;
            this.btnSelect.ToggleButton = false;
            this.btnSelect.UseDisabledImage = false;
            this.btnSelect.UseStyle = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblRemoteChannels
            // 
            resources.ApplyResources(this.lblRemoteChannels, "lblRemoteChannels");
            this.lblRemoteChannels.Name = "lblRemoteChannels";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbRemoteModel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cbRemoteModel, 2);
            resources.ApplyResources(this.cbRemoteModel, "cbRemoteModel");
            this.cbRemoteModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRemoteModel.Name = "cbRemoteModel";
            this.cbRemoteModel.SelectedValueChanged += new System.EventHandler(this.cbRemoteModel_SelectedValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblCodeRnd
            // 
            resources.ApplyResources(this.lblCodeRnd, "lblCodeRnd");
            this.lblCodeRnd.Name = "lblCodeRnd";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // btnSniffer
            // 
            this.btnSniffer.BackColor = System.Drawing.Color.White;
            this.btnSniffer.BorderColor = System.Drawing.Color.Black;
            this.btnSniffer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSniffer.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnSniffer, "btnSniffer");
            this.btnSniffer.ExtraData = null;
            this.btnSniffer.Focusable = true;
            this.btnSniffer.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSniffer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnSniffer.GlassEffect = false;
            this.btnSniffer.ImageIndex = 3;
            this.btnSniffer.ImageList = null;
            this.btnSniffer.IsDefault = false;
            this.btnSniffer.IsTabButton = false;
            this.btnSniffer.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSniffer.Name = "btnSniffer";
            this.btnSniffer.RoundFactor = 3;
            this.btnSniffer.ShadowColor = System.Drawing.Color.Empty;
            this.btnSniffer.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
            this.btnSniffer.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSniffer.TextColor = System.Drawing.Color.White;
            this.btnSniffer.ToggleButton = false;
            this.btnSniffer.UseDisabledImage = false;
            this.btnSniffer.UseStyle = true;
            this.btnSniffer.Click += new System.EventHandler(this.btnSniffer_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.Window;
            this.label6.Name = "label6";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblfamilyDescr, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbRemoteFamily, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.imageBox, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblfamilyDescr
            // 
            resources.ApplyResources(this.lblfamilyDescr, "lblfamilyDescr");
            this.lblfamilyDescr.Name = "lblfamilyDescr";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbRemoteFamily
            // 
            this.cbRemoteFamily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbRemoteFamily.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.cbRemoteFamily, "cbRemoteFamily");
            this.cbRemoteFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRemoteFamily.Items.AddRange(new object[] {
            resources.GetString("cbRemoteFamily.Items"),
            resources.GetString("cbRemoteFamily.Items1")});
            this.cbRemoteFamily.Name = "cbRemoteFamily";
            this.cbRemoteFamily.SelectedValueChanged += new System.EventHandler(this.cbRemoteFamily_SelectedValueChanged);
            // 
            // imageBox
            // 
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.imageBox, 2);
            this.imageBox.Name = "imageBox";
            this.tableLayoutPanel1.SetRowSpan(this.imageBox, 2);
            this.imageBox.TabStop = false;
            this.imageBox.Click += new System.EventHandler(this.imageBox_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.Window;
            this.label5.Name = "label5";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // SelectRemotePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SelectRemotePanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
