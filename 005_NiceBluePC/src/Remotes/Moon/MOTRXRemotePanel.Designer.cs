#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.BluePC.Remotes.Controls;


using Nice.Windows.Controls;

#endregion // Using directives

namespace Nice.BluePC.Remotes.Moon
{
    public class MOTRXRemotePanel : BaseRemotePanel
    {
        #region Private members declaration

        private System.ComponentModel.IContainer components = null;

        #region SubControls

        private TestRemotePanel testRemotePanel;

        #endregion SubControls

        #region Wzard ToolBar

        private System.Windows.Forms.TableLayoutPanel WizardToolbar;

        private NiceButton btnCancel;

        #endregion

        /// <summary>
        /// Pannello di funzione correntemente visualizzato
        /// </summary>
        private System.Windows.Forms.Control currentPanel;

        /// <summary>
        /// Controller del telecomando
        /// </summary>
        private MOTRXRemoteController controller;
        #endregion // Private members declaration

        #region Constructors
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// constructor
        /// </summary>
        public MOTRXRemotePanel(BaseForm parentBaseForm, ApplicationData applicationData,
            FlorRemote r)
            : base(parentBaseForm, applicationData)
        {
            this.toolBtnForward.Visible = false;

            this.MainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MainToolStrip_ItemClicked);

            this.CreateInstallationMenu(r);

            this.InitializeComponent();

            this.MainMenuControl.Traslate(ModuleResources.ResourceManager);

            this.Title = r.Description;

            this.controller = new MOTRXRemoteController(this, applicationData);
            this.InitBindings(r);

            this.imageBox.Image = new System.Drawing.Bitmap(Nice.Common.Utils.FileUtils.getFilePath("images\\remotes\\" + r.Image));
            this.MainMenuControl.Filter();
            this.SelectDefaultMenuItem();

            //Aggiorno il telecomando
            this.UpdateRemote();
        }
        #endregion // Constructors

        #region Override functions
        /// <summary>
        /// eventhandler of refresh button click
        /// </summary>
        protected override void OnButtonRefreshClick()
        {
            base.OnButtonRefreshClick();
            this.UpdateRemote();
        }
        #endregion // Override functions


        #region MainToolStrip EventHandler (private)
        private void MainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SelectDefaultMenuItem();
            this.testRemotePanel.Close();
        }
        #endregion MainToolStrip EventHandler (private)

        #region Private functions

        /// <summary>
        /// Seleziono l'elemento di default del menu.
        /// </summary>
        private void SelectDefaultMenuItem()
        {
            //Seleziono primo elemento di default.
             this.MainMenuControl.SelectedIndex = 0;
             this.SelectFunctionPanel("Empty");
             this.MainMenuControl.Focus();

        }

        /// <summary>
        /// Inizializza i binding con i dati iplementativi
        /// </summary>
        private void InitBindings(Remote r)
        {
            this.controller.CurrentSettings.Remote = r;

            this.lblRemoteModel.DataBindings.Clear();
            this.lblRemoteModel.DataBindings.Add("Text", this.controller.CurrentSettings.Remote, "Description");

            this.lblRemoteCode.DataBindings.Clear();
            this.lblRemoteCode.DataBindings.Add("Text", this.controller.CurrentSettings.Remote, "VirtualCode");

            this.lblRemoteChannels.DataBindings.Clear();
            this.lblRemoteChannels.DataBindings.Add("Text", this.controller.CurrentSettings.Remote, "ChannelsNumber");

            //In base al tipo di telecomando
            if (r is RollingCodeRemote)
            { 
                this.lblRemoteRND.DataBindings.Clear();
                this.lblRemoteRND.DataBindings.Add("Text", this.controller.CurrentSettings.Remote, "RndAsText");
                this.lblRND1.Visible = this.lblRemoteRND.Visible = true;

            }
            else //OPen Code, ad esempio
            { 
               this.lblRND1.Visible = this.lblRemoteRND.Visible = false;
            }
 
            this.InitPanels();
        }

        /// <summary>
        /// Inizializza i pannelli
        /// </summary>
        private void InitPanels()
        {
            this.testRemotePanel.Init(this, this.applicationData, this.controller.CurrentSettings.Remote);
       }


        /// <summary>
        /// Seleziona un pannello di funzione
        /// </summary>
        private void SelectFunctionPanel(string functionId)
        {
            if (string.IsNullOrEmpty(functionId) || functionId.Equals("_"))
                return;

            //Nascondo tutti i pannelli
            if (this.currentPanel != null)
            {
                this.currentPanel.Visible = false;
                this.currentPanel.Hide();
                this.currentPanel.SendToBack();

                if (this.currentPanel is RemoteFunctionPanel)
                    ((RemoteFunctionPanel)this.currentPanel).Close();

            }
            Control newPanel = null;

            //Mostro il pannello
            switch (functionId)
            {
                case "TestRemote": newPanel = this.testRemotePanel; break;

                case "Empty": newPanel = this.Empty; break;

                default: 
                    if (this.currentPanel == null || this.currentPanel == testRemotePanel)
                        newPanel = this.Empty;
                    else
                        newPanel = this.currentPanel;
                    break;
            }

            newPanel.BringToFront();

            newPanel.Visible = true;

            if (newPanel is RemoteFunctionPanel)
                ((RemoteFunctionPanel)newPanel).Open();

            this.currentPanel = newPanel;
            this.UpdateWizardToolBar();
        }


        /// <summary>
        /// Aggiorna la toolbar di wizard.
        /// </summary>
        private void UpdateWizardToolBar()
        {
            if (this.currentPanel != this.Empty && 
                this.currentPanel != this.testRemotePanel
                )
            {
                this.btnCancel.Visible = true;
            }
            else
            {
                this.btnCancel.Visible = (this.currentPanel == this.testRemotePanel);
            }

            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// Handler di MainMenuControl_ClickItem.
        /// </summary>
        private bool MainMenuControl_ClickItem(NiceMenuItem item)
        {
            this.SubTitle1 = item.Description;
            this.ok = false;
            switch (item.Id)
            {
                default: this.SelectFunctionPanel(item.Id); break;
            }

            return true;
        }

        /// <summary>
        /// Handler di MainMenuControl_FilterItem.
        /// </summary>
        private bool MainMenuControl_FilterItem(NiceMenuItem item)
        {
            return true;
        }

        /// <summary>
        /// Aggiorna il telecomando 
        /// </summary>
        private void UpdateRemote()
        {
            try
            {
                this.ShowWaitPanel(ModuleResources.wait);

                FlorRemote r = this.controller.SearchRemote(true);

                if (r != null)
                {
                    this.InitBindings(r);
                    this.SelectDefaultMenuItem();
                }
            }
            finally
            {
                this.HideWaitPanel();
            }
        }

        /// <summary>
        /// handler of cancel button click
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.UnlockMenu();
            if (this.workInProgress)
            {
                this.ok = false;
                return;
            }
            this.SelectDefaultMenuItem();

        }
        #endregion // Private functions


        #region Wizard Panel CTRL
        private System.Windows.Forms.Panel Empty;

        #endregion  Wizard Panel CTRL

        #region Detail panel controls
        private System.Windows.Forms.Panel RemoteDetailPanel;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRemoteRND;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblRND1;
        private System.Windows.Forms.Label lblRemoteCode;
        private System.Windows.Forms.Label lblCode1;
        private System.Windows.Forms.Label lblRemoteChannels;
        private System.Windows.Forms.Label lblRemoteModel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox imageBox;
        #endregion Detail panel controls

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            NiceMenuItem niceMenuItem1 = new NiceMenuItem();
            NiceMenuItem niceMenuItem2 = new NiceMenuItem();
            NiceMenuItem niceMenuItem3 = new NiceMenuItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nice.BluePC.Remotes.Moon.MOTRXRemotePanel));
            this.testRemotePanel = new Nice.BluePC.Remotes.Controls.TestRemotePanel();
            this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.Empty = new System.Windows.Forms.Panel();
            this.RemoteDetailPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRemoteRND = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRND1 = new System.Windows.Forms.Label();
            this.lblRemoteCode = new System.Windows.Forms.Label();
            this.lblCode1 = new System.Windows.Forms.Label();
            this.lblRemoteChannels = new System.Windows.Forms.Label();
            this.lblRemoteModel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageBox = new System.Windows.Forms.PictureBox();
            this.MenuPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.WaitPanel.SuspendLayout();
            this.WizardToolbar.SuspendLayout();
            this.RemoteDetailPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // codes
            // 
            niceMenuItem1.Data = null;
            niceMenuItem1.Description = "codes";
            niceMenuItem1.Enabled = true;
            niceMenuItem1.Id = "_";
            niceMenuItem1.Image = null;
            niceMenuItem1.ImageIndex = -1;
            niceMenuItem1.ImageList = null;
            niceMenuItem1.ImageSelected = null;
            niceMenuItem1.ImageSelectedIndex = 0;
            niceMenuItem1.Items = new NiceMenuItem[0];
            // 
            // __unnamed_ex_1
            // 
            niceMenuItem2.Data = null;
            niceMenuItem2.Description = "Menu";
            niceMenuItem2.Enabled = true;
            niceMenuItem2.Id = "";
            niceMenuItem2.Image = null;
            niceMenuItem2.ImageIndex = -1;
            niceMenuItem2.ImageList = null;
            niceMenuItem2.ImageSelected = null;
            niceMenuItem2.ImageSelectedIndex = 0;
            // 
            // __unnamed_ex_2
            // 
            niceMenuItem3.Data = null;
            niceMenuItem3.Description = "test_remote";
            niceMenuItem3.Enabled = true;
            niceMenuItem3.Id = "TestRemote";
            niceMenuItem3.Image = null;
            niceMenuItem3.ImageIndex = -1;
            niceMenuItem3.ImageList = null;
            niceMenuItem3.ImageSelected = null;
            niceMenuItem3.ImageSelectedIndex = 0;
            niceMenuItem3.Items = new NiceMenuItem[0];
            niceMenuItem3.Parent = niceMenuItem2;
            niceMenuItem3.Tag = null;
            niceMenuItem2.Items = new NiceMenuItem[] {
            niceMenuItem1,
            niceMenuItem3};
            niceMenuItem2.Parent = null;
            niceMenuItem2.Tag = null;
            niceMenuItem1.Parent = niceMenuItem2;
            niceMenuItem1.Tag = null;
            this.MainMenuControl.Items = new NiceMenuItem[] {
            niceMenuItem1,
            niceMenuItem3};
            this.MainMenuControl.ClickItem += new Nice.Windows.Controls.NiceMenuBaseControl.ClickItemHandler(this.MainMenuControl_ClickItem);
            this.MainMenuControl.FilterItem += new Nice.Windows.Controls.FilterItemHandler(this.MainMenuControl_FilterItem);
            // 
            // MainPanel
            // 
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
            this.testRemotePanel.Channel3Visible = false;
            this.testRemotePanel.Channel4Visible = false;
            resources.ApplyResources(this.testRemotePanel, "testRemotePanel");
            this.testRemotePanel.Name = "testRemotePanel";
            this.testRemotePanel.OriginalVisible = false;
            this.testRemotePanel.RemoteReceivedUpdate = null;
            // 
            // WizardToolbar
            // 
            this.WizardToolbar.BackgroundImage = global::Nice.BluePC.Remotes.Moon.Resources.sfondo_wizard1;
            resources.ApplyResources(this.WizardToolbar, "WizardToolbar");
            this.WizardToolbar.Controls.Add(this.btnCancel, 3, 0);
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
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.RoundAngle;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Empty
            // 
            resources.ApplyResources(this.Empty, "Empty");
            this.Empty.Name = "Empty";
            // 
            // RemoteDetailPanel
            // 
            this.RemoteDetailPanel.Controls.Add(this.label3);
            this.RemoteDetailPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.RemoteDetailPanel, "RemoteDetailPanel");
            this.RemoteDetailPanel.Name = "RemoteDetailPanel";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblRemoteRND);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblRND1);
            this.panel1.Controls.Add(this.lblRemoteCode);
            this.panel1.Controls.Add(this.lblCode1);
            this.panel1.Controls.Add(this.lblRemoteChannels);
            this.panel1.Controls.Add(this.lblRemoteModel);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.imageBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblRemoteRND
            // 
            resources.ApplyResources(this.lblRemoteRND, "lblRemoteRND");
            this.lblRemoteRND.Name = "lblRemoteRND";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.Window;
            this.label4.Name = "label4";
            // 
            // lblRND1
            // 
            resources.ApplyResources(this.lblRND1, "lblRND1");
            this.lblRND1.Name = "lblRND1";
            // 
            // lblRemoteCode
            // 
            resources.ApplyResources(this.lblRemoteCode, "lblRemoteCode");
            this.lblRemoteCode.Name = "lblRemoteCode";
            // 
            // lblCode1
            // 
            resources.ApplyResources(this.lblCode1, "lblCode1");
            this.lblCode1.Name = "lblCode1";
            // 
            // lblRemoteChannels
            // 
            resources.ApplyResources(this.lblRemoteChannels, "lblRemoteChannels");
            this.lblRemoteChannels.Name = "lblRemoteChannels";
            // 
            // lblRemoteModel
            // 
            resources.ApplyResources(this.lblRemoteModel, "lblRemoteModel");
            this.lblRemoteModel.Name = "lblRemoteModel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageBox
            // 
            this.imageBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.imageBox, "imageBox");
            this.imageBox.Name = "imageBox";
            this.imageBox.TabStop = false;
            // 
            // MOTRXRemotePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MOTRXRemotePanel";
            this.MenuPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.WaitPanel.ResumeLayout(false);
            this.WizardToolbar.ResumeLayout(false);
            this.RemoteDetailPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        /// <summary>
        /// Flag che definisce se è stato premuto ok 
        /// </summary>
        private bool ok = false;

        /// <summary>
        /// Flag che indica se lo wizaerd è occupato.
        /// </summary>
        private bool workInProgress = false;

    }
}
