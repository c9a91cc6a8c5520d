using System;
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC.ControlUnits.Controls;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
   /// <summary>
   /// Shows the four certificates of the configuration being edited (certificate 0 is the one
   /// the receiver is reached with). They are read with the settings and cannot be edited here.
   /// </summary>
   public class CertificatesPanel : CUFunctionPanel
   {
      OperaCUController controller;
      OperaCUPanel cuPanel;
      private Label[] labels = new Label[4];
      private TextBox[] certificates = new TextBox[4];

      public CertificatesPanel()
      {
         InitializeComponent();
      }

      public void Init( OperaCUPanel basePanel, ApplicationData data, OperaCUController controller )
      {
         Init( basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU );
         this.controller = controller;
         this.cuPanel = basePanel;
      }

      /// <summary>
      /// The internal unit is replaced by reads, pastes and file loads, so the values are taken
      /// from it each time the panel is shown.
      /// </summary>
      public override void Open()
      {
         base.Open();
         OneXIControlUnit cu = (OneXIControlUnit)controller.CurrentSettings.InternalCU;
         int[] values = new int[] { cu.Certificate0, cu.Certificate1, cu.Certificate2, cu.Certificate3 };
         for (int i = 0; i < values.Length; i++)
            certificates[i].Text = values[i].ToString();
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         for (int i = 0; i < certificates.Length; i++)
         {
            labels[i] = new Label();
            labels[i].Text = ModuleResources.certificates + " " + i;
            labels[i].Location = new Point(20, 25 + i * 35);
            labels[i].Size = new Size(150, 20);
            certificates[i] = new TextBox();
            certificates[i].ReadOnly = true;
            certificates[i].Location = new Point(180, 22 + i * 35);
            certificates[i].Size = new Size(120, 20);
            this.groupBox.Controls.Add(labels[i]);
            this.groupBox.Controls.Add(certificates[i]);
         }
         this.Name = "CertificatesPanel";
         this.ResumeLayout(false);
      }
   }
}
