using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// Draws a frame or a line: the outline is ForeColor, LineWidth pixels wide; the inside is
	/// filled with FillColor unless it is Empty; Text is written in the middle in TextColor unless
	/// that is Empty.
	/// </summary>
	public class Shape : Control
	{
		#region Class Members

		private ShapeTypeEnum	shapeType;
		private int				lineWidth;
		private Color			fillColor;
		private Color			textColor;
		#endregion

		#region Properties

		public ShapeTypeEnum ShapeType
		{
			get { return shapeType; }
			set
			{
				shapeType = value;
				Invalidate();
			}
		}

		public int LineWidth
		{
			get { return lineWidth; }
			set
			{
				lineWidth = value;
				Invalidate();
			}
		}

		public Color FillColor
		{
			get { return fillColor; }
			set
			{
				fillColor = value;
				Invalidate();
			}
		}

		public Color TextColor
		{
			get { return textColor; }
			set
			{
				textColor = value;
				Invalidate();
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				Invalidate();
			}
		}
		#endregion

		#region Shape Constructors

		public Shape()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			lineWidth	= 1;
			fillColor	= Color.Empty;
			textColor	= Color.Empty;
		}
		#endregion

		#region Draw

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int lw = Math.Max(lineWidth, 1);

			using (Pen pen = new Pen(ForeColor, lw))
			{
				if (shapeType == ShapeTypeEnum.HorizontalLine)
				{
					int y = ClientSize.Height / 2;
					g.DrawLine(pen, 0, y, ClientSize.Width, y);
				}
				else
				{
					// The pen is centred on the path, so the path is inset by half the width to
					// keep the whole outline inside the control.
					Rectangle rect = new Rectangle(lw / 2, lw / 2, ClientSize.Width - lw, ClientSize.Height - lw);
					int radius = shapeType == ShapeTypeEnum.RoundRectangle ? Math.Min(10, Math.Min(rect.Width, rect.Height) / 2) : 0;
					using (GraphicsPath path = BaseStyle.RoundRect(rect, radius))
					{
						if (fillColor != Color.Empty)
							using (Brush b = new SolidBrush(fillColor))
								g.FillPath(b, path);
						g.DrawPath(pen, path);
					}
				}
			}

			if (textColor != Color.Empty && Text != null && Text.Length > 0)
			{
				StringFormat format = new StringFormat();
				format.Alignment		= StringAlignment.Center;
				format.LineAlignment	= StringAlignment.Center;
				using (Brush b = new SolidBrush(textColor))
					g.DrawString(Text, Font, b, ClientRectangle, format);
			}
			base.OnPaint(e);
		}
		#endregion
	}
}
