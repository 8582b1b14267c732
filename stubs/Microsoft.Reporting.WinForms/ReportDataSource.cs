// Stands in for Microsoft's ReportViewer renderer (Microsoft.Reporting.WinForms), which no registry here serves.
namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
