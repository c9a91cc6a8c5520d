// Stand-in for Microsoft's ReportViewer control for Windows Forms (namespace Microsoft.Reporting.WinForms): the
// local report keeps the data set names and fields of the loaded report definition (.rdlc) and the data sources the
// caller adds; the stand-in viewer shows those as tables and does not process the report's layout.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        /// <summary>
        /// A data set the report definition declares, with the names of the data source columns it reads.
        /// </summary>
        internal class ReportDataSet
        {
            public string Name;
            public List<string> Fields = new List<string>();
        }

        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private readonly List<ReportDataSet> reportDataSets = new List<ReportDataSet>();

        /// <summary>
        /// The stand-in reads report definitions only through LoadReportDefinition.
        /// </summary>
        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        internal List<ReportDataSet> ReportDataSets
        {
            get { return reportDataSets; }
        }

        /// <summary>
        /// Reads the report definition's DataSet elements, in order, with the DataField of each of their Fields.
        /// </summary>
        public void LoadReportDefinition(TextReader report)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(report);

            reportDataSets.Clear();
            foreach (XmlElement dataSetElement in doc.GetElementsByTagName("DataSet", doc.DocumentElement.NamespaceURI))
            {
                ReportDataSet dataSet = new ReportDataSet();
                dataSet.Name = dataSetElement.GetAttribute("Name");
                foreach (XmlElement field in dataSetElement.GetElementsByTagName("DataField", doc.DocumentElement.NamespaceURI))
                    dataSet.Fields.Add(field.InnerText);
                reportDataSets.Add(dataSet);
            }
        }
    }
}
