/*
 * Shows a printable report of one installation and its control units in a maximized modal form.
 * ViewReport runs the whole sequence. FillDataSet rebuilds the typed dataset, DisposeViewer drops
 * any earlier ReportViewer, and CreateViewer builds a new viewer from an embedded report template.
 * Before the template is loaded, LocalizeReport swaps each textbox value for the matching resource
 * string. The two ReportDataSource objects made in the constructor wrap binding sources over the
 * one shared dataset, so whatever FillDataSet last wrote is what the report shows.
 */
using System;
using System.Reflection;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Nice.Systems.ControlUnits;
using Nice.Systems.Configurations.Installations;
using Nice.Common.Log;

using Microsoft.Reporting.WinForms;

namespace Nice.BluePC.Installations.Reports
{
    public class InstallationReportForm : Form
    {
        /// <summary>
        /// Passed to CommonLogger as the source class when viewer creation fails.
        /// </summary>
        private const string CLASS_NAME = "Nice.BluePC.Installations.Reports.InstallationReportForm";

        #region Controls
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Single dataset shared by both binding sources and, through them, by the report data
        /// sources; FillDataSet clears and refills it on each ViewReport call.
        /// </summary>
        private InstallationsDataSet installationsDataSet;
        private System.Windows.Forms.BindingSource installationsBindingSource;
        private System.Windows.Forms.BindingSource controlUnitsBindingSource;
        #endregion

        /// <summary>
        /// Rebuilt on every ViewReport call; DisposeViewer sets it back to null in between.
        /// </summary>
        ReportViewer viewer;
        /// <summary>
        /// Created once in the constructor and attached to each new viewer, so the report always
        /// reads the current dataset contents.
        /// </summary>
        ReportDataSource installationDataSource;
        ReportDataSource controlUnitsDataSource;

        /// <summary>
        /// The components container owns both binding sources, so disposing it releases them with
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires one binding source to the Installations table and one to ControlUnits;
        /// BeginInit/EndInit bracket the setup so the dataset and bindings apply their settings
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallationReportForm));

            this.installationsDataSet = new Nice.BluePC.Installations.Reports.InstallationsDataSet();

            this.installationsBindingSource = new System.Windows.Forms.BindingSource(this.components);

            this.controlUnitsBindingSource = new System.Windows.Forms.BindingSource(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.installationsDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlUnitsBindingSource)).BeginInit();
            this.SuspendLayout();

            this.installationsDataSet.DataSetName = "InstallationsDataSet";
            this.installationsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.installationsBindingSource.DataMember = "Installations";
            this.installationsBindingSource.DataSource = this.installationsDataSet;

            this.controlUnitsBindingSource.DataMember = "ControlUnits";
            this.controlUnitsBindingSource.DataSource = this.installationsDataSet;

            // Form
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InstallationReportForm";
            this.WindowState = FormWindowState.Maximized;

            ((System.ComponentModel.ISupportInitialize)(this.installationsDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlUnitsBindingSource)).EndInit();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent must run first because the data sources take the binding sources it
        /// creates. The data source names are what the report definition uses to look up its
        /// datasets.
        /// </summary>
        public InstallationReportForm()
        {
            InitializeComponent();
            this.installationDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.installationDataSource.Name = "InstallationsDataSet_Installations";
            this.installationDataSource.Value = this.installationsBindingSource;
            this.controlUnitsDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.controlUnitsDataSource.Name = "InstallationsDataSet_ControlUnits";
            this.controlUnitsDataSource.Value = this.controlUnitsBindingSource;
        }

        #region Fill

        /// <summary>
        /// Turns an installation into one Installations row plus one ControlUnits row per control
        /// unit, then commits the rows.
        /// </summary>
        private void FillDataSet(OBoxInstallation installation)
        {
            // Clearing first keeps rows from an earlier report out of the next one.
            this.installationsDataSet.Clear();
                
            InstallationsDataSet.InstallationsRow newInstallationRow = 
                this.installationsDataSet.Installations.NewInstallationsRow();
            
            newInstallationRow.DeviceId = installation.DeviceId;
            newInstallationRow.InstallationId = installation.Id;
            newInstallationRow.Name = installation.Description;
            newInstallationRow.Address = installation.Address;
            newInstallationRow.City = installation.City;
            newInstallationRow.Country = installation.Country;
            newInstallationRow.State = installation.State;
            newInstallationRow.ZipCode = installation.ZipCode;
            newInstallationRow.Phone = installation.Phone;
            newInstallationRow.Email = installation.Email;
            newInstallationRow.Fax = installation.Fax;
            newInstallationRow.ReferencePerson = installation.ReferencePerson;
            newInstallationRow.ReferenceFunction = installation.ReferenceFunction;
            newInstallationRow.Notes = installation.Notes;
            newInstallationRow.Comments = installation.Comments;
            // Stored as text in the current culture's short date format rather than as a date
            // value.
            newInstallationRow.CreateDate = installation.Date.ToShortDateString();
            this.installationsDataSet.Installations.AddInstallationsRow(newInstallationRow);

            //
            // ControlUnits
            //
            if (installation.ControlUnits != null && installation.ControlUnits.Count > 0)
            {
                // ControlUnitIndex is the unit's position in this list, so rows keep the list
                // order. A null or empty list adds no ControlUnits rows.
                for (int i = 0; i < installation.ControlUnits.Count; i++)
                {
                    ControlUnit controlUnit = installation.ControlUnits[i];

                    InstallationsDataSet.ControlUnitsRow newControlUnitRow =
                        this.installationsDataSet.ControlUnits.NewControlUnitsRow();

                    newControlUnitRow.DeviceId = installation.DeviceId;
                    newControlUnitRow.InstallationId = installation.Id;
                    
                    newControlUnitRow.ControlUnitIndex = i;
                    newControlUnitRow.ControlUnitId = controlUnit.Id;
                    newControlUnitRow.Type = DecodeControlUnitType(controlUnit);
                    newControlUnitRow.CodingType = controlUnit.CodingTypeAsString;
                    newControlUnitRow.Description = controlUnit.Description;
                    // Version falls back in order: the unit's own firmware version, then the
                    // internal memory's firmware version, then the coding type text. For example,
                    // if both firmware strings are empty, Version equals CodingTypeAsString.
                    if (!string.IsNullOrEmpty(controlUnit.FirmwareVersion))
                    {
                        newControlUnitRow.Version = controlUnit.FirmwareVersion;
                    }
                    else if (!string.IsNullOrEmpty(controlUnit.InternalMemory.FirmwareVersion))
                    {
                        newControlUnitRow.Version = controlUnit.InternalMemory.FirmwareVersion;
                    }
                    else
                    {
                        newControlUnitRow.Version = controlUnit.CodingTypeAsString;
                    }
                    newControlUnitRow.Model = controlUnit.Model;
                    // Model falls back to the Version just chosen when the unit reports no model.
                    if (newControlUnitRow.IsModelNull() || string.IsNullOrEmpty(newControlUnitRow.Model))
                    {
                        newControlUnitRow.Model = newControlUnitRow.Version;
                    }

                    newControlUnitRow.CodesCount = controlUnit.InternalMemory.CodesCount.ToString();
                    // The key fields never carry the real key values. They hold only the
                    // password_empty or password_value resource string, which shows whether a key
                    // is set. Each unit type fills only the keys it has and sets the rest to null.
                    // A unit matching none of the four types gets no assignment to these columns.
                    if (controlUnit is OneXIControlUnit)
                    {
                        OneXIControlUnit oxi = controlUnit as OneXIControlUnit;
                        if (oxi.PIN == 0)
                        {
                            newControlUnitRow.PIN = ReportResources.password_empty;	
                        }
                        else
                        {
                            newControlUnitRow.PIN = ReportResources.password_value;
                        }

                        // For Altera, both 0 and 65535 count as not set; PIN, InstallerKey and
                        // InstallationKey treat only 0 as not set.
                        if (oxi.AlteraKey == 0 || oxi.AlteraKey == 65535)
                        {
                            newControlUnitRow.Altera = ReportResources.password_empty;
                        }
                        else
                        {
                            newControlUnitRow.Altera = ReportResources.password_value;
                        }

                        if (oxi.InstallerKey == 0 )
                        {
                            newControlUnitRow.InstallerKey = ReportResources.password_empty;
                        }
                        else
                        {
                            newControlUnitRow.InstallerKey = ReportResources.password_value;
                        }

                        if(oxi.InstallationKey == 0)
                        {
                            newControlUnitRow.InstallationKey = ReportResources.password_empty;
                        }
                        else
                        {
                            newControlUnitRow.InstallationKey = ReportResources.password_value;
                        }

                        // Each certificate is shown as grouped digits, or as the empty marker when
                        // it has no value.
                        newControlUnitRow.Certificate0 = DecodeControlUnitCertificate(oxi.Certificate0);
                        newControlUnitRow.Certificate1 = DecodeControlUnitCertificate(oxi.Certificate1);
                        newControlUnitRow.Certificate2 = DecodeControlUnitCertificate(oxi.Certificate2);
                        newControlUnitRow.Certificate3 = DecodeControlUnitCertificate(oxi.Certificate3);
                    }
                    else if (controlUnit is BMControlUnit)
                    {
                        BMControlUnit bm = controlUnit as BMControlUnit;
                        // On BM units the key layout depends on the coding type, so the memory is
                        // cast to the matching memory class.
                        switch(bm.CodingType)
                        {
                            case Nice.Systems.CodingTypeEnum.Flor:
                                // Relies on the Flor coding type coming with a FlorMemory; with
                                // any other memory class, flor would be null.
                                FlorMemory flor = bm.InternalMemory as FlorMemory;
                                if (flor.Password == 0 || flor.Password == 65535)
                                {
                                    newControlUnitRow.PIN = ReportResources.password_empty;
                                }
                                else
                                {
                                    newControlUnitRow.PIN = ReportResources.password_value;
                                }
                                if (flor.Altera == 0 || flor.Altera == 65535)
                                {
                                    newControlUnitRow.Altera = ReportResources.password_empty;
                                }
                                else
                                {
                                    newControlUnitRow.Altera = ReportResources.password_value;
                                }

                                // Columns that do not apply are set to DBNull so the report leaves
                                // them blank instead of showing a marker.
                                newControlUnitRow.SetInstallerKeyNull();
                                newControlUnitRow.SetInstallationKeyNull();

                                break;

                            case Nice.Systems.CodingTypeEnum.BIO:
                                BIOMemory bio = bm.InternalMemory as BIOMemory;
                                if (bio.Password == 0 || bio.Password == 65535)
                                {
                                    newControlUnitRow.PIN = ReportResources.password_empty;
                                }
                                else
                                {
                                    newControlUnitRow.PIN = ReportResources.password_value;
                                }

                                newControlUnitRow.SetAlteraNull();
                                newControlUnitRow.SetInstallerKeyNull();
                                newControlUnitRow.SetInstallationKeyNull();

                                break;

                            // Any other BM coding type shows no key information at all.
                            default:
                                newControlUnitRow.SetPINNull();
                                newControlUnitRow.SetAlteraNull();
                                newControlUnitRow.SetInstallerKeyNull();
                                newControlUnitRow.SetInstallationKeyNull();
                                break;
                        }
                    }
                    else if (controlUnit is SMXIControlUnit)
                    {
                        newControlUnitRow.SetPINNull();
                        newControlUnitRow.SetAlteraNull();
                        newControlUnitRow.SetInstallerKeyNull();
                        newControlUnitRow.SetInstallationKeyNull();
                    }
                    else if(controlUnit is MoonControlUnit)
                    {
                        MoonControlUnit moon = controlUnit as MoonControlUnit;
                        MoonMemory moonMem = moon.InternalMemory as MoonMemory;

                        // Moon units have only a password, which is treated as empty only when it
                        // is 0.
                        if (moonMem.Password == 0)
                        {
                            newControlUnitRow.PIN = ReportResources.password_empty;
                        }
                        else
                        {
                            newControlUnitRow.PIN = ReportResources.password_value;
                        }

                        newControlUnitRow.SetAlteraNull();
                        newControlUnitRow.SetInstallerKeyNull();
                        newControlUnitRow.SetInstallationKeyNull();
                    }
                    this.installationsDataSet.ControlUnits.AddControlUnitsRow(newControlUnitRow);
                }
            }
            
            // Marks all added rows as unchanged; the report only reads the tables.
            this.installationsDataSet.AcceptChanges();
            
        }
        /// <summary>
        /// Returns a short type label for the Type column, or an empty string for any type not
        /// listed.
        /// </summary>
        private string DecodeControlUnitType(ControlUnit device)
        {
            if (device is SMXIControlUnit)
            {
                return "SMXI";
            }
            else if (device is BMControlUnit)
            {
                return "BM";
            }
            else if (device is OneXIControlUnit)
            {
                return "OXI";
            }
            else if (device is MoonControlUnit)
            {
                return "MOON";
            }
            return "";
        }
        /// <summary>
        /// Formats a certificate number as three space-separated groups of three digits, each
        /// followed by a space. Example: 1234567 is padded to "001234567" and becomes "001 234 567
        /// ". With more than nine digits only the first nine appear, so 1234567890 gives "123 456
        /// 789 ". The value 250539758 is handled like 0 and gives the empty marker.
        /// </summary>
        private string DecodeControlUnitCertificate(int c)
        {
            if(c == 250539758)
                c=0;
            if(c == 0)
                return ReportResources.password_empty;
                
            string rawCertificate = c.ToString().PadLeft(9, '0');
            rawCertificate = rawCertificate.Substring(0, 3) + " " + rawCertificate.Substring(3,3) + " " + rawCertificate.Substring(6, 3) + " ";

            return rawCertificate;
        }
        #endregion

        #region Print
        /// <summary>
        /// Builds a new viewer for the given embedded template, loads the localized definition,
        /// attaches the data sources and docks it to fill the form.
        /// </summary>
        private void CreateViewer(string template)
        {
            try
            {   
                this.viewer = new ReportViewer();
                this.viewer.Dock = DockStyle.Fill;
                
                string reportDef = LocalizeReport(template);
                StringReader reader = new StringReader(reportDef);
                // The path is cleared so the definition loaded from the string is the one the
                // report uses.
                this.viewer.LocalReport.ReportPath = string.Empty;
                viewer.LocalReport.LoadReportDefinition(reader);
                reader.Close();

                // Data sources are added after the definition is loaded; their names must match
                // the datasets the definition declares.
                this.viewer.LocalReport.DataSources.Add(this.installationDataSource);
                this.viewer.LocalReport.DataSources.Add(this.controlUnitsDataSource);

                this.viewer.Location = new System.Drawing.Point(0, 0);
                this.viewer.Name = "viewer";
                this.viewer.ShowFindControls = false;
                this.viewer.ShowStopButton = false;
                this.viewer.Size = new System.Drawing.Size(591, 359);
                this.viewer.TabIndex = 0;

                this.Controls.Add(this.viewer);
                this.viewer.SetDisplayMode(DisplayMode.PrintLayout);
                this.viewer.ZoomMode = ZoomMode.PageWidth;
            }
            catch (Exception ex)
            {
                // On any failure the error is logged, the partly built viewer is released and the
                // exception is passed on. ViewReport then stops before ShowDialog.
                CommonLogger.Error(ex, CLASS_NAME, "CreateViewer", "Errore nella creazione del report");
                DisposeViewer();
                throw ex;
            }
        }
        /// <summary>
        /// Releases the current viewer if there is one. Exceptions while clearing or disposing are
        /// ignored, and the field is null afterwards in every case.
        /// </summary>
        private void DisposeViewer()
        {
            if (this.viewer != null)
            {
                try
                {
                    this.viewer.Clear();
                    this.viewer.Dispose();

                } catch { }
                finally
                {
                    this.viewer = null;
                }
            }
        }
        /// <summary>
        /// Entry point. The order matters: the dataset is filled before the viewer is built, and
        /// the old viewer is disposed so only one viewer is docked. ShowDialog blocks until the
        /// user closes the form.
        /// </summary>
        public void ViewReport(OBoxInstallation installation, bool detailedPrint)
        {

            FillDataSet(installation);

            DisposeViewer();

            string template;
            // The detailedPrint flag only chooses between the detail and summary templates; both
            // get the same data.
            if (detailedPrint)
            {
                template = "Nice.BluePC.Nice.BluePC.Installations.Reports.InstallationDetail.rdlc";
            }
            else
            {
                template = "Nice.BluePC.Nice.BluePC.Installations.Reports.InstallationSummary.rdlc";
            }
            CreateViewer(template);

            ShowDialog();
        }

        /// <summary>
        /// Loads the template from the assembly's embedded resources and treats the text of each
        /// textbox's first Value element as a resource key. That text is replaced with the
        /// localized string when one exists and left unchanged otherwise. It returns the modified
        /// definition as an XML string.
        /// </summary>
        private string LocalizeReport(string template)
        {
            string rdlc = "";

            XmlDocument reportDoc = new XmlDocument();
            // If no embedded resource has this name, the stream is null and the StreamReader
            // constructor throws. CreateViewer then logs the error and rethrows it.
            using (StreamReader templateReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(template)))
            {
                reportDoc.Load(templateReader);
            }

            foreach (XmlElement textbox in reportDoc.GetElementsByTagName("Textbox"))
            {
                // A textbox without a Value element gives null here and is skipped.
                XmlElement valueElement = (XmlElement)textbox.GetElementsByTagName("Value")[0];
                if (valueElement != null && valueElement.InnerText != null)
                {
                    string key = valueElement.InnerText;
                    if (key != null)
                    {
                        string localizedText;
                        try
                        {
                            // GetString already swallows lookup errors and returns null, so a
                            // missing key reaches the null check below rather than this catch.
                            localizedText = this.GetString(key);
                        }
                        catch(Exception)
                        {
                            localizedText = key;
                        }
                        
                        // A null result means no resource matched, so the template text is kept as
                        // written.
                        if (localizedText != null)
                        {
                            valueElement.InnerText = localizedText;
                        }
                    }
                    Console.WriteLine(key);
                }
            }
            // Serializes the document with all replacements applied.
            rdlc = reportDoc.InnerXml;

            return rdlc;
        }
        /// <summary>
        /// Looks up a key in the report resources; returns null when the key is absent or the
        /// lookup throws.
        /// </summary>
        private string GetString(string key)
        {
            string localizedString = null;
            try
            {
                localizedString = ReportResources.ResourceManager.GetString(key);
            }
            catch { }
            return localizedString;
        }
        #endregion

    }
}
