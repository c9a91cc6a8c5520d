using System.ComponentModel;
using System.Windows.Forms;

using Nice.Systems;
using Nice.Windows.Controls;

namespace Nice.BluePC.Remotes.Controls 
{
	/// <summary>
	/// Pannello base per le funzioni del telecomando.
	/// </summary>
	public class RemoteFunctionPanel : System.Windows.Forms.UserControl
	{

		#region Protected members declaration
        // ApplicationData
        protected ApplicationData applicationData;

        // BaseForm di gestione
        protected BaseForm baseForm;

        // Telecomando
        protected Nice.Systems.Remotes.Remote remote;

        #endregion Protected members

        #region Private members declaration

        private System.ComponentModel.IContainer components = null;


        #endregion Private members declaration

        #region Constructor
        public RemoteFunctionPanel() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
       }
        #endregion Constructor

        #region Public Functions 

        public virtual void Init(BaseForm baseForm, ApplicationData applicationData, Nice.Systems.Remotes.Remote remote)
        {
            this.baseForm = baseForm;
            this.applicationData = applicationData;
            this.remote = remote;
        }

        /// <summary>
        /// Invocata all'apertura del pannello
        /// </summary>
        public virtual void Open() { }

        /// <summary>
        /// Invocata alla chiusura del pannello
        /// </summary>
        public virtual void Close() { }

        /// <summary>
        /// Inizio invio Movimento
        /// </summary>
        public virtual bool StartPerform() { return true; }

        /// <summary>
        /// Invio START_MOVE
        /// </summary>
        public virtual bool Perform() { return true; }

        /// <summary>
        /// Inviio STOP_MOVE
        /// </summary>
        public virtual bool EndPerform() { return true; }
        #endregion Public Functions

    #region Component Designer generated code
    protected override void Dispose( bool disposing )
    {
      if ( disposing && components != null ) 
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() 
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteFunctionPanel));
      this.lblTitle = new System.Windows.Forms.Label();
      this.groupBox = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.BackColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.lblTitle, "lblTitle");
      this.lblTitle.ForeColor = System.Drawing.SystemColors.Window;
      this.lblTitle.Name = "lblTitle";
      // 
      // groupBox
      // 
      resources.ApplyResources(this.groupBox, "groupBox");
      this.groupBox.Name = "groupBox";
      // 
      // RemoteFunctionPanel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.groupBox);
      this.Controls.Add(this.lblTitle);
      this.Name = "RemoteFunctionPanel";
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code

    public System.Windows.Forms.Label lblTitle;
    public System.Windows.Forms.Panel groupBox;
	}
}
