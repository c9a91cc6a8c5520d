/*
 * Base user control that every screen builds on: a header toolstrip with navigation buttons and a
 * title, a menu area, a main area and a floating wait panel. Each toolstrip click goes to a
 * protected virtual OnButton…Click hook, which subclasses override instead of subscribing to
 * events. The wait panel is animated by a thread-pool timer that is started in ShowWaitPanel and
 * disposed in HideWaitPanel. Each tick is moved onto the UI thread and draws one frame of a strip
 * bitmap through a Graphics object kept from the first show.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Nice.Common.Utils;

namespace Nice.BluePC
{
	public partial class BasePanel : UserControl
	{
        /// <summary>
        /// Only the constructors that take a BaseForm set this; OnButtonHomeClick and
        /// OnButtonOBoxKeysClick dereference it, so a panel built without one must not reach those
        /// hooks.
        /// </summary>
        public BaseForm ParentBaseForm
        {
            get { return this.parentBaseForm; }
        }
        /// <summary>
        /// Set only by the two-argument constructor and handed on to the keys panel.
        /// </summary>
        protected ApplicationData applicationData;

        /// <summary>
        /// Every title setter rebuilds the whole label text through UpdateTitle.
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value;
                this.UpdateTitle();
            }
        }
        public string SubTitle1
        {
            get { return this.subTitle1; }
            set
            {
                this.subTitle1 = value;
                this.UpdateTitle();
            }
        }
        public string SubTitle2
        {
            get { return this.subTitle2; }
            set
            {
                this.subTitle2 = value;
                this.UpdateTitle();
            }
        }
        /// <summary>
        /// These start empty so UpdateTitle's Length checks work before any setter runs; the
        /// subtitles must not be set to null for the same reason.
        /// </summary>
        private string title = "";
        private string subTitle1 = "";
        private string subTitle2 = "";

        private bool oldHomeStatus = true;
        private bool oldBackStatus = true;
        private bool oldForwardStatus = true;
        private bool oldRefreshStatus = true;

        // animazione wait panel
        private Bitmap bmpWaitAnim = null;
        private System.Drawing.Imaging.ImageAttributes imageAttr = null;
        /// <summary>
        /// Non-null only while the animation runs, so repeated ShowWaitPanel calls do not start a
        /// second timer and queued ticks can tell that HideWaitPanel already ran.
        /// </summary>
        private System.Threading.Timer waitTimer;
        /// <summary>
        /// Created once from WaitPanel in LoadWaitAnim and reused for every frame.
        /// </summary>
        private Graphics g;
        protected BaseForm parentBaseForm;
        /// <summary>
        /// Index of the frame being shown, cycling 0 to 7.
        /// </summary>
        private int iFrame = 0;

        #region Constructors

        public BasePanel()
        {
            InitializeComponent();
        }

        public BasePanel(BaseForm parentBaseForm)
            : this()
        {
            this.parentBaseForm = parentBaseForm;
        }

        /// <summary>
        /// Panels built with application data start with the keys button hidden.
        /// </summary>
        public BasePanel(BaseForm parentBaseForm, ApplicationData applicationData)
            : this()
        {
            this.parentBaseForm = parentBaseForm;
            this.applicationData = applicationData;
            this.toolBtnOBoxKeys.Visible = false;
        }
        #endregion

        #region override 

        // carica l'animazione del wait panel
        private void LoadWaitAnim()
        {
            // The bitmap, attributes and graphics are created only on the first show; later shows
            // reuse them.
            if (this.bmpWaitAnim == null)
            {
                bmpWaitAnim = new Bitmap(FileUtils.getFilePath("images\\splash_anim.gif"));
                imageAttr = new System.Drawing.Imaging.ImageAttributes();
                imageAttr.SetColorKey(bmpWaitAnim.GetPixel(0, 0), bmpWaitAnim.GetPixel(0, 0));
                g = this.WaitPanel.CreateGraphics();
            }
        }

        /// <summary>
        /// System.Threading.Timer calls this on a thread-pool thread, so the controls are only
        /// touched inside BeginInvoke on the UI thread. The handle check is needed because
        /// BeginInvoke needs a handle, and the catch covers a handle destroyed between the check
        /// and the call.
        /// </summary>
        protected void TimerTick(object state)
        {
            try
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        // A tick posted before HideWaitPanel or Dispose can still run, so it is
                        // dropped here.
                        if (this.waitTimer == null || this.IsDisposed) return;
                        // Wraps after the eighth frame, e.g. 7 becomes (7+1)%8 = 0.
                        iFrame = (iFrame + 1) % 8;
                        this.Draw(state);
                    }));
                }
            }
            catch (InvalidOperationException) { }
        }

        protected void Draw(object state)
        {
            if (bmpWaitAnim != null)
            {
                lock (this)
                {
                    try
                    {
                        // The bitmap is read as a horizontal strip of square frames, each as wide
                        // as the bitmap is tall, so this is the source X offset: with a height of
                        // 32, frame 3 starts at x = 96.
                        int top = this.iFrame * this.bmpWaitAnim.Height;

                        // The frame is drawn as a square centred horizontally in WaitPanel, 4
                        // pixels from its top: a 300-pixel panel and 32-pixel frames give x = 134.
                        this.g.DrawImage(this.bmpWaitAnim,
                            new Rectangle((this.WaitPanel.Width - this.bmpWaitAnim.Height) / 2, 4, this.bmpWaitAnim.Height, this.bmpWaitAnim.Height),
                            top, 0, this.bmpWaitAnim.Height, this.bmpWaitAnim.Height,
                            GraphicsUnit.Pixel);
                    }
                    catch { }
                    finally
                    {
                        // Runs even after a swallowed drawing error; DoEvents processes the queued
                        // window messages, so each frame also lets pending paint and input work
                        // run.
                        Invalidate();
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Repainting WaitPanel would erase a frame drawn through CreateGraphics, so the current
        /// frame is drawn again; before the first show the bitmap is null and Draw does nothing.
        /// </summary>
        private void WaitPanel_Paint(object sender, PaintEventArgs e)
        {
            this.Draw(null);
        }


        public void ShowWaitPanel(string s)
        {
            // carica l'animazione del wait panel iniziale
            LoadWaitAnim();

            // mostra il wait panel centrato
            WaitPanel.Left = (this.Width - WaitPanel.Width) / 2;
            // Centres the panel, e.g. an 800x600 control and a 300x100 panel give Left 250 and Top
            // 250.
            WaitPanel.Top = (this.Height - WaitPanel.Height) / 2;
            lblWait.Text = s;
            WaitPanel.Visible = true;
            WaitPanel.BringToFront();
            this.Invalidate();
            // Refresh repaints right away so the panel and its text show before the timer starts.
            this.Refresh();

            // attiva l'animazione del wait panel
            if (this.waitTimer == null)
            {
                TimerCallback timerCallback = new TimerCallback(this.TimerTick);
                // The first tick comes after 125 ms and then every 125 ms, so the 8 frames loop
                // once a second.
                this.waitTimer = new System.Threading.Timer(timerCallback, null, 125, 125);
            }
        }

        public void ShowWaitPanel(string s, bool showProgress)
        {
            waitProgressBar.Visible = showProgress;
            // Passing false hides both the bar and its value label; passing true shows the bar but
            // leaves the label as it was.
            if (!showProgress)
            {
                lblProgressValue.Visible = showProgress;
            }
            ShowWaitPanel(s);
        }

        public void HideWaitPanel()
        {
            // killa il timer
            if (this.waitTimer != null)
            {
                // Disposing stops new callbacks; ticks already posted see the null field and
                // return.
                this.waitTimer.Dispose();
                this.waitTimer = null;
            }
            // The bar is hidden so a later ShowWaitPanel(string) call starts without it.
            waitProgressBar.Visible = false;
            WaitPanel.Visible = false;            
            this.Refresh();
        }

        public virtual void Progress(int value, int total)
        {
            // The value wraps into 0..Maximum: with the Maximum of 10 set at design time, 13
            // becomes 2. A negative value stays negative, and the ProgressBar rejects it, so the
            // value must not be negative.
            this.waitProgressBar.Value = value % (this.waitProgressBar.Maximum + 1);
            this.WaitPanel.Refresh();
        }

        #endregion

        #region Events

        private void btnHome_Click(object sender, EventArgs e)
        {
            OnButtonHomeClick();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            OnButtonBackClick();
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            OnButtonForwardClick();            
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OnButtonHelpClick();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            OnButtonRefreshClick();
        }

        private void toolBtnOBoxKeys_Click(object sender, EventArgs e)
        {
            OnButtonOBoxKeysClick();
        }
        #endregion
        #region event handlers protected

        protected virtual void OnButtonHomeClick()
        {
            // By default Home pops every panel on the parent form.
            this.parentBaseForm.PopAll();
        }

        private void UpdateTitle()
        {
            this.lblTitle.Text = this.Title;
            // Empty subtitles are skipped: Title "A", SubTitle1 "" and SubTitle2 "B" give "A::B".
            if (this.SubTitle1.Length>0) { this.lblTitle.Text += "::"+this.SubTitle1; }
            if (this.SubTitle2.Length > 0) { this.lblTitle.Text += "::" + this.SubTitle2; }
        }

        protected virtual void OnButtonBackClick()
        {
            // By default Back disposes this panel, which also removes it from its parent control.
            this.Dispose();
        }

        protected virtual void OnButtonForwardClick()
        {
        }

        protected virtual void OnButtonHelpClick()
        {
            try
            {
                // UseShellExecute opens the PDF in whatever program is registered for it; any
                // failure, such as a missing file or viewer, is ignored.
                ProcessStartInfo psi = new ProcessStartInfo(FileUtils.getFilePath("O-BOX.pdf"));
                psi.UseShellExecute = true;
                Process.Start(psi);
            }
            catch (Exception)
            {
                return;
            }
        }

        protected virtual void OnButtonRefreshClick()
        {
           
        }

        protected virtual void OnButtonOBoxKeysClick()
        {
            // Opens a new keys panel that shares this panel's form and application data by pushing
            // it onto the parent form.
            OBoxKeysPanel panel = new OBoxKeysPanel(parentBaseForm, applicationData);
            parentBaseForm.PushPanel(panel);
        }
        #endregion
        #region public

        public void HideNavigation()
        {
            // Only the three navigation buttons are hidden; separators, the title and the function
            // buttons stay.
            this.toolBtnHome.Visible = false;
            this.toolBtnBack.Visible = false;
            this.toolBtnForward.Visible = false;
        }

        public virtual void DisableNavigation()
        {
            // Disables the whole toolstrip, including any added function buttons, not only
            // navigation.
            MainToolStrip.Enabled = false;
        }

        public virtual void EnableNavigation()
        {
            MainToolStrip.Enabled = true;
        }

        public ToolStripButton AddFunctionButton(string text, Image image, string name)
        {
            ToolStripButton button = new ToolStripButton(text, image, null, name);
            button.ImageScaling = ToolStripItemImageScaling.None;
            button.ImageTransparentColor = Color.Transparent;
            button.ImageAlign = ContentAlignment.TopCenter;
            button.TextAlign = ContentAlignment.TopCenter;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.AutoSize = true;
            button.Alignment = ToolStripItemAlignment.Left;
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            button.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);

            // Each button goes just before functionSeparator, so buttons keep their call order:
            // the first is inserted at index 4, which moves the separator to 5, and the second
            // lands at 5.
            MainToolStrip.Items.Insert(MainToolStrip.Items.IndexOf(functionSeparator), button);

            return button;
        }

        public ToolStripButton AddSpecialFunctionButton(string text, Image image, string name)
        {
            ToolStripButton button = new ToolStripButton(text, image, null, name);
            button.ImageScaling = ToolStripItemImageScaling.None;
            button.ImageTransparentColor = Color.Transparent;
            button.ImageAlign = ContentAlignment.TopCenter;
            button.TextAlign = ContentAlignment.TopCenter;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.AutoSize = true;
            button.Alignment = ToolStripItemAlignment.Right;
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            button.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);

            MainToolStrip.Items.Add(button);

            return button;
        }

        public void LockMenu()
        {
            this.MainMenuControl.Enabled = false;
            // Uses the virtual method, so a subclass override of it also applies when the menu is
            // locked.
            this.DisableNavigation();
        }

        public void UnlockMenu()
        {
            this.MainMenuControl.Enabled = true;
            this.EnableNavigation();
        }

        #endregion

    }
}
