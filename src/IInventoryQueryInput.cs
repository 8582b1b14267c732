using System.Collections.Generic;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Filter and column choices read by InventoryReportGenerator.
    /// </summary>
    public interface IInventoryQueryInput
    {
        bool CzyZaznaczonyStanCalkowity { get; set; }
        bool CzyZaznaczonyStanKomisowy { get; set; }
        bool CzyZaznaczonyStanKupiony { get; set; }
        bool CzyZaznaczonePodsumowanie { get; set; }
        bool CzyZaznaczonaZmianaZnakow { get; set; }
        int SelectedWarehouseId { get; set; }
        /// <summary>
        /// Cast to TimeStockReport. Values other than PresentMoment and DayBegining make the loader
        /// factory throw.
        /// </summary>
        int MomentStanuMagazynowegoId { get; set; }
        bool IsOnlyNonZero { get; set; }
        bool CzyZaznaczoneAktywne { get; set; }
        bool CzyZaznaczoneNieaktywne { get; set; }
        /// <summary>
        /// Used only when CzyZaznaczonyStanCalkowity is true; otherwise the query gets -1.
        /// </summary>
        int WybranaWartoscStanuCalkowitego { get; set; }
        List<string> SelectedColumnNames { get; set; }
        string WybranePrefiksy { get; set; }
    }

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
        /// <summary>
        /// This property is not part of the interface, so code holding IInventoryQueryInput cannot
        /// see it.
        /// </summary>
        public Dictionary<string, string> SelectedColumQueriesForInnerSelect { get; set; }
        public string WybranePrefiksy { get; set; }
    }
}
