/*
 * A custom-drawn button that paints into an offscreen bitmap and then copies it to the screen in
 * one step; OnPaintBackground is left empty. Its style comes from the BaseStyle constants, applied
 * through property setters that each call Invalidate. The mouse and key handlers set bPushed and
 * the last pointer position, and OnPaint reads them to shift and lighten the face. OnClick only
 * acts when that stored position lies inside the control. Through IButtonControl, a click can also
 * set the owning Form's DialogResult, and being the default button draws a thick border.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// Summary description for NiceButton.
	/// </summary>
	public class NiceButton : System.Windows.Forms.Control, System.Windows.Forms.IButtonControl
	{
		#region Members
		/// <summary>
		/// These hold whole multiples of 96 DPI, used to enlarge the image in OnPaint.
		/// </summary>
		protected int		scaleX = 1;
		protected int		scaleY = 1;

		private bool		bPushed;
		/// <summary>
		/// This bitmap is reused between paints and recreated only when the client size changes.
		/// </summary>
		private Bitmap		m_bmpOffscreen;

		/// <summary>
		/// These store the pointer position from the last mouse down; OnClick tests it against
		/// ClientRectangle. OnMouseUp sets both to -1, and key or programmatic clicks set them to
		/// 0.
		/// </summary>
		private int			lastMouseX;
		private int			lastMouseY;

		private int			roundFactor;
		private ImageList	imgList;
		private int			imgIndex;
		private ObviVanButtonShapeStyle shapeStyle;
		/// <summary>
		/// These polygon vertices are rebuilt by initShape from shapeStyle and the client size.
		/// They stay null when the style has no case there.
		/// </summary>
		private Point[]		shape;
		private Keys		keyCode;
		private String		extraData;

		private Color		textColor;
		private Color		borderColor;
		private Color		focusedBorderColor;
		private Color		disabledColor;
		private StringAlignment textAlignment;

		private bool					toggleButton;
		private bool					focusable;
		
		[DefaultValue(true)]
		private	bool					useStyle;
		private bool					glassEffect;
		private Color					shadowColor;
		private bool					isTabButton;
		private Gradient				glassGradient1;
		private Gradient				glassGradientPushed1;
		private Gradient				glassGradient1Disabled;
		private Gradient				glassGradient2;
		private Gradient				glassGradientPushed2;
		private Gradient				glassGradient2Disabled;
		private ColorMatrix				disabledColorMatrix;
		private bool					useDisabledImage;

		/// <summary>
		/// Example of the integer division: 96 DPI gives 1 and 120 DPI also gives 1, because the
		/// fraction is truncated.
		/// </summary>
		private static byte[]			offs = new byte[] {4, 2, 1, 1};
		#endregion

		#region Properties
		public int RoundFactor 
		{
			get {return roundFactor;}
			set 
			{
				roundFactor = value;
				Invalidate();
			}
		}
		public Image Image 
		{ 
			get 
			{ 
				if (imgIndex >= 0 && imgList != null && imgIndex < imgList.Images.Count)
					return imgList.Images[imgIndex]; 
				return null;
			}
		}
		public ImageList ImageList 
		{ 
			get {return imgList;} 
			set 
			{
				imgList = value;
				Invalidate();
			}
		}
		public int ImageIndex 
		{
			get {return imgIndex;}
			set 
			{
				imgIndex = value;
				// The index is always stored, but the control only repaints when it selects an
				// existing image.
				if (imgIndex >= 0 && imgList != null && imgIndex < imgList.Images.Count)
					Invalidate();
			}
		}
		public ObviVanButtonShapeStyle ShapeStyle 
		{
			get {return shapeStyle;} 
			set 
			{
				shapeStyle = value; 
				initShape(); 
				Invalidate();
			}
		}
		public Keys KeyCode 
		{
			get {return keyCode;}
			set {keyCode = value;}
		}
		public String ExtraData 
		{
			get {return extraData;} 
			set {extraData = value;}
		}
		public Color TextColor 
		{
			get {return textColor;}
			set 
			{
				textColor = value;
				Invalidate();
			}
		}
		public Color BorderColor 
		{
			get {return borderColor;}
			set 
			{
				borderColor = value;
				Invalidate();
			}
		}
		public Color FocusedBorderColor 
		{
			get {return focusedBorderColor;}
			set 
			{
				focusedBorderColor = value;
				Invalidate();
			}
		}
		public Color DisabledColor 
		{
			get {return disabledColor;}
			set 
			{
				disabledColor = value;
				Invalidate();
			}
		}
		public StringAlignment TextAlignment 
		{
			get {return textAlignment;}
			set 
			{
				// Unlike the other appearance setters, this one does not call Invalidate.
				textAlignment = value;
			}
		}
		public override string Text 
		{
			get {return base.Text;}
			set 
			{
				base.Text = value;
				Invalidate();
			}
		}
		public bool ToggleButton 
		{
			get {return toggleButton;}
			set {toggleButton=value;}
		}
		public bool Focusable 
		{
			get {return focusable;}
			set {focusable = value;}
		}
		public bool UseStyle 
		{
			get {return useStyle;}
			set {
				useStyle = value;
				ApplyStyle();
			}
		}
		public bool GlassEffect 
		{
			get {return glassEffect;}
			set
			{
				glassEffect = value;
				// A glass face is drawn from bitmaps with square ends, so the rounded corners are
				// switched off.
				if (glassEffect)
					RoundFactor = 0;
				Invalidate();
			}
		}
		public Color ShadowColor 
		{
			get {return shadowColor;}
			set 
			{
				shadowColor = value;
				ResetGradients();
				Invalidate();
			}
		}
		public override Color ForeColor 
		{
			get {return base.ForeColor;}
			set 
			{
				base.ForeColor = value;
				ResetGradients();
				Invalidate();
			}
		}
		public bool IsTabButton 
		{
			get {return isTabButton;}
			set 
			{
				isTabButton = value;
				Invalidate();
			}
		}	
		public bool UseDisabledImage 
		{
			get {return useDisabledImage;}
			set {useDisabledImage = value;}
		}
		#endregion

		#region Constructors
		public NiceButton()
		{
			// Scales are computed before anything is drawn, from the DPI of a throwaway 1x1
			// bitmap's Graphics.
			RecalcScales();

			bPushed = false;
			Size = new Size(21, 21);
			roundFactor = 4;
			
			Focusable			= true;
			useStyle			= true;
			// ApplyStyle goes through the property setters, so the GlassEffect and ShadowColor
			// side effects apply here too.
			ApplyStyle();
		}
		private void RecalcScales()
		{
			Graphics gr = Graphics.FromImage( new Bitmap(1,1) );
			scaleX	= (int)(gr.DpiX / 96.0f);
			scaleY	= (int)(gr.DpiY / 96.0f);

			gr.Dispose();
			gr = null;
		}
		private void ApplyStyle()
		{
			if (useStyle)
			{
				ForeColor			= BaseStyle.BUTTON_FORE_COLOR;
				BackColor			= BaseStyle.BUTTON_BACK_COLOR;
				DisabledColor		= BaseStyle.BUTTON_DISABLED_COLOR;
				BorderColor			= BaseStyle.BUTTON_BORDER_COLOR;
				FocusedBorderColor	= BaseStyle.BUTTON_FOCUSED_BORDER_COLOR;
				TextColor			= BaseStyle.BUTTON_TEXT_COLOR;
				TextAlignment		= BaseStyle.BUTTON_TEXT_ALIGN;
				Font				= BaseStyle.BUTTON_FONT;

				RoundFactor			= BaseStyle.BUTTON_ROUND_FACTOR;
				// GlassEffect is assigned after RoundFactor, so a true value resets the round
				// factor to 0 again.
				GlassEffect			= BaseStyle.BUTTON_GLASS_EFFECT;
				ShadowColor			= BaseStyle.BUTTON_SHADOW_COLOR;
				UseDisabledImage	= BaseStyle.BUTTON_USE_DISABLED_IMAGE;
				// This is the identity colour matrix with alpha scaled to 0.2, so a disabled image
				// is drawn at 20% opacity when UseDisabledImage is set.
				disabledColorMatrix = new ColorMatrix();
				disabledColorMatrix.Matrix00 = 1.0f; disabledColorMatrix.Matrix11 = 1.0f;
				disabledColorMatrix.Matrix22 = 1.0f; disabledColorMatrix.Matrix33 = 0.2f;
				disabledColorMatrix.Matrix44 = 1.0f; 

				Invalidate();
			}
		}
		#endregion

		#region Glass effect
		/// <summary>
		/// This clears the normal and pushed gradients built by CreateGradients; the disabled ones
		/// are left as they are.
		/// </summary>
		private void ResetGradients()
		{
			glassGradient1		= null;
			glassGradientPushed1= null;
			glassGradient2		= null;
			glassGradientPushed2= null;
		}
		private void CreateGradients(int scale)
		{
			glassGradient1		= new Gradient(40 * scale, ForeColor, ShadowColor);
			// The pushed colour lightens ForeColor by 50 per channel, capped at 255. Example:
			// (220,100,0) becomes (255,150,50).
			glassGradientPushed1= new Gradient(40 * scale, 
				Color.FromArgb(Math.Min(ForeColor.R + 50, 255),Math.Min(ForeColor.G + 50, 255),Math.Min(ForeColor.B + 50, 255)),
				ShadowColor);
			glassGradient1Disabled = new Gradient(40 * scale, DisabledColor, ShadowColor);

			glassGradient2		= new Gradient(20 * scale, ForeColor, ShadowColor);
			glassGradientPushed2= new Gradient(20 * scale, 
				Color.FromArgb(Math.Min(ForeColor.R + 50, 255),Math.Min(ForeColor.G + 50, 255),Math.Min(ForeColor.B + 50, 255)),
				ShadowColor);
			glassGradient2Disabled = new Gradient(20 * scale, DisabledColor, ShadowColor);
		}
		#endregion

		#region Shape init
		/// <summary>
		/// The shape is centred on the client area and sized from its shorter side SY, using
		/// integer division. Example: at 21x21, CX = CY = 10 and SY/6 = 3, so Square runs from
		/// (7,7) to (13,13). SY*0.19 = 3.99 is truncated to 3, so an arrow is 6 wide.
		/// </summary>
		private void initShape()
		{
			shape = null;
			Region shapeRegion = new Region();
			int CX, CY, SY;

			CX = this.ClientRectangle.Width / 2;
			CY = this.ClientRectangle.Height / 2;
			SY = Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height);

			switch (shapeStyle)
			{
				case ObviVanButtonShapeStyle.Square:
					shape = new Point[4];
					shape[0] = new Point(CX - (int) (SY/6), CY - (int) (SY/6));
					shape[1] = new Point(CX + (int) (SY/6), CY - (int) (SY/6));
					shape[2] = new Point(CX + (int) (SY/6), CY + (int) (SY/6));
					shape[3] = new Point(CX - (int) (SY/6), CY + (int) (SY/6));
					break;
				case ObviVanButtonShapeStyle.ArrowUp:
					shape = new Point[3];
					shape[0] = new Point(CX, CY - (int) (SY/6));
					shape[1] = new Point(CX + (int) (SY* 0.19), CY + (int) (SY/6));
					shape[2] = new Point(CX - (int) (SY* 0.19), CY + (int) (SY/6));
					break;
				case ObviVanButtonShapeStyle.ArrowDown:
					shape = new Point[3];
					shape[0] = new Point(CX, CY + (int) (SY/6));
					shape[1] = new Point(CX + (int) (SY * 0.19), CY - (int) (SY/6));
					shape[2] = new Point(CX - (int) (SY * 0.19), CY - (int) (SY/6));
					break;
				case ObviVanButtonShapeStyle.ArrowLeft:
					shape = new Point[3];
					shape[0] = new Point(CX - (int) (SY/6), CY);
					shape[1] = new Point(CX + (int) (SY/6), CY + (int) (SY * 0.19));
					shape[2] = new Point(CX + (int) (SY/6), CY - (int) (SY * 0.19));
					break;
				case ObviVanButtonShapeStyle.ArrowRight:
					shape = new Point[3];
					shape[0] = new Point(CX + (int) (SY/6), CY);
					shape[1] = new Point(CX - (int) (SY/6), CY +  (int) (SY * 0.19));
					shape[2] = new Point(CX - (int) (SY/6), CY -  (int) (SY * 0.19));
					break;
				case ObviVanButtonShapeStyle.Exagon:
					shape = new Point[6];
					shape[0] = new Point(CX - (int) (SY/10), CY - (int) (SY*0.19));
					shape[1] = new Point(CX + (int) (SY/10), CY - (int) (SY*0.19));
					shape[2] = new Point(CX + (int) (SY/5), CY);
					shape[3] = new Point(CX + (int) (SY/10), CY +  (int) (SY*0.19));
					shape[4] = new Point(CX - (int) (SY/10), CY +  (int) (SY*0.19));
					shape[5] = new Point(CX - (int) (SY/5), CY);
					break;
				// This traces a left-pointing arrowhead whose shaft runs right and then turns up
				// at its right end.
				case ObviVanButtonShapeStyle.Enter:
					shape = new Point[9];
					shape[0] = new Point(CX - (int) (SY/3), CY);
					shape[1] = new Point(CX, CY +  (int) (SY*0.19));
					shape[2] = new Point(CX,  CY +  (int) (SY*0.19 / 2));
					shape[3] = new Point(CX + (int) (SY/3),  CY +  (int) (SY*0.19 / 2));
					shape[4] = new Point(CX + (int) (SY/3),  CY -  (int) (SY*0.19));
					shape[5] = new Point(CX + (int) (SY/6),  CY -  (int) (SY*0.19));
					shape[6] = new Point(CX + (int) (SY/6),  CY -  (int) (SY*0.19 / 2));
					shape[7] = new Point(CX,  CY -  (int) (SY*0.19 / 2));
					shape[8] = new Point(CX,  CY -  (int) (SY*0.19));
					break;
			}
		}
		#endregion

		#region Draw
		protected override void OnPaint(PaintEventArgs e) 
		{
			Pen pen;
			// The border is 3 pixels wide while the button has focus or is the form's default.
			if (Focused || IsDefault)
				pen = new Pen(FocusedBorderColor, 3);
			else
				pen = new Pen(BorderColor);

			if (m_bmpOffscreen == null || m_bmpOffscreen.Width  != ClientSize.Width || m_bmpOffscreen.Height != ClientSize.Height)
				m_bmpOffscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			
			Graphics mGr	= Graphics.FromImage(m_bmpOffscreen);
			int		 mOffsetX	= 0;
			int		 mOffsetY	= 0;

			mGr.Clear(BackColor);

			int		offsetColor = 0;
			Brush	backBrush;
			Brush	currentTextBrush;

			// A pushed button moves its content down 1 pixel and lightens its fill by 40 per
			// channel (capped at 255) to look pressed.
			if (!bPushed) 
			{
				backBrush = new SolidBrush(BackColor);
				if (!glassEffect) 
					currentTextBrush = new SolidBrush(textColor);
				else
				{
					if (Enabled)
						currentTextBrush = new SolidBrush(TextColor);
					else 
						currentTextBrush = new SolidBrush(DisabledColor);
				}
			} 
			else 
			{
				mOffsetY	= 1;
				offsetColor	= 40;
				backBrush = new SolidBrush(BackColor);
				currentTextBrush = new SolidBrush(textColor);
				mOffsetX	= 0;
				mOffsetY	= 1;
			}
			Brush fillBrush;
			if (Enabled)
				fillBrush = new SolidBrush(Color.FromArgb(Math.Min(ForeColor.R + offsetColor, 255),
					Math.Min(ForeColor.G + offsetColor, 255),  
					Math.Min(ForeColor.B + offsetColor, 255)));
			else
				fillBrush = new SolidBrush(disabledColor);


			//-------------------------------DRAW BUTTON
			Rectangle rect;
			// A positive roundFactor draws four corner circles of diameter 2*roundFactor, plus
			// filled strips along the top and bottom edges. The middle rectangle then fills the
			// space between them. Example: with roundFactor 4, each corner circle is 8x8.
			if (this.roundFactor > 0) 
			{
				rect = new Rectangle(mOffsetX, mOffsetY, roundFactor * 2 , roundFactor * 2);
				mGr.FillEllipse(fillBrush, rect);		mGr.DrawEllipse(pen, rect);
				rect = new Rectangle(Width - roundFactor * 2  - 1, mOffsetY, roundFactor * 2 , roundFactor * 2);
				mGr.FillEllipse(fillBrush, rect);		mGr.DrawEllipse(pen, rect);
				rect = new Rectangle(Width - roundFactor * 2  - 1, Height - roundFactor * 2  - 1, roundFactor * 2 , roundFactor * 2);
				mGr.FillEllipse(fillBrush, rect);		mGr.DrawEllipse(pen, rect);
				rect = new Rectangle(mOffsetX, Height - roundFactor * 2 - 1, roundFactor * 2 , roundFactor * 2);
				mGr.FillEllipse(fillBrush, rect);		mGr.DrawEllipse(pen, rect);
				rect = new Rectangle(roundFactor, mOffsetY, Width - roundFactor * 2 - 1, roundFactor);
				mGr.FillRectangle(fillBrush, rect);
				mGr.DrawLine(pen, roundFactor, mOffsetY, Width - roundFactor - 1, mOffsetY);
				rect = new Rectangle(roundFactor, Height - roundFactor - 1, Width - roundFactor * 2 - 1, roundFactor);
				mGr.FillRectangle(fillBrush, rect);
				mGr.DrawLine(pen, roundFactor, Height - 1, Width - roundFactor - 1, Height - 1);
			}

			// This middle body spans the full width, between the top and bottom corner bands.
			rect = new Rectangle(mOffsetX, roundFactor, Width - 1 - mOffsetX, Height - roundFactor * 2 - 1);

			if (GlassEffect) 
			{
				ImageAttributes imgAttr = new ImageAttributes();
				// Fuchsia pixels in the glass bitmaps are drawn as transparent.
				imgAttr.SetColorKey(Color.Fuchsia, Color.Fuchsia);
				Image right;
				Image center;
				Image left;
				if (Enabled)
				{
					if (bPushed) 
					{
						right	= BaseStyle.BUTTON_IMG_RIGHT_LIGHT;
						center	= BaseStyle.BUTTON_IMG_CENTER_LIGHT;
						left	= BaseStyle.BUTTON_IMG_LEFT_LIGHT;	
					}
					else 
					{
						right	= BaseStyle.BUTTON_IMG_RIGHT;
						center	= BaseStyle.BUTTON_IMG_CENTER;
						left	= BaseStyle.BUTTON_IMG_LEFT;	
					}
				}
				else 
				{
					right	= BaseStyle.BUTTON_IMG_RIGHT_DARK;
					center	= BaseStyle.BUTTON_IMG_CENTER_DARK;
					left	= BaseStyle.BUTTON_IMG_LEFT_DARK;	
				}
				mGr.DrawImage(left, 
					new Rectangle(0,0, left.Width, rect.Height), 0, 0, left.Width, left.Height, GraphicsUnit.Pixel, imgAttr);

				mGr.DrawImage(right, 
					new Rectangle(rect.Right - right.Width,0, right.Width, rect.Height), 
					0, 0, right.Width, right.Height, GraphicsUnit.Pixel, imgAttr);

				// The two end caps are drawn at their own width. The middle fills the gap by
				// stretching only the left half of the centre bitmap.
				mGr.DrawImage(center, 
					new Rectangle(left.Width,0, rect.Width - left.Width *2, rect.Height), 
					0, 0, center.Width / 2, center.Height, GraphicsUnit.Pixel, imgAttr);
				imgAttr.Dispose();
			} 
			else 
			{
				mGr.FillRectangle(fillBrush, rect);
				if (roundFactor == 0)
					mGr.DrawRectangle(pen, rect);
				else 
				{
					mGr.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Y + rect.Height);
					mGr.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
				}
			}
			//-------------------------------^DRAW BUTTON

			//-------------------------------TEXT
			if (Text != null && Text.Length > 0)
			{				
				SizeF sz = mGr.MeasureString(Text, Font);
				int lines = 0;
				int xOffset = Image != null ? Image.Width : 0;
				// Text wider than the usable width gets room for two lines. Example: sz.Height 15
				// reserves 32 pixels instead of 17.
				if (sz.Width > ClientRectangle.Width - 4 - xOffset)
					lines = (int) (sz.Height * 2 + 2);
				else lines = (int) (sz.Height + 2);
				if (Image == null)
				{
					// Centred text uses the full width; other alignments get a 4-pixel left inset.
					int x0 = TextAlignment == StringAlignment.Center ? 0 : 4;
					rect = new Rectangle(x0,  (ClientRectangle.Height - lines) / 2, ClientRectangle.Width - x0, lines);
				}
				else rect = new Rectangle(2 + Image.Width, (ClientRectangle.Height - lines) / 2, ClientRectangle.Width - Image.Width - 3, lines);
				rect.Offset(mOffsetX, mOffsetY + 2);
				StringFormat format = new StringFormat();
				format.Alignment = TextAlignment;
				mGr.DrawString(Text, Font, currentTextBrush, rect, format);
				format.Dispose();
			}
			//-------------------------------^TEXT

			if (Image != null) 
			{
				int x0 = 0;
				int y0 = 0;
				int imgWidth = Image.Width * scaleX;
				int imgHeight = Image.Height * scaleY;
                // With text, the image sits 4 pixels from the left; without text, it is centred.
                // In both cases it is centred vertically and scaled by the DPI factors.
                if (Text != null && Text.Trim().Length > 0)
				{
					x0 = 4;
					y0 = (Height - imgHeight) / 2;
				}
				else
				{
					x0 = (Width - imgWidth) / 2;
					y0 = (Height - imgHeight) / 2;
				}
				rect = new Rectangle(x0, y0, imgWidth , imgHeight);
				rect.Offset(mOffsetX, mOffsetY);

				ImageAttributes imgAttr = new ImageAttributes();
				// The colour of the image's top-left pixel becomes transparent.
				imgAttr.SetColorKey(BackgroundImageColor(Image), BackgroundImageColor(Image));

				if (!Enabled && useDisabledImage)
					imgAttr.SetColorMatrix(disabledColorMatrix);

				mGr.DrawImage(Image, rect, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, imgAttr);
				imgAttr.Dispose();
			}

			//-------------------------------SHAPE
			if (shape != null)
			{
				// The shared shape array is shifted only for this draw and shifted back right
				// after, so the stored vertices stay relative to the unpushed layout.
				if (bPushed)
					for (int i = 0; i < shape.Length; i++)
					{
						shape[i].X = shape[i].X + mOffsetX;
						shape[i].Y = shape[i].Y + mOffsetY;
					}
				
				mGr.FillPolygon(currentTextBrush, shape);
				
				if (bPushed)
					for (int i = 0; i < shape.Length; i++)
					{
						shape[i].X = shape[i].X - mOffsetX;
						shape[i].Y = shape[i].Y - mOffsetY;
					}
			}
			//-------------------------------^SHAPE

			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
			mGr.Dispose();
			pen.Dispose();
			backBrush.Dispose();
			currentTextBrush.Dispose();
			fillBrush.Dispose();
		}
		#endregion
		
		#region Overrides
		protected override void OnResize(EventArgs e) 
		{
			base.OnResize (e);
			initShape();
			Invalidate();
		}
		protected override void OnPaintBackground(PaintEventArgs pEvent) {}
		protected override void OnClick(EventArgs e) 
		{
			// Clicks whose stored pointer position is outside the control are dropped, Click event
			// included. A non-None DialogResult is copied to the top-level Form before the event
			// fires.
			if (ClientRectangle.Contains(lastMouseX, lastMouseY))
			{
				if (DialogResult != DialogResult.None)
					if (TopLevelControl is Form)
						((Form)TopLevelControl).DialogResult = DialogResult;
				
				base.OnClick (e);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			if (ClientRectangle.Contains(e.X, e.Y))
			{
				if (!Focused && Focusable) Focus();
				lastMouseX = e.X;
				lastMouseY = e.Y;
				// A toggle button flips its state on each press; a normal button stays pushed
				// until mouse up.
				if (ToggleButton) bPushed = !bPushed;
				else  bPushed = true;
				Invalidate();
			}
			base.OnMouseDown (e);
		}
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			// This resets the stored position to -1, so the Contains test in OnClick fails until
			// the next mouse down.
			lastMouseX = -1; lastMouseY = -1;
			if (!toggleButton) bPushed = false;
			Invalidate();
			base.OnMouseUp (e);
		}
		protected override void OnEnabledChanged(EventArgs e) 
		{
			Invalidate();
			base.OnEnabledChanged (e);
		}
		/// <summary>
		/// A full Bitmap copy of the image is made just to read pixel (0,0).
		/// </summary>
		private Color BackgroundImageColor(Image image) 
		{
			Bitmap bmp = new Bitmap(image);
			Color c = bmp.GetPixel(0, 0);
			bmp.Dispose();
			bmp = null;
			return c;
		}
		protected override void OnGotFocus(EventArgs e) 
		{
			base.OnGotFocus (e);
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e) 
		{
			base.OnLostFocus (e);
			Invalidate();
		}
		protected override void OnKeyPress(KeyPressEventArgs e) 
		{
			// Enter and Space click the button. The stored position is set to (0,0), which is
			// inside the control, so OnClick passes its check.
			if (e.KeyChar == '\r' || e.KeyChar == ' ') 
			{
				lastMouseX = 0;
				lastMouseY = 0;
				this.OnClick(new EventArgs());
			}
		}
		#endregion
		#region IButtonControl Members

		private DialogResult dialogResult = DialogResult.None;

		public DialogResult DialogResult
		{
			get { return dialogResult; }
			set 
			{
				// Values outside the DialogResult enumeration are ignored and the previous value
				// is kept.
				if (Enum.IsDefined(typeof(DialogResult), value))
					dialogResult = value; 
			}
		}
		private bool isDefault;

		public bool IsDefault
		{
			get { return isDefault; }
			set {isDefault = value;}
		}

		public void NotifyDefault(bool value)
		{
			// The button only repaints when the default state actually changes, which switches the
			// thick border on or off.
			if (this.IsDefault != value)
			{
				this.IsDefault = value;
				Invalidate();
			}
		}

		public void PerformClick()
		{
			// PerformClick does nothing unless the control can be selected; otherwise it uses the
			// same (0,0) position trick as the key handler.
			if (this.CanSelect)
			{
				lastMouseX = 0;
				lastMouseY = 0;
				this.OnClick(EventArgs.Empty);
			}
		}
		#endregion

	}
}
