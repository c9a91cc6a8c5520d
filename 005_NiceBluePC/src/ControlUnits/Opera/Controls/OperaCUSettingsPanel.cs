/*
 * Shows the control unit's on/off settings as check boxes and binds each one, in both directions,
 * to a boolean property of the controller's current internal unit. Init stores the controller and
 * binds for the first time, and Open rebinds each time the panel is shown, so Init must run before
 * Open. Each click writes straight to the unit object, because every binding updates on property
 * change. The perform steps do no work of their own, and the factory button clears the bound
 * boxes, which passes false back to the unit through the same bindings.
 */
using System;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits.Controls;
using Nice.BluePC;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
   public  class OperaCUSettingsPanel : CUFunctionPanel
   {
      /// <summary>
      /// Set only by Init, and read by InitBindings to reach the settings object. It stays null
      /// until Init runs, so an Open before Init fails on its first binding.
      /// </summary>
      OperaCUController controller;
      OperaCUPanel cuPanel;
      private System.ComponentModel.IContainer components;
      private TableLayoutPanel tableLayoutPanel1;
      private CheckBox cbEnableBusCodeRead;
      private CheckBox cbEnableBusCodeWrite;
      private CheckBox cbEnableButtonRelease;
      private CheckBox cbEnableRepeater;
      private CheckBox cbDisablePriority;
      private CheckBox cbOnlyOriginals;
      private CheckBox cbDisableRND;
      private CheckBox cbLockRxCert;
      private CheckBox cbLockTxCert;
      public Label label3;
      private TableLayoutPanel tableLayoutPanel2;
      private TableLayoutPanel tableLayoutPanel4;
      public Label label2;
      private TableLayoutPanel tableLayoutPanel3;
      public Label label1;
      private CheckBox cbAuthorizationGroup;
      private TableLayoutPanel ToolBar;
      private Nice.Windows.Controls.NiceButton btnFactoryValues;
      private CheckBox cbLockMemory;
      private TableLayoutPanel tableLayoutPanel5;
      private CheckBox checkBox1;
      private CheckBox checkBox2;
      private CheckBox checkBox3;
      /// <summary>
      /// Builds and lays out the controls only. No binding exists until Init or Open runs.
      /// </summary>
      public OperaCUSettingsPanel()
      {
         InitializeComponent();
      }
      public void Init( OperaCUPanel basePanel, ApplicationData data, OperaCUController controller )
      {
         // Hands the base panel its parent form, the application data and the selected unit before
         // the controller is stored and the bindings are made.
         Init( basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU );
         this.controller = controller;
         this.cuPanel = basePanel;
         InitBindings();
      }

      private void InitBindings()
      {
         Nice.Systems.ControlUnits.OneXIControlUnit cu = (Nice.Systems.ControlUnits.OneXIControlUnit)controller.CurrentSettings.InternalCU;
         //Memoria
         cbLockMemory.DataBindings.Clear();
         // Clearing first is needed because InitBindings runs again on every Open, and adding a
         // second Checked binding to the same control would throw. The true argument turns on
         // formatting, and OnPropertyChanged pushes each click to the unit at once instead of on
         // validation.
         cbLockMemory.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "LockMemory", true, DataSourceUpdateMode.OnPropertyChanged);
         cbLockTxCert.DataBindings.Clear();
         cbLockTxCert.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "LockTxCert", true, DataSourceUpdateMode.OnPropertyChanged);
         cbLockRxCert.DataBindings.Clear();
         cbLockRxCert.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "LockRxCert", true, DataSourceUpdateMode.OnPropertyChanged);

         //Generale
         cbDisableRND.DataBindings.Clear();
         cbDisableRND.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "DisableRnd", true, DataSourceUpdateMode.OnPropertyChanged);
         cbOnlyOriginals.DataBindings.Clear();
         cbOnlyOriginals.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "OnlyOriginals", true, DataSourceUpdateMode.OnPropertyChanged);
         
         cbDisablePriority.DataBindings.Clear();
         cbDisablePriority.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "DisablePriority", true, DataSourceUpdateMode.OnPropertyChanged);
         
         //Repeater
         cbEnableRepeater.DataBindings.Clear();
         cbEnableRepeater.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "EnableRepeater", true, DataSourceUpdateMode.OnPropertyChanged);
         // This box has a second binding, so its Enabled state follows HasTrasmitter on the unit.
         // The Clear above removes both bindings, so a reopen adds each one back exactly once.
         cbEnableRepeater.DataBindings.Add("Enabled", controller.CurrentSettings.InternalCU, "HasTrasmitter", true, DataSourceUpdateMode.OnPropertyChanged);

         //CodeRolling
         cbEnableButtonRelease.DataBindings.Clear();
         cbEnableButtonRelease.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "EnableButtonRelease", true, DataSourceUpdateMode.OnPropertyChanged);

         //BusCode
         cbEnableBusCodeWrite.DataBindings.Clear();
         cbEnableBusCodeWrite.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "EnableBusCodeWrite", true, DataSourceUpdateMode.OnPropertyChanged);

         cbEnableBusCodeRead.DataBindings.Clear();
         cbEnableBusCodeRead.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "EnableBusCodeRead", true, DataSourceUpdateMode.OnPropertyChanged);

         //AuthorizationGroup
         cbAuthorizationGroup.DataBindings.Clear();
         cbAuthorizationGroup.DataBindings.Add("Checked", controller.CurrentSettings.InternalCU, "EnableAuthorizationGroup", true, DataSourceUpdateMode.OnPropertyChanged);


      }

      public override void Open()
      {
         base.Open();

         InitBindings();
      }

      /// <summary>
      /// Returns true with no work. The settings are already written to the unit by the bindings,
      /// so there is nothing to collect here.
      /// </summary>
      public override bool StartPerform()
      {
         return true;
      }
      public override bool Perform()
      {
         return true;
      }
      public override bool EndPerform()
      {
         return true;
      }

      /// <summary>
      /// Each bound box is set to false. Because the bindings write back on property change, each
      /// matching unit property also becomes false. For example, LockMemory true becomes false the
      /// moment its box is unchecked. Boxes with no binding are left untouched.
      /// </summary>
      private void btnFactoryValues_Click( object sender, EventArgs e )
      {
         cbLockMemory.Checked = false;
         cbLockTxCert.Checked = false;
         cbLockRxCert.Checked = false;
         cbDisableRND.Checked = false;
         cbOnlyOriginals.Checked = false;
         cbDisablePriority.Checked = false;
         cbEnableRepeater.Checked = false;
         cbEnableButtonRelease.Checked = false;
         cbEnableBusCodeWrite.Checked = false;
         cbEnableBusCodeRead.Checked = false;
         cbAuthorizationGroup.Checked = false;
      }

      #region Component Designer generated code
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Disposes the designer container only when called from Dispose, not from the finalizer,
         // and then lets the base panel release its own controls.
         if ( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OperaCUSettingsPanel ) );
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.cbDisableRND = new System.Windows.Forms.CheckBox();
         this.cbOnlyOriginals = new System.Windows.Forms.CheckBox();
         this.cbEnableRepeater = new System.Windows.Forms.CheckBox();
         this.cbLockTxCert = new System.Windows.Forms.CheckBox();
         this.cbDisablePriority = new System.Windows.Forms.CheckBox();
         this.cbLockRxCert = new System.Windows.Forms.CheckBox();
         this.cbEnableButtonRelease = new System.Windows.Forms.CheckBox();
         this.cbEnableBusCodeWrite = new System.Windows.Forms.CheckBox();
         this.cbEnableBusCodeRead = new System.Windows.Forms.CheckBox();
         this.label3 = new System.Windows.Forms.Label();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.label1 = new System.Windows.Forms.Label();
         this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
         this.cbAuthorizationGroup = new System.Windows.Forms.CheckBox();
         this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
         this.label2 = new System.Windows.Forms.Label();
         this.ToolBar = new System.Windows.Forms.TableLayoutPanel();
         this.btnFactoryValues = new Nice.Windows.Controls.NiceButton();
         this.cbLockMemory = new System.Windows.Forms.CheckBox();
         this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
         this.checkBox1 = new System.Windows.Forms.CheckBox();
         this.checkBox2 = new System.Windows.Forms.CheckBox();
         this.checkBox3 = new System.Windows.Forms.CheckBox();
         this.groupBox.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         this.tableLayoutPanel3.SuspendLayout();
         this.tableLayoutPanel4.SuspendLayout();
         this.ToolBar.SuspendLayout();
         this.tableLayoutPanel5.SuspendLayout();
         this.SuspendLayout();
         // 
         // lblTitle
         // 
         resources.ApplyResources( this.lblTitle, "lblTitle" );
         // 
         // groupBox
         // 
         this.groupBox.Controls.Add( this.ToolBar );
         this.groupBox.Controls.Add( this.tableLayoutPanel4 );
         this.groupBox.Controls.Add( this.label2 );
         this.groupBox.Controls.Add( this.tableLayoutPanel3 );
         this.groupBox.Controls.Add( this.label1 );
         this.groupBox.Controls.Add( this.tableLayoutPanel2 );
         this.groupBox.Controls.Add( this.label3 );
         this.groupBox.Controls.Add( this.tableLayoutPanel1 );
         resources.ApplyResources( this.groupBox, "groupBox" );
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources( this.tableLayoutPanel1, "tableLayoutPanel1" );
         this.tableLayoutPanel1.Controls.Add( this.cbDisableRND, 2, 0 );
         this.tableLayoutPanel1.Controls.Add( this.cbOnlyOriginals, 0, 0 );
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // cbDisableRND
         // 
         resources.ApplyResources( this.cbDisableRND, "cbDisableRND" );
         this.tableLayoutPanel1.SetColumnSpan( this.cbDisableRND, 2 );
         this.cbDisableRND.Name = "cbDisableRND";
         this.cbDisableRND.UseVisualStyleBackColor = true;
         // 
         // cbOnlyOriginals
         // 
         resources.ApplyResources( this.cbOnlyOriginals, "cbOnlyOriginals" );
         this.tableLayoutPanel1.SetColumnSpan( this.cbOnlyOriginals, 2 );
         this.cbOnlyOriginals.Name = "cbOnlyOriginals";
         this.cbOnlyOriginals.UseVisualStyleBackColor = true;
         // 
         // cbEnableRepeater
         // 
         resources.ApplyResources( this.cbEnableRepeater, "cbEnableRepeater" );
         this.tableLayoutPanel4.SetColumnSpan( this.cbEnableRepeater, 2 );
         this.cbEnableRepeater.Name = "cbEnableRepeater";
         this.cbEnableRepeater.UseVisualStyleBackColor = true;
         // 
         // cbLockTxCert
         // 
         resources.ApplyResources( this.cbLockTxCert, "cbLockTxCert" );
         this.tableLayoutPanel2.SetColumnSpan( this.cbLockTxCert, 2 );
         this.cbLockTxCert.Name = "cbLockTxCert";
         this.cbLockTxCert.UseVisualStyleBackColor = true;
         // 
         // cbDisablePriority
         // 
         resources.ApplyResources( this.cbDisablePriority, "cbDisablePriority" );
         this.tableLayoutPanel4.SetColumnSpan( this.cbDisablePriority, 2 );
         this.cbDisablePriority.Name = "cbDisablePriority";
         this.cbDisablePriority.UseVisualStyleBackColor = true;
         // 
         // cbLockRxCert
         // 
         resources.ApplyResources( this.cbLockRxCert, "cbLockRxCert" );
         this.tableLayoutPanel2.SetColumnSpan( this.cbLockRxCert, 2 );
         this.cbLockRxCert.Name = "cbLockRxCert";
         this.cbLockRxCert.UseVisualStyleBackColor = true;
         // 
         // cbEnableButtonRelease
         // 
         resources.ApplyResources( this.cbEnableButtonRelease, "cbEnableButtonRelease" );
         this.tableLayoutPanel4.SetColumnSpan( this.cbEnableButtonRelease, 2 );
         this.cbEnableButtonRelease.Name = "cbEnableButtonRelease";
         this.cbEnableButtonRelease.UseVisualStyleBackColor = true;
         // 
         // cbEnableBusCodeWrite
         // 
         resources.ApplyResources( this.cbEnableBusCodeWrite, "cbEnableBusCodeWrite" );
         this.tableLayoutPanel3.SetColumnSpan( this.cbEnableBusCodeWrite, 2 );
         this.cbEnableBusCodeWrite.Name = "cbEnableBusCodeWrite";
         this.cbEnableBusCodeWrite.UseVisualStyleBackColor = true;
         // 
         // cbEnableBusCodeRead
         // 
         resources.ApplyResources( this.cbEnableBusCodeRead, "cbEnableBusCodeRead" );
         this.tableLayoutPanel3.SetColumnSpan( this.cbEnableBusCodeRead, 2 );
         this.cbEnableBusCodeRead.Name = "cbEnableBusCodeRead";
         this.cbEnableBusCodeRead.UseVisualStyleBackColor = true;
         // 
         // label3
         // 
         this.label3.BackColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources( this.label3, "label3" );
         this.label3.ForeColor = System.Drawing.SystemColors.Window;
         this.label3.Name = "label3";
         // 
         // tableLayoutPanel2
         // 
         resources.ApplyResources( this.tableLayoutPanel2, "tableLayoutPanel2" );
         this.tableLayoutPanel2.Controls.Add( this.cbLockMemory, 0, 1 );
         this.tableLayoutPanel2.Controls.Add( this.cbLockTxCert, 0, 0 );
         this.tableLayoutPanel2.Controls.Add( this.cbLockRxCert, 2, 0 );
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         // 
         // label1
         // 
         this.label1.BackColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources( this.label1, "label1" );
         this.label1.ForeColor = System.Drawing.SystemColors.Window;
         this.label1.Name = "label1";
         // 
         // tableLayoutPanel3
         // 
         resources.ApplyResources( this.tableLayoutPanel3, "tableLayoutPanel3" );
         this.tableLayoutPanel3.Controls.Add( this.cbEnableBusCodeWrite, 0, 0 );
         this.tableLayoutPanel3.Controls.Add( this.cbEnableBusCodeRead, 2, 0 );
         this.tableLayoutPanel3.Controls.Add( this.cbAuthorizationGroup, 0, 1 );
         this.tableLayoutPanel3.Name = "tableLayoutPanel3";
         // 
         // cbAuthorizationGroup
         // 
         resources.ApplyResources( this.cbAuthorizationGroup, "cbAuthorizationGroup" );
         this.tableLayoutPanel3.SetColumnSpan( this.cbAuthorizationGroup, 2 );
         this.cbAuthorizationGroup.Name = "cbAuthorizationGroup";
         this.cbAuthorizationGroup.UseVisualStyleBackColor = true;
         // 
         // tableLayoutPanel4
         // 
         resources.ApplyResources( this.tableLayoutPanel4, "tableLayoutPanel4" );
         this.tableLayoutPanel4.Controls.Add( this.cbEnableRepeater, 0, 0 );
         this.tableLayoutPanel4.Controls.Add( this.cbEnableButtonRelease, 2, 0 );
         this.tableLayoutPanel4.Controls.Add( this.cbDisablePriority, 0, 1 );
         this.tableLayoutPanel4.Name = "tableLayoutPanel4";
         // 
         // label2
         // 
         this.label2.BackColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources( this.label2, "label2" );
         this.label2.ForeColor = System.Drawing.SystemColors.Window;
         this.label2.Name = "label2";
         // 
         // ToolBar
         // 
         this.ToolBar.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234))))) ;
         resources.ApplyResources( this.ToolBar, "ToolBar" );
         this.ToolBar.Controls.Add( this.btnFactoryValues, 3, 0 );
         this.ToolBar.Name = "ToolBar";
         // 
         // btnFactoryValues
         // 
         this.btnFactoryValues.BackColor = System.Drawing.Color.White;
         this.btnFactoryValues.BorderColor = System.Drawing.Color.Black;
         this.btnFactoryValues.DialogResult = System.Windows.Forms.DialogResult.None;
         this.btnFactoryValues.DisabledColor = System.Drawing.Color.LightGray;
         resources.ApplyResources( this.btnFactoryValues, "btnFactoryValues" );
         this.btnFactoryValues.ExtraData = null;
         this.btnFactoryValues.Focusable = true;
         this.btnFactoryValues.FocusedBorderColor = System.Drawing.Color.Orange;
         this.btnFactoryValues.ForeColor = System.Drawing.Color.FromArgb( ((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))) );
         this.btnFactoryValues.GlassEffect = false;
         this.btnFactoryValues.ImageIndex = 3;
         this.btnFactoryValues.ImageList = null;
         this.btnFactoryValues.IsDefault = false;
         this.btnFactoryValues.IsTabButton = false;
         this.btnFactoryValues.KeyCode = System.Windows.Forms.Keys.None;
         this.btnFactoryValues.Name = "btnFactoryValues";
         this.btnFactoryValues.RoundFactor = 3;
         this.btnFactoryValues.ShadowColor = System.Drawing.Color.Empty;
         this.btnFactoryValues.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
         this.btnFactoryValues.TextAlignment = System.Drawing.StringAlignment.Center;
         this.btnFactoryValues.TextColor = System.Drawing.Color.White;
         this.btnFactoryValues.ToggleButton = false;
         this.btnFactoryValues.UseStyle = true;
         this.btnFactoryValues.Click += new System.EventHandler( this.btnFactoryValues_Click );
         // 
         // cbLockMemory
         // 
         resources.ApplyResources( this.cbLockMemory, "cbLockMemory" );
         this.tableLayoutPanel2.SetColumnSpan( this.cbLockMemory, 2 );
         this.cbLockMemory.MinimumSize = new System.Drawing.Size( 0, 35 );
         this.cbLockMemory.Name = "cbLockMemory";
         this.cbLockMemory.UseVisualStyleBackColor = true;
         // 
         // tableLayoutPanel5
         // 
         resources.ApplyResources( this.tableLayoutPanel5, "tableLayoutPanel5" );
         this.tableLayoutPanel5.Controls.Add( this.checkBox1, 0, 1 );
         this.tableLayoutPanel5.Controls.Add( this.checkBox2, 0, 0 );
         this.tableLayoutPanel5.Name = "tableLayoutPanel5";
         // 
         // checkBox1
         // 
         resources.ApplyResources( this.checkBox1, "checkBox1" );
         this.tableLayoutPanel5.SetColumnSpan( this.checkBox1, 2 );
         this.checkBox1.Name = "checkBox1";
         this.checkBox1.UseVisualStyleBackColor = true;
         // 
         // checkBox2
         // 
         resources.ApplyResources( this.checkBox2, "checkBox2" );
         this.tableLayoutPanel5.SetColumnSpan( this.checkBox2, 2 );
         this.checkBox2.Name = "checkBox2";
         this.checkBox2.UseVisualStyleBackColor = true;
         // 
         // checkBox3
         // 
         resources.ApplyResources( this.checkBox3, "checkBox3" );
         this.checkBox3.Name = "checkBox3";
         this.checkBox3.UseVisualStyleBackColor = true;
         // 
         // OperaCUSettingsPanel
         // 
         resources.ApplyResources( this, "$this" );
         this.Name = "OperaCUSettingsPanel";
         this.groupBox.ResumeLayout( false );
         this.tableLayoutPanel1.ResumeLayout( false );
         this.tableLayoutPanel1.PerformLayout();
         this.tableLayoutPanel2.ResumeLayout( false );
         this.tableLayoutPanel2.PerformLayout();
         this.tableLayoutPanel3.ResumeLayout( false );
         this.tableLayoutPanel3.PerformLayout();
         this.tableLayoutPanel4.ResumeLayout( false );
         this.tableLayoutPanel4.PerformLayout();
         this.ToolBar.ResumeLayout( false );
         this.tableLayoutPanel5.ResumeLayout( false );
         this.tableLayoutPanel5.PerformLayout();
         this.ResumeLayout( false );

      }



      #endregion
   }
}
