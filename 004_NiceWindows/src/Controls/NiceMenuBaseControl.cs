using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// What the menu controls share: the items of the current level and the tree above them
	/// (Root), the filter, the selection and the navigation. The derived controls only lay out and
	/// draw the items.
	/// <para>Items are the entries on show. Filter asks the FilterItem handler about each of them
	/// and hides those it refuses. SelectedIndex counts the entries on show, headings included,
	/// and -1 selects none. A click on an entry that is enabled and not a heading (mouse, Enter
	/// or Space, or the OKButton) selects it and raises ClickItem with it; with NavigateAfterClick
	/// an entry that has Items then opens its level, unless the handler returned false.
	/// Up and down (arrow keys, UpButton, DownButton) move the selection over the entries that can
	/// be clicked; Back (Backspace, Escape, BackButton) returns to the level above.</para>
	/// </summary>
	public class NiceMenuBaseControl : UserControl
	{
		#region Delegates and events

		/// <summary>
		/// Raised with the clicked item. Returning false keeps NavigateAfterClick from opening
		/// the item's level.
		/// </summary>
		public delegate bool ClickItemHandler(NiceMenuItem item);

		public event ClickItemHandler ClickItem;
		public event FilterItemHandler FilterItem;
		#endregion

		#region Class Members

		private NiceMenuItem[]		items			= new NiceMenuItem[0];
		private List<NiceMenuItem>	visibleItems	= new List<NiceMenuItem>();
		private NiceMenuItem		root;
		private int					selectedIndex	= -1;

		private bool				navigateAfterClick;
		private bool				handleFocus;
		private bool				changeColorOnFocus;
		private bool				showHeader;
		private int					headerHeight	= 20;
		private bool				glassEffect;
		private bool				useStyle;
		private StringAlignment		textAlignment	= StringAlignment.Near;

		private Color				borderColor				= Color.Empty;
		private Color				headerBackgroundColor	= Color.Empty;
		private Color				headerBorderColor		= Color.Empty;
		private Color				selectedItemColor		= Color.Empty;
		private Color				selectedItemBorderColor	= Color.Empty;
		private Color				selectedItemTextColor	= Color.Empty;
		private bool				selectedItemFadeFill;

		private Control				upButton;
		private Control				downButton;
		private Control				backButton;
		private Control				okButton;
		#endregion

		#region NiceMenuBaseControl Constructors

		public NiceMenuBaseControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}
		#endregion

		#region Items and selection

		/// <summary> The entries of the level on show, before filtering. </summary>
		public NiceMenuItem[] Items
		{
			get { return items; }
			set
			{
				items = value != null ? value : new NiceMenuItem[0];
				visibleItems = new List<NiceMenuItem>(items);
				selectedIndex = -1;
				OnItemsChanged();
			}
		}

		/// <summary> The top of the tree, where Back stops; its Description titles the header. </summary>
		public NiceMenuItem Root
		{
			get { return root; }
			set
			{
				root = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Index among the entries on show. Values outside them are ignored, except -1, which
		/// clears the selection.
		/// </summary>
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if (value < -1 || value >= visibleItems.Count)
					return;
				selectedIndex = value;
				OnSelectionChanged();
			}
		}

		/// <summary> The entries on show, in order. </summary>
		protected IList<NiceMenuItem> VisibleItems
		{
			get { return visibleItems.AsReadOnly(); }
		}

		/// <summary> The item whose level is on show: the parent of the items, else Root. </summary>
		protected NiceMenuItem CurrentLevel
		{
			get 
			{
				if (items.Length > 0 && items[0].Parent != null)
					return items[0].Parent;
				return root;
			}
		}

		/// <summary> The text of the header: the title of the level on show, else Text. </summary>
		protected string HeaderText
		{
			get
			{
				NiceMenuItem level = CurrentLevel;
				if (level != null && !String.IsNullOrEmpty(level.Description))
					return level.Description;
				return Text;
			}
		}

		/// <summary>
		/// Asks the FilterItem handler about every entry of the level and shows only those it
		/// accepts; without a handler all are shown. The selected entry stays selected if it is
		/// still shown.
		/// </summary>
		public void Filter()
		{
			NiceMenuItem selected = selectedIndex >= 0 ? visibleItems[selectedIndex] : null;
			List<NiceMenuItem> shown = new List<NiceMenuItem>();
			foreach (NiceMenuItem item in items)
				if (FilterItem == null || FilterItem(item))
					shown.Add(item);
			visibleItems = shown;
			selectedIndex = selected != null ? visibleItems.IndexOf(selected) : -1;
			OnItemsChanged();
		}

		/// <summary>
		/// Turns every Description of the level on show, of the tree under Root and of the
		/// header into the text of resourceManager that it names.
		/// </summary>
		public void Traslate(ResourceManager resourceManager)
		{
			Dictionary<NiceMenuItem, bool> done = new Dictionary<NiceMenuItem, bool>();
			Traslate(resourceManager, root, done);
			foreach (NiceMenuItem item in items)
				Traslate(resourceManager, item, done);
			OnItemsChanged();
		}

		private void Traslate(ResourceManager resourceManager, NiceMenuItem item, Dictionary<NiceMenuItem, bool> done)
		{
			if (item == null || done.ContainsKey(item))
				return;
			done[item] = true;
			item.Traslate(resourceManager);
			foreach (NiceMenuItem child in item.Items)
				Traslate(resourceManager, child, done);
		}
		#endregion

		#region Navigation

		/// <summary> Whether the entry on show at index can be clicked and selected by moving. </summary>
		protected bool IsClickable(int index)
		{
			return index >= 0 && index < visibleItems.Count && visibleItems[index].Enabled && !visibleItems[index].IsSeparator;
		}

		/// <summary> Clicks the entry on show at index: see the class summary. </summary>
		protected void ClickAt(int index)
		{
			if (!IsClickable(index))
				return;
			NiceMenuItem item = visibleItems[index];
			SelectedIndex = index;

			bool accepted = true;
			if (ClickItem != null)
				accepted = ClickItem(item);

			if (accepted && navigateAfterClick && item.Items.Length > 0 && !IsDisposed)
			{
				Items = item.Items;
				Filter();
				MoveSelection(1);
			}
		}

		/// <summary>
		/// Moves the selection by step entries (negative: back), on to the next such step while
		/// the entry there cannot be clicked; it does not wrap, and stays put when there is none
		/// that way. With nothing selected it selects the first (or, going back, the last) entry
		/// that can be clicked.
		/// </summary>
		protected void MoveSelection(int step)
		{
			if (selectedIndex < 0)
			{
				for (int j = 0; j < visibleItems.Count; j++)
				{
					int k = step > 0 ? j : visibleItems.Count - 1 - j;
					if (IsClickable(k))
					{
						SelectedIndex = k;
						return;
					}
				}
				return;
			}
			for (int i = selectedIndex + step; i >= 0 && i < visibleItems.Count; i += step)
			{
				if (IsClickable(i))
				{
					SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary> Shows the level above the one on show, unless it is Root's. </summary>
		protected void Back()
		{
			NiceMenuItem level = CurrentLevel;
			if (level == null || level == root || level.Parent == null)
				return;
			NiceMenuItem opened = level;
			Items = level.Parent.Items;
			Filter();
			SelectedIndex = visibleItems.IndexOf(opened);
		}

		/// <summary> Rows or columns one arrow-key step covers; 1 for a list. </summary>
		protected virtual int VerticalStep
		{
			get { return 1; }
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;
			e.Handled = true;
			switch (e.KeyCode)
			{
				case Keys.Up:		MoveSelection(-VerticalStep);	break;
				case Keys.Down:		MoveSelection(VerticalStep);	break;
				case Keys.Left:		MoveSelection(-1);				break;
				case Keys.Right:	MoveSelection(1);				break;
				case Keys.Enter:
				case Keys.Space:	ClickAt(selectedIndex);			break;
				case Keys.Back:
				case Keys.Escape:	Back();							break;
				default:			e.Handled = false;				break;
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate(true);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate(true);
		}

		/// <summary> Text titles the header when the level has no Description. </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		/// <summary> Called when the entries on show change; draws them again. </summary>
		protected virtual void OnItemsChanged()
		{
			Invalidate();
		}

		/// <summary> Called when the selection changes; draws the entries again. </summary>
		protected virtual void OnSelectionChanged()
		{
			Invalidate();
		}
		#endregion

		#region Buttons

		/// <summary> A control whose Click moves the selection up. </summary>
		public Control UpButton
		{
			get { return upButton; }
			set { upButton = Rehook(upButton, value, UpButton_Click); }
		}

		/// <summary> A control whose Click moves the selection down. </summary>
		public Control DownButton
		{
			get { return downButton; }
			set { downButton = Rehook(downButton, value, DownButton_Click); }
		}

		/// <summary> A control whose Click shows the level above. </summary>
		public Control BackButton
		{
			get { return backButton; }
			set { backButton = Rehook(backButton, value, BackButton_Click); }
		}

		/// <summary> A control whose Click clicks the selected entry. </summary>
		public Control OKButton
		{
			get { return okButton; }
			set { okButton = Rehook(okButton, value, OKButton_Click); }
		}

		private Control Rehook(Control oldButton, Control newButton, EventHandler handler)
		{
			if (oldButton != null)
				oldButton.Click -= handler;
			if (newButton != null)
				newButton.Click += handler;
			return newButton;
		}

		private void UpButton_Click(object sender, EventArgs e)
		{
			MoveSelection(-VerticalStep);
		}

		private void DownButton_Click(object sender, EventArgs e)
		{
			MoveSelection(VerticalStep);
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			Back();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			ClickAt(selectedIndex);
		}
		#endregion

		#region Appearance

		/// <summary> Outline of the whole control; Empty draws none. </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; OnItemsChanged(); }
		}

		/// <summary> Opens the Items of a clicked entry as the level on show. </summary>
		public bool NavigateAfterClick
		{
			get { return navigateAfterClick; }
			set { navigateAfterClick = value; }
		}

		/// <summary> The control takes the focus when clicked, and so the arrow keys. </summary>
		public bool HandleFocus
		{
			get { return handleFocus; }
			set { handleFocus = value; }
		}

		/// <summary>
		/// The selected entry has its SelectedItemColor only while the control has the focus;
		/// without it, it is grey.
		/// </summary>
		public bool ChangeColorOnFocus
		{
			get { return changeColorOnFocus; }
			set { changeColorOnFocus = value; OnItemsChanged(); }
		}

		public bool ShowHeader
		{
			get { return showHeader; }
			set { showHeader = value; OnItemsChanged(); }
		}

		public int HeaderHeight
		{
			get { return headerHeight; }
			set { headerHeight = value; OnItemsChanged(); }
		}

		public Color HeaderBackgroundColor
		{
			get { return headerBackgroundColor; }
			set { headerBackgroundColor = value; OnItemsChanged(); }
		}

		public Color HeaderBorderColor
		{
			get { return headerBorderColor; }
			set { headerBorderColor = value; OnItemsChanged(); }
		}

		/// <summary> The selected entry gets the glass look: its upper half lighter. </summary>
		public bool GlassEffect
		{
			get { return glassEffect; }
			set { glassEffect = value; OnItemsChanged(); }
		}

		/// <summary> The selection colours that are Empty come from BaseStyle. </summary>
		public bool UseStyle
		{
			get { return useStyle; }
			set { useStyle = value; OnItemsChanged(); }
		}

		public StringAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; OnItemsChanged(); }
		}

		public Color SelectedItemColor
		{
			get { return selectedItemColor; }
			set { selectedItemColor = value; OnItemsChanged(); }
		}

		public Color SelectedItemBorderColor
		{
			get { return selectedItemBorderColor; }
			set { selectedItemBorderColor = value; OnItemsChanged(); }
		}

		public Color SelectedItemTextColor
		{
			get { return selectedItemTextColor; }
			set { selectedItemTextColor = value; OnItemsChanged(); }
		}

		/// <summary> The selected entry's fill fades from SelectedItemColor into BackColor. </summary>
		public bool SelectedItemFadeFill
		{
			get { return selectedItemFadeFill; }
			set { selectedItemFadeFill = value; OnItemsChanged(); }
		}

		/// <summary> Fill of the selected entry as it is to be drawn now (see ChangeColorOnFocus, UseStyle). </summary>
		protected Color CurrentSelectedColor
		{
			get
			{
				if (changeColorOnFocus && !ContainsFocus)
					return SystemColors.ControlDark;
				if (useStyle && selectedItemColor == Color.Empty)
					return BaseStyle.BUTTON_FORE_COLOR;
				return selectedItemColor;
			}
		}

		protected Color CurrentSelectedBorderColor
		{
			get
			{
				if (useStyle && selectedItemBorderColor == Color.Empty)
					return BaseStyle.BUTTON_BORDER_COLOR;
				return selectedItemBorderColor;
			}
		}

		/// <summary> Text of the selected entry; Empty falls back to ForeColor. </summary>
		protected Color CurrentSelectedTextColor
		{
			get
			{
				if (selectedItemTextColor != Color.Empty)
					return selectedItemTextColor;
				if (useStyle)
					return BaseStyle.BUTTON_TEXT_COLOR;
				return ForeColor;
			}
		}

		/// <summary> Draws the header band with HeaderText, when ShowHeader is on. </summary>
		protected void DrawHeader(Graphics g)
		{
			if (!showHeader || headerHeight <= 0)
				return;
			Rectangle rect = new Rectangle(0, 0, ClientSize.Width - 1, headerHeight - 1);
			using (Brush b = new SolidBrush(headerBackgroundColor))
				g.FillRectangle(b, rect);
			using (Pen p = new Pen(headerBorderColor))
				g.DrawRectangle(p, rect);
			StringFormat format = new StringFormat();
			format.Alignment		= textAlignment;
			format.LineAlignment	= StringAlignment.Center;
			format.Trimming			= StringTrimming.EllipsisCharacter;
			using (Font f = new Font(Font, FontStyle.Bold))
			using (Brush b = new SolidBrush(ForeColor))
				g.DrawString(HeaderText, f, b, new RectangleF(4, 0, ClientSize.Width - 8, headerHeight), format);
		}

		/// <summary> Height the header takes at the top, 0 when hidden. </summary>
		protected int HeaderSpace
		{
			get { return showHeader ? Math.Max(headerHeight, 0) : 0; }
		}
		#endregion
	}
}
