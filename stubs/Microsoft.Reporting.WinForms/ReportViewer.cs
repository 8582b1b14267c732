// Stands in for Microsoft's ReportViewer renderer (Microsoft.Reporting.WinForms), which no registry here serves.
// Instead of rendering the report definition, RefreshReport shows each data source as a table.
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Panel
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
            AutoScroll = true;
        }

        public LocalReport LocalReport { get; }

        /// <summary>
        /// The stored ZoomMode has no effect on the display here, whereas the real ReportViewer
        /// zooms the rendered report page by it.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }

        public void RefreshReport()
        {
            while (Controls.Count > 0)
            {
                Controls[0].Dispose();
            }

            foreach (ReportDataSource dataSource in LocalReport.DataSources)
            {
                Label label = new Label { Text = dataSource.Name, Dock = DockStyle.Top };
                DataGridView grid = new DataGridView
                {
                    Dock = DockStyle.Top,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
                };
                Controls.Add(label);
                label.BringToFront();
                Controls.Add(grid);
                grid.BringToFront();
                grid.DataSource = dataSource.Value;
                grid.Height = grid.ColumnHeadersHeight + grid.Rows.Count * grid.RowTemplate.Height + 3;
            }
        }
    }
}
