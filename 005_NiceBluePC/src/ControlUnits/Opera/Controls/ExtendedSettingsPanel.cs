using System;
using Nice.BluePC.ControlUnits.Controls;

namespace Nice.BluePC.ControlUnits.Opera.Controls
{
   /// <summary>
   /// Page of the OX4 extended settings. The code shows no setting for it (the receiver model
   /// holds only the configuration word, edited in OperaCUSettingsPanel), so it only joins the
   /// panel to the control unit.
   /// </summary>
   public class ExtendedSettingsPanel : CUFunctionPanel
   {
      OperaCUController controller;
      OperaCUPanel cuPanel;

      public ExtendedSettingsPanel()
      {
      }

      public void Init( OperaCUPanel basePanel, ApplicationData data, OperaCUController controller )
      {
         Init( basePanel.ParentBaseForm, data, controller.CurrentSettings.SelectedCU );
         this.controller = controller;
         this.cuPanel = basePanel;
      }
   }
}
