/*
 * Declares what an inventory query reads from its caller: stock and status check flags, warehouse
 * and moment ids, a threshold value, the chosen column names with their inner-select query text,
 * and a prefix selection string. It also declares a loader that returns a column dictionary.
 */
using System.Collections.Generic;

namespace SelroTro.Raporty
{
    public interface IInventoryQueryInput
    {
        bool CzyZaznaczonyStanCalkowity { get; }
        bool CzyZaznaczonyStanKomisowy { get; }
        bool CzyZaznaczonyStanKupiony { get; }
        bool CzyZaznaczonePodsumowanie { get; }
        bool CzyZaznaczonaZmianaZnakow { get; }
        int SelectedWarehouseId { get; }
        int MomentStanuMagazynowegoId { get; }
        bool IsOnlyNonZero { get; }
        bool CzyZaznaczoneAktywne { get; }
        bool CzyZaznaczoneNieaktywne { get; }
        int WybranaWartoscStanuCalkowitego { get; }
        List<string> SelectedColumnNames { get; }
        Dictionary<string, string> SelectedColumQueriesForInnerSelect { get; }
        string WybranePrefiksy { get; }
    }
    public interface IMomentStanuColumnLoader
    {
        Dictionary<string, string> LoadColumns();
    }
}
