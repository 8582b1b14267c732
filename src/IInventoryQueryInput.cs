/*
 * Settable property bag implementing IInventoryQueryInput that carries the stock report selections
 * into InventoryReportGenerator.WygenerujRaport. There, WybranaWartoscStanuCalkowitego is used
 * only when CzyZaznaczonyStanCalkowity is true. The paired Czy flags are merged into enum flags.
 * SelectedColumnNames must be non-null, because it is enumerated.
 */
using System.Collections.Generic;

namespace SelroTro.Raporty
{
    public class InventoryQueryInputDto : IInventoryQueryInput
    {
        public bool CzyZaznaczonyStanCalkowity { get; set; }
        public bool CzyZaznaczonyStanKomisowy { get; set; }
        public bool CzyZaznaczonyStanKupiony { get; set; }
        public bool CzyZaznaczonePodsumowanie { get; set; }
        public bool CzyZaznaczonaZmianaZnakow { get; set; }
        public int SelectedWarehouseId { get; set; }
        public int MomentStanuMagazynowegoId { get; set; }
        public bool IsOnlyNonZero { get; set; }
        public bool CzyZaznaczoneAktywne { get; set; }
        public bool CzyZaznaczoneNieaktywne { get; set; }
        public int WybranaWartoscStanuCalkowitego { get; set; }
        public List<string> SelectedColumnNames { get; set; }
        public Dictionary<string, string> SelectedColumQueriesForInnerSelect { get; set; }
        public string WybranePrefiksy { get; set; }
    }
}
