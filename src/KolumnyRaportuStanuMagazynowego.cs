/*
 * Defines string constants, each equal to its own identifier, gathered in one static class so
 * every key is spelled in a single place.
 */
namespace SelroTro.Raporty
{
    /// <summary>
    /// Being static, the class cannot be instantiated. Its members are const, so their values are
    /// copied into calling code at compile time, and a changed value takes effect there only after
    /// that code is rebuilt.
    /// </summary>
    public static class KolumnyRaportuStanuMagazynowego
    {
        public const string  Prefiks = "Prefiks";
        public const string Indeks = "Indeks";
        /// <summary>
        /// Indeks and Indeks_2 are separate keys; the suffix is part of the text, so the two never
        /// match each other.
        /// </summary>
        public const string Indeks_2 = "Indeks_2";
        public const string Stan_Calkowity = "Stan_Calkowity";
        public const string Stan_Depozytow = "Stan_Depozytow";
        public const string Stan_Wz = "Stan_Wz";
        public const string Towar_Kaucjowany = "Towar_Kaucjowany";
        public const string Wartosc_Kaucji = "Wartosc_Kaucji";
        public const string Cena_Zakupu_Netto_Pln = "Cena_Zakupu_Netto_Pln";
        public const string Cena_Zbytu_Netto = "Cena_Zbytu_Netto";
        public const string Waluta_Zbytu = "Waluta_Zbytu";
        public const string Cena_Zbytu_Netto_Pln = "Cena_Zbytu_Netto_Pln";
        public const string Stawka_Vat = "Stawka_Vat";
        public const string Jednostka_Miary = "Jednostka_Miary";
        public const string Grupa_Rabatowa = "Grupa_Rabatowa";
        public const string Id_Grupy_Rabatowej = "Id_Grupy_Rabatowej";
        public const string Dostawca_Wiodacy = "Dostawca_Wiodacy";
        public const string Producent = "Producent";
        public const string Lokalizacja = "Lokalizacja";
        public const string Nazwa = "Nazwa";
        public const string Opis = "Opis";
        public const string Nr_Oryginalu = "Nr_Oryginalu";
        public const string Nr_Dostawcy = "Nr_Dostawcy";
        public const string Nr_Motonet = "Nr_Motonet";
        public const string Nr_Hbase = "Nr_Hbase";
        public const string Cena_Bazowa = "Cena_Bazowa";
        public const string Waluta_Ceny_Bazowej = "Waluta_Ceny_Bazowej";
        public const string Rotacja = "Rotacja";
        public const string Stan_Minimalny = "Stan_Minimalny";
        public const string Stan_Maksymalny = "Stan_Maksymalny";
        public const string Ilosc_W_Opakowaniu = "Ilosc_W_Opakowaniu";
        public const string Ilosc_Sprzedazna = "Ilosc_Sprzedazna";
        public const string Data_Zalozenia = "Data_Zalozenia";
        public const string Data_Pierwszej_Aktualizacji = "Data_Pierwszej_Aktualizacji";
        public const string Aktywny = "Aktywny";
        public const string Bank_Zastawu = "Bank_Zastawu";
        public const string Taryfa_Celna = "Taryfa_Celna";
        public const string Menedzer_Produktu = "Menedzer_Produktu";
        public const string Wyprzedaz = "Wyprzedaz";
        public const string Waga = "Waga";
        public const string Zastepnik = "Zastepnik";
        /// <summary>
        /// Unlike Cena_Zbytu_Netto_Pln, this name ends in capital PLN and has lowercase detal.
        /// Ordinal, case-sensitive comparisons treat such spellings as different strings, so this
        /// exact casing must be kept.
        /// </summary>
        public const string Cena_detal_MP_PLN = "Cena_detal_MP_PLN";
        public const string Stan_PzW = "Stan_PzW";
        public const string Kod_PBR = "Kod_PBR";
        public const string Automatyczne_Wzd = "Automatyczne_Wzd";
        public const string Kod_MP = "Kod_MP";
        public const string Kod_EAN = "Kod_EAN";
        /// <summary>
        /// Because each value equals its identifier, nameof on any of these members yields the same
        /// text as the constant itself.
        /// </summary>
        public const string Kod_UPC = "Kod_UPC";

    }
}
