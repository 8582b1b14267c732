/*
 * Maps each report column key to the SQL select fragment that reads it for the current warehouse
 * state. Fragments qualified with a. read from the table the enclosing query aliases as a, and
 * those with m. from the one aliased m. Several fragments carry their own alias, such as StawkaVat
 * or TowarKaucjowany, and that alias is what an outer select reads back.
 * ColumnSelectQueryLoader.WczytajListe consumes the result, so each key here must match one of its
 * case labels.
 */
using System.Collections.Generic;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    public class BiezacaChwilaColumnsLoader : IMomentStanuColumnLoader
    {
        /// <summary>
        /// Builds a new dictionary on every call. Dictionary.Add throws on a repeated key, so each
        /// key may appear only once.
        /// </summary>
        public Dictionary<string, string> LoadColumns()
        {
            Dictionary<string, string> columns = new Dictionary<string, string>();
            columns.Add("Prefiks", "a.prefiks");
            columns.Add("Indeks", "a.indeks");
            columns.Add("Indeks_2", "a.indeks_2");
            columns.Add("Stan_Calkowity", "m.stan_calkowity");
            columns.Add("Stan_Depozytow", "m.stan_rezerwacji stan_depozytow");
            columns.Add("Stan_Wz", "m.stan_wz");
            // Yields 'N' when the deposit is null or zero and 'T' otherwise, so null and 0 read
            // the same.
            columns.Add("Towar_Kaucjowany", "case coalesce(a.kaucja, 0) when 0 then 'N' else 'T' end TowarKaucjowany");
            columns.Add("Wartosc_Kaucji", "a.kaucja wartosc_kaucji");
            columns.Add("Cena_Zakupu_Netto_Pln", "m.cena_zakupu_srednia cena_zakupu_netto_pln");
            columns.Add("Cena_Zbytu_Netto", "a.podstawowa_cena_zbytu cena_zbytu_netto");
            columns.Add("Waluta_Zbytu", "a.nr_waluty_zbytu walutazbytu");
            // One key expands to three columns here. Price, currency number and prefix are
            // returned raw, so the price in the home currency can be assembled later.
            columns.Add("Cena_Zbytu_Netto_Pln", "a.prefiks prefiksCenyZbytu, a.podstawowa_cena_zbytu, a.nr_waluty_zbytu nrWalutyZbytu");
            columns.Add("Stawka_Vat", "(select s.procent_vat from s_stawka_vat s where s.nr_stawki_vat = a.nr_stawki_vat) StawkaVat");
            columns.Add("Jednostka_Miary", "(select j.oznaczenie from s_jednostka_miary j where j.nr_jednostki_miary = a.nr_jednostki_miary) JednostkaMiary");
            columns.Add("Grupa_Rabatowa", "(select g.nazwa_grupy from grupa_rabatowa g where g.gr_id = a.nr_grupy_rabatowej) GrupaRabatowa");
            columns.Add("Id_Grupy_Rabatowej", "a.nr_grupy_rabatowej id_grupy_rabatowej");
            columns.Add("Dostawca_Wiodacy", "(select k.skrot from kontrahent k where k.kontr_id = a.id_dostawcy_wiodacego) DostawcaWiodacy");
            columns.Add("Producent", "a.producent");
            columns.Add("Lokalizacja", "m.lokalizacja");
            // Replaces semicolons with commas and CR, LF and pipe characters with spaces, so one
            // text value stays on one line. For example, "a;b|c" becomes "a,b c". The next three
            // entries apply the same chain.
            columns.Add("Nazwa", "replace(replace(replace(replace(a.nazwa,';',','),chr(10), ' '),chr(13),' '),'|',' ') nazwa");
            columns.Add("Opis", "replace(replace(replace(replace(a.opis,';',','),chr(10), ' '),chr(13),' '),'|',' ') opis");
            columns.Add("Nr_Oryginalu", "replace(replace(replace(replace(a.nr_oryginalu,';',','),chr(10), ' '),chr(13),' '),'|',' ') nr_oryginalu");
            columns.Add("Nr_Dostawcy", "replace(replace(replace(replace(a.nr_dostawcy,';',','),chr(10), ' '),chr(13),' '),'|',' ') nr_dostawcy");
            columns.Add("Nr_Motonet", "a.nr_motonet");
            columns.Add("Nr_Hbase", "null nr_hbase");
            columns.Add("Cena_Bazowa", "a.cena_bazowa");
            columns.Add("Waluta_Ceny_Bazowej", "a.nr_waluty_bazowej WalutaCenyBazowej");
            columns.Add("Rotacja", "a.rotacja");
            columns.Add("Stan_Minimalny", "m.stan_minimalny");
            columns.Add("Stan_Maksymalny", "m.stan_maksymalny");
            columns.Add("Ilosc_W_Opakowaniu", "a.ilosc_w_opakowaniu");
            columns.Add("Ilosc_Sprzedazna", "a.ilosc_sprzedazna");
            columns.Add("Data_Zalozenia", "date(a.data_zalozenia) DataZalozenia");
            columns.Add("Data_Pierwszej_Aktualizacji", "data_pierwszej_pz data_pierwszej_aktualizacji");
            columns.Add("Aktywny", "a.aktywny");
            columns.Add("Bank_Zastawu", "a.bank_zastawu");
            columns.Add("Taryfa_Celna", "a.taryfa_celna");
            columns.Add("Menedzer_Produktu", "(select u.nazwisko_imie from uzytkownik u where u.uzyt_id = a.manager_uzyt_id) MenadzerProduktu");
            columns.Add("Wyprzedaz", "a.wyprzedaz");
            columns.Add("Waga", "a.waga");
            // The four barcode entries hold plain column names. WczytajListe still looks them up
            // by key but never adds them to the inner select.
            columns.Add("Kod_MP", "kod_mp");
            columns.Add("Kod_EAN", "kod_ean");
            columns.Add("Kod_UPC", "kod_upc");
            columns.Add("Zastepnik", "(SELECT zas.indeks FROM artykul zas WHERE zas.art_id = a.id_zastepnika) Zastepnik");
            columns.Add("Cena_detal_MP_PLN", "a.cena_detal_mp_pln");
            // Sums ilosc_na_stanie over positions of documents whose rodzaj is '(' for the same
            // warehouse and article. When there are no matching rows the sum is null.
            columns.Add("Stan_PzW", "(SELECT sum(p.ilosc_na_stanie) ilosc_na_stanie FROM  pozycja p join dokument_mag d on p.dokmag_id = d.dokmag_id and d.rodzaj = '(' and nr_magazynu = m.nr_magazynu and p.art_id = a.art_id) stan_pzw");
            columns.Add("Kod_PBR", "pbr");

            // Automatyczne_Wzd exists as a key only when this setting is on. Selecting it while
            // the setting is off fails in WczytajListe's dictionary lookup.
            if (CLOgolne.AutomatyczneWzd)
            {
                columns.Add("Automatyczne_Wzd", "a.automatyczne_wzd");
            }
            return columns;
        }
    }
}
