using Nice.Systems;
using Nice.BluePC.ControlUnits.Controls;

namespace Nice.BluePC.ControlUnits.BM.Controls
{
    /// <summary>
    /// Insert, edit and find panel for the codes of a BM memory. The BIO coding stores neither
    /// the original flag nor the RND, so both fields are shown only for the Flor coding.
    /// </summary>
    public partial class BMInsertCodePanel : InsertCodePanel
    {
        public BMInsertCodePanel()
        {
        }

        protected override bool OriginalVisible()
        {
            return controller.CurrentSettings.SelectedCU.CodingType == CodingTypeEnum.Flor;
        }

        protected override bool RNDVisible()
        {
            return controller.CurrentSettings.SelectedCU.CodingType == CodingTypeEnum.Flor;
        }
    }
}
