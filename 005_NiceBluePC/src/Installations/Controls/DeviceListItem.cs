/*
 * Represents a control unit as a ListView item whose text is the unit's description. DrawItem
 * paints the item as a tile: a gray 48-pixel header with centred text, a colour-keyed icon below
 * it, a certificate footer for OneXIControlUnit devices, and a border that turns red when the item
 * is selected. Setting ControlUnit, including from the second constructor and from Clone, calls
 * RefreshControlUnit so the text follows the unit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Nice.Systems;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.Installations.Controls {
  public class DeviceListItem : ListViewItem {

    #region Private Fields

    private ControlUnit controlUnit = null;
    protected StringFormat sf;

    #endregion

    #region Public Properties

    /// <summary>
    /// Assigning a unit copies its description into Text; assigning null leaves the current text
    /// unchanged.
    /// </summary>
    public ControlUnit ControlUnit {
      get { return controlUnit; }
      set { 
        controlUnit = value;
        RefreshControlUnit();
      }
    }

    public bool Enabled { 
      get { return enabled; } 
      set { enabled = value; }
    }
    private bool enabled = true;


    #endregion

    #region Constructor

    public DeviceListItem() {
      controlUnit = null;
      this.Font = new Font(this.Font, FontStyle.Bold);
      // sf centres text both ways and is shared by the header and the footer.
      sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
    }

    public DeviceListItem(ControlUnit cu) {
      this.ControlUnit = cu;
      this.Font = new Font(this.Font, FontStyle.Bold);
      sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
    }

    #endregion

    #region Custom Draw ListView

    /// <summary>
    /// The icon is a 70x70 square, centred horizontally and 6 pixels below the header; in a
    /// 100-pixel-wide tile it starts at X + 15.
    /// </summary>
    static int IMG_SIZE = 70;

    public virtual void DrawItem(object sender, DrawListViewItemEventArgs e) {
      // Draw background
      e.Graphics.FillRectangle(Brushes.DimGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 48);

      // Draw text
      e.Graphics.DrawString(e.Item.Text, e.Item.Font, Brushes.White, (RectangleF)new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 48), sf);

      // Draw Image
      if (this.ImageList != null && this.ImageIndex >= 0 && this.ImageIndex < this.ImageList.Images.Count) {
        ImageAttributes ia = new ImageAttributes();
        // Pixels coloured Fuchsia are left out, so the tile shows through them.
        ia.SetColorKey(Color.Fuchsia, Color.Fuchsia);
        e.Graphics.DrawImage(
          this.ImageList.Images[this.ImageIndex], 
          new Rectangle(e.Bounds.X + ((e.Bounds.Width - IMG_SIZE) / 2), e.Bounds.Y + 48 + 6, IMG_SIZE, IMG_SIZE), 
          0, 0, 
          this.ImageList.Images[this.ImageIndex].Width, this.ImageList.Images[this.ImageIndex].Height, 
          GraphicsUnit.Pixel,
          ia);
      }

      if (this.ControlUnit is OneXIControlUnit) {
        // The footer takes the bottom 16 pixels of the item's bounds.
        e.Graphics.FillRectangle(Brushes.DimGray, e.Bounds.X, e.Bounds.Bottom - 16, e.Bounds.Width, 16);
        e.Graphics.DrawString(
          GetCert(((OneXIControlUnit)this.ControlUnit).Certificate0), 
          e.Item.Font, Brushes.White,
          (RectangleF)new Rectangle(e.Bounds.X, e.Bounds.Bottom - 16, e.Bounds.Width, 16),
          sf);
      }

      // If the selected, draw red border
      if ((e.State & ListViewItemStates.Selected) != 0) {
        // Subtracting 1 from the width and height keeps the one-pixel outline inside the bounds.
        e.Graphics.DrawRectangle(Pens.Red, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
      } else {
        e.Graphics.DrawRectangle(Pens.DimGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
      }
      // Setting DrawDefault to false stops the ListView from drawing its own rendering over this
      // tile.
      e.DrawDefault = false;
    }

    /// <summary>
    /// Pads the number to nine digits and splits it into three groups, each followed by a space, so
    /// 12345 becomes "000 012 345 ". One specific value is shown as zeros, and digits past the
    /// ninth are dropped.
    /// </summary>
    private string GetCert(int c) {
      if (c == 250539758) {
        c = 0;
      }
      string sc = c.ToString().PadLeft(9, '0');
      sc = sc.Substring(0, 3) + " " + sc.Substring(3, 3) + " " + sc.Substring(6, 3) + " ";
      return sc;
    }

    #endregion

    #region Update Method

    public override object Clone() {
      // ControlUnit is assigned again after the base copy so the clone's text is refreshed from
      // the unit.
      DeviceListItem newItem = (DeviceListItem)base.Clone();
      newItem.ControlUnit = this.ControlUnit;
      return newItem;
    }

    public void RefreshControlUnit() {
      if (controlUnit != null) {
        this.Text = controlUnit.Description;
      }
    }
    #endregion
  }
}
