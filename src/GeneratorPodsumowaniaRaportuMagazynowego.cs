/*
 * Runs ZWRaport.RaportMagazynPodsumowanie for a prefix, warehouse and non-zero flag. It copies the
 * srednia_cena column into WartoscMagazynu and stancalkowity into IloscTowaru.
 */
using SelroTro.Zwrotnica;
using System;
using System.Data;


namespace SelroTro.Raporty
{
    public class GeneratorPodsumowaniaRaportuMagazynowego
    {
        private const string SredniaCena = "srednia_cena";
        private const string StanCalkowity = "stancalkowity";

        public PodsumowanieRaportuMagazynowegoResult PodsumowanieRaportuMagazynowego(
            string prefiks, int magazynId, bool czyTylkoNiezerowe)
        {
            PodsumowanieRaportuMagazynowegoResult podsumowanieResult = new PodsumowanieRaportuMagazynowegoResult();
            ZWRaport zWRaport = new ZWRaport();
            DataTable dataTable = zWRaport.RaportMagazynPodsumowanie(prefiks, magazynId, czyTylkoNiezerowe);

            // With several rows, the last non-null value wins, and no rows leave both at 0.
            // Decimal.Parse reads the cell's string form in the current culture.
            foreach (DataRow row in dataTable.Rows)
            {
                if (!row.IsNull(SredniaCena))
                {
                    podsumowanieResult.WartoscMagazynu = Decimal.Parse(row[SredniaCena].ToString());
                }
                if (!row.IsNull(StanCalkowity))
                {
                    podsumowanieResult.IloscTowaru = Decimal.Parse(row[StanCalkowity].ToString());
                }
            }
            return podsumowanieResult;
        }
    }
}
