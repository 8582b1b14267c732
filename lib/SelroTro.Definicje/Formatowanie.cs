using System;
using System.Globalization;
using SelroTro.Ogolne;

namespace SelroTro.Definicje
{
    /// <summary>
    /// Tekst liczb, kwot i dat do list i eksportu. Liczby mają znak dziesiętny bieżącej kultury
    /// (program działa w pl-PL), więc wracają przez decimal.Parse; kwoty i ceny grupują cyfry
    /// zwykłą spacją. Wartości null i DBNull dają pusty tekst.
    /// </summary>
    public static class Formatowanie
    {
        private static NumberFormatInfo Liczby
        {
            get
            {
                NumberFormatInfo liczby = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
                liczby.NumberGroupSeparator = " ";
                return liczby;
            }
        }

        private static bool Pusta(object wartosc)
        {
            return wartosc == null || wartosc == DBNull.Value || wartosc.ToString().Trim() == "";
        }

        /// <summary>
        /// Dwa miejsca po przecinku, np. 1234.5 daje "1 234,50".
        /// </summary>
        public static string DajWartosc(decimal wartosc)
        {
            return wartosc.ToString("#,##0.00", Liczby);
        }

        public static string DajWartosc(object wartosc)
        {
            return Pusta(wartosc) ? "" : DajWartosc(wartosc.ToDecimal());
        }

        /// <summary>
        /// Od dwóch do czterech miejsc po przecinku, np. 12.3456 daje "12,3456".
        /// </summary>
        public static string DajCene(decimal cena)
        {
            return cena.ToString("#,##0.00##", Liczby);
        }

        /// <summary>
        /// Bez grupowania i zbędnych zer, np. 0 daje "0", a 2.500 daje "2,5".
        /// </summary>
        public static string DajIlosc(decimal ilosc)
        {
            return ilosc.ToString("0.###", Liczby);
        }

        public static string DajIlosc(object ilosc)
        {
            return Pusta(ilosc) ? "" : DajIlosc(ilosc.ToDecimal());
        }

        public static string DajKrotkaData(DateTime data)
        {
            return data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static string DajKrotkaData(object data)
        {
            return Pusta(data) ? "" : DajKrotkaData(Convert.ToDateTime(data));
        }

        public static string DajTekst(object wartosc)
        {
            return Convert.ToString(wartosc).Trim();
        }

        /// <summary>
        /// Zamienia znaki końca wiersza na spacje, żeby tekst (np. wiersz CSV) był jednym wierszem.
        /// </summary>
        public static string DajTekst_RN(string tekst)
        {
            return tekst.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}
