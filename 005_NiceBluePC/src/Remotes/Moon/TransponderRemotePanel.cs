/*
 * Reads transponder cards through a TransponderRemoteController, shows the card's description and
 * code, and picks one of two images depending on whether the card is programmable. A side menu
 * switches the main area between an empty panel, a test panel and a codes panel. On construction
 * and on refresh, the panel searches for a card and rebinds the labels to it. The OK button starts
 * a polling loop that programs each new programmable card through the current function panel. The
 * loop stops when the Cancel button clears the shared ok flag, when a step fails, or after five
 * polls in a row find no programmable card.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Nice.BluePC.Remotes;
using Nice.BluePC.Remotes.Controls;
using Nice.BluePC.Remotes.Moon.Controls;
using Nice.Common;
using Nice.Common.Utils;
using Nice.Systems.Remotes;
using Nice.Windows.Controls;

namespace Nice.BluePC.Remotes.Moon {
    public class TransponderRemotePanel : BaseRemotePanel {
        private Control currentPanel = null;
        private TransponderRemoteController controller = null;
        /// <summary>
        /// Loop flag for Perform. It is set true on entry and cleared by Cancel, by a failed step,
        /// by the controller's ContinueSequenceProgramming, or by five empty polls; a menu click
        /// also resets it.
        /// </summary>
        private bool ok = false;
        /// <summary>
        /// True only while Perform runs; it decides whether Cancel stops the loop or returns to the
        /// default menu item.
        /// </summary>
        private bool workInProgress = false;
        /// <summary>
        /// Both images are loaded once in the constructor, and UpdateImage only switches between
        /// them.
        /// </summary>
        private Image mocard = null;
        private Image mocardp = null;
        private System.ComponentModel.IContainer components = null;

        public TransponderRemotePanel(BaseForm parentBaseForm, ApplicationData applicationData, TransponderRemote r) : base(parentBaseForm,applicationData) {
            // Removes the "Remote to Forward than to B1" button
            this.toolBtnForward.Visible = false;
            this.MainToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(MainToolStrip_ItemClicked);
            CreateInstallationMenu(r);
            // testRemotePanel is created here, and this call also sets its RemoteReceivedUpdate to
            // null, so the delegate assignment below must come after it.
            this.InitializeComponent();
            this.MainMenuControl.Traslate(ModuleResources.ResourceManager);
            this.Title = "Mo Card";
            // The controller must exist before InitBindings and UpdateRemote, which both read its
            // CurrentSettings.
            this.controller = new TransponderRemoteController(this, applicationData,new TransponderRemoteSettings());
            // Each remote the test panel receives updates the image shown for the card.
            this.testRemotePanel.RemoteReceivedUpdate = new TestRemotePanel.RemoteReceivedDelegate(UpdateImage);
            this.mocard = new Bitmap(FileUtils.getFilePath("images\\remotes\\mocard.jpg"));
            this.mocardp = new Bitmap(FileUtils.getFilePath("images\\remotes\\mocardp.jpg"));
            this.InitBindings(r);
            this.MainMenuControl.Filter();
            this.SelectDefaultMenuItem();
            this.UpdateRemote();
        }

		protected override void OnButtonRefreshClick ()
		{
			base.OnButtonRefreshClick ();
            // A refresh also searches for the card again and rebinds the labels.
            this.UpdateRemote();
		}
 		
        #region Private Methods
        /// <summary>
        /// Any toolstrip click returns to the empty panel and closes the test panel.
        /// </summary>
        private void MainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            this.SelectDefaultMenuItem();
			testRemotePanel.Close();
        }

        /// <summary>
        /// Index 0 is the "codes" item whose Id "_" SelectFunctionPanel ignores, so "Empty" is
        /// shown explicitly.
        /// </summary>
        private void SelectDefaultMenuItem() {
            this.MainMenuControl.SelectedIndex = 0;
            this.SelectFunctionPanel("Empty");
            this.MainMenuControl.Focus();
        }
 
        /// <summary>
        /// Existing bindings are cleared first because this runs for every card found; WinForms
        /// refuses two bindings on the same Text property.
        /// </summary>
        private void InitBindings(Remote r) {
            controller.CurrentSettings.Remote = r;
            lblRemoteModel.DataBindings.Clear();
            lblRemoteModel.DataBindings.Add("Text", this.controller.CurrentSettings.Remote, "Description");
            lblRemoteCode.DataBindings.Clear();
            lblRemoteCode.DataBindings.Add("Text", this.controller.CurrentSettings.Remote, "VirtualCode");
            UpdateImage(r);
            InitPanels();
        }

        private void UpdateImage(Remote r) {
            // The cast assumes every remote passed here, including those from the test panel
            // delegate, is a TransponderRemote.
            this.imageBox.Image = ((TransponderRemote)r).IsProgrammable ? mocardp : mocard;
        }

        private void InitPanels() {
            this.testRemotePanel.Init(this,applicationData,controller.CurrentSettings.Remote);
            this.CodesPanel.Init(this, applicationData, controller);
        }

        private void SelectFunctionPanel(string functionId) {
            // Ids "_" and "" belong to the "codes" and "Menu" items and leave the current panel
            // unchanged.
            if (String.IsNullOrEmpty(functionId) || functionId.Equals("_")) return;
            if (currentPanel != null) {
                currentPanel.Visible = false;
                currentPanel.Hide();
                currentPanel.SendToBack();
                if(currentPanel is RemoteFunctionPanel)
                {
                    ((RemoteFunctionPanel)currentPanel).Close();
                } 
            }
            Control panelToDisplay = null;
            switch (functionId) {
				case "TestRemote":
                    panelToDisplay = this.testRemotePanel;
                    break;
                case "ManageCodes":
                    panelToDisplay = this.CodesPanel;
                    break;
                case "Empty":
                    panelToDisplay = this.Empty;
                    break;
                default:
                    // Unknown ids keep the current panel, which was just closed and is reopened
                    // below, unless it is null or the test panel, in which case Empty is shown.
                    if (currentPanel == null || currentPanel == this.testRemotePanel)
                        panelToDisplay = this.Empty;
                    else
                        panelToDisplay = currentPanel;
                    break;
            }
            panelToDisplay.BringToFront();
            panelToDisplay.Visible = true;
            if (panelToDisplay is RemoteFunctionPanel)
            {
                ((RemoteFunctionPanel)panelToDisplay).Open();
            }
            currentPanel = panelToDisplay;
            this.UpdateWizardToolBar();
        }

        private void UpdateWizardToolBar() {
            // Empty shows neither button, the test panel shows only Cancel, and every other panel
            // shows both.
            if (this.currentPanel == this.Empty || this.currentPanel == this.testRemotePanel) {
                this.btnCancel.Visible = this.currentPanel == this.testRemotePanel;
                this.btnOK.Visible = false;
            } else {
                this.btnCancel.Visible = true;
                this.btnOK.Visible = true;
                
            }
            this.btnCancel.Enabled = true;
            this.btnOK.Enabled = true;
        }

        private bool MainMenuControl_ClickItem(NiceMenuItem item) {
            this.SubTitle1 = item.Description;
            this.ok = false;
            this.SelectFunctionPanel(item.Id);
            return true;
        }

        private bool MainMenuControl_FilterItem(NiceMenuItem item) {
            return true;
        }

        private void UpdateRemote() {
            try {
                ShowWaitPanel(ModuleResources.wait);
                // If the search throws, the finally block still hides the wait panel.
                TransponderRemote r = this.controller.SearchRemote(true);
                if (r != null) {
                    this.InitBindings(r);
                    this.SelectDefaultMenuItem();
                }
            } finally {
                HideWaitPanel();
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // OK is disabled to block a second start; Perform re-enables it in its finally block.
            this.btnOK.Enabled = false;
            this.Perform();
        }

        private void Perform() {
            try {
                this.ok = true;
                // Counts polls in a row without a programmable card. For example, five misses at
                // about one second each end the loop, and any hit resets the count to 5.
                int programNoCodeRetry = 5;
                this.workInProgress = true;
                // StartPerform can set ok to false, which skips the loop entirely.
                this.StartPerform();
                TransponderRemote tooled = null;
                TransponderRemote r = null;
                string msg = ModuleResources.wait_next_remote;
                while (ok) {
                    this.ShowWaitPanel ( msg );
                    this.Refresh();
                    r = controller.SearchRemote(false);
                    if (r != null && r.IsProgrammable) {
                        // tooled holds the last card handled, so a card left on the reader is not
                        // programmed twice.
                        if (!r.Equals(tooled)) {
                            this.InitBindings(r);
                            this.ShowWaitPanel ( ModuleResources.progr_remote );
                            this.Refresh();
                            if (currentPanel is RemoteFunctionPanel) {
                                ok = (currentPanel as RemoteFunctionPanel).Perform();
                                if (ok) {
                                    // Only after a successful Perform does the success beep
                                    // sound and the next code get prepared, so a failed card
                                    // leaves the code unchanged.
                                    this.applicationData.Sound.SuccessBeep();
                                    ok = controller.ContinueSequenceProgramming;
                                    controller.UpdateNewCode();
                                }
                            }
                            // tooled is set even when programming failed, so the same card is not
                            // retried while it stays on the reader.
                            tooled = r;
                        }
                        programNoCodeRetry = 5;
                    } else {
                        this.Refresh ();
                        programNoCodeRetry--;
                        if (programNoCodeRetry <= 0) {
                            ok = false;
                        }
                    }
					// This beep sounds on every pass, including empty polls and the last pass.
					this.applicationData.Sound.SuccessBeep();
                    if(ok) {
                        // DoEvents lets a Cancel click run during the loop, and that click clears
                        // ok to stop it.
                        Application.DoEvents();
                        Thread.Sleep(1000);
                    }
                }
            } finally {
                this.HideWaitPanel();
                this.btnOK.Enabled = true;
                this.workInProgress = false;
                // EndPerform runs even when the loop ends through an exception.
                this.EndPerform();
            }
        }

        private void StartPerform() {
            if (currentPanel is RemoteFunctionPanel) {
                // The function panel can veto the run by returning false.
                ok = (currentPanel as RemoteFunctionPanel).StartPerform();
            } 
        }

        private void EndPerform() {
            if (currentPanel is RemoteFunctionPanel) {
                (currentPanel as RemoteFunctionPanel).EndPerform();
            } 
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.UnlockMenu();
            // While the loop runs, Cancel only clears ok, and the loop exits after its current
            // pass; otherwise it returns to the default menu item.
            if (this.workInProgress) {
                this.ok = false;
            } else {
                this.SelectDefaultMenuItem();
            }
        }

        #endregion

        #region Component Designer generated code


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
          
            Nice.Windows.Controls.NiceMenuItem niceMenuItem2;
            Nice.Windows.Controls.NiceMenuItem niceMenuItem4;
            Nice.Windows.Controls.NiceMenuItem niceMenuItem5;
            Nice.Windows.Controls.NiceMenuItem niceMenuItem6;
            System.ComponentModel.ComponentResourceManager resources =  new System.ComponentModel.ComponentResourceManager(typeof(Nice.BluePC.Remotes.Moon.TransponderRemotePanel));
            
            this.testRemotePanel = new Nice.BluePC.Remotes.Controls.TestRemotePanel();
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.Empty = new System.Windows.Forms.Panel();
            this.RemoteDetailPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRemoteCode = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblRemoteModel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CodesPanel = new Nice.BluePC.Remotes.Moon.Controls.TransponderCodesPanel();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.WizardToolbar.SuspendLayout();
            this.RemoteDetailPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.SuspendLayout();
            
            niceMenuItem2 = new Nice.Windows.Controls.NiceMenuItem();
            niceMenuItem4 = new Nice.Windows.Controls.NiceMenuItem();
            niceMenuItem5 = new Nice.Windows.Controls.NiceMenuItem();
            niceMenuItem6 = new Nice.Windows.Controls.NiceMenuItem();

            niceMenuItem2.Data = null;
            niceMenuItem2.Description = "codes";
            niceMenuItem2.Enabled = true;
            niceMenuItem2.Id = "_";
            niceMenuItem2.Image = null;
            niceMenuItem2.ImageIndex = -1;
            niceMenuItem2.ImageList = null;
            niceMenuItem2.ImageSelected = null;
            niceMenuItem2.ImageSelectedIndex = 0;
            niceMenuItem2.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem4.Data = null;
            niceMenuItem4.Description = "Menu";
            niceMenuItem4.Enabled = true;
            niceMenuItem4.Id = "";
            niceMenuItem4.Image = null;
            niceMenuItem4.ImageIndex = -1;
            niceMenuItem4.ImageList = null;
            niceMenuItem4.ImageSelected = null;
            niceMenuItem4.ImageSelectedIndex = 0;
           
            niceMenuItem5.Data = null;
            niceMenuItem5.Description = "test_remote";
            niceMenuItem5.Enabled = true;
            niceMenuItem5.Id = "TestRemote";
            niceMenuItem5.Image = null;
            niceMenuItem5.ImageIndex = -1;
            niceMenuItem5.ImageList = null;
            niceMenuItem5.ImageSelected = null;
            niceMenuItem5.ImageSelectedIndex = 0;
            niceMenuItem5.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem5.Parent = niceMenuItem4;
            niceMenuItem5.Tag = null;
            niceMenuItem6.Data = null;
            niceMenuItem6.Description = "change_code_rnd";
            niceMenuItem6.Enabled = true;
            niceMenuItem6.Id = "ManageCodes";
            niceMenuItem6.Image = null;
            niceMenuItem6.ImageIndex = -1;
            niceMenuItem6.ImageList = null;
            niceMenuItem6.ImageSelected = null;
            niceMenuItem6.ImageSelectedIndex = 0;
            niceMenuItem6.Items = new Nice.Windows.Controls.NiceMenuItem[0];
            niceMenuItem6.Parent = niceMenuItem4;
            niceMenuItem6.Tag = null;
            niceMenuItem4.Items = new Nice.Windows.Controls.NiceMenuItem[] {
            niceMenuItem2,
            niceMenuItem5,
            niceMenuItem6};
            niceMenuItem4.Parent = null;
            niceMenuItem4.Tag = null;
            niceMenuItem2.Parent = niceMenuItem4;
            niceMenuItem2.Tag = null;
            this.MainMenuControl.Items = new Nice.Windows.Controls.NiceMenuItem[] {
            niceMenuItem2,
            niceMenuItem5,
            niceMenuItem6};
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.CodesPanel);
            this.MainPanel.Controls.Add(this.testRemotePanel);
            this.MainPanel.Controls.Add(this.Empty);
            this.MainPanel.Controls.Add(this.RemoteDetailPanel);
            this.MainPanel.Controls.Add(this.WizardToolbar);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
            this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
            this.MainPanel.Controls.SetChildIndex(this.RemoteDetailPanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.Empty, 0);
            this.MainPanel.Controls.SetChildIndex(this.testRemotePanel, 0);
            this.MainPanel.Controls.SetChildIndex(this.CodesPanel, 0);
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblWait
            // 
            resources.ApplyResources(this.lblWait, "lblWait");
            // 
            // testRemotePanel
            // 
            this.testRemotePanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.testRemotePanel, "testRemotePanel");
            this.testRemotePanel.Name = "testRemotePanel";
            this.testRemotePanel.RemoteReceivedUpdate = null;
            // 
            // WizardToolbar
            // 
            this.WizardToolbar.BackgroundImage = Nice.BluePC.Remotes.Moon.Resources.sfondo_wizard1;
            resources.ApplyResources(this.WizardToolbar, "WizardToolbar");
            this.WizardToolbar.Controls.Add(this.btnCancel, 3, 0);
            this.WizardToolbar.Controls.Add(this.btnOK, 2, 0);
            this.WizardToolbar.Name = "WizardToolbar";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnCancel.GlassEffect = false;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 3;
            this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.rounded;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ExtraData = null;
            this.btnOK.Focusable = true;
            this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnOK.GlassEffect = false;
            this.btnOK.ImageIndex = 3;
            this.btnOK.ImageList = null;
            this.btnOK.IsDefault = false;
            this.btnOK.IsTabButton = false;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundFactor = 3;
            this.btnOK.ShadowColor = System.Drawing.Color.Empty;
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.rounded;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            // 
            // RemoteDetailPanel
            // 
            this.RemoteDetailPanel.Controls.Add(this.tableLayoutPanel1);
            this.RemoteDetailPanel.Controls.Add(this.label3);
            resources.ApplyResources(this.RemoteDetailPanel, "RemoteDetailPanel");
            this.RemoteDetailPanel.Name = "RemoteDetailPanel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.imageBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRemoteCode, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblCode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRemoteModel, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // imageBox
            // 
            this.imageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.Name = "imageBox";
            this.tableLayoutPanel1.SetRowSpan(this.imageBox, 4);
            this.imageBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblRemoteCode
            // 
            resources.ApplyResources(this.lblRemoteCode, "lblRemoteCode");
            this.lblRemoteCode.Name = "lblRemoteCode";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblRemoteModel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lblRemoteModel, 2);
            resources.ApplyResources(this.lblRemoteModel, "lblRemoteModel");
            this.lblRemoteModel.Name = "lblRemoteModel";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Name = "label3";
            // 
            // CodesPanel
            // 
            this.CodesPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.CodesPanel, "CodesPanel");
            this.CodesPanel.Name = "CodesPanel";
            // 
            // TransponderRemotePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TransponderRemotePanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.WizardToolbar.ResumeLayout(false);
            this.RemoteDetailPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ResumeLayout(false);

        }

        TestRemotePanel testRemotePanel;
        private TableLayoutPanel WizardToolbar;
        private NiceButton btnCancel;
        private NiceButton btnOK;
        private Panel Empty;
        private Panel RemoteDetailPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox imageBox;
        private Label label1;
        private Label lblRemoteCode;
        private Label lblCode;
        private Label lblRemoteModel;
        public Label label3;
        private TransponderCodesPanel CodesPanel;

        #endregion
    }
}
