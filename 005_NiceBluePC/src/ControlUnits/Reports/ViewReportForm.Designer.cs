namespace Nice.BluePC.ControlUnits.Reports {
    partial class ViewReportForm {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewReportForm));
            this.ControlUnitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cuDataset = new Nice.BluePC.ControlUnits.Reports.CUDataset();
            this.MemoryRecordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BMControlUnitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OXIControlUnitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.moonControlUnitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ControlUnitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuDataset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoryRecordBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BMControlUnitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OXIControlUnitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moonControlUnitBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlUnitBindingSource
            // 
            this.ControlUnitBindingSource.DataMember = "ControlUnit";
            this.ControlUnitBindingSource.DataSource = this.cuDataset;
            // 
            // cuDataset
            // 
            this.cuDataset.DataSetName = "CUDataset";
            this.cuDataset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MemoryRecordBindingSource
            // 
            this.MemoryRecordBindingSource.DataMember = "MemoryRecord";
            this.MemoryRecordBindingSource.DataSource = this.cuDataset;
            // 
            // BMControlUnitBindingSource
            // 
            this.BMControlUnitBindingSource.DataMember = "BMControlUnit";
            this.BMControlUnitBindingSource.DataSource = this.cuDataset;
            // 
            // OXIControlUnitBindingSource
            // 
            this.OXIControlUnitBindingSource.DataMember = "OXIControlUnit";
            this.OXIControlUnitBindingSource.DataSource = this.cuDataset;
            // 
            // moonControlUnitBindingSource
            // 
            this.moonControlUnitBindingSource.DataMember = "MoonControlUnit";
            this.moonControlUnitBindingSource.DataSource = this.cuDataset;
            // 
            // ViewReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ViewReportForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.Load += new System.EventHandler(this.ViewReportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ControlUnitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuDataset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoryRecordBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BMControlUnitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OXIControlUnitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moonControlUnitBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.BindingSource ControlUnitBindingSource;
        private CUDataset cuDataset;
        private System.Windows.Forms.BindingSource MemoryRecordBindingSource;
        private System.Windows.Forms.BindingSource BMControlUnitBindingSource;
        private System.Windows.Forms.BindingSource OXIControlUnitBindingSource;
        private System.Windows.Forms.BindingSource moonControlUnitBindingSource;
    }
}
