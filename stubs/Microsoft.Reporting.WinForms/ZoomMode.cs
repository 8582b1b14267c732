// Stands in for Microsoft's ReportViewer renderer (Microsoft.Reporting.WinForms), which no registry here serves.
namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        FullPage
    }
}
