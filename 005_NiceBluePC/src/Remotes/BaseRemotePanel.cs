/*
 * Base for panels that deal with remotes. The two-argument constructor adds an installation
 * controller built from the same form and application data. CreateInstallationMenu builds a
 * right-aligned installation drop-down on the header toolstrip the first time it is called. Each
 * call then shows the drop-down with the current installation's description, or hides it when no
 * installation is current.
 */
using System.Drawing;
using System.Windows.Forms;
using Nice.BluePC.Installations;
using Nice.Systems.Remotes;
using Nice.Systems.Configurations.Installations;

namespace Nice.BluePC.Remotes
{
    public partial class BaseRemotePanel : BasePanel
    {
        /// <summary>
        /// Created only by the two-argument constructor; stays null with the parameterless one.
        /// </summary>
        protected OBoxInstController instController;

        public BaseRemotePanel()
        {
            InitializeComponent();
        }

        public BaseRemotePanel(BaseForm parentBaseForm, ApplicationData applicationData)
            : base(parentBaseForm, applicationData)
        {
            InitializeComponent();
            instController = new OBoxInstController(parentBaseForm, applicationData);
        }

        #region Utils
        /// <summary>
        /// The first call builds the drop-down and its single item and appends them to
        /// MainToolStrip; later calls only update the text and visibility.
        /// </summary>
        protected void CreateInstallationMenu(Remote remote)
        {
            if (this.instButton == null)
            {
                this.instButton = new System.Windows.Forms.ToolStripDropDownButton();

                this.instButton.Image = global::Nice.BluePC.Resources.add_rem_inst;
                this.instButton.Text = ModuleResources.installation;
                this.instButton.ImageScaling = ToolStripItemImageScaling.None;
                this.instButton.ImageTransparentColor = Color.Transparent;
                this.instButton.ImageAlign = ContentAlignment.TopCenter;
                this.instButton.TextAlign = ContentAlignment.TopCenter;
                this.instButton.TextImageRelation = TextImageRelation.ImageAboveText;
                this.instButton.AutoSize = true;
                this.instButton.Alignment = ToolStripItemAlignment.Right;
                this.instButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.instButton.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);

                this.miInstallation = new System.Windows.Forms.ToolStripMenuItem();
                this.miInstallation.BackgroundImage = global::Nice.BluePC.Resources.sfondo_header22;
                this.miInstallation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
                // The item uses the toolstrip's font name and size in bold italic.
                this.miInstallation.Font = new System.Drawing.Font(this.MainToolStrip.Font.Name, this.MainToolStrip.Font.Size, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);

                // aggiunge il sottomenu delle installazioni a cui appartiene il telecomando
                this.instButton.DropDownItems.Add(this.miInstallation);

                MainToolStrip.Items.Add(this.instButton);
            }

            // verifica se stampare o meno il menu delle installazioni
            if ((object)this.applicationData.CurrentInstallation != null)
            {
                OBoxInstallation currInstallation = this.applicationData.CurrentInstallation;
                this.miInstallation.Text = currInstallation.Description;
                instButton.Visible = true;
            }
            else
            {
                // With no current installation the whole drop-down is hidden, and the item keeps
                // its last text.
                instButton.Visible = false;
            }
        }
        #endregion
    }
}
