/*
 * Draws a check box as a flat, borderless button whose Image is picked from three images. Each
 * image setter, each change of Checked and each change of Enabled calls UpdateImage, so the
 * picture follows the state whichever of them changes first. ReadOnly works through AutoCheck, so
 * setting Checked from code still raises the change and refreshes the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nice.BluePC.Controls
{
    /// <summary>
    /// Check box drawn with an image per state: CheckedImage, UncheckedImage, and
    /// DisabledCheckImage while disabled. A ReadOnly box only shows the state set by code; clicks
    /// do not change it.
    /// </summary>
    public class ImageCheckBox : CheckBox
    {
        private Image checkedImage;
        private Image uncheckedImage;
        private Image disabledCheckImage;
        private bool readOnly;

        public ImageCheckBox()
        {
            // Button appearance with a flat style and no border leaves the image as the only
            // visible sign of the state.
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.ImageAlign = ContentAlignment.MiddleCenter;
        }

        public Image CheckedImage
        {
            get { return checkedImage; }
            set { checkedImage = value; UpdateImage(); }
        }

        public Image UncheckedImage
        {
            get { return uncheckedImage; }
            set { uncheckedImage = value; UpdateImage(); }
        }

        public Image DisabledCheckImage
        {
            get { return disabledCheckImage; }
            set { disabledCheckImage = value; UpdateImage(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            // With AutoCheck off a click no longer flips Checked, but code can still set it.
            set { readOnly = value; this.AutoCheck = !value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // The image is changed before the base raises CheckedChanged, so handlers of that
            // event already see the new picture.
            UpdateImage();
            base.OnCheckedChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            UpdateImage();
            base.OnEnabledChanged(e);
        }

        private void UpdateImage()
        {
            // While disabled, one image is shown whether the box is checked or not; a null image
            // leaves the button without a picture.
            if (!Enabled)
                this.Image = disabledCheckImage;
            else
                this.Image = Checked ? checkedImage : uncheckedImage;
        }
    }
}
