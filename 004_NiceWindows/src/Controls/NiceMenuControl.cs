using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// Menu drawn as a column of rows under the optional header: a row per entry on show, with
	/// its picture at the left and its Description; headings (Id starting with "_") are bands of
	/// SeparatorBackColor with their text in BackColor; disabled entries are grey. The selected
	/// row is filled with SelectedItemColor in the SelectionShapeType outline, framed with
	/// SelectedItemBorderColor, with its text in SelectedItemTextColor.
	/// </summary>
	public class NiceMenuControl : NiceMenuBaseControl
	{
		#region Class Members

		private Color					separatorBackColor	= Color.Empty;
		private SelectionShapeTypeEnum	selectionShapeType;
		#endregion

		#region Properties

		public Color SeparatorBackColor
		{
			get { return separatorBackColor; }
			set
			{
				separatorBackColor = value;
				Invalidate();
			}
		}

		public SelectionShapeTypeEnum SelectionShapeType
		{
			get { return selectionShapeType; }
			set
			{
				selectionShapeType = value;
				Invalidate();
			}
		}
		#endregion

		#region Layout

		/// <summary>
		/// The rows of the entries on show, top to bottom: a heading is one text line plus 6
		/// pixels, an entry one text line plus 10 or its picture plus 4, whichever is taller.
		/// </summary>
		private List<Rectangle> GetRows()
		{
			List<Rectangle> rows = new List<Rectangle>();
			int y = HeaderSpace;
			foreach (NiceMenuItem item in VisibleItems)
			{
				int h;
				if (item.IsSeparator)
					h = Font.Height + 6;
				else
				{
					h = Font.Height + 10;
					Image img = item.GetImage(false);
					if (img != null)
						h = Math.Max(h, img.Height + 4);
				}
				rows.Add(new Rectangle(1, y, ClientSize.Width - 2, h));
				y += h;
			}
			return rows;
		}

		/// <summary> Index of the entry on show under the point, or -1. </summary>
		private int HitTest(Point p)
		{
			List<Rectangle> rows = GetRows();
			for (int i = 0; i < rows.Count; i++)
				if (rows[i].Contains(p))
					return i;
			return -1;
		}
		#endregion

		#region Overrides

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (HandleFocus && !Focused)
				Focus();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left)
				ClickAt(HitTest(e.Location));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			DrawHeader(g);

			StringFormat format = new StringFormat();
			format.Alignment		= TextAlignment;
			format.LineAlignment	= StringAlignment.Center;
			format.Trimming			= StringTrimming.EllipsisCharacter;
			format.FormatFlags		= StringFormatFlags.NoWrap;

			List<Rectangle> rows = GetRows();
			for (int i = 0; i < rows.Count; i++)
			{
				NiceMenuItem item	= VisibleItems[i];
				Rectangle row		= rows[i];
				bool selected		= i == SelectedIndex;

				if (item.IsSeparator)
				{
					using (Brush b = new SolidBrush(separatorBackColor))
						g.FillRectangle(b, row);
					using (Font f = new Font(Font, FontStyle.Bold))
					using (Brush b = new SolidBrush(BackColor))
						g.DrawString(item.Description, f, b, new RectangleF(row.X + 4, row.Y, row.Width - 8, row.Height), format);
					continue;
				}

				Color textColor = item.Enabled ? ForeColor : SystemColors.GrayText;
				if (selected)
				{
					DrawSelection(g, row);
					if (item.Enabled)
						textColor = CurrentSelectedTextColor;
				}

				int textX = row.X + 4;
				Image img = item.GetImage(selected);
				if (img != null)
				{
					g.DrawImage(img, row.X + 2, row.Y + (row.Height - img.Height) / 2, img.Width, img.Height);
					textX += img.Width + 2;
				}
				using (Brush b = new SolidBrush(textColor))
					g.DrawString(item.Description, Font, b, new RectangleF(textX, row.Y, row.Right - textX - 4, row.Height), format);
			}

			if (BorderColor != Color.Empty)
				using (Pen p = new Pen(BorderColor))
					g.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			base.OnPaint(e);
		}

		/// <summary>
		/// Fills and frames the selected row: plain, fading into BackColor with
		/// SelectedItemFadeFill, and with a lighter upper half with GlassEffect.
		/// </summary>
		private void DrawSelection(Graphics g, Rectangle row)
		{
			Rectangle rect = new Rectangle(row.X + 1, row.Y + 1, row.Width - 3, row.Height - 3);
			int radius = selectionShapeType == SelectionShapeTypeEnum.RoundRectangle ? Math.Min(6, rect.Height / 2) : 0;
			Color fill = CurrentSelectedColor;

			using (GraphicsPath path = BaseStyle.RoundRect(rect, radius))
			{
				SmoothingMode oldMode = g.SmoothingMode;
				if (radius > 0)
					g.SmoothingMode = SmoothingMode.AntiAlias;

				Brush brush;
				if (SelectedItemFadeFill && fill != Color.Empty)
					brush = new LinearGradientBrush(new Rectangle(rect.X - 1, rect.Y, rect.Width + 2, rect.Height), fill, BackColor, LinearGradientMode.Horizontal);
				else
					brush = new SolidBrush(fill);
				using (brush)
					g.FillPath(brush, path);

				if (GlassEffect && fill != Color.Empty)
				{
					g.SetClip(new Rectangle(rect.X, rect.Y, rect.Width + 1, rect.Height / 2));
					using (Brush b = new SolidBrush(Color.FromArgb(70, Color.White)))
						g.FillPath(b, path);
					g.ResetClip();
				}

				using (Pen p = new Pen(CurrentSelectedBorderColor))
					g.DrawPath(p, path);
				g.SmoothingMode = oldMode;
			}
		}
		#endregion
	}
}
