/*
 * Turns the form's IInventoryQueryInput into a DepotStockReportQuery and runs it through
 * ZWRaport.GenerateStockReport. It adds a summary from GeneratorPodsumowaniaRaportuMagazynowego
 * and a list of sort-typed columns, and returns all three in one result. Checkbox pairs are folded
 * into flag enums by GetStockingType and GetAvailabilityOfGoods. The column list has one entry per
 * selected name, in the same order as SelectedColumnNames.
 */
using SelroTro.MotoDB;
using SelroTro.Zwrotnica;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Output holds the lines returned by GenerateStockReport, and Kolumny holds one entry per
    /// selected column name.
    /// </summary>
    public class GeneratorRaportuMagazynowegoResult
    {
        public String[] Output { get; set; }
        public PodsumowanieRaportuMagazynowegoResult SummaryReport { get; set; }
        public List<FmWynikRaportu.Kolumna> Kolumny { get; set; }
    }

    public class InventoryReportGenerator
    {
        public GeneratorRaportuMagazynowegoResult WygenerujRaport(IInventoryQueryInput input)
        {
            // TotalStockFrom is -1 when the total-stock box is unchecked.
            // MomentStanuMagazynowegoId is cast straight to TimeStockReport without a range check.
            var query = new DepotStockReportQuery
            {
                DepotId = input.SelectedWarehouseId,
                Prefixes = input.WybranePrefiksy,
                HasNonZeroStockLevels = input.IsOnlyNonZero,
                HasSummary = input.CzyZaznaczonePodsumowanie,
                TotalStockFrom = input.CzyZaznaczonyStanCalkowity ? input.WybranaWartoscStanuCalkowitego : -1,
                SelectedColumns = input.SelectedColumnNames.ToArray(),
                GoodsAvailability = GetAvailabilityOfGoods(input),
                TimeStockReport = (TimeStockReport)input.MomentStanuMagazynowegoId,
                StockingType = GetStockingType(input),
            };

            string[] output = new ZWRaport().GenerateStockReport(query);
            // The summary receives only the prefixes, the warehouse and the non-zero flag, so the
            // other filters do not change it.
            var summaryReport = new GeneratorPodsumowaniaRaportuMagazynowego()
                    .PodsumowanieRaportuMagazynowego(input.WybranePrefiksy, input.SelectedWarehouseId, input.IsOnlyNonZero);

            var kolumny = PobierzKolumnyDlaWynikuRaportu(input.SelectedColumnNames);

            return new GeneratorRaportuMagazynowegoResult
            {
                Output = output,
                SummaryReport = summaryReport,
                Kolumny = kolumny
            };
        }

        /// <summary>
        /// Both boxes give both flags, and the commission box alone gives only its flag. The other
        /// box alone, or neither box, gives OmitAdditionalStockWhenZero.
        /// </summary>
        private StockingType GetStockingType(IInventoryQueryInput input)
        {
            const StockingType omitCommissionStockWhenZero = StockingType.OmitCommissionStockWhenZero;
            const StockingType omitAdditionalStockWhenZero = StockingType.OmitAdditionalStockWhenZero;
            if (input.CzyZaznaczonyStanKomisowy && input.CzyZaznaczonyStanKupiony)
            {
                return omitCommissionStockWhenZero | omitAdditionalStockWhenZero;
            }

            if (input.CzyZaznaczonyStanKomisowy)
            {
                return omitCommissionStockWhenZero;
            }

            return omitAdditionalStockWhenZero;
        }

        /// <summary>
        /// Active takes precedence when both boxes are ticked; with neither ticked, both flags are
        /// combined.
        /// </summary>
        private GoodsAvailability GetAvailabilityOfGoods(IInventoryQueryInput input)
        {
            bool selectedOnlyActive = input.CzyZaznaczoneAktywne;
            bool selectedOnlyNonActive = input.CzyZaznaczoneNieaktywne;
            if (selectedOnlyActive)
            {
                return GoodsAvailability.Active;
            }
            if (selectedOnlyNonActive)
            {
                return GoodsAvailability.Inactive;
            }
            return GoodsAvailability.Active | GoodsAvailability.Inactive;
        }

        /// <summary>
        /// Every name gets a column; names not matched below keep String sort and a false flag.
        /// </summary>
        public List<FmWynikRaportu.Kolumna> PobierzKolumnyDlaWynikuRaportu(List<String> selectedColumnNames)
        {
            List<FmWynikRaportu.Kolumna> columns = new List<FmWynikRaportu.Kolumna>();
            foreach (string selectedColumnName in selectedColumnNames)
            {
                Komponenty.TreeList.SortDataType sortDataType = Komponenty.TreeList.SortDataType.String;
                bool czyKolumnaOkreslaIloscLubKaucje = false;
                switch (selectedColumnName)
                {
                    // These names sort as Int, and they are the only ones passed true as the third
                    // constructor argument.
                    case "Stan_Depozytow":
                    case "Stan_Calkowity":
                    case "Stan_Wz":
                    case "Stan_PzW":
                    case "Ilosc_W_Opakowaniu":
                    case "Ilosc_Sprzedazna":
                        sortDataType = Komponenty.TreeList.SortDataType.Int;
                        czyKolumnaOkreslaIloscLubKaucje = true;
                        break;
                    // These also sort as Int, price and VAT columns included, but keep the flag
                    // false.
                    case "Wartosc_Kaucji":
                    case "Stan_Minimalny":
                    case "Cena_Zbytu_Netto":
                    case "Cena_Zakupu_Netto_Pln":
                    case "Cena_Zbytu_Netto_Pln":
                    case "Stawka_Vat":
                    case "Cena_Bazowa":
                    case "Stan_Maksymalny":
                    case "Cena_detal_MP_PLN":
                        sortDataType = Komponenty.TreeList.SortDataType.Int;
                        break;
                    case "Data_Zalozenia":
                    case "Data_Pierwszej_Aktualizacji":
                        sortDataType = Komponenty.TreeList.SortDataType.DateTime;
                        break;
                }

                columns.Add(new FmWynikRaportu.Kolumna(selectedColumnName, sortDataType, czyKolumnaOkreslaIloscLubKaucje));
            }

            return columns;
        }
    }
}
