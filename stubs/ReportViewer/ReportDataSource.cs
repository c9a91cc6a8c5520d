// Stand-in for Microsoft's ReportViewer control for Windows Forms (namespace Microsoft.Reporting.WinForms): a named
// data source of a local report; the stand-in viewer shows its rows as a table.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Data for the report data set of the same name: a list or list source, such as a BindingSource or DataTable.
    /// </summary>
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        /// <summary>
        /// The data source with the given name, or null when none was added.
        /// </summary>
        internal ReportDataSource Find(string name)
        {
            foreach (ReportDataSource source in this)
            {
                if (source.Name == name)
                    return source;
            }
            return null;
        }
    }
}
