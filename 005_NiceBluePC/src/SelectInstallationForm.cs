/*
 * Asks the user how to set the current installation: continue without one, reuse the last selected
 * one, or pick one from a list. The constructor builds the installation controller and, when the
 * profile's installation id is not -1, reads that installation and adds its description to the
 * last-selected option. Continue acts on the checked radio button, Cancel clears the current
 * installation, and both then close the form.
 */
namespace Nice.BluePC
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using Nice.Windows.Controls;
  using Nice.Systems.Configurations.Installations;
  using Nice.BluePC.Installations;
  
  public class SelectInstallationForm : BaseForm
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton rbContinue;
    private System.Windows.Forms.RadioButton rbLastSelected;
    private System.Windows.Forms.RadioButton rbSelect;
    private System.Windows.Forms.TableLayoutPanel WizardToolbar;
    private Nice.Windows.Controls.NiceButton btnContinue;
    private System.Windows.Forms.Label label1;
    private Nice.Windows.Controls.NiceButton btnCancel;


    private ApplicationData applicationData;
    private OBoxInstController controller;
    /// <summary>
    /// Set only when a previous installation is read in the constructor; Continue passes it to the
    /// controller when the last-selected option is checked.
    /// </summary>
    private OBoxInstallation installation;

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectInstallationForm));
      this.WizardToolbar = new System.Windows.Forms.TableLayoutPanel();
      this.btnCancel = new Nice.Windows.Controls.NiceButton();
      this.btnContinue = new Nice.Windows.Controls.NiceButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.rbContinue = new System.Windows.Forms.RadioButton();
      this.rbLastSelected = new System.Windows.Forms.RadioButton();
      this.rbSelect = new System.Windows.Forms.RadioButton();
      this.MainPanel.SuspendLayout();
      this.ContentPanel.SuspendLayout();
      this.WizardToolbar.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      this.MainPanel.AccessibleDescription = null;
      this.MainPanel.AccessibleName = null;
      resources.ApplyResources(this.MainPanel, "MainPanel");
      this.MainPanel.BackColor = System.Drawing.Color.White;
      this.MainPanel.BackgroundImage = null;
      this.MainPanel.Controls.Add(this.panel1);
      this.MainPanel.Controls.Add(this.WizardToolbar);
      this.MainPanel.Font = null;
      this.MainPanel.Controls.SetChildIndex(this.inputKeyboard, 0);
      this.MainPanel.Controls.SetChildIndex(this.WizardToolbar, 0);
      this.MainPanel.Controls.SetChildIndex(this.panel1, 0);
      this.inputKeyboard.AccessibleDescription = null;
      this.inputKeyboard.AccessibleName = null;
      resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
      this.inputKeyboard.BackgroundImage = null;
      this.ContentPanel.AccessibleDescription = null;
      this.ContentPanel.AccessibleName = null;
      resources.ApplyResources(this.ContentPanel, "ContentPanel");
      this.ContentPanel.BackgroundImage = null;
      this.ContentPanel.Font = null;
      this.WizardToolbar.AccessibleDescription = null;
      this.WizardToolbar.AccessibleName = null;
      resources.ApplyResources(this.WizardToolbar, "WizardToolbar");
      this.WizardToolbar.BackgroundImage = global::Nice.BluePC.Resources.sfondo_wizard1;
      this.WizardToolbar.Controls.Add(this.btnCancel, 2, 0);
      this.WizardToolbar.Controls.Add(this.btnContinue, 3, 0);
      this.WizardToolbar.Font = null;
      this.WizardToolbar.Name = "WizardToolbar";
      this.btnCancel.AccessibleDescription = null;
      this.btnCancel.AccessibleName = null;
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.BackColor = System.Drawing.Color.White;
      this.btnCancel.BackgroundImage = null;
      this.btnCancel.BorderColor = System.Drawing.Color.Black;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnCancel.DisabledColor = System.Drawing.Color.LightGray;
      this.btnCancel.ExtraData = null;
      this.btnCancel.Focusable = true;
      this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((Byte)(0)), ((Byte)(84)), ((Byte)(227)));
      this.btnCancel.ImageIndex = 3;
      this.btnCancel.ImageList = null;
      this.btnCancel.IsDefault = false;
      this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RoundFactor = 3;
      this.btnCancel.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
      this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnCancel.TextColor = System.Drawing.Color.White;
      this.btnCancel.ToggleButton = false;
      this.btnCancel.UseStyle = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      this.btnContinue.AccessibleDescription = null;
      this.btnContinue.AccessibleName = null;
      resources.ApplyResources(this.btnContinue, "btnContinue");
      this.btnContinue.BackColor = System.Drawing.Color.White;
      this.btnContinue.BackgroundImage = null;
      this.btnContinue.BorderColor = System.Drawing.Color.Black;
      this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnContinue.DisabledColor = System.Drawing.Color.LightGray;
      this.btnContinue.ExtraData = null;
      this.btnContinue.Focusable = true;
      this.btnContinue.FocusedBorderColor = System.Drawing.Color.Orange;
      this.btnContinue.ForeColor = System.Drawing.Color.FromArgb(((Byte)(0)), ((Byte)(84)), ((Byte)(227)));
      this.btnContinue.ImageIndex = 3;
      this.btnContinue.ImageList = null;
      this.btnContinue.IsDefault = false;
      this.btnContinue.KeyCode = System.Windows.Forms.Keys.None;
      this.btnContinue.Name = "btnContinue";
      this.btnContinue.RoundFactor = 3;
      this.btnContinue.ShapeStyle = Nice.Windows.Controls.ObviVanButtonShapeStyle.Rounded;
      this.btnContinue.TextAlignment = System.Drawing.StringAlignment.Center;
      this.btnContinue.TextColor = System.Drawing.Color.White;
      this.btnContinue.ToggleButton = false;
      this.btnContinue.UseStyle = true;
      this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
      this.panel1.AccessibleDescription = null;
      this.panel1.AccessibleName = null;
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.BackgroundImage = null;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.rbContinue);
      this.panel1.Controls.Add(this.rbLastSelected);
      this.panel1.Controls.Add(this.rbSelect);
      this.panel1.Name = "panel1";
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      this.rbContinue.AccessibleDescription = null;
      this.rbContinue.AccessibleName = null;
      resources.ApplyResources(this.rbContinue, "rbContinue");
      this.rbContinue.BackgroundImage = null;
      this.rbContinue.Checked = true;
      this.rbContinue.Font = null;
      this.rbContinue.Name = "rbContinue";
      this.rbContinue.TabStop = true;
      this.rbContinue.UseVisualStyleBackColor = true;
      this.rbLastSelected.AccessibleDescription = null;
      this.rbLastSelected.AccessibleName = null;
      resources.ApplyResources(this.rbLastSelected, "rbLastSelected");
      this.rbLastSelected.BackgroundImage = null;
      this.rbLastSelected.Font = null;
      this.rbLastSelected.Name = "rbLastSelected";
      this.rbLastSelected.UseVisualStyleBackColor = true;
      this.rbSelect.AccessibleDescription = null;
      this.rbSelect.AccessibleName = null;
      resources.ApplyResources(this.rbSelect, "rbSelect");
      this.rbSelect.BackgroundImage = null;
      this.rbSelect.Font = null;
      this.rbSelect.Name = "rbSelect";
      this.rbSelect.UseVisualStyleBackColor = true;
      this.rbSelect.CheckedChanged += new System.EventHandler(this.rbSelect_CheckedChanged);
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.Name = "SelectInstallationForm";
      this.MainPanel.ResumeLayout(false);
      this.ContentPanel.ResumeLayout(false);
      this.WizardToolbar.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }

    public SelectInstallationForm(ApplicationData applicationData)
    {
      InitializeComponent();

      this.applicationData = applicationData;

      try
      {
        // istanzio il controller delle installazioni
        controller = new OBoxInstController(this, applicationData);
        
        // nel caso sia stata precedentemente selezionata un'installazione
        // la rendo disponibile per la selezione
        if (applicationData.CurrentProfile.CurrentInstallationId != (-1))
        {
          // Looks up the installation by the device id and installation id stored in the current
          // profile.
          installation = controller.ReadOBoxInstallation(
            applicationData.CurrentProfile.CurrentInstallationDeviceId,
            applicationData.CurrentProfile.CurrentInstallationId);

          rbLastSelected.Text += ": " + installation.Description;
          rbLastSelected.Enabled = true;
        }
        else
        {
          rbLastSelected.Enabled = false;
        }
      }
      catch
      {
        // A failure while creating the controller or reading the previous installation disables
        // this option instead of propagating.
        rbLastSelected.Enabled = false;
      }
    }

    private void btnContinue_Click(object sender, System.EventArgs e)
    {
      // rbContinue starts checked, so one branch runs unless the user clears the group; the select
      // branch casts Owner to MainForm, which throws if the owner is of another type.
      if (rbLastSelected.Checked)
      {
        // metto l'ultima installazione selezionata come l'installazione corrente
        controller.SetCurrentInstallation(installation);
      }
      else
        if (rbSelect.Checked)
      {
        // apro la finestra di selezione delle installazioni
        ((MainForm)Owner).OpenInstallationsForm();
      }
        else
        if (rbContinue.Checked)
      {
        // imposto l'installazione corrente come null
        controller.SetCurrentInstallation(null);
      }
      
      // chiudo la popup di selezione stanze
      this.Close();
    }

    /// <summary>
    /// Clears the current installation just as the continue option does.
    /// </summary>
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      // imposto l'installazione corrente come null
      controller.SetCurrentInstallation(null);

      // chiudo la popup di selezione stanze
      this.Close();
    }

    private void rbSelect_CheckedChanged(object sender, System.EventArgs e)
    {
    }
  }
}
