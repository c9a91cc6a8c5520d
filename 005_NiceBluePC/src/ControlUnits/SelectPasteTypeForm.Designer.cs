using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nice.Windows.Controls;


namespace Nice.BluePC.ControlUnits
{
    partial class SelectPasteTypeForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private NiceButton btnCancel;
        private NiceButton btnOK;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.GroupBox gbLoadType;
        private System.Windows.Forms.RadioButton rbMemory;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbSettings;
        private System.Windows.Forms.GroupBox gbMemoryLoad;
        private System.Windows.Forms.RadioButton rbMergeData;
        private System.Windows.Forms.RadioButton rbReplaceData;
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPasteTypeForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Nice.Windows.Controls.NiceButton();
            this.btnOK = new Nice.Windows.Controls.NiceButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.gbLoadType = new System.Windows.Forms.GroupBox();
            this.rbMemory = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbSettings = new System.Windows.Forms.RadioButton();
            this.gbMemoryLoad = new System.Windows.Forms.GroupBox();
            this.rbMergeData = new System.Windows.Forms.RadioButton();
            this.rbReplaceData = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.gbLoadType.SuspendLayout();
            this.gbMemoryLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnCancel.GlassEffect = false;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 3;
            this.btnCancel.ShadowColor = System.Drawing.Color.Empty;
            this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.All;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOK.ExtraData = null;
            this.btnOK.Focusable = true;
            this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(84)))), ((int)(((byte)(227)))));
            this.btnOK.GlassEffect = false;
            this.btnOK.ImageIndex = 0;
            this.btnOK.ImageList = null;
            this.btnOK.IsDefault = true;
            this.btnOK.IsTabButton = false;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundFactor = 3;
            this.btnOK.ShadowColor = System.Drawing.Color.Empty;
            this.btnOK.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.All;
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // gbLoadType
            // 
            this.gbLoadType.Controls.Add(this.rbMemory);
            this.gbLoadType.Controls.Add(this.rbAll);
            this.gbLoadType.Controls.Add(this.rbSettings);
            resources.ApplyResources(this.gbLoadType, "gbLoadType");
            this.gbLoadType.Name = "gbLoadType";
            this.gbLoadType.TabStop = false;
            // 
            // rbMemory
            // 
            resources.ApplyResources(this.rbMemory, "rbMemory");
            this.rbMemory.Name = "rbMemory";
            this.rbMemory.UseVisualStyleBackColor = true;
            this.rbMemory.CheckedChanged += new System.EventHandler(this.rbSettings_CheckedChanged);
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.Checked = true;
            this.rbAll.Name = "rbAll";
            this.rbAll.TabStop = true;
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbSettings_CheckedChanged);
            // 
            // rbSettings
            // 
            resources.ApplyResources(this.rbSettings, "rbSettings");
            this.rbSettings.Name = "rbSettings";
            this.rbSettings.UseVisualStyleBackColor = true;
            this.rbSettings.CheckedChanged += new System.EventHandler(this.rbSettings_CheckedChanged);
            // 
            // gbMemoryLoad
            // 
            this.gbMemoryLoad.Controls.Add(this.rbMergeData);
            this.gbMemoryLoad.Controls.Add(this.rbReplaceData);
            resources.ApplyResources(this.gbMemoryLoad, "gbMemoryLoad");
            this.gbMemoryLoad.Name = "gbMemoryLoad";
            this.gbMemoryLoad.TabStop = false;
            // 
            // rbMergeData
            // 
            resources.ApplyResources(this.rbMergeData, "rbMergeData");
            this.rbMergeData.Name = "rbMergeData";
            this.rbMergeData.UseVisualStyleBackColor = true;
            // 
            // rbReplaceData
            // 
            resources.ApplyResources(this.rbReplaceData, "rbReplaceData");
            this.rbReplaceData.Name = "rbReplaceData";
            this.rbReplaceData.UseVisualStyleBackColor = true;
            // 
            // SelectPasteTypeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbMemoryLoad);
            this.Controls.Add(this.gbLoadType);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPasteTypeForm";
            this.panel1.ResumeLayout(false);
            this.gbLoadType.ResumeLayout(false);
            this.gbLoadType.PerformLayout();
            this.gbMemoryLoad.ResumeLayout(false);
            this.gbMemoryLoad.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
