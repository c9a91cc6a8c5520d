/*
 * Shows a printable report for one control unit. ViewCUReport first calls FillDataSet. FillDataSet
 * clears the typed CUDataset and writes one ControlUnit row, one type-specific row and one
 * MemoryRecord row per memory record. It also stores the name of the embedded .rdlc resource in
 * reportResource. ViewCUReport then builds a fresh ReportViewer and loads the report definition as
 * text, after LocalizeReport has swapped matching textbox values for RPTResource strings. Finally
 * it attaches the five data sources made in the constructor and opens the form modally.
 * FillDataSet must run before LocalizeReport, because it sets the resource name that
 * LocalizeReport reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Nice.BluePC.ControlUnits.Reports;
using Nice.Systems;
using Nice.Systems.Remotes;
using Nice.Systems.ControlUnits;

namespace Nice.BluePC.ControlUnits.Reports
{
    public partial class ViewReportForm : Form
    {

        /// <summary>
        /// Recreated on every ViewCUReport call; a null value means no report has been shown yet on
        /// this form.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        /// <summary>
        /// Created once in the constructor and added to each new viewer, so every report binds to
        /// the same binding sources and dataset.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1;
        private Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2;
        private Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3;
        private Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4;
        private Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5;

        /// <summary>
        /// Manifest resource name of the report definition, chosen by FillDataSet from the unit's
        /// type and read in ViewCUReport through LocalizeReport.
        /// </summary>
        private String reportResource;
        private ResourceManager resourceManager;

        public ViewReportForm()
        {
            // Must run first, because the binding sources wrapped below are created in
            // InitializeComponent.
            InitializeComponent();

            reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            // Each name is "CUDataset_" plus a table name and has to match a dataset name declared
            // in the .rdlc files, or the report finds no data for that table.
            reportDataSource1.Name = "CUDataset_ControlUnit";
            reportDataSource1.Value = this.ControlUnitBindingSource;

            reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            reportDataSource2.Name = "CUDataset_MemoryRecord";
            reportDataSource2.Value = this.MemoryRecordBindingSource;

            reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            reportDataSource3.Name = "CUDataset_BMControlUnit";
            reportDataSource3.Value = this.BMControlUnitBindingSource;

            reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            reportDataSource4.Name = "CUDataset_OXIControlUnit";
            reportDataSource4.Value = this.OXIControlUnitBindingSource;

            reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            reportDataSource5.Name = "CUDataset_MoonControlUnit";
            reportDataSource5.Value = this.moonControlUnitBindingSource;
        }

        public void ViewCUReport(ControlUnit cu)
        {
            // Fills the dataset and sets reportResource; the report definition loaded below
            // depends on both.
            FillDataSet(cu);

            // A previous viewer is cleared and disposed so that a second call on the same form
            // starts from a fresh viewer.
            if (reportViewer1 != null) {
                reportViewer1.Clear();
                reportViewer1.Dispose();
            }

            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();

            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;

            StringReader report = new StringReader(LocalizeReport(reportResource));

            // The definition comes from the localized stream below, not from a file path.
            this.reportViewer1.LocalReport.ReportPath = string.Empty;

            this.reportViewer1.LocalReport.LoadReportDefinition(report);
            report.Close();

            // All five sources are attached whatever the unit type; tables the chosen report does
            // not use stay empty after FillDataSet.
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);

            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowFindControls = false;
            this.reportViewer1.ShowStopButton = false;
            this.reportViewer1.Size = new System.Drawing.Size(591, 359);
            this.reportViewer1.TabIndex = 0;


            this.Controls.Add(this.reportViewer1);

            this.reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;

            // Blocks until the user closes the form.
            ShowDialog();
        }


        /// <summary>
        /// Clears the whole dataset, then rebuilds it for cu alone. The parent ControlUnit row uses
        /// the unit's Description as its Id, and every child row links back to it through
        /// ControlUnitId.
        /// </summary>
        private void FillDataSet(ControlUnit cu)
        {
            cuDataset.Clear();
            CUDataset.ControlUnitRow cuRow = (CUDataset.ControlUnitRow)cuDataset.ControlUnit.NewRow();

            cuRow.Id = cu.Description;
            cuRow.Description = cu.Description;
            // Version falls back in three steps: the unit's FirmwareVersion, then the memory's
            // FirmwareVersion, then the coding type text if both are null or the result is empty.
            if (cu.FirmwareVersion != null)
                cuRow.Version = cu.FirmwareVersion.ToString();
            if (cuRow.Version == null && cu.InternalMemory.FirmwareVersion != null)
                cuRow.Version = cu.InternalMemory.FirmwareVersion;
            if (cuRow.Version == null || cuRow.Version.Length == 0)
                cuRow.Version = cu.CodingTypeAsString;

            cuRow.CodesCount = cu.InternalMemory.CodesCount.ToString();
            cuRow.CodingType = cu.CodingTypeAsString;

            cuDataset.ControlUnit.Rows.Add(cuRow);

            // The tests run in order, so a unit matching more than one type takes the first
            // branch. A unit matching none gets no type row, and reportResource keeps whatever an
            // earlier call left in it.
            if (cu is SMXIControlUnit)
            {
                cuRow.Type = "SMXI";
                // The concatenated name must equal the embedded resource name exactly, since
                // LocalizeReport passes it unchanged to GetManifestResourceStream.
                reportResource = "Nice.BluePC." + "Nice.BluePC.ControlUnits.Reports.SMXIReport.rdlc";
            }
            else if (cu is BMControlUnit)
            {
                BMMemory m = (BMMemory)cu.InternalMemory;

                cuRow.Type = "BM";
                reportResource = "Nice.BluePC." + "Nice.BluePC.ControlUnits.Reports.BMCUReport.rdlc";

                CUDataset.BMControlUnitRow bcu = (CUDataset.BMControlUnitRow)cuDataset.BMControlUnit.NewRow();
                bcu.ControlUnitId = cuRow.Id;
                bcu.ControlUnitRow = cuRow;

                bcu.Locked = (m.Locked) ? ModuleResources.yes : ModuleResources.no;

                // Only one of two resource strings is written, never the number itself; 0 and
                // 0xffff both count as empty.
                if (m.Password == 0 || m.Password == 0xffff)
                {
                    bcu.Password = RPTResource.password_empty;
                }
                else
                {
                    bcu.Password = RPTResource.password_value;
                }

                // Each part is padded to two digits, so 1 h 5 min 9 s becomes "01:05:09".
                bcu.Timer = ((BMMemory)cu.InternalMemory).TimerHour.ToString().PadLeft(2, '0') + ":" + ((BMMemory)cu.InternalMemory).TimerMinutes.ToString().PadLeft(2, '0') + ":" + ((BMMemory)cu.InternalMemory).TimerSeconds.ToString().PadLeft(2, '0');

                if (cu.InternalMemory is FlorMemory)
                {
                    // Padded to six digits, for example 42 becomes "000042".
                    bcu.Altera = ((FlorMemory)cu.InternalMemory).Altera.ToString().PadLeft(6, '0');

                    bcu.RDNEnabled = (((FlorMemory)cu.InternalMemory).RollingCodeEnabled) ? ModuleResources.yes : ModuleResources.no;
                    bcu.RNDWindow = ((FlorMemory)cu.InternalMemory).RNDWindow.ToString();

                    bcu.Synchro = (((FlorMemory)cu.InternalMemory).RisincronizeEnabled) ? ModuleResources.yes : ModuleResources.no;

                    bcu.OnlyOriginals = (((FlorMemory)cu.InternalMemory).OnlyOriginalCodesEnabled) ? ModuleResources.yes : ModuleResources.no;
                }
                cuDataset.BMControlUnit.Rows.Add(bcu);
            }
            else if (cu is OneXIControlUnit)
            {
                OneXIControlUnit ucu = (OneXIControlUnit)cu;

                cuRow.Type = "OXI";
                reportResource = "Nice.BluePC." + "Nice.BluePC.ControlUnits.Reports.OXICUReport.rdlc";

                CUDataset.OXIControlUnitRow ocu = (CUDataset.OXIControlUnitRow)cuDataset.OXIControlUnit.NewRow();
                ocu.ControlUnitId = cuRow.Id;
                ocu.ControlUnitRow = cuRow;

                // GetCert formats each certificate as three spaced groups of three digits.
                ocu.Certificate0 = GetCert(((OneXIControlUnit)cu).Certificate0);
                ocu.Certificate1 = GetCert(((OneXIControlUnit)cu).Certificate1);
                ocu.Certificate2 = GetCert(((OneXIControlUnit)cu).Certificate2);
                ocu.Certificate3 = GetCert(((OneXIControlUnit)cu).Certificate3);

                if (ucu.PIN == 0) 
                {
                    ocu.PIN = RPTResource.password_empty;
                } 
                else 
                {
                    ocu.PIN = RPTResource.password_value;
                }

                // As with the BM password, 0 and 0xffff both map to the empty string, while PIN,
                // installer and installation keys treat only 0 as empty.
                if (ucu.AlteraKey == 0 || ucu.AlteraKey == 0xffff) 
                {
                    ocu.AlteraKey = RPTResource.password_empty;
                } 
                else 
                {
                    ocu.AlteraKey = RPTResource.password_value;
                }

                if (ucu.InstallerKey == 0) 
                {
                    ocu.InstallerKey = RPTResource.password_empty;
                } 
                else 
                {
                    ocu.InstallerKey = RPTResource.password_value;
                }
                
                if (ucu.InstallationKey == 0) 
                {
                    ocu.InstallationKey = RPTResource.password_empty;
                } 
                else 
                {
                    ocu.InstallationKey = RPTResource.password_value;
                }

                ocu.OnlyOriginals = (ucu.OnlyOriginals) ? ModuleResources.yes : ModuleResources.no;
                ocu.DisableRND = (ucu.DisableRnd) ? ModuleResources.yes : ModuleResources.no;
                ocu.LockAbilitationCode = (ucu.LockTxCert) ? ModuleResources.yes : ModuleResources.no;
                ocu.LockCertificate = (ucu.LockRxCert) ? ModuleResources.yes : ModuleResources.no;
                ocu.LockRemote = (ucu.LockMemory) ? ModuleResources.yes : ModuleResources.no;
                ocu.BUSRepeatCode = (ucu.EnableBusCodeWrite) ? ModuleResources.yes : ModuleResources.no;
                ocu.BUSReceiveCode = (ucu.EnableBusCodeRead) ? ModuleResources.yes : ModuleResources.no;
                ocu.BUSGroupEnabled = (ucu.EnableAuthorizationGroup) ? ModuleResources.yes : ModuleResources.no;
                ocu.Repeater = (ucu.EnableRepeater) ? ModuleResources.yes : ModuleResources.no;
                ocu.ButtonRelease = (ucu.EnableButtonRelease) ? ModuleResources.yes : ModuleResources.no;
                ocu.DisablePriority = (ucu.DisablePriority) ? ModuleResources.yes : ModuleResources.no;

                cuDataset.OXIControlUnit.Rows.Add(ocu);
            }
            else if (cu is MoonControlUnit)
            {
                // Assumes a Moon unit always carries a MoonMemory; any other memory type makes
                // this cast throw.
                MoonMemory m = (MoonMemory)cu.InternalMemory;
                reportResource = "Nice.BluePC." + "Nice.BluePC.ControlUnits.Reports.MoonCUReport.rdlc";

                cuRow.Type = "MOON";
                CUDataset.MoonControlUnitRow ucu = (CUDataset.MoonControlUnitRow)cuDataset.MoonControlUnit.NewRow();
                ucu.ControlUnitId = cuRow.Id;
                ucu.ControlUnitRow = cuRow;

                ucu.Mode = ((MoonMemory)cu.InternalMemory).Mode.ToString();
                ucu.Locked = (((MoonMemory)cu.InternalMemory).Locked) ? ModuleResources.yes : ModuleResources.no;

                if (m.VirtualPassword == 0)
                {
                    ucu.Password = RPTResource.password_empty;
                }
                else
                {
                    ucu.Password = RPTResource.password_value;
                }


                ucu.Timer1 = ((MoonMemory)cu.InternalMemory).TimerHour1.ToString().PadLeft(2, '0') + ":" + ((MoonMemory)cu.InternalMemory).TimerMinutes1.ToString().PadLeft(2, '0') + ":" + ((MoonMemory)cu.InternalMemory).TimerSeconds1.ToString().PadLeft(2, '0');
                ucu.Timer2 = ((MoonMemory)cu.InternalMemory).TimerHour2.ToString().PadLeft(2, '0') + ":" + ((MoonMemory)cu.InternalMemory).TimerMinutes2.ToString().PadLeft(2, '0') + ":" + ((MoonMemory)cu.InternalMemory).TimerSeconds2.ToString().PadLeft(2, '0');

                ucu.Ch1function = ((MoonMemory)cu.InternalMemory).Channel1Function.ToString();
                ucu.Ch2function = ((MoonMemory)cu.InternalMemory).Channel2Function.ToString();

                // MOT units read their memory as MOTMemory; any other Moon coding type is read as
                // TransponderMemory and only reports its card type.
                if (cu.CodingType == CodingTypeEnum.MOT)
                {
                    if (((MOTMemory)m).ProgrammingPassword == 0)
                    {
                        ucu.ProgrammingPassword = RPTResource.password_empty;
                    }
                    else
                    {
                        ucu.ProgrammingPassword = RPTResource.password_value;
                    }

                    ucu.Disable0 = ((MOTMemory)cu.InternalMemory).Disable0;
                    ucu.Disable1 = ((MOTMemory)cu.InternalMemory).Disable1;
                    ucu.Disable2 = ((MOTMemory)cu.InternalMemory).Disable2;
                    ucu.Disable3 = ((MOTMemory)cu.InternalMemory).Disable3;
                    ucu.Disable4 = ((MOTMemory)cu.InternalMemory).Disable4;
                    ucu.Disable5 = ((MOTMemory)cu.InternalMemory).Disable5;
                    ucu.Disable6 = ((MOTMemory)cu.InternalMemory).Disable6;
                    ucu.Disable7 = ((MOTMemory)cu.InternalMemory).Disable7;
                    ucu.Disable8 = ((MOTMemory)cu.InternalMemory).Disable8;
                    ucu.Disable9 = ((MOTMemory)cu.InternalMemory).Disable9;
                }
                else
                {
                    ucu.CardType = ((TransponderMemory)cu.InternalMemory).CardType.ToString();
                }

                cuDataset.MoonControlUnit.Rows.Add(ucu);
            }


            // One MemoryRecord row per record in the unit's memory, in list order.
            foreach (MemoryRecord rec in cu.InternalMemory.RecordList)
            {
                CUDataset.MemoryRecordRow row = (CUDataset.MemoryRecordRow)cuDataset.MemoryRecord.NewRow();

                row.ControlUnitId = cuRow.Id;

                // Stored addresses start at 0 and the report shows them from 1, so address 0
                // prints as 1.
                row.Address = rec.Address + 1;
                // Default code is the virtual code padded to eight digits; the Moon branch below
                // overwrites it.
                row.Code = rec.VirtualCode.ToString().PadLeft(8, '0');

                // Non-original records are marked with "x"; original ones get an empty string.
                if (!rec.Original)
                {
                    row.Original = "x";
                }
                else
                {
                    row.Original = "";
                }

                if (rec.Remote is RollingCodeRemote)
                {
                    int rnd = ((RollingCodeRemote)rec.Remote).Rnd;
                    // A nonzero RND is padded to five digits (42 becomes "00042"), and 0 prints as
                    // "*****". Records whose remote is not a RollingCodeRemote leave RND unset.
                    if (rnd != 0)
                    {
                        row.RND = rnd.ToString().PadLeft(5, '0');
                    }
                    else
                    {
                        row.RND = "*****";
                    }
                }

                // Tests the type string set above rather than the object type, and assumes every
                // record of a Moon unit is a MoonMemoryRecord.
                if (cuRow.Type == "MOON")
                {
                    if (((MoonMemoryRecord)rec).Counter > 0)
                    {
                        // A counter of 1 to 1021 prints as its number, 1022 prints as "###", and 0
                        // or below prints as "***".
                        row.Counter = (((MoonMemoryRecord)rec).Counter == 1022) ? "###" : ((MoonMemoryRecord)rec).Counter.ToString();
                    }
                    else
                    {
                        row.Counter = "***";
                    }

                    row.Channel1 = ((MoonMemoryRecord)rec).Channel1 ? 1 : 0;
                    row.Channel2 = ((MoonMemoryRecord)rec).Channel2 ? 1 : 0;

                    if (cu.CodingType == CodingTypeEnum.MOT)
                    {
                        if (((MOTMemoryRecord)rec).Id == 0)
                        {
                            row.Id = "*";
                        }
                        else
                        {
                            row.Id = ((MOTMemoryRecord)rec).Id.ToString();
                        }

                        if (rec.Code == 0)
                        {
                            row.Code = "*********";
                        }
                        else
                        {
                            // The MOT code is padded to the record's own digit count; a zero code
                            // prints as nine asterisks.
                            row.Code = rec.Code.ToString().PadLeft(((MOTMemoryRecord)rec).DigitNumber, '0');
                        }
                    }
                    else
                    {
                        if (rec.Code == 0)
                        {
                            row.Code = "**********";
                        } else
                        {
                            // Other Moon coding types pad to ten digits and show ten asterisks for
                            // a zero code.
                            row.Code = rec.Code.ToString().PadLeft(10, '0');
                        }
                    }
                }

                row.Notes = rec.Notes;
    
                row.Description = rec.Description;
   
                cuDataset.MemoryRecord.Rows.Add(row);
            }

            // Marks every row just added as unchanged before the report reads the tables.
            cuDataset.AcceptChanges();
        }

        /// <summary>
        /// Pads to nine digits and splits them into groups of three, each followed by a space. For
        /// example, 12345 becomes "000012345", then "000 012 345 ". A ten-digit value keeps only
        /// its first nine digits, and 250539758 is replaced by 0, giving "000 000 000 ".
        /// </summary>
        private string GetCert(int c)
        {
            if (c == 250539758)
                c = 0;

            string cert = c.ToString().PadLeft(9, '0');

            cert = cert.Substring(0, 3) + " " + cert.Substring(3, 3) + " " + cert.Substring(6, 3) + " ";
            return cert;
        }

        private void ViewReportForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the embedded report definition into an XmlDocument and replaces the text of each
        /// Textbox's first Value element with the RPTResource string whose key equals that text.
        /// Text with no matching key, or whose lookup throws, is left as it was; the edited XML is
        /// returned as a string.
        /// </summary>
        private string LocalizeReport(string reportResource){
            string result = "";

            XmlDocument doc = new XmlDocument();
            // With no resolver set, loading the XML does not fetch external resources.
            doc.XmlResolver = null;
            var assemblies = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null for an unknown name, and the StreamReader
            // constructor then throws ArgumentNullException.
            using (var reader = new StreamReader(assemblies.GetManifestResourceStream(reportResource)))
            {
                doc.Load(reader);
            }
            
            foreach (XmlElement node in doc.GetElementsByTagName("Textbox")){
                XmlElement val = (XmlElement)node.GetElementsByTagName("Value")[0];
                if (val != null && val.InnerText != null)
                {
                    string t = val.InnerText;
                    if(t != null){
                        String str;
                        try{
                            str = GetString(t);
                        }catch(Exception){
                            str = t;
                        }

                        // GetString returns null when the key is missing, so the original text
                        // stays in place.
                        if(str != null){
                            val.InnerText = str;
                        }
                    }

                    Console.WriteLine(t);
                }
            }

            result = doc.InnerXml;

            return result;
        }

        /// <summary>
        /// Returns the RPTResource string for key, or null when the key is missing or the lookup
        /// throws.
        /// </summary>
        private string GetString(string key){
            string s = null;
            try{
                s = RPTResource.ResourceManager.GetString(key);
            }catch(Exception){
            }

            return s;
        }

    }
}
