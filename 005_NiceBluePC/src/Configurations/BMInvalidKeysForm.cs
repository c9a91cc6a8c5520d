using System.Windows.Forms;

namespace Nice.BluePC.Configurations
{
    /// <summary>
    /// Tells the user that the key stored in a BM receiver memory differs from the key of the
    /// O-Box, so the memory cannot be read or written with this O-Box.
    /// </summary>
    public partial class BMInvalidKeysForm : Form
    {
        /// <summary>
        /// comp is the result of the comparison of the Altera key: the row shows it as matching
        /// or not.
        /// </summary>
        public BMInvalidKeysForm(ApplicationData applicationData, bool comp)
        {
            InitializeComponent();

            this.Text = ModuleResources.error_mod_codes_keys;
            this.lblAlteraResult.Text = comp ? ModuleResources.ok : ModuleResources.error;
            this.lblAlteraResult.ForeColor = comp ? System.Drawing.Color.Green : System.Drawing.Color.Red;
        }
    }
}
