/*
 * Pairs the header DataTable with its one-line text form.
 */
using System.Data;

namespace SelroTro.Raporty
{
    public class NaglowekRaportu
    {
        public DataTable DataTable { get; set; }
        public string ReportHeaderView { get; set; }
    }
}
