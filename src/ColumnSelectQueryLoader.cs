/*
 * Turns a list of selected report column names into two comma-terminated SQL select lists: one for
 * an inner select and one for the outer select that reads from it under the alias t. The
 * constructor fixes three settings, the two stock flags and the moment id, and these decide the
 * variant of some columns. WczytajListe walks the names in order and appends fragments in that
 * same order. Most names copy their inner fragment from the supplied dictionary and read back a
 * plain t. column. A few build a tagged string or a barcode subquery in the outer select instead.
 */
using System;
using System.Collections.Generic;

namespace SelroTro.Raporty
{
    public class ColumnSelectQueryLoader
    {
        /// <summary>
        /// Stan_Calkowity reads only this flag and _czyStanKupiony. A null total is kept as null
        /// only when both are true.
        /// </summary>
        private bool _czyStanKomisowy;
        private bool _czyStanKupiony;
        /// <summary>
        /// Zero selects the tagged-string variant for the currency and sale-price columns. Any
        /// other value reads ready-made columns from the inner select.
        /// </summary>
        private int _momentStanuMagazynowegoId;

        public ColumnSelectQueryLoader(bool czyStanKomisy, bool czyStanKupiony, int momentStanuMagazynowegoId)
        {
            _czyStanKomisowy = czyStanKomisy;
            _czyStanKupiony = czyStanKupiony;
            _momentStanuMagazynowegoId = momentStanuMagazynowegoId;
        }

        /// <summary>
        /// Both strings are only appended to, and every fragment ends with a comma. A non-empty
        /// list therefore leaves a trailing comma at the end of each string. An empty list returns
        /// the object as constructed.
        /// </summary>
        public QueriesForSelects WczytajListe(List<String> selectedColumnNames, Dictionary<string, string> selectedColumnsQueriesForInnerSelect)
        {
            QueriesForSelects query = new QueriesForSelects();

            foreach (string columnName in selectedColumnNames)
            {
                // The lookup runs before the switch, so each name needs a dictionary key even if
                // its case ignores the fragment. This includes the barcode cases. A missing key
                // throws KeyNotFoundException.
                string selectQueryForInnerSelect = selectedColumnsQueriesForInnerSelect[columnName];
                switch (columnName)
                {
                    case "Prefiks":
                        query.SelectedColumnsQueriesForMainSelect += "t.prefiks,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Indeks":
                        query.SelectedColumnsQueriesForMainSelect += "t.indeks,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Indeks_2":
                        query.SelectedColumnsQueriesForMainSelect += "t.indeks_2,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Stan_Calkowity":
                        // With both flags true the total is passed through unchanged, nulls
                        // included. In every other combination coalesce turns a null total into 0.
                        if (_czyStanKomisowy && _czyStanKupiony)
                        {
                            query.SelectedColumnsQueriesForMainSelect += "t.stan_calkowity,";
                        }
                        else
                        {
                            query.SelectedColumnsQueriesForMainSelect += "coalesce(t.stan_calkowity, 0) stan_calkowity,";
                        }

                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Stan_Depozytow":
                        query.SelectedColumnsQueriesForMainSelect += "t.stan_depozytow,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Stan_Wz":
                        query.SelectedColumnsQueriesForMainSelect += "t.stan_wz,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Towar_Kaucjowany":
                        query.SelectedColumnsQueriesForMainSelect += "t.TowarKaucjowany,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Wartosc_Kaucji":
                        query.SelectedColumnsQueriesForMainSelect += "t.wartosc_kaucji,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Cena_Zakupu_Netto_Pln":
                        query.SelectedColumnsQueriesForMainSelect += "t.cena_zakupu_netto_pln,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Cena_Zbytu_Netto":
                        query.SelectedColumnsQueriesForMainSelect += "t.cena_zbytu_netto,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Waluta_Zbytu":
                        // When the moment id is 0, the inner select returns the raw currency
                        // number as wal. The outer select prefixes it with a tag, so currency
                        // number 3 comes out as "WalutaZbytu^3". The dictionary fragment is then
                        // unused.
                        if (_momentStanuMagazynowegoId == 0)
                        {
                            query.SelectedColumnsQueriesForMainSelect += "'WalutaZbytu^'||t.wal WalutaZbytu,";
                            query.SelectedColumnsQueriesForInnerSelect += "a.nr_waluty_zbytu wal,";
                        }
                        else
                        {
                            query.SelectedColumnsQueriesForMainSelect += "t.waluta_zbytu,";
                            query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        }
                        break;
                    case "Cena_Zbytu_Netto_Pln":
                        if (_momentStanuMagazynowegoId == 0)
                        {
                            // Joins price, currency number and prefix with ^ after a tag. For
                            // price 12.5, currency 1 and prefix AB the value is
                            // "CenaZbytuPln^12.5^1^AB". The inner select must supply exactly the
                            // three names used here, which the next line adds.
                            query.SelectedColumnsQueriesForMainSelect += "'CenaZbytuPln^'||t.podstawowa_cena_zbytu ||'^'|| t.nr_waluty_zbytu ||'^'|| prefiksCenyZbytu CenaZbytuPln,";
                            query.SelectedColumnsQueriesForInnerSelect += "a.podstawowa_cena_zbytu,a.nr_waluty_zbytu,a.prefiks prefiksCenyZbytu,";
                        }
                        else
                        {
                            query.SelectedColumnsQueriesForMainSelect += "t.cena_zbytu_netto_pln CenaZbytuPln,";
                            query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        }

                        break;
                    case "Stawka_Vat":
                        query.SelectedColumnsQueriesForMainSelect += "t.StawkaVat,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Jednostka_Miary":
                        query.SelectedColumnsQueriesForMainSelect += "t.JednostkaMiary,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Grupa_Rabatowa":
                        query.SelectedColumnsQueriesForMainSelect += "t.GrupaRabatowa,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Id_Grupy_Rabatowej":
                        query.SelectedColumnsQueriesForMainSelect += "t.id_grupy_rabatowej,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Dostawca_Wiodacy":
                        query.SelectedColumnsQueriesForMainSelect += "t.DostawcaWiodacy,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Producent":
                        query.SelectedColumnsQueriesForMainSelect += "t.producent,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Lokalizacja":
                        query.SelectedColumnsQueriesForMainSelect += "t.lokalizacja,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Nazwa":
                        query.SelectedColumnsQueriesForMainSelect += "t.nazwa,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Opis":
                        query.SelectedColumnsQueriesForMainSelect += "t.opis,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Nr_Oryginalu":
                        query.SelectedColumnsQueriesForMainSelect += "t.nr_oryginalu,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Nr_Dostawcy":
                        query.SelectedColumnsQueriesForMainSelect += "t.nr_dostawcy,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Nr_Motonet":
                        query.SelectedColumnsQueriesForMainSelect += "t.nr_motonet,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Nr_Hbase":
                        // This one has no t. qualifier; the name must resolve unambiguously in the
                        // outer select.
                        query.SelectedColumnsQueriesForMainSelect += "nr_hbase,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Cena_Bazowa":
                        query.SelectedColumnsQueriesForMainSelect += "t.cena_bazowa,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Waluta_Ceny_Bazowej":
                        if (_momentStanuMagazynowegoId == 0)
                        {
                            // Same tagging as the sale currency, but the inner alias is walB so
                            // that both currency columns can be selected together without
                            // clashing.
                            query.SelectedColumnsQueriesForMainSelect += "'WalutaCenyBazowej^'||t.walB WalutaCenyBazowej,";
                            query.SelectedColumnsQueriesForInnerSelect += "a.nr_waluty_bazowej walB,";
                        }
                        else
                        {
                            query.SelectedColumnsQueriesForMainSelect += "t.Waluta_Ceny_Bazowej,";
                            query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        }
                        break;
                    case "Rotacja":
                        query.SelectedColumnsQueriesForMainSelect += "t.rotacja,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Stan_Minimalny":
                        query.SelectedColumnsQueriesForMainSelect += "t.stan_minimalny,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Stan_Maksymalny":
                        query.SelectedColumnsQueriesForMainSelect += "t.stan_maksymalny,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Ilosc_W_Opakowaniu":
                        query.SelectedColumnsQueriesForMainSelect += "t.ilosc_w_opakowaniu,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Ilosc_Sprzedazna":
                        query.SelectedColumnsQueriesForMainSelect += "t.ilosc_sprzedazna,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Data_Zalozenia":
                        query.SelectedColumnsQueriesForMainSelect += "t.DataZalozenia,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Data_Pierwszej_Aktualizacji":
                        query.SelectedColumnsQueriesForMainSelect += "t.data_pierwszej_aktualizacji,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Aktywny":
                        query.SelectedColumnsQueriesForMainSelect += "t.aktywny,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Bank_Zastawu":
                        query.SelectedColumnsQueriesForMainSelect += "t.bank_zastawu,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Taryfa_Celna":
                        query.SelectedColumnsQueriesForMainSelect += "t.taryfa_celna,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Menedzer_Produktu":
                        query.SelectedColumnsQueriesForMainSelect += "t.MenadzerProduktu,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Wyprzedaz":
                        query.SelectedColumnsQueriesForMainSelect += "t.wyprzedaz,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Waga":
                        query.SelectedColumnsQueriesForMainSelect += "t.waga,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Kod_MP":
                        // The barcode cases add nothing to the inner select. They aggregate every
                        // code of one type for t.art_id into a single string separated by ", ". An
                        // article with no code of that type gets an empty string, because
                        // array_to_string of an empty array is empty.
                        query.SelectedColumnsQueriesForMainSelect += "(select array_to_string(array(select kod_kreskowy from artykul_kodkreskowy where art_id=t.art_id and typ='MP'), ', ')) kod_mp ,";
                        break;
                    case "Kod_EAN":
                        query.SelectedColumnsQueriesForMainSelect += "(select array_to_string(array(select kod_kreskowy from artykul_kodkreskowy where art_id=t.art_id and typ='EAN'), ', ')) kod_ean ,";
                        break;
                    case "Kod_PBR":
                        query.SelectedColumnsQueriesForMainSelect += "(select array_to_string(array(select kod_kreskowy from artykul_kodkreskowy where art_id=t.art_id and typ='PBR'), ', ')) kod_pbr ,";
                        break;
                    case "Kod_UPC":
                        query.SelectedColumnsQueriesForMainSelect += "(select array_to_string(array(select kod_kreskowy from artykul_kodkreskowy where art_id=t.art_id and typ='UPC'), ', ')) kod_upc ,";
                        break;
                    case "Zastepnik":
                        query.SelectedColumnsQueriesForMainSelect += "t.zastepnik,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Stan_PzW":
                        // Coalesce turns a null sum, meaning no matching positions, into 0 in the
                        // output.
                        query.SelectedColumnsQueriesForMainSelect += "coalesce(t.stan_pzw,0) stan_pzw,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Cena_detal_MP_PLN":
                        query.SelectedColumnsQueriesForMainSelect += "t.cena_detal_mp_pln,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    case "Automatyczne_Wzd":
                        query.SelectedColumnsQueriesForMainSelect += "t.automatyczne_wzd,";
                        query.SelectedColumnsQueriesForInnerSelect += selectQueryForInnerSelect + ",";
                        break;
                    // Only names with a case above are accepted. Any other selected name throws.
                    default:
                        // Reached only for a name that has a dictionary key but no case. A name
                        // with no dictionary key fails earlier, at the lookup.
                        throw new ArgumentException("selectedColumnName");
                }
            }

            return query;
        }


    }
}
