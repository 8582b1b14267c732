// Stands in for Microsoft's ReportViewer renderer (Microsoft.Reporting.WinForms), which no registry here serves.
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
