// Stands in for Microsoft's ReportViewer renderer (Microsoft.Reporting.WinForms), which no registry here serves.
// Report definitions are kept by name only; nothing loads them.
namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public string ReportEmbeddedResource { get; set; }

        public string ReportPath { get; set; }
    }
}
