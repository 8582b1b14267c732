/*
 * Holds two strings of selected-column query text, one for the main select and one for the inner
 * select.
 */
namespace SelroTro.Raporty
{
    public class QueriesForSelects
    {
        public string SelectedColumnsQueriesForMainSelect { get; set; }
        public string SelectedColumnsQueriesForInnerSelect { get; set; }
    }
}
