/*
 * Supplies the column map for day-start stock reports. Each key is a column name offered to the
 * report, and each value is the SQL select expression, with an alias where given, that produces
 * it. Keys such as Stan_Calkowity match the names InventoryReportGenerator uses to pick sort
 * types. A new dictionary is built on each call, and the Automatyczne_Wzd entry is added only when
 * CLOgolne.AutomatyczneWzd is set.
 */
using SelroTro.Ogolne;
using System.Collections.Generic;

namespace SelroTro.Raporty
{
    public class PoczatekDniaColumnsLoader : IMomentStanuColumnLoader
    {
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each name may appear only once.
        /// </summary>
        public Dictionary<string, string> LoadColumns()
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            // Expressions prefixed a. or sm. need those table aliases in the query that embeds
            // them, and unprefixed names must resolve there without ambiguity.
            columns.Add("Prefiks", "a.prefiks");
            columns.Add("Indeks", "a.indeks");
            columns.Add("Indeks_2", "a.indeks_2");
            columns.Add("Stan_Calkowity", "stan_calkowity");
            columns.Add("Stan_Depozytow", "stan_depozytow");
            columns.Add("Stan_Wz", "stan_wz");
            // A word after the expression renames the selected column, e.g. TowarKaucjowany.
            columns.Add("Towar_Kaucjowany", "towar_kaucjowany TowarKaucjowany");
            columns.Add("Wartosc_Kaucji", "wartosc_kaucji");
            columns.Add("Cena_Zakupu_Netto_Pln", "cena_zakupu_netto_pln");
            columns.Add("Cena_Zbytu_Netto", "cena_zbytu_netto");
            columns.Add("Waluta_Zbytu", "waluta_zbytu");
            columns.Add("Cena_Zbytu_Netto_Pln", "cena_zbytu_netto_pln");
            columns.Add("Stawka_Vat", "stawka_vat StawkaVat");
            columns.Add("Jednostka_Miary", "jednostka_miary JednostkaMiary");
            columns.Add("Grupa_Rabatowa", "grupa_rabatowa GrupaRabatowa");
            columns.Add("Id_Grupy_Rabatowej", "id_grupy_rabatowej");
            columns.Add("Dostawca_Wiodacy", "a.dostawca_wiodacy DostawcaWiodacy");
            columns.Add("Producent", "a.producent");
            columns.Add("Lokalizacja", "lokalizacja");
            // Free-text fields have ';' replaced with ',' and line feed, carriage return and '|'
            // replaced with spaces, so no value can split a semicolon- or pipe-separated line.
            columns.Add("Nazwa", "replace(replace(replace(replace(a.nazwa,';',','),chr(10), ' '),chr(13),' '),'|',' ') nazwa");
            columns.Add("Opis", "replace(replace(replace(replace(a.opis,';',','),chr(10), ' '),chr(13),' '),'|',' ') opis");
            columns.Add("Nr_Oryginalu", "replace(replace(replace(replace(a.nr_oryginalu,';',','),chr(10), ' '),chr(13),' '),'|',' ') nr_oryginalu");
            columns.Add("Nr_Dostawcy", "replace(replace(replace(replace(a.nr_dostawcy,';',','),chr(10), ' '),chr(13),' '),'|',' ') nr_dostawcy");
            columns.Add("Nr_Motonet", "a.nr_motonet");
            columns.Add("Nr_Hbase", "nr_hbase");
            columns.Add("Cena_Bazowa", "a.cena_bazowa");
            columns.Add("Waluta_Ceny_Bazowej", "waluta_ceny_bazowej");
            columns.Add("Rotacja", "a.rotacja");
            columns.Add("Stan_Minimalny", "stan_minimalny");
            columns.Add("Stan_Maksymalny", "stan_maksymalny");
            columns.Add("Ilosc_W_Opakowaniu", "a.ilosc_w_opakowaniu");
            columns.Add("Ilosc_Sprzedazna", "a.ilosc_sprzedazna");
            columns.Add("Data_Zalozenia", "a.data_zalozenia DataZalozenia");
            columns.Add("Data_Pierwszej_Aktualizacji", "data_pierwszej_aktualizacji");
            columns.Add("Aktywny", "a.aktywny");
            columns.Add("Bank_Zastawu", "a.bank_zastawu");
            columns.Add("Taryfa_Celna", "a.taryfa_celna");
            columns.Add("Menedzer_Produktu", "menedzer_produktu MenadzerProduktu");
            columns.Add("Wyprzedaz", "a.wyprzedaz");
            columns.Add("Waga", "sm.waga");
            // A correlated subquery returns the indeks of the article whose art_id equals
            // id_zastepnika.
            columns.Add("Zastepnik", "(SELECT zas.indeks FROM artykul zas WHERE zas.art_id = a.id_zastepnika) Zastepnik");
            columns.Add("Cena_detal_MP_PLN", "sm.cena_detal_mp_pln");
            columns.Add("Stan_PzW", "stan_PzW");
            if (CLOgolne.AutomatyczneWzd)
            {
                columns.Add("Automatyczne_Wzd", "a.automatyczne_wzd");
            }

            return columns;
        }
    }
}
