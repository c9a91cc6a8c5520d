using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// Menu drawn as a grid of NiceButton buttons, ItemWidth by ItemHeight each, filled left to right
	/// and then row by row under the optional header; the arrow keys move by one button left and
	/// right and by one row up and down. Each button shows its entry's Description and picture
	/// (the selected picture while selected); disabled entries and headings give disabled buttons.
	/// With UseStyle the buttons take the BaseStyle look, else the menu's colours: BackColor fill,
	/// ForeColor text, BorderColor frame. The selected button is filled with SelectedItemColor,
	/// framed with SelectedItemBorderColor and written in SelectedItemTextColor, where those are
	/// set.
	/// </summary>
	public class NiceButtonMenuControl : NiceMenuBaseControl
	{
		#region Class Members

		private int				itemWidth	= 100;
		private int				itemHeight	= 40;
		private List<NiceButton>	buttons		= new List<NiceButton>();
		#endregion

		#region Properties

		public int ItemWidth
		{
			get { return itemWidth; }
			set
			{
				itemWidth = Math.Max(value, 1);
				LayoutButtons();
			}
		}

		public int ItemHeight
		{
			get { return itemHeight; }
			set
			{
				itemHeight = Math.Max(value, 1);
				LayoutButtons();
			}
		}

		/// <summary> Buttons in a row, at least one. </summary>
		private int Columns
		{
			get { return Math.Max(1, (ClientSize.Width - 2) / itemWidth); }
		}

		protected override int VerticalStep
		{
			get { return Columns; }
		}
		#endregion

		#region Buttons

		/// <summary> Makes one button per entry on show, replacing the old ones. </summary>
		protected override void OnItemsChanged()
		{
			SuspendLayout();
			foreach (NiceButton button in buttons)
			{
				Controls.Remove(button);
				button.Dispose();
			}
			buttons.Clear();

			for (int i = 0; i < VisibleItems.Count; i++)
			{
				NiceButton button		= new NiceButton();
				button.Focusable	= false;
				button.TabStop		= false;
				button.Tag			= i;
				button.Click		+= new EventHandler(Button_Click);
				button.MouseDown	+= new MouseEventHandler(Button_MouseDown);
				buttons.Add(button);
				Controls.Add(button);
				StyleButton(i);
			}
			LayoutButtons();
			ResumeLayout(false);
			Invalidate();
		}

		protected override void OnSelectionChanged()
		{
			for (int i = 0; i < buttons.Count; i++)
				StyleButton(i);
			Invalidate();
		}

		/// <summary> Gives button i the look of its entry in its state. </summary>
		private void StyleButton(int i)
		{
			NiceMenuItem item	= VisibleItems[i];
			NiceButton button		= buttons[i];
			bool selected		= i == SelectedIndex;

			button.UseStyle = UseStyle;
			if (!UseStyle)
			{
				button.BackColor	= BackColor;
				button.ForeColor	= BackColor;
				button.TextColor	= ForeColor;
				button.BorderColor	= BorderColor;
				button.Font			= Font;
			}
			button.GlassEffect		= GlassEffect;
			button.TextAlignment	= TextAlignment;
			button.Text				= item.Description;
			button.Enabled			= item.Enabled && !item.IsSeparator;

			if (selected)
			{
				if (CurrentSelectedColor != Color.Empty)
					button.ForeColor = CurrentSelectedColor;
				if (CurrentSelectedBorderColor != Color.Empty)
					button.BorderColor = CurrentSelectedBorderColor;
				button.TextColor = CurrentSelectedTextColor;
			}
			SetButtonImage(button, item, selected);
		}

		/// <summary>
		/// NiceButton draws ImageList[ImageIndex], so an entry with an ImageList lends it; an entry
		/// with plain images gets a list of its own holding the normal and the selected picture.
		/// </summary>
		private void SetButtonImage(NiceButton button, NiceMenuItem item, bool selected)
		{
			if (item.ImageList != null)
			{
				button.ImageList	= item.ImageList;
				button.ImageIndex	= selected && item.ImageSelectedIndex >= 0 ? item.ImageSelectedIndex : item.ImageIndex;
				return;
			}
			Image img = item.GetImage(selected);
			if (img == null)
			{
				button.ImageList	= null;
				button.ImageIndex	= -1;
				return;
			}
			ImageList list	= new ImageList();
			list.ColorDepth	= ColorDepth.Depth32Bit;
			list.ImageSize	= new Size(Math.Min(img.Width, 256), Math.Min(img.Height, 256));
			list.Images.Add(img);
			button.ImageList	= list;
			button.ImageIndex	= 0;
		}

		private void LayoutButtons()
		{
			int columns = Columns;
			for (int i = 0; i < buttons.Count; i++)
				buttons[i].Bounds = new Rectangle(1 + (i % columns) * itemWidth, HeaderSpace + 1 + (i / columns) * itemHeight, itemWidth, itemHeight);
			Invalidate();
		}

		private void Button_Click(object sender, EventArgs e)
		{
			ClickAt((int)((Control)sender).Tag);
		}

		private void Button_MouseDown(object sender, MouseEventArgs e)
		{
			if (HandleFocus && !Focused)
				Focus();
		}
		#endregion

		#region Overrides

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutButtons();
		}

		/// <summary> The buttons take the menu's colours and font, so they follow changes to them. </summary>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			OnSelectionChanged();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			OnSelectionChanged();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			OnSelectionChanged();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			DrawHeader(e.Graphics);
			if (BorderColor != Color.Empty)
				using (Pen p = new Pen(BorderColor))
					e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			base.OnPaint(e);
		}
		#endregion
	}
}
