// Stand-in for Microsoft's ReportViewer control for Windows Forms (namespace Microsoft.Reporting.WinForms), which
// NuGet does not serve. It does not lay out, page or print the report: it shows the data the report is given. For
// each data set the loaded report definition (.rdlc) names, in the definition's order, it shows a caption and a table
// of that data set's fields filled from the data source of the same name, so the report's content can be read on
// screen. Only the members the program calls are here.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// How the viewer shows the report. The stand-in has a single view (the data tables).
    /// </summary>
    public enum DisplayMode
    {
        PrintLayout
    }

    /// <summary>
    /// How the report is fitted to the viewer: the stand-in stretches the columns to the viewer's width, never
    /// below their content's width (PageWidth), or sizes them to their content (Percent).
    /// </summary>
    public enum ZoomMode
    {
        PageWidth,
        Percent
    }

    /// <summary>
    /// Shows a local report's data sets as tables, one under the other, when the control is first shown.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private const int Gap = 8;

        private readonly LocalReport localReport = new LocalReport();
        private readonly Panel page;
        private ZoomMode zoomMode = ZoomMode.Percent;

        public ReportViewer()
        {
            page = new Panel();
            page.Dock = DockStyle.Fill;
            page.AutoScroll = true;
            page.BackColor = SystemColors.Window;
            Controls.Add(page);
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>
        /// The stand-in has no toolbar, so there are no find controls to show or hide.
        /// </summary>
        public bool ShowFindControls { get; set; }

        /// <summary>
        /// The stand-in has no toolbar, so there is no stop button to show or hide.
        /// </summary>
        public bool ShowStopButton { get; set; }

        public ZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoomMode = value;
                foreach (Control c in page.Controls)
                {
                    if (c is DataGridView)
                        FitColumns((DataGridView)c);
                }
            }
        }

        /// <summary>
        /// The stand-in shows the same tables in every mode.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
        }

        /// <summary>
        /// Removes the shown report from the viewer.
        /// </summary>
        public void Clear()
        {
            while (page.Controls.Count > 0)
                page.Controls[0].Dispose();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowReport();
        }

        private void ShowReport()
        {
            Clear();
            int top = Gap;
            top = AddLabel("Report data (stand-in viewer: the report layout is not drawn)", SystemColors.GrayText, FontStyle.Italic, top);

            foreach (LocalReport.ReportDataSet dataSet in localReport.ReportDataSets)
            {
                top = AddLabel(dataSet.Name, SystemColors.WindowText, FontStyle.Bold, top + Gap);

                ReportDataSource source = localReport.DataSources.Find(dataSet.Name);
                if (source == null)
                {
                    top = AddLabel("A data source instance has not been supplied for the data source '" + dataSet.Name + "'.", Color.DarkRed, FontStyle.Regular, top);
                    continue;
                }

                DataGridView grid = new DataGridView();
                grid.AutoGenerateColumns = false;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                grid.BackgroundColor = SystemColors.Window;
                grid.ScrollBars = ScrollBars.Horizontal;
                foreach (string field in dataSet.Fields)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.DataPropertyName = field;
                    column.HeaderText = field;
                    column.Name = field;
                    grid.Columns.Add(column);
                }
                grid.DataSource = source.Value;

                IList rows = ListBindingHelper.GetList(source.Value) as IList;
                int rowCount = (rows != null) ? rows.Count : 0;
                grid.Location = new Point(Gap, top);
                grid.Size = new Size(page.ClientSize.Width - 2 * Gap, grid.ColumnHeadersHeight + rowCount * grid.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight + 4);
                grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                page.Controls.Add(grid);
                FitColumns(grid);
                top = grid.Bottom;
            }
        }

        private int AddLabel(string text, Color color, FontStyle style, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            label.ForeColor = color;
            label.Font = new Font(Font, style);
            label.Location = new Point(Gap, top);
            page.Controls.Add(label);
            return label.Bottom + 2;
        }

        private void FitColumns(DataGridView grid)
        {
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            if (zoomMode == ZoomMode.PageWidth)
            {
                // The columns share the viewer's width but do not get narrower than their content.
                foreach (DataGridViewColumn column in grid.Columns)
                    column.MinimumWidth = column.Width;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }
    }
}
