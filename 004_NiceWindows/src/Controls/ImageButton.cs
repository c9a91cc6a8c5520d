/*
 * A WinForms control that shows one image normally and another while the mouse button is held,
 * painting through an offscreen bitmap that is copied to the screen in one step. Mouse down and up
 * set a pressed flag and invalidate. OnPaint reads that flag to choose the fill, the image, a
 * one-pixel shift and a black frame.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	public class ImageButton : Control
	{
		#region Class Members

		private Image image;
		private Image imagePushed;
		private bool bPushed;
		private Bitmap m_bmpOffscreen;
		private PictureBoxSizeMode sizemode;
		#endregion

		#region Properties
		public PictureBoxSizeMode SizeMode
		{
			set
			{
				sizemode = value;
				// Refresh repaints at once; the Image and ImagePushed setters do not repaint, so
				// their changes appear on the next paint.
				this.Refresh();
			}
			get { return sizemode; }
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

		public Image ImagePushed
		{
			get 
			{ 
				return imagePushed; 
			}
			set 
			{ 
				imagePushed = value; 
			}
		}
		#endregion

		#region ImageButton Constructors

		public ImageButton():base()
		{
			bPushed=false;
			this.Size = new Size(21,21);
		}
		#endregion

		#region Event handlers

		protected override void OnPaint(PaintEventArgs e)
		{
			// Create offscreen buffer if one doesn't exist
			if(m_bmpOffscreen == null || m_bmpOffscreen.Width != this.ClientSize.Width || m_bmpOffscreen.Height != this.ClientSize.Height)
				m_bmpOffscreen = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
			Graphics g = Graphics.FromImage(m_bmpOffscreen);

			g.Clear(this.BackColor);

			Brush brush;
			Image img=null;
			if (!bPushed)
			{
				// When unpressed, the face takes the parent's back colour, so the control needs a
				// parent by the time it paints.
				brush = new SolidBrush(this.Parent.BackColor);
				img = image;
			}
			else
			{
				brush = new SolidBrush(Color.LightGray);
				img = imagePushed;
			}

			g.FillRectangle(brush,ClientRectangle);	

			brush.Dispose();
			if (img!=null)
			{
				int x = 0;
				int y = 0;
				int w = img.Width;
				int h = img.Height;
				// Modes other than these three keep the image's natural size at the origin.
				// CenterImage example: width 21 and a 16-pixel image give x = 2.
				switch(sizemode)
				{
					case PictureBoxSizeMode.CenterImage:
						x=(Width - img.Width) / 2;
						y=(Height - img.Height) / 2;				
						break;
					case PictureBoxSizeMode.Normal:
						x=0;
						y=0;
						break;
					case PictureBoxSizeMode.StretchImage:
						x=0;
						y=0;
						w = ClientSize.Width;
						h = ClientSize.Height;
						break;
				}
				Rectangle imgRec;
				if (!bPushed)
					imgRec = new Rectangle(x,y,w,h);
				else
					imgRec = new Rectangle(x+1,y+1,w,h);
				System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
				imgAttr.SetColorKey(BackgroundImageColor(img), BackgroundImageColor(img));
				g.DrawImage(img, imgRec, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttr);
				imgAttr.Dispose();
			}

			if (bPushed)
			{
				Rectangle ctlRec = ClientRectangle;
				// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
				// right and bottom edges of the frame inside the client area.
				ctlRec.Width -=1;
				ctlRec.Height -=1;
				using (Pen pen = new Pen(Color.Black))
					g.DrawRectangle(pen,ctlRec);
			}
			g.Dispose();
			e.Graphics.DrawImage(m_bmpOffscreen,0,0);
			base.OnPaint (e);
		}

		/// <summary>
		/// Left empty because OnPaint clears and fills the whole client area itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			bPushed = true;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			bPushed = false;
			Invalidate();
		}

		Color BackgroundImageColor(Image image)
		{
			
			// Copies the image to a Bitmap to read its top-left pixel, which OnPaint keys out as
			// the transparent colour.
			Bitmap img = new Bitmap(image);
			Color backImageColor = img.GetPixel(0,0);
			img.Dispose();
			img = null;
			return backImageColor;
		}

		#endregion
	}
}
