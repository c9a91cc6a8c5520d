/*
 * A base form that stacks full-size panels over its own content: PushPanel adds each new panel at
 * the front of the form's controls, and PopAll disposes all of them. An on-screen numeric keyboard
 * sits inside MainPanel and is hidden after setup, and its key events are passed on to SendKeys.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Nice.Windows.Controls;

namespace Nice.BluePC
{
  public class BaseForm : Nice.Windows.Forms.STDForm
  {
    private System.ComponentModel.IContainer components;
    protected System.Windows.Forms.Panel MainPanel;
   
    public Nice.Windows.Controls.InputKeyboard inputKeyboard;

    protected System.Windows.Forms.Panel ContentPanel;

    public BaseForm()
    {
      InitializeComponent();
      inputKeyboard.HideInputKeyboard();
    }


    private void inputKeyboard_PostKeyboardEvent(byte key)
    {
      Nice.Common.IO.SendKeys.PostKeyboardEvent(key);
    }

    private void inputKeyboard_PostKeyboardMessage(int key)
    {
      Nice.Common.IO.SendKeys.PostKeyboardMessage(key);
    }

    private void MainPanel_GotFocus(object sender, System.EventArgs e)
    {
      // Controls[0] is the most recently pushed panel, or ContentPanel when no panel has been
      // pushed.
      if(Controls.Count>0)
        Controls[0].Focus();
    }

    public void PushPanel(BasePanel panel)
    {
      Controls.Add(panel);
      // Index 0 puts the panel at the front of the z-order, above ContentPanel and any earlier
      // panels.
      Controls.SetChildIndex(panel,0);
      panel.Dock = DockStyle.Fill;
      panel.Focus();
    }

    public void PopAll()
    {
      int lastIndex=Controls.Count-1;
      // The loop runs from the end because disposing a control removes it from Controls, which
      // shifts the later indices.
      for(int i=lastIndex; i>=0;i--)
      {
        Control ctrl=Controls[i];
        if(ctrl is BasePanel)
          ctrl.Dispose();
      }
    }

    public void ShowWaitCursor()
    {
      Cursor.Current=Cursors.WaitCursor;    
    }

    public void HideWaitCursor()
    {
      Cursor.Current=Cursors.Default;   
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
      this.ContentPanel = new System.Windows.Forms.Panel();
      this.MainPanel = new System.Windows.Forms.Panel();
      this.inputKeyboard = new Nice.Windows.Controls.InputKeyboard();
      this.ContentPanel.SuspendLayout();
      this.MainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      this.ContentPanel.Controls.Add(this.MainPanel);
      resources.ApplyResources(this.ContentPanel, "ContentPanel");
      this.ContentPanel.Name = "ContentPanel";
      // 
      // MainPanel
      // 
      this.MainPanel.Controls.Add(this.inputKeyboard);
      resources.ApplyResources(this.MainPanel, "MainPanel");
      this.MainPanel.Name = "MainPanel";
      // 
      // inputKeyboard
      // 
      this.inputKeyboard.BackColor = System.Drawing.Color.White;
      this.inputKeyboard.ButtonsBorderColor = System.Drawing.Color.Black;
      this.inputKeyboard.ButtonsColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(144)), ((System.Byte)(200)));
      resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
      this.inputKeyboard.InputType = Nice.Windows.Controls.InputKeyboard.InputTypeEnum.Numerical;
      this.inputKeyboard.Name = "inputKeyboard";
      // 
      // BaseForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ControlBox = false;
      this.Controls.Add(this.ContentPanel);
      this.MinimizeBox = false;
      this.Name = "BaseForm";
      this.ContentPanel.ResumeLayout(false);
      this.MainPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
