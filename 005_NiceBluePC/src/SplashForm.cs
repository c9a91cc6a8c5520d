/*
 * Shows a borderless splash screen: a static image with an eight-frame animation drawn at a fixed
 * spot. Each redraw is composed in an offscreen bitmap, then copied to the window at once. A
 * thread-pool timer started on Load advances the animation and counts ticks; KillMe stops it and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Nice;
using Nice.Common.Utils;

namespace Nice.BluePC
{
	public class SplashForm : System.Windows.Forms.Form
	{
		#region privates

		private Rectangle splashRegion = new Rectangle(0,0,0,0);
		private Rectangle splashSrc = new Rectangle(0,0,0,0);
		private Rectangle redrawSrc = new Rectangle(0,0,0,0);
		private Bitmap	bmpSplash;
		private Bitmap  bmpSplashAnim;
		private int		iFrame;

		private System.Drawing.Graphics	g;
		private System.Drawing.Bitmap	bmpOffscreen;
		private System.Drawing.Graphics	goff;

		private System.Threading.Timer splashTimer;
		private int numUpdates;
		private int timerInterval_ms;
		
		private System.ComponentModel.IContainer	components = null;
		private System.Windows.Forms.Label label1;
		#endregion

		public SplashForm(int timerInterval)
		{
			timerInterval_ms = timerInterval;

			bmpSplash = new Bitmap(FileUtils.getFilePath(@"images\splash.jpg"));
			bmpSplashAnim = new Bitmap(FileUtils.getFilePath(@"images\splash_anim.gif"));

			InitializeComponent();
		}

		/// <summary>
		/// Elapsed time from timer ticks, not a clock: with a 200 ms interval, 10 ticks give 2000
		/// ms.
		/// </summary>
		public int GetUpMilliseconds()
		{
			return numUpdates * timerInterval_ms;
		}

		private void SplashForm_Load(object sender, System.EventArgs e)
		{
			this.Text = "";
			this.FormBorderStyle = FormBorderStyle.None;
			Menu = null;

			splashRegion.X = 0;
			splashRegion.Y = 0;
			splashRegion.Width = bmpSplash.Width;
			splashRegion.Height = bmpSplash.Height;

			splashSrc.X = 0;
			splashSrc.Y = 0;
			splashSrc.Width = bmpSplash.Width;
			splashSrc.Height = bmpSplash.Height;

			// The window surface is cached and clipped to the splash image's size; Draw does
			// nothing until this is set.
			g = this.CreateGraphics();
			g.Clip = new Region(splashRegion);

			bmpOffscreen = new Bitmap(splashRegion.Width, splashRegion.Height);
			goff = Graphics.FromImage(bmpOffscreen);
			Draw( true, true );
			
			TimerCallback tc = new TimerCallback(Draw);
			// First tick comes one interval after Load; callbacks run on a thread-pool thread,
			// which is why Draw locks.
			splashTimer = new System.Threading.Timer( tc, null, timerInterval_ms, timerInterval_ms );
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw( true, true );
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Don't let windows paint background, otherwise flicker
		}

		/// <summary>
		/// Matches EventHandler so it can be attached to an event; the timer is disposed before the
		/// form is closed.
		/// </summary>
		public void KillMe(object o, EventArgs e)
		{
			splashTimer.Dispose();
			this.Close();
		}

		/// <summary>
		/// Timer callback: counts the tick and redraws only the animation over the offscreen image.
		/// </summary>
		protected void Draw(object state)
		{
			numUpdates++;
			this.Draw(false, true);
		}

		protected void Draw( bool bFullImage, bool bUpdateAnim )
		{
			// Don't draw if graphics context not yet cached
			if ( g == null )
				return;
    
			lock( this )
			{
				// In some circumstances the system will drag the window on top of another and cause a refresh
				// before the thread has finished starting up - this causes "no handle on source window" error
				// Refresh all if one refreshes
				if ( bFullImage )
				{
					goff.DrawImage(bmpSplash, splashRegion, splashSrc, GraphicsUnit.Pixel);
				}

				if ( bUpdateAnim )
				{
					// Frames sit side by side in one strip, each a square as wide as the strip is
					// tall; with height 32, frame 3 starts at x = 96.
					int frameOff = iFrame * bmpSplashAnim.Height;
					Rectangle animSrc = new Rectangle( frameOff, 0, bmpSplashAnim.Height, bmpSplashAnim.Height);
					goff.DrawImage(bmpSplashAnim, 50, 90, animSrc, GraphicsUnit.Pixel );
					// Wraps after frame 7, so the strip is taken to hold eight frames.
					iFrame = ( iFrame + 1 ) % 8;
				}

				if ( bFullImage || bUpdateAnim )
				{
					g.DrawImage(bmpOffscreen, 0, 0 );
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo richiesto per il supporto della finestra di progettazione e non è modificabile 
		/// utilizzando l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ControlText;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10.0F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 273);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Loading application. Please wait...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SplashForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(232, 293);
			this.Controls.Add(this.label1);
			this.Name = "SplashForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.SplashForm_Load);
			this.ResumeLayout(false);

		}

        #endregion
    }
}
