/*
 * Fixed dialog with OK and Cancel buttons; AskAgain is true unless the don't-ask-again box is
 * checked.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace Nice.BluePC.ControlUnits.BM
{
    public partial class BMSetNullKeysForm : Form
    {
        public BMSetNullKeysForm()
        {
            InitializeComponent();
        }

        public bool AskAgain
        {
            get { return !cbDontAskAgain.Checked; }
        }
    }
}
