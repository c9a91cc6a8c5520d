/*
 * A WinForms control that draws a rounded button face with an optional centred bar, text, image
 * and filled polygon glyph, rendering all of it into an offscreen bitmap that OnPaint copies to
 * the screen. Mouse handling only reacts inside the rectangle inset by PadX and PadY. A press
 * there sets the pressed flag, or flips it in toggle mode, and records the position. Click is
 * passed on only when that recorded position lies in the same rectangle. initShape rebuilds the
 * glyph points whenever ShapeStyle changes or the control is resized, and OnPaint shifts them only
 * temporarily.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	public class ObviVanButton : Control
	{
		#region APIs

		[DllImport("coredll.dll", EntryPoint = "RoundRect", SetLastError = true)]
		public static extern int RoundRect(
			IntPtr hdc,         // handle to device context
			int nLeftRect,      // x-coord of bounding rectangle upper-left corner
			int nTopRect,       // y-coord of bounding rectangle upper-left corner
			int nRightRect,     // x-coord of bounding rectangle lower-right corner
			int nBottomRect,    // y-coord of bounding rectangle lower-right corner
			int nWidth,         // width of rounded-corner ellipse
			int nHeight         // height of rounded-corner ellipse
			);	
		#endregion

		#region Class Members

		private bool bPushed;
		private Bitmap m_bmpOffscreen;
		/// <summary>
		/// Position of the last press inside the padded area; OnMouseUp resets it to -1.
		/// </summary>
		private int lastMouseX;
		private int lastMouseY;
		/// <summary>
		/// Inset from each edge; the rounded face, the clickable area and the text box are all
		/// measured from it.
		/// </summary>
		private int padX;
		private int padY;
		/// <summary>
		/// Fraction of the pad used as the corner ellipse thickness. With the constructor's
		/// defaults, 4 * 3/8 = 1.5 truncates to 1 pixel.
		/// </summary>
		private float roundFactor;
		private Image image;
		private ObviVanButtonShapeStyle shapeStyle;
		/// <summary>
		/// Glyph polygon in client coordinates, or null when the style draws no glyph.
		/// </summary>
		private Point[] shape;
		private Keys keyCode;
		private Color textColor;
		private Color borderColor;
		private Color disabledColor;
		private bool showVerticalBar;
		private StringAlignment textAlignment;
		private bool toggleButton;
		#endregion

		#region Properties
		
		public int PadX
		{
			get 
			{ 
				return padX; 
			}
			set 
			{ 
				padX = value; 
				this.Invalidate(); 
			}
		}

		public int PadY
		{
			get 
			{ 
				return padY; 
			}
			set 
			{ 
				padY = value; 
				this.Invalidate(); 
			}
		}

		public float RoundFactor
		{
			get 
			{ 
				return roundFactor; 
			}
			set 
			{ 
				roundFactor = value; 
				this.Invalidate(); 
			}
		}

		public Image Image
		{
			get 
			{ 
				return image; 
			}
			set 
			{ 
				image = value; 
			}
		}

		public ObviVanButtonShapeStyle ShapeStyle
		{
			get 
			{ 
				return shapeStyle; 
			}
			set
			{ 
				shapeStyle = value;
				initShape();
				this.Invalidate(); 
			}
		}

		public Keys KeyCode
		{
			get 
			{ 
				return keyCode; 
			}
			set 
			{ 
				keyCode = value; 
			}
		}

		public Color TextColor
		{
			get 
			{ 
				return textColor; 
			}
			set 
			{ 
				textColor = value; 
				this.Invalidate();
			}
		}
		public Color BorderColor
		{
			get 
			{ 
				return borderColor; 
			}
			set 
			{ 
				borderColor = value; 
				this.Invalidate();
			}
		}

		public Color DisabledColor
		{
			get 
			{ 
				return disabledColor; 
			}
			set 
			{ 
				disabledColor = value; 
				this.Invalidate();
			}
		}

		/// <summary>
		/// The ShowVerticalBar, TextAlignment, ToggleButton, KeyCode and Image setters do not
		/// invalidate, so their changes show on the next repaint.
		/// </summary>
		public bool ShowVerticalBar
		{
			get 
			{ 
				return showVerticalBar; 
			}
			set 
			{ 
				showVerticalBar = value;
			}
		}

		public StringAlignment TextAlignment
		{
			get 
			{ 
				return textAlignment; 
			}
			set 
			{ 
				textAlignment = value;
			}
		}
		public bool ToggleButton
		{
			get 
			{ 
				return toggleButton; 
			}
			set 
			{ 
				toggleButton = value;
			}
		}
		#endregion

		#region ObviVanButton Constructors

		public ObviVanButton()
		{
			bPushed =false;
			this.Size = new Size(21,21);
			padX = padY = 4;
			roundFactor = 3.0f/8;
		}

		#endregion
		
		#region Event handlers
		/// <summary>
		/// Builds the glyph from the current client size, scaled by the shorter side. For a 21 by
		/// 21 control the centre is (10,10) and size/6 is 3, so Square spans (7,7) to (13,13). In
		/// the same control, 19% of 21 truncates to 3 for the arrow half-widths. Any style not
		/// listed leaves shape null.
		/// </summary>
		private void initShape()
		{
			shape = null;
			Region r = new Region();
			int centerX = ClientRectangle.Width/2;
			int centerY = ClientRectangle.Height/2;
			int size = Math.Min(ClientRectangle.Width,ClientRectangle.Height);
			switch(shapeStyle)
			{
				case ObviVanButtonShapeStyle.Square:
					shape = new Point[4];
					shape[0]=new Point(centerX-(size/6),centerY-(size/6));
					shape[1]=new Point(centerX+(size/6),centerY-(size/6));
					shape[2]=new Point(centerX+(size/6),centerY+(size/6));
					shape[3]=new Point(centerX-(size/6),centerY+(size/6));
					break;
				case ObviVanButtonShapeStyle.ArrowUp:
					shape = new Point[3];
					shape[0]=new Point(centerX,centerY-(size/6));
					shape[1]=new Point(centerX+(int)(size*19.0/100),centerY+(size/6));
					shape[2]=new Point(centerX-(int)(size*19.0/100),centerY+(size/6));
					break;
				case ObviVanButtonShapeStyle.ArrowDown:
					shape = new Point[3];
					shape[0]=new Point(centerX,centerY+(size/6));
					shape[1]=new Point(centerX+(int)(size*19.0/100),centerY-(size/6));
					shape[2]=new Point(centerX-(int)(size*19.0/100),centerY-(size/6));
					break;
				case ObviVanButtonShapeStyle.ArrowLeft:
					shape = new Point[3];
					shape[0]=new Point(centerX-(size/6),centerY);
					shape[1]=new Point(centerX+(size/6),centerY+(int)(size*19.0/100));
					shape[2]=new Point(centerX+(size/6),centerY-(int)(size*19.0/100));
					break;
				case ObviVanButtonShapeStyle.ArrowRight:
					shape = new Point[3];
					shape[0]=new Point(centerX+(size/6),centerY);
					shape[1]=new Point(centerX-(size/6),centerY+(int)(size*19.0/100));
					shape[2]=new Point(centerX-(size/6),centerY-(int)(size*19.0/100));
					break;
				case ObviVanButtonShapeStyle.Exagon:
					shape = new Point[6];
					shape[0]=new Point(centerX-(size/10),centerY-(int)(size*19.0/100));
					shape[1]=new Point(centerX+(size/10),centerY-(int)(size*19.0/100));
					shape[2]=new Point(centerX+(size/5),centerY);
					shape[3]=new Point(centerX+(size/10),centerY+(int)(size*19.0/100));
					shape[4]=new Point(centerX-(size/10),centerY+(int)(size*19.0/100));
					shape[5]=new Point(centerX-(size/5),centerY);
					break;
				// A left-pointing arrowhead whose shaft turns upward at its right end.
				// (int)(size*19.0/100)/2 truncates twice, giving 3/2 = 1 at size 21.
				case ObviVanButtonShapeStyle.Enter:
					shape = new Point[9];
					shape[0]=new Point(centerX-(size/3),centerY);
					shape[1]=new Point(centerX,centerY+(int)(size*19.0/100));
					shape[2]=new Point(centerX,centerY+(int)(size*19.0/100)/2);
					shape[3]=new Point(centerX+(size/3),centerY+(int)(size*19.0/100)/2);
					shape[4]=new Point(centerX+(size/3),centerY-(int)(size*19.0/100));
					shape[5]=new Point(centerX+(size/6),centerY-(int)(size*19.0/100));
					shape[6]=new Point(centerX+(size/6),centerY-(int)(size*19.0/100)/2);
					shape[7]=new Point(centerX,centerY-(int)(size*19.0/100)/2);
					shape[8]=new Point(centerX,centerY-(int)(size*19.0/100));
					break;
				default:
					break;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Pen borderPen= new Pen(BorderColor);
			// Create offscreen buffer if one doesn't exist
			if(((m_bmpOffscreen == null) || (m_bmpOffscreen.Width != this.ClientSize.Width || m_bmpOffscreen.Height != this.ClientSize.Height)))
				m_bmpOffscreen = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
			Graphics g = Graphics.FromImage(m_bmpOffscreen);

			int offsetX =0;
			int offsetY =0;

			g.Clear(this.BackColor);

 			int textOffset=0;
			Brush brush, fontBrush;
			if (!bPushed)
			{
				brush = new SolidBrush(this.BackColor);
				fontBrush = new SolidBrush(textColor);
			}
			else
			{
				// Pressing brightens the fill by 40 per channel and moves everything drawn down
				// one pixel.
				textOffset = 40;
				brush = new SolidBrush(this.BackColor);
				fontBrush = new SolidBrush(textColor);
				offsetX=0;
				offsetY=1;
			}
			brush.Dispose();
			if (Enabled)
			{
				// Each channel is capped at 255, so ForeColor (100, 230, 50) pressed becomes (140,
				// 255, 90).
				brush = new SolidBrush(Color.FromArgb((Math.Min(ForeColor.R+textOffset,255)), (Math.Min(ForeColor.G+textOffset,255)),(Math.Min(ForeColor.B+textOffset,255))));
			}
			else
			{
				brush = new SolidBrush(disabledColor);
			}

			if (this.ShowVerticalBar)
			{
				// A bar padX wide, centred horizontally and spanning the full height.
				Rectangle rec = new Rectangle((this.ClientRectangle.Width - padX)/2,0,padX,ClientRectangle.Height);
				g.FillRectangle(brush,rec);
			}

			// The face is made of four thin ellipses centred on the inset lines plus a filled
			// inner rectangle. With padX 4, roundX 1 and width 21, the left ellipse starts at x =
			// 3 and is 2 wide. Shifting it by 21 - 8 = 13 puts the right one at x = 16.
			int roundX = (int)(padX*roundFactor);
			int roundY = (int)(padY*roundFactor);
			Rectangle recRigth1 = new Rectangle(padX-roundX,padY,roundX*2,ClientRectangle.Height-padY*2);
			recRigth1.Offset(offsetX, offsetY);
			g.FillEllipse(brush, recRigth1);
			g.DrawEllipse(borderPen,recRigth1);
			recRigth1.X += ClientRectangle.Width-padX*2;
			g.FillEllipse(brush, recRigth1);
			g.DrawEllipse(borderPen,recRigth1);

			// Top and bottom edges; the bottom one is moved down by Height - 2 * padY.
			Rectangle recRigth2 = new Rectangle(padX,padY-roundY,ClientRectangle.Width-padX*2,roundY*2);
			recRigth2.Offset(offsetX, offsetY);
			g.FillEllipse(brush, recRigth2);
			g.DrawEllipse(borderPen,recRigth2);
			recRigth2.Y += ClientRectangle.Height-padY*2;
			g.FillEllipse(brush, recRigth2);
			g.DrawEllipse(borderPen,recRigth2);
			Rectangle recCross = new Rectangle(padX+1,padY+1,ClientRectangle.Width-padX*2-1,ClientRectangle.Height-padY*2-1);
			recCross.Offset(offsetX, offsetY);
			g.FillRectangle(brush, recCross);

			if (this.Text!=null && this.Text.Length>0)
			{
				SizeF sFont = g.MeasureString(Text, this.Font);
				int lineCount = 0;
				int imageOffset = image!=null?image.Width:0;
				// Text wider than the room left beside the pads and image gets a box two lines
				// tall so DrawString can wrap it. The box is placed at padY + (Height - lineCount)
				// / 2, so a 13-pixel font in a 21-pixel control gives lineCount 15 and y = 7.
				if (sFont.Width>ClientRectangle.Width-padX*2-4-imageOffset)
				{
					lineCount = (int)((sFont.Height*2)+2);
				}
				else
				{
					lineCount = (int)(sFont.Height+2);
				}

				if (image == null)
				{
					recCross = new Rectangle(padX,padY+(ClientRectangle.Height-lineCount)/2,ClientRectangle.Width-padX*2,lineCount);
				}
				else
				{
					recCross = new Rectangle(padX+2+image.Width,padY+(ClientRectangle.Height-lineCount)/2,ClientRectangle.Width-padX*2-image.Width-1,lineCount);
				}
				recCross.Offset(offsetX, offsetY);
				StringFormat sFormat = new StringFormat();
				sFormat.Alignment = this.TextAlignment;
				g.DrawString(Text, Font, fontBrush,recCross, sFormat);
				sFormat.Dispose();
			}
			if(image != null)
			{
				int x = 0;
				int y = 0;
				int w = image.Width;
				int h = image.Height;
				// This test trims the text while the text drawing above checks only its length, so
				// whitespace-only text still leaves the image centred.
				if(Text != null && Text.Trim().Length > 0)
				{
					x = padX+2;
					y = (Height - image.Height) / 2;
				}
				else
				{
					x = (Width -image.Width) / 2;
					y = (Height - image.Height) / 2;
				}
				Rectangle imgRec = new Rectangle(x,y,w,h);
				imgRec.Offset(offsetX, offsetY);
				System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
				// The image's top-left pixel is keyed out as transparent.
				imgAttr.SetColorKey(BackgroundImageColor(image), BackgroundImageColor(image));
				g.DrawImage(image, imgRec, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttr);
				imgAttr.Dispose();
			}

			if(shape != null)
			{
				// The points are shifted by the press offset only for this draw and shifted back
				// afterwards, so the stored glyph stays at its unpressed position for later
				// paints.
				if (bPushed)
				{
					for(int i=0;i<shape.Length;i++)
					{
						shape[i].X+=offsetX;
						shape[i].Y+=offsetY;
					}
				}
				// The glyph is filled with the text colour brush, not the face brush.
				g.FillPolygon(fontBrush,shape);
				if (bPushed)
				{
					for(int i=0;i<shape.Length;i++)
					{
						shape[i].X-=offsetX;
						shape[i].Y-=offsetY;
					}	
				}
			}
			e.Graphics.DrawImage(m_bmpOffscreen,0,0);
			g.Dispose();
			borderPen.Dispose();
			brush.Dispose();
			fontBrush.Dispose();
			base.OnPaint(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Rebuilds the glyph so it matches the new client size.
			initShape();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			
		}

		protected override void OnClick(EventArgs e)
		{
			// Click is forwarded only if the recorded press point lies inside the padded
			// rectangle. The -1 set by OnMouseUp falls outside it for non-negative pads.
			Rectangle rec = new Rectangle(padX,padY,ClientRectangle.Width-padX*2,ClientRectangle.Height-padY*2);
			if(rec.Contains(lastMouseX,lastMouseY))
				base.OnClick (e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Rectangle rec = new Rectangle(padX,padY,ClientRectangle.Width-padX*2,ClientRectangle.Height-padY*2);
			// A press outside the padded area changes neither the pressed state nor the recorded
			// position.
			if(rec.Contains(e.X,e.Y))
			{
				lastMouseX = e.X;
				lastMouseY = e.Y;
				if (this.ToggleButton)
					bPushed = !bPushed;
				else
					bPushed=true;
				Invalidate();
			}
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			lastMouseX = -1;
			lastMouseY = -1;
			// A toggle button keeps its state on release; only a normal button pops back up.
			if(!toggleButton)
				bPushed = false;
			Invalidate();
			base.OnMouseUp (e);
		}
		Color BackgroundImageColor(Image image)
		{
			
			// Reads the top-left pixel from a Bitmap copy of the image, to be used as the
			// transparent key; OnPaint calls this twice per painted image.
			Bitmap img = new Bitmap(image);
			Color backImageColor = img.GetPixel(0,0);
			img.Dispose();
			img = null;
			return backImageColor;
		}

		#endregion
	}
}
