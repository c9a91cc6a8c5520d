/*
 * A WinForms test panel for a control unit, built on CUFunctionPanel, that drives four outputs,
 * two timers and two motors through an OX4TestController created in Init. Init must run before
 * Open, because Open, the timer tick and every button handler use that controller. Open shows the
 * command area and starts a 300 ms timer only when the controller reports an OX4 or newer unit;
 * each tick calls controller.OnTimerTick. ExecutePush copies controller state into whichever of
 * the two sub-panels is visible, and clicking lblExtCmds switches between them. Momentary buttons
 * send a command on mouse down and a release or zero command on mouse up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits.Controls;
using Nice.BluePC.Controls;
using Nice.Windows.Controls;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
    public class OX4TestPanel : CUFunctionPanel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel CommandsPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblExtCmds;
        private Shape shape5;
        private System.Windows.Forms.Panel OuputsPanel;
        private NiceButton btnOnOff4;
        private NiceButton btnOnOff3;
        private NiceButton btnTimer2;
        private System.Windows.Forms.Label label6;
        private Shape shape4;
        private Shape shape3;
        private System.Windows.Forms.Label label5;
        private NiceButton btnOnOff2;
        private Shape shape2;
        private System.Windows.Forms.Label label4;
        private NiceButton btnOnOff1;
        private System.Windows.Forms.Label label3;
        private NiceButton btnOutput2;
        private NiceButton btnOutput1;
        private NiceButton btnOutput3;
        private NiceButton btnTimer1;
        private NiceButton btnOutput4;
        private System.Windows.Forms.Panel MotorsPanel;
        private System.Windows.Forms.ComboBox cbMode2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMotor2Status;
        private System.Windows.Forms.Label lblMotor1Status;
        private System.Windows.Forms.ComboBox cbMode1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private NiceButton btnMotor2Close;
        private NiceButton btnMotor2Stop;
        private NiceButton btnMotor2Open;
        private NiceButton btnMotor1Close;
        private NiceButton btnMotor1Stop;
        private NiceButton btnMotor1Open;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTimer2;
        private System.Windows.Forms.Label lblTimer1;
        private Shape shape6;
        private ImageCheckBox chkOnOff1;
        private ImageCheckBox chkOnOff3;
        private ImageCheckBox chkOnOff4;
        private ImageCheckBox chkOnOff2;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Its interval is set to 300 ms in InitializeComponent. It is enabled only in Open and
        /// disabled in Close.
        /// </summary>
        private System.Windows.Forms.Timer LigthOnTimer;

        /// <summary>
        /// Kept from Init; its runtime type also decides whether the mode combos and momentary
        /// output buttons are usable.
        /// </summary>
        OperaCUController cuController = null;
        OperaCUPanel cuPanel = null;


        /// <summary>
        /// Null until Init assigns it; Open, the tick and all handlers dereference it without a
        /// check.
        /// </summary>
        private OX4TestController controller = null;


        public OX4TestPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components owns imageList and LigthOnTimer, so disposing it releases both and stops the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four momentary output buttons carry Tags "1", "2", "4" and "8", which
        /// btnOutput1_MouseDown parses as the command value. The on/off buttons' Tags are not read
        /// by their click handlers. Both timer buttons share imageList, whose two images at indexes
        /// 0 and 1 ExecutePush alternates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OX4TestPanel));
            this.CommandsPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblExtCmds = new System.Windows.Forms.Label();
            this.shape5 = new Shape();
            this.OuputsPanel = new System.Windows.Forms.Panel();
            this.chkOnOff1 = new ImageCheckBox();
            this.chkOnOff3 = new ImageCheckBox();
            this.chkOnOff4 = new ImageCheckBox();
            this.chkOnOff2 = new ImageCheckBox();
            this.btnOnOff4 = new NiceButton();
            this.btnOnOff3 = new NiceButton();
            this.btnTimer2 = new NiceButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.shape4 = new Shape();
            this.shape3 = new Shape();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOnOff2 = new NiceButton();
            this.shape2 = new Shape();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOnOff1 = new NiceButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOutput2 = new NiceButton();
            this.btnOutput1 = new NiceButton();
            this.btnOutput3 = new NiceButton();
            this.btnTimer1 = new NiceButton();
            this.btnOutput4 = new NiceButton();
            this.MotorsPanel = new System.Windows.Forms.Panel();
            this.cbMode2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblMotor2Status = new System.Windows.Forms.Label();
            this.lblMotor1Status = new System.Windows.Forms.Label();
            this.cbMode1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMotor2Close = new NiceButton();
            this.btnMotor2Stop = new NiceButton();
            this.btnMotor2Open = new NiceButton();
            this.btnMotor1Close = new NiceButton();
            this.btnMotor1Stop = new NiceButton();
            this.btnMotor1Open = new NiceButton();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTimer2 = new System.Windows.Forms.Label();
            this.lblTimer1 = new System.Windows.Forms.Label();
            this.shape6 = new Shape();
            this.LigthOnTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox.SuspendLayout();
            this.CommandsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.OuputsPanel.SuspendLayout();
            this.MotorsPanel.SuspendLayout();
            this.SuspendLayout();
            // lblTitle
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // groupBox
            this.groupBox.Controls.Add(this.CommandsPanel);
            resources.ApplyResources(this.groupBox, "groupBox");
            // CommandsPanel
            this.CommandsPanel.Controls.Add(this.panel2);
            this.CommandsPanel.Controls.Add(this.OuputsPanel);
            this.CommandsPanel.Controls.Add(this.MotorsPanel);
            resources.ApplyResources(this.CommandsPanel, "CommandsPanel");
            this.CommandsPanel.Name = "CommandsPanel";
            // panel2
            this.panel2.Controls.Add(this.lblExtCmds);
            this.panel2.Controls.Add(this.shape5);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // lblExtCmds
            resources.ApplyResources(this.lblExtCmds, "lblExtCmds");
            this.lblExtCmds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExtCmds.ForeColor = System.Drawing.Color.Black;
            this.lblExtCmds.Name = "lblExtCmds";
            this.lblExtCmds.Click += new System.EventHandler(this.lblExtCmds_Click);
            // shape5
            resources.ApplyResources(this.shape5, "shape5");
            this.shape5.FillColor = System.Drawing.SystemColors.Control;
            this.shape5.ForeColor = System.Drawing.Color.DimGray;
            this.shape5.LineWidth = 1;
            this.shape5.Name = "shape5";
            this.shape5.ShapeType = ShapeTypeEnum.RoundRectangle;
            this.shape5.TextColor = System.Drawing.Color.Empty;
            // OuputsPanel
            this.OuputsPanel.Controls.Add(this.chkOnOff1);
            this.OuputsPanel.Controls.Add(this.chkOnOff3);
            this.OuputsPanel.Controls.Add(this.chkOnOff4);
            this.OuputsPanel.Controls.Add(this.chkOnOff2);
            this.OuputsPanel.Controls.Add(this.btnOnOff4);
            this.OuputsPanel.Controls.Add(this.btnOnOff3);
            this.OuputsPanel.Controls.Add(this.btnTimer2);
            this.OuputsPanel.Controls.Add(this.label6);
            this.OuputsPanel.Controls.Add(this.shape4);
            this.OuputsPanel.Controls.Add(this.shape3);
            this.OuputsPanel.Controls.Add(this.label5);
            this.OuputsPanel.Controls.Add(this.btnOnOff2);
            this.OuputsPanel.Controls.Add(this.shape2);
            this.OuputsPanel.Controls.Add(this.label4);
            this.OuputsPanel.Controls.Add(this.btnOnOff1);
            this.OuputsPanel.Controls.Add(this.label3);
            this.OuputsPanel.Controls.Add(this.btnOutput2);
            this.OuputsPanel.Controls.Add(this.btnOutput1);
            this.OuputsPanel.Controls.Add(this.btnOutput3);
            this.OuputsPanel.Controls.Add(this.btnTimer1);
            this.OuputsPanel.Controls.Add(this.btnOutput4);
            resources.ApplyResources(this.OuputsPanel, "OuputsPanel");
            this.OuputsPanel.Name = "OuputsPanel";
            // chkOnOff1
            this.chkOnOff1.BackColor = System.Drawing.Color.White;
            this.chkOnOff1.Checked = false;
            this.chkOnOff1.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff1.CheckedImage")));
            this.chkOnOff1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkOnOff1.DisabledCheckImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff1.DisabledCheckImage")));
            this.chkOnOff1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chkOnOff1, "chkOnOff1");
            this.chkOnOff1.Name = "chkOnOff1";
            this.chkOnOff1.ReadOnly = true;
            this.chkOnOff1.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff1.UncheckedImage")));
            this.chkOnOff1.UseVisualStyleBackColor = false;
            // chkOnOff3
            this.chkOnOff3.BackColor = System.Drawing.Color.White;
            this.chkOnOff3.Checked = false;
            this.chkOnOff3.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff3.CheckedImage")));
            this.chkOnOff3.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkOnOff3.DisabledCheckImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff3.DisabledCheckImage")));
            this.chkOnOff3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chkOnOff3, "chkOnOff3");
            this.chkOnOff3.Name = "chkOnOff3";
            this.chkOnOff3.ReadOnly = true;
            this.chkOnOff3.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff3.UncheckedImage")));
            this.chkOnOff3.UseVisualStyleBackColor = false;
            // chkOnOff4
            this.chkOnOff4.BackColor = System.Drawing.Color.White;
            this.chkOnOff4.Checked = false;
            this.chkOnOff4.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff4.CheckedImage")));
            this.chkOnOff4.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkOnOff4.DisabledCheckImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff4.DisabledCheckImage")));
            this.chkOnOff4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chkOnOff4, "chkOnOff4");
            this.chkOnOff4.Name = "chkOnOff4";
            this.chkOnOff4.ReadOnly = true;
            this.chkOnOff4.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff4.UncheckedImage")));
            this.chkOnOff4.UseVisualStyleBackColor = false;
            // chkOnOff2
            this.chkOnOff2.BackColor = System.Drawing.Color.White;
            this.chkOnOff2.Checked = false;
            this.chkOnOff2.CheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff2.CheckedImage")));
            this.chkOnOff2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkOnOff2.DisabledCheckImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff2.DisabledCheckImage")));
            this.chkOnOff2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chkOnOff2, "chkOnOff2");
            this.chkOnOff2.Name = "chkOnOff2";
            this.chkOnOff2.ReadOnly = true;
            this.chkOnOff2.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("chkOnOff2.UncheckedImage")));
            this.chkOnOff2.UseVisualStyleBackColor = false;
            // btnOnOff4
            this.btnOnOff4.BackColor = System.Drawing.Color.White;
            this.btnOnOff4.BorderColor = System.Drawing.Color.Black;
            this.btnOnOff4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOnOff4.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOnOff4.ExtraData = null;
            this.btnOnOff4.Focusable = true;
            this.btnOnOff4.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOnOff4, "btnOnOff4");
            this.btnOnOff4.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOnOff4.GlassEffect = false;
            this.btnOnOff4.ImageIndex = 0;
            this.btnOnOff4.ImageList = null;
            this.btnOnOff4.IsDefault = false;
            this.btnOnOff4.IsTabButton = false;
            this.btnOnOff4.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOnOff4.Name = "btnOnOff4";
            this.btnOnOff4.RoundFactor = 3;
            this.btnOnOff4.ShadowColor = System.Drawing.Color.Empty;
            this.btnOnOff4.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOnOff4.Tag = "1";
            this.btnOnOff4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOnOff4.TextColor = System.Drawing.Color.White;
            this.btnOnOff4.ToggleButton = false;
            this.btnOnOff4.UseStyle = true;
            this.btnOnOff4.Click += new System.EventHandler(this.btnOnOff4_Click);
            // btnOnOff3
            this.btnOnOff3.BackColor = System.Drawing.Color.White;
            this.btnOnOff3.BorderColor = System.Drawing.Color.Black;
            this.btnOnOff3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOnOff3.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOnOff3.ExtraData = null;
            this.btnOnOff3.Focusable = true;
            this.btnOnOff3.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOnOff3, "btnOnOff3");
            this.btnOnOff3.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOnOff3.GlassEffect = false;
            this.btnOnOff3.ImageIndex = 0;
            this.btnOnOff3.ImageList = null;
            this.btnOnOff3.IsDefault = false;
            this.btnOnOff3.IsTabButton = false;
            this.btnOnOff3.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOnOff3.Name = "btnOnOff3";
            this.btnOnOff3.RoundFactor = 3;
            this.btnOnOff3.ShadowColor = System.Drawing.Color.Empty;
            this.btnOnOff3.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOnOff3.Tag = "1";
            this.btnOnOff3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOnOff3.TextColor = System.Drawing.Color.White;
            this.btnOnOff3.ToggleButton = false;
            this.btnOnOff3.UseStyle = true;
            this.btnOnOff3.Click += new System.EventHandler(this.btnOnOff3_Click);
            // btnTimer2
            this.btnTimer2.BackColor = System.Drawing.Color.White;
            this.btnTimer2.BorderColor = System.Drawing.Color.Black;
            this.btnTimer2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTimer2.DisabledColor = System.Drawing.Color.LightGray;
            this.btnTimer2.ExtraData = null;
            this.btnTimer2.Focusable = true;
            this.btnTimer2.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnTimer2, "btnTimer2");
            this.btnTimer2.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnTimer2.GlassEffect = false;
            this.btnTimer2.ImageIndex = 0;
            this.btnTimer2.ImageList = this.imageList;
            this.btnTimer2.IsDefault = false;
            this.btnTimer2.IsTabButton = false;
            this.btnTimer2.KeyCode = System.Windows.Forms.Keys.None;
            this.btnTimer2.Name = "btnTimer2";
            this.btnTimer2.RoundFactor = 3;
            this.btnTimer2.ShadowColor = System.Drawing.Color.Empty;
            this.btnTimer2.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnTimer2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnTimer2.TextColor = System.Drawing.Color.White;
            this.btnTimer2.ToggleButton = false;
            this.btnTimer2.UseStyle = true;
            this.btnTimer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTimer2_MouseDown);
            this.btnTimer2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTimer2_MouseUp);
            // imageList
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "clock.gif");
            this.imageList.Images.SetKeyName(1, "clock_on.gif");
            // label6
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // shape4
            this.shape4.FillColor = System.Drawing.SystemColors.Control;
            this.shape4.ForeColor = System.Drawing.Color.DimGray;
            this.shape4.LineWidth = 1;
            resources.ApplyResources(this.shape4, "shape4");
            this.shape4.Name = "shape4";
            this.shape4.ShapeType = ShapeTypeEnum.HorizontalLine;
            this.shape4.TextColor = System.Drawing.Color.Empty;
            // shape3
            this.shape3.FillColor = System.Drawing.SystemColors.Control;
            this.shape3.ForeColor = System.Drawing.Color.DimGray;
            this.shape3.LineWidth = 1;
            resources.ApplyResources(this.shape3, "shape3");
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = ShapeTypeEnum.HorizontalLine;
            this.shape3.TextColor = System.Drawing.Color.Empty;
            // label5
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // btnOnOff2
            this.btnOnOff2.BackColor = System.Drawing.Color.White;
            this.btnOnOff2.BorderColor = System.Drawing.Color.Black;
            this.btnOnOff2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOnOff2.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOnOff2.ExtraData = null;
            this.btnOnOff2.Focusable = true;
            this.btnOnOff2.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOnOff2, "btnOnOff2");
            this.btnOnOff2.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOnOff2.GlassEffect = false;
            this.btnOnOff2.ImageIndex = 0;
            this.btnOnOff2.ImageList = null;
            this.btnOnOff2.IsDefault = false;
            this.btnOnOff2.IsTabButton = false;
            this.btnOnOff2.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOnOff2.Name = "btnOnOff2";
            this.btnOnOff2.RoundFactor = 3;
            this.btnOnOff2.ShadowColor = System.Drawing.Color.Empty;
            this.btnOnOff2.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOnOff2.Tag = "1";
            this.btnOnOff2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOnOff2.TextColor = System.Drawing.Color.White;
            this.btnOnOff2.ToggleButton = false;
            this.btnOnOff2.UseStyle = true;
            this.btnOnOff2.Click += new System.EventHandler(this.btnOnOff2_Click);
            // shape2
            this.shape2.FillColor = System.Drawing.SystemColors.Control;
            this.shape2.ForeColor = System.Drawing.Color.DimGray;
            this.shape2.LineWidth = 1;
            resources.ApplyResources(this.shape2, "shape2");
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = ShapeTypeEnum.HorizontalLine;
            this.shape2.TextColor = System.Drawing.Color.Empty;
            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // btnOnOff1
            this.btnOnOff1.BackColor = System.Drawing.Color.White;
            this.btnOnOff1.BorderColor = System.Drawing.Color.Black;
            this.btnOnOff1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOnOff1.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOnOff1.ExtraData = null;
            this.btnOnOff1.Focusable = true;
            this.btnOnOff1.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOnOff1, "btnOnOff1");
            this.btnOnOff1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOnOff1.GlassEffect = false;
            this.btnOnOff1.ImageIndex = 0;
            this.btnOnOff1.ImageList = null;
            this.btnOnOff1.IsDefault = false;
            this.btnOnOff1.IsTabButton = false;
            this.btnOnOff1.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOnOff1.Name = "btnOnOff1";
            this.btnOnOff1.RoundFactor = 3;
            this.btnOnOff1.ShadowColor = System.Drawing.Color.Empty;
            this.btnOnOff1.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOnOff1.Tag = "1";
            this.btnOnOff1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOnOff1.TextColor = System.Drawing.Color.White;
            this.btnOnOff1.ToggleButton = false;
            this.btnOnOff1.UseStyle = true;
            this.btnOnOff1.Click += new System.EventHandler(this.btnOnOff1_Click);
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // btnOutput2
            this.btnOutput2.BackColor = System.Drawing.Color.White;
            this.btnOutput2.BorderColor = System.Drawing.Color.Black;
            this.btnOutput2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutput2.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOutput2.ExtraData = null;
            this.btnOutput2.Focusable = true;
            this.btnOutput2.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOutput2, "btnOutput2");
            this.btnOutput2.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOutput2.GlassEffect = false;
            this.btnOutput2.ImageIndex = 0;
            this.btnOutput2.ImageList = null;
            this.btnOutput2.IsDefault = false;
            this.btnOutput2.IsTabButton = false;
            this.btnOutput2.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOutput2.Name = "btnOutput2";
            this.btnOutput2.RoundFactor = 3;
            this.btnOutput2.ShadowColor = System.Drawing.Color.Empty;
            this.btnOutput2.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOutput2.Tag = "2";
            this.btnOutput2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOutput2.TextColor = System.Drawing.Color.White;
            this.btnOutput2.ToggleButton = false;
            this.btnOutput2.UseStyle = true;
            this.btnOutput2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
            this.btnOutput2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
            // btnOutput1
            this.btnOutput1.BackColor = System.Drawing.Color.White;
            this.btnOutput1.BorderColor = System.Drawing.Color.Black;
            this.btnOutput1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutput1.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOutput1.ExtraData = null;
            this.btnOutput1.Focusable = true;
            this.btnOutput1.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOutput1, "btnOutput1");
            this.btnOutput1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOutput1.GlassEffect = false;
            this.btnOutput1.ImageIndex = 0;
            this.btnOutput1.ImageList = null;
            this.btnOutput1.IsDefault = false;
            this.btnOutput1.IsTabButton = false;
            this.btnOutput1.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOutput1.Name = "btnOutput1";
            this.btnOutput1.RoundFactor = 3;
            this.btnOutput1.ShadowColor = System.Drawing.Color.Empty;
            this.btnOutput1.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOutput1.Tag = "1";
            this.btnOutput1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOutput1.TextColor = System.Drawing.Color.White;
            this.btnOutput1.ToggleButton = false;
            this.btnOutput1.UseStyle = true;
            this.btnOutput1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
            this.btnOutput1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
            // btnOutput3
            this.btnOutput3.BackColor = System.Drawing.Color.White;
            this.btnOutput3.BorderColor = System.Drawing.Color.Black;
            this.btnOutput3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutput3.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOutput3.ExtraData = null;
            this.btnOutput3.Focusable = true;
            this.btnOutput3.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOutput3, "btnOutput3");
            this.btnOutput3.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOutput3.GlassEffect = false;
            this.btnOutput3.ImageIndex = 0;
            this.btnOutput3.ImageList = null;
            this.btnOutput3.IsDefault = false;
            this.btnOutput3.IsTabButton = false;
            this.btnOutput3.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOutput3.Name = "btnOutput3";
            this.btnOutput3.RoundFactor = 3;
            this.btnOutput3.ShadowColor = System.Drawing.Color.Empty;
            this.btnOutput3.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOutput3.Tag = "4";
            this.btnOutput3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOutput3.TextColor = System.Drawing.Color.White;
            this.btnOutput3.ToggleButton = false;
            this.btnOutput3.UseStyle = true;
            this.btnOutput3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
            this.btnOutput3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
            // btnTimer1
            this.btnTimer1.BackColor = System.Drawing.Color.White;
            this.btnTimer1.BorderColor = System.Drawing.Color.Black;
            this.btnTimer1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTimer1.DisabledColor = System.Drawing.Color.LightGray;
            this.btnTimer1.ExtraData = null;
            this.btnTimer1.Focusable = true;
            this.btnTimer1.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnTimer1, "btnTimer1");
            this.btnTimer1.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnTimer1.GlassEffect = false;
            this.btnTimer1.ImageIndex = 0;
            this.btnTimer1.ImageList = this.imageList;
            this.btnTimer1.IsDefault = false;
            this.btnTimer1.IsTabButton = false;
            this.btnTimer1.KeyCode = System.Windows.Forms.Keys.None;
            this.btnTimer1.Name = "btnTimer1";
            this.btnTimer1.RoundFactor = 3;
            this.btnTimer1.ShadowColor = System.Drawing.Color.Empty;
            this.btnTimer1.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnTimer1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnTimer1.TextColor = System.Drawing.Color.White;
            this.btnTimer1.ToggleButton = false;
            this.btnTimer1.UseStyle = true;
            this.btnTimer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTimer1_MouseDown);
            this.btnTimer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTimer1_MouseUp);
            // btnOutput4
            this.btnOutput4.BackColor = System.Drawing.Color.White;
            this.btnOutput4.BorderColor = System.Drawing.Color.Black;
            this.btnOutput4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOutput4.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOutput4.ExtraData = null;
            this.btnOutput4.Focusable = true;
            this.btnOutput4.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnOutput4, "btnOutput4");
            this.btnOutput4.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnOutput4.GlassEffect = false;
            this.btnOutput4.ImageIndex = 0;
            this.btnOutput4.ImageList = null;
            this.btnOutput4.IsDefault = false;
            this.btnOutput4.IsTabButton = false;
            this.btnOutput4.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOutput4.Name = "btnOutput4";
            this.btnOutput4.RoundFactor = 3;
            this.btnOutput4.ShadowColor = System.Drawing.Color.Empty;
            this.btnOutput4.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnOutput4.Tag = "8";
            this.btnOutput4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOutput4.TextColor = System.Drawing.Color.White;
            this.btnOutput4.ToggleButton = false;
            this.btnOutput4.UseStyle = true;
            this.btnOutput4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseDown);
            this.btnOutput4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOutput1_MouseUp);
            // MotorsPanel
            this.MotorsPanel.Controls.Add(this.cbMode2);
            this.MotorsPanel.Controls.Add(this.label10);
            this.MotorsPanel.Controls.Add(this.lblMotor2Status);
            this.MotorsPanel.Controls.Add(this.lblMotor1Status);
            this.MotorsPanel.Controls.Add(this.cbMode1);
            this.MotorsPanel.Controls.Add(this.label2);
            this.MotorsPanel.Controls.Add(this.label1);
            this.MotorsPanel.Controls.Add(this.btnMotor2Close);
            this.MotorsPanel.Controls.Add(this.btnMotor2Stop);
            this.MotorsPanel.Controls.Add(this.btnMotor2Open);
            this.MotorsPanel.Controls.Add(this.btnMotor1Close);
            this.MotorsPanel.Controls.Add(this.btnMotor1Stop);
            this.MotorsPanel.Controls.Add(this.btnMotor1Open);
            this.MotorsPanel.Controls.Add(this.label9);
            this.MotorsPanel.Controls.Add(this.lblTimer2);
            this.MotorsPanel.Controls.Add(this.lblTimer1);
            this.MotorsPanel.Controls.Add(this.shape6);
            resources.ApplyResources(this.MotorsPanel, "MotorsPanel");
            this.MotorsPanel.Name = "MotorsPanel";
            // cbMode2
            this.cbMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbMode2, "cbMode2");
            this.cbMode2.FormattingEnabled = true;
            this.cbMode2.Items.AddRange(new object[] {
            resources.GetString("cbMode2.Items"),
            resources.GetString("cbMode2.Items1")});
            this.cbMode2.Name = "cbMode2";
            // label10
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Name = "label10";
            // lblMotor2Status
            resources.ApplyResources(this.lblMotor2Status, "lblMotor2Status");
            this.lblMotor2Status.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblMotor2Status.Name = "lblMotor2Status";
            // lblMotor1Status
            resources.ApplyResources(this.lblMotor1Status, "lblMotor1Status");
            this.lblMotor1Status.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblMotor1Status.Name = "lblMotor1Status";
            // cbMode1
            this.cbMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbMode1, "cbMode1");
            this.cbMode1.FormattingEnabled = true;
            this.cbMode1.Items.AddRange(new object[] {
            resources.GetString("cbMode1.Items"),
            resources.GetString("cbMode1.Items1")});
            this.cbMode1.Name = "cbMode1";
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Name = "label2";
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // btnMotor2Close
            this.btnMotor2Close.BackColor = System.Drawing.Color.White;
            this.btnMotor2Close.BorderColor = System.Drawing.Color.Black;
            this.btnMotor2Close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMotor2Close.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMotor2Close.ExtraData = null;
            this.btnMotor2Close.Focusable = true;
            this.btnMotor2Close.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnMotor2Close, "btnMotor2Close");
            this.btnMotor2Close.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnMotor2Close.GlassEffect = false;
            this.btnMotor2Close.ImageIndex = 0;
            this.btnMotor2Close.ImageList = null;
            this.btnMotor2Close.IsDefault = false;
            this.btnMotor2Close.IsTabButton = false;
            this.btnMotor2Close.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMotor2Close.Name = "btnMotor2Close";
            this.btnMotor2Close.RoundFactor = 3;
            this.btnMotor2Close.ShadowColor = System.Drawing.Color.Empty;
            this.btnMotor2Close.ShapeStyle = ObviVanButtonShapeStyle.ArrowDown;
            this.btnMotor2Close.Tag = "1";
            this.btnMotor2Close.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMotor2Close.TextColor = System.Drawing.Color.White;
            this.btnMotor2Close.ToggleButton = false;
            this.btnMotor2Close.UseStyle = true;
            this.btnMotor2Close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Close_MouseDown);
            this.btnMotor2Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Close_MouseUp);
            // btnMotor2Stop
            this.btnMotor2Stop.BackColor = System.Drawing.Color.White;
            this.btnMotor2Stop.BorderColor = System.Drawing.Color.Black;
            this.btnMotor2Stop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMotor2Stop.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMotor2Stop.ExtraData = null;
            this.btnMotor2Stop.Focusable = true;
            this.btnMotor2Stop.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnMotor2Stop, "btnMotor2Stop");
            this.btnMotor2Stop.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnMotor2Stop.GlassEffect = false;
            this.btnMotor2Stop.ImageIndex = 0;
            this.btnMotor2Stop.ImageList = null;
            this.btnMotor2Stop.IsDefault = false;
            this.btnMotor2Stop.IsTabButton = false;
            this.btnMotor2Stop.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMotor2Stop.Name = "btnMotor2Stop";
            this.btnMotor2Stop.RoundFactor = 3;
            this.btnMotor2Stop.ShadowColor = System.Drawing.Color.Empty;
            this.btnMotor2Stop.ShapeStyle = ObviVanButtonShapeStyle.Circle;
            this.btnMotor2Stop.Tag = "1";
            this.btnMotor2Stop.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMotor2Stop.TextColor = System.Drawing.Color.White;
            this.btnMotor2Stop.ToggleButton = false;
            this.btnMotor2Stop.UseStyle = true;
            this.btnMotor2Stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Stop_MouseDown);
            this.btnMotor2Stop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Stop_MouseUp);
            // btnMotor2Open
            this.btnMotor2Open.BackColor = System.Drawing.Color.White;
            this.btnMotor2Open.BorderColor = System.Drawing.Color.Black;
            this.btnMotor2Open.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMotor2Open.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMotor2Open.ExtraData = null;
            this.btnMotor2Open.Focusable = true;
            this.btnMotor2Open.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnMotor2Open, "btnMotor2Open");
            this.btnMotor2Open.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnMotor2Open.GlassEffect = false;
            this.btnMotor2Open.ImageIndex = 0;
            this.btnMotor2Open.ImageList = null;
            this.btnMotor2Open.IsDefault = false;
            this.btnMotor2Open.IsTabButton = false;
            this.btnMotor2Open.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMotor2Open.Name = "btnMotor2Open";
            this.btnMotor2Open.RoundFactor = 3;
            this.btnMotor2Open.ShadowColor = System.Drawing.Color.Empty;
            this.btnMotor2Open.ShapeStyle = ObviVanButtonShapeStyle.ArrowUp;
            this.btnMotor2Open.Tag = "1";
            this.btnMotor2Open.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMotor2Open.TextColor = System.Drawing.Color.White;
            this.btnMotor2Open.ToggleButton = false;
            this.btnMotor2Open.UseStyle = true;
            this.btnMotor2Open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Open_MouseDown);
            this.btnMotor2Open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor2Open_MouseUp);
            // btnMotor1Close
            this.btnMotor1Close.BackColor = System.Drawing.Color.White;
            this.btnMotor1Close.BorderColor = System.Drawing.Color.Black;
            this.btnMotor1Close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMotor1Close.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMotor1Close.ExtraData = null;
            this.btnMotor1Close.Focusable = true;
            this.btnMotor1Close.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnMotor1Close, "btnMotor1Close");
            this.btnMotor1Close.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnMotor1Close.GlassEffect = false;
            this.btnMotor1Close.ImageIndex = 0;
            this.btnMotor1Close.ImageList = null;
            this.btnMotor1Close.IsDefault = false;
            this.btnMotor1Close.IsTabButton = false;
            this.btnMotor1Close.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMotor1Close.Name = "btnMotor1Close";
            this.btnMotor1Close.RoundFactor = 3;
            this.btnMotor1Close.ShadowColor = System.Drawing.Color.Empty;
            this.btnMotor1Close.ShapeStyle = ObviVanButtonShapeStyle.ArrowDown;
            this.btnMotor1Close.Tag = "1";
            this.btnMotor1Close.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMotor1Close.TextColor = System.Drawing.Color.White;
            this.btnMotor1Close.ToggleButton = false;
            this.btnMotor1Close.UseStyle = true;
            this.btnMotor1Close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Close_MouseDown);
            this.btnMotor1Close.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Close_MouseUp);
            // btnMotor1Stop
            this.btnMotor1Stop.BackColor = System.Drawing.Color.White;
            this.btnMotor1Stop.BorderColor = System.Drawing.Color.Black;
            this.btnMotor1Stop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMotor1Stop.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMotor1Stop.ExtraData = null;
            this.btnMotor1Stop.Focusable = true;
            this.btnMotor1Stop.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnMotor1Stop, "btnMotor1Stop");
            this.btnMotor1Stop.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnMotor1Stop.GlassEffect = false;
            this.btnMotor1Stop.ImageIndex = 0;
            this.btnMotor1Stop.ImageList = null;
            this.btnMotor1Stop.IsDefault = false;
            this.btnMotor1Stop.IsTabButton = false;
            this.btnMotor1Stop.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMotor1Stop.Name = "btnMotor1Stop";
            this.btnMotor1Stop.RoundFactor = 3;
            this.btnMotor1Stop.ShadowColor = System.Drawing.Color.Empty;
            this.btnMotor1Stop.ShapeStyle = ObviVanButtonShapeStyle.Circle;
            this.btnMotor1Stop.Tag = "1";
            this.btnMotor1Stop.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMotor1Stop.TextColor = System.Drawing.Color.White;
            this.btnMotor1Stop.ToggleButton = false;
            this.btnMotor1Stop.UseStyle = true;
            this.btnMotor1Stop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Stop_MouseDown);
            this.btnMotor1Stop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Stop_MouseUp);
            // btnMotor1Open
            this.btnMotor1Open.BackColor = System.Drawing.Color.White;
            this.btnMotor1Open.BorderColor = System.Drawing.Color.Black;
            this.btnMotor1Open.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMotor1Open.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMotor1Open.ExtraData = null;
            this.btnMotor1Open.Focusable = true;
            this.btnMotor1Open.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnMotor1Open, "btnMotor1Open");
            this.btnMotor1Open.ForeColor = System.Drawing.Color.FromArgb(0, 84, 227);
            this.btnMotor1Open.GlassEffect = false;
            this.btnMotor1Open.ImageIndex = 0;
            this.btnMotor1Open.ImageList = null;
            this.btnMotor1Open.IsDefault = false;
            this.btnMotor1Open.IsTabButton = false;
            this.btnMotor1Open.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMotor1Open.Name = "btnMotor1Open";
            this.btnMotor1Open.RoundFactor = 3;
            this.btnMotor1Open.ShadowColor = System.Drawing.Color.Empty;
            this.btnMotor1Open.ShapeStyle = ObviVanButtonShapeStyle.ArrowUp;
            this.btnMotor1Open.Tag = "1";
            this.btnMotor1Open.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMotor1Open.TextColor = System.Drawing.Color.White;
            this.btnMotor1Open.ToggleButton = false;
            this.btnMotor1Open.UseStyle = true;
            this.btnMotor1Open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Open_MouseDown);
            this.btnMotor1Open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTubMotor1Open_MouseUp);
            // label9
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // lblTimer2
            resources.ApplyResources(this.lblTimer2, "lblTimer2");
            this.lblTimer2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTimer2.Name = "lblTimer2";
            // lblTimer1
            resources.ApplyResources(this.lblTimer1, "lblTimer1");
            this.lblTimer1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTimer1.Name = "lblTimer1";
            // shape6
            resources.ApplyResources(this.shape6, "shape6");
            this.shape6.FillColor = System.Drawing.SystemColors.Control;
            this.shape6.ForeColor = System.Drawing.Color.DimGray;
            this.shape6.LineWidth = 1;
            this.shape6.Name = "shape6";
            this.shape6.ShapeType = ShapeTypeEnum.RoundRectangle;
            this.shape6.TextColor = System.Drawing.Color.Empty;
            // LigthOnTimer
            this.LigthOnTimer.Interval = 300;
            this.LigthOnTimer.Tick += new System.EventHandler(this.LigthOnTimer_Tick);
            // OX4TestPanel
            resources.ApplyResources(this, "$this");
            this.Name = "OX4TestPanel";
            this.groupBox.ResumeLayout(false);
            this.CommandsPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.OuputsPanel.ResumeLayout(false);
            this.OuputsPanel.PerformLayout();
            this.MotorsPanel.ResumeLayout(false);
            this.MotorsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// base.Init receives basePanel's parent form and the CU selected in the controller's
        /// current settings.
        /// </summary>
        public void Init(OperaCUPanel basePanel, ApplicationData data, OperaCUController controller)
        {
            base.Init(basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU);

            cuController = controller;
            cuPanel = basePanel;

            // The new controller gets both the CU controller and this panel.
            this.controller = new OX4TestController(cuController, this);

            // For a radio controller, both mode combos are disabled and the four momentary output
            // buttons are hidden. Since InitBindings leaves index 0 selected, motor buttons on
            // such a unit always use the tubular motor commands.
            cbMode1.Enabled = cbMode2.Enabled = btnOutput1.Visible = btnOutput2.Visible = btnOutput3.Visible = btnOutput4.Visible =
            !(cuController is OperaCURadioController);

            InitBindings();
        }

        /// <summary>
        /// Runs from Init and again on every Open, so each opening starts with commands hidden and
        /// both motors in the first mode until the version check.
        /// </summary>
        private void InitBindings()
        {
            CommandsPanel.Visible = false;
            cbMode1.SelectedIndex = 0;
            cbMode2.SelectedIndex = 0;
        }

        public override void Open()
        {
            base.Open();

            InitBindings();



            // ISOX4OrGreater is queried twice. This first check sets the command area's visibility
            // and shows the output sub-panel by default. The second check starts the timer, so
            // older units get no ticks at all.
            if (controller.ISOX4OrGreater())
            {
                CommandsPanel.Visible = true;
                ShowOutputPanel();
            }
            else
            {
                CommandsPanel.Visible = false;
            }

            if (controller.ISOX4OrGreater())
            {
                LigthOnTimer.Enabled = true;

            }
        }

        public override void Close()
        {
            // The timer is stopped after the base close, so OnTimerTick stops firing while the
            // panel is closed.
            base.Close();
            LigthOnTimer.Enabled = false;
        }

        /// <summary>
        /// The output panel's visibility is the only state that decides which sub-panel appears
        /// next.
        /// </summary>
        private void lblExtCmds_Click(object sender, EventArgs e)
        {
            if (OuputsPanel.Visible)
            {
                ShowMotorPanel();

            }
            else
            {

                ShowOutputPanel();

            }
        }

        /// <summary>
        /// Both sub-panels sit in CommandsPanel. The outgoing one is hidden and sent back before
        /// the incoming one is shown and raised, so only one is on top.
        /// </summary>
        private void ShowOutputPanel()
        {
            MotorsPanel.Visible = false;
            MotorsPanel.SendToBack();

            OuputsPanel.Visible = true;
            OuputsPanel.BringToFront();
        }

        private void ShowMotorPanel()
        {
            OuputsPanel.Visible = false;
            OuputsPanel.SendToBack();

            MotorsPanel.Visible = true;
            MotorsPanel.BringToFront();
        }


        /// <summary>
        /// Only the visible sub-panel is refreshed, and the method always returns true.
        /// </summary>
        public bool ExecutePush()
        {


            if (OuputsPanel.Visible)
            {
                chkOnOff1.Checked = controller.Out1;
                chkOnOff2.Checked = controller.Out2;
                chkOnOff3.Checked = controller.Out3;
                chkOnOff4.Checked = controller.Out4;


                // While Timer1 is above zero, each call flips the icon with (index + 1) % 2, for
                // example 1 becomes 0 and 0 becomes 1, so repeated calls make it blink. Otherwise
                // the icon resets to index 0 and the button shows the start-timer text.
                if (controller.Timer1 > 0)
                {
                    btnTimer1.ImageIndex = (btnTimer1.ImageIndex + 1) % 2;
                    btnTimer1.Text = controller.Timer1AsString;
                }
                else
                {
                    if (btnTimer1.ImageIndex != 0)
                    {
                        btnTimer1.ImageIndex = 0;
                    }
                    btnTimer1.Text = ModuleResources.OX4TXT_AvviaTimer;
                }

                if (controller.Timer2 > 0)
                {
                    btnTimer2.ImageIndex = (btnTimer2.ImageIndex + 1) % 2;
                    btnTimer2.Text = controller.Timer2AsString;

                }
                else
                {
                    if (btnTimer2.ImageIndex != 0)
                    {
                        btnTimer2.ImageIndex = 0;
                    }

                    btnTimer2.Text = ModuleResources.OX4TXT_AvviaTimer;
                }


            }
            else
            {
                this.lblMotor1Status.Text = controller.Motor1Status;
                // The status text is compared with the OX4TXT_Fermo resource string. A match shows
                // white; any other text shows orange.
                if (lblMotor1Status.Text == ModuleResources.OX4TXT_Fermo)
                {
                    this.lblMotor1Status.ForeColor = Color.White;

                }
                else
                {
                    this.lblMotor1Status.ForeColor = System.Drawing.Color.Orange;

                }
                this.lblMotor2Status.Text = controller.Motor2Status;

                if (lblMotor2Status.Text == ModuleResources.OX4TXT_Fermo)
                {
                    this.lblMotor2Status.ForeColor = Color.White;

                }
                else
                {
                    this.lblMotor2Status.ForeColor = System.Drawing.Color.Orange;

                }


                // The timer label is emptied whenever the timer is not above zero, so only a
                // running timer shows a value.
                if (controller.Timer1 > 0)
                {
                    this.lblTimer1.Text = controller.Timer1AsString;
                }
                else
                {
                    this.lblTimer1.Text = "";
                }
                if (controller.Timer2 > 0)
                {
                    this.lblTimer2.Text = controller.Timer2AsString;
                }
                else
                {
                    this.lblTimer2.Text = "";
                }
            }

            return true;
        }

        private void LigthOnTimer_Tick(object sender, EventArgs e)
        {

            controller.OnTimerTick();
        }

        /// <summary>
        /// Shared by all four momentary output buttons. The Tag is parsed as an integer, giving 1,
        /// 2, 4 or 8 for buttons 1 to 4. A Tag that is not numeric would make Int32.Parse throw.
        /// </summary>
        private void btnOutput1_MouseDown(object sender, MouseEventArgs e)
        {
             
            controller.SendOutputCommand(Int32.Parse(((NiceButton)sender).Tag.ToString()));

        }

        /// <summary>
        /// Shared mouse-up for the four output buttons; it sends 0 whichever button was released.
        /// </summary>
        private void btnOutput1_MouseUp(object sender, MouseEventArgs e)
        {

            controller.SendOutputCommand(0);
        }

        /// <summary>
        /// The on/off buttons pass their position, 1 to 4, to Toggle rather than the bit values
        /// used by the momentary buttons.
        /// </summary>
        private void btnOnOff1_Click(object sender, EventArgs e)
        {
            controller.Toggle(1);
        }

        private void btnOnOff2_Click(object sender, EventArgs e)
        {
            controller.Toggle(2);
        }

        private void btnOnOff3_Click(object sender, EventArgs e)
        {
            controller.Toggle(3);
        }

        private void btnOnOff4_Click(object sender, EventArgs e)
        {
            controller.Toggle(4);
        }
        private void MainPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Selected index 0 sends the tubular motor command. Any other index, meaning the second of
        /// the combo's two items, sends the venetian blind command.
        /// </summary>
        private void btnTubMotor1Open_MouseDown(object sender, MouseEventArgs e)
        {
            if (cbMode1.SelectedIndex == 0)
            {
                controller.OpenTubolarMotor(1);
            }
            else
            {
                controller.OpenVenetianBlind(1);
            }
        }

        /// <summary>
        /// Every motor button's mouse-up calls ReleaseButton with its motor number, whichever of
        /// open, stop or close was pressed.
        /// </summary>
        private void btnTubMotor1Open_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(1);
        }

        private void btnTubMotor1Stop_MouseDown(object sender, MouseEventArgs e)
        {
            if (cbMode1.SelectedIndex == 0)
            {
                controller.StopTubolarMotor(1);
            }
            else
            {
                controller.StopVenetianBlind(1);
            }
        }

        private void btnTubMotor1Stop_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(1);
        }

        private void btnTubMotor1Close_MouseDown(object sender, MouseEventArgs e)
        {
            if (cbMode1.SelectedIndex == 0)
            {
                controller.CloseTubolarMotor(1);
            }
            else
            {
                controller.CloseVenetianBlind(1);
            }
        }

        private void btnTubMotor1Close_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(1);
        }

        private void btnTubMotor2Open_MouseDown(object sender, MouseEventArgs e)
        {
            if (cbMode2.SelectedIndex == 0)
            {
                controller.OpenTubolarMotor(2);
            }
            else
            {
                controller.OpenVenetianBlind(2);
            }
        }

        private void btnTubMotor2Open_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(2);
        }

        private void btnTubMotor2Stop_MouseDown(object sender, MouseEventArgs e)
        {
            if (cbMode2.SelectedIndex == 0)
            {
                controller.StopTubolarMotor(2);
            }
            else
            {
                controller.StopVenetianBlind(2);
            }
        }

        private void btnTubMotor2Stop_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(2);
        }

        private void btnTubMotor2Close_MouseDown(object sender, MouseEventArgs e)
        {
            if (cbMode2.SelectedIndex == 0)
            {
                controller.CloseTubolarMotor(2);
            }
            else
            {
                controller.CloseVenetianBlind(2);
            }
        }

        private void btnTubMotor2Close_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(2);
        }

        /// <summary>
        /// The timer buttons start timer N on mouse down. On mouse up they call the same
        /// ReleaseButton(N) that motor N's buttons use.
        /// </summary>
        private void btnTimer1_MouseDown(object sender, MouseEventArgs e)
        {
            controller.StartTimer(1);
        }

        private void btnTimer1_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(1);
        }

        private void btnTimer2_MouseDown(object sender, MouseEventArgs e)
        {
            controller.StartTimer(2);
        }

        private void btnTimer2_MouseUp(object sender, MouseEventArgs e)
        {
            controller.ReleaseButton(2);
        }
    }
}
