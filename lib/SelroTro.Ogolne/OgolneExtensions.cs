using System;
using System.Globalization;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Zamiana wartości z bazy, list i pól tekstowych na liczby i daty.
    /// </summary>
    public static class OgolneExtensions
    {
        public static bool IsNotEmpty(this string tekst)
        {
            return !string.IsNullOrEmpty(tekst);
        }

        /// <summary>
        /// Tekst czytany jest w bieżącej kulturze; null daje DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(this object wartosc)
        {
            return Convert.ToDateTime(wartosc);
        }

        /// <summary>
        /// Null, DBNull i tekst, który nie jest liczbą, dają 0. W tekście pomijane są spacje
        /// (także twarde) grupujące cyfry, a przecinek i kropka oznaczają część dziesiętną, więc
        /// "1 234,50" i "1234.5" dają 1234,5. Inne obiekty (np. komórki list) czytane są przez
        /// ToString().
        /// </summary>
        public static decimal ToDecimal(this object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return 0;
            if (wartosc is IConvertible && !(wartosc is string))
                return Convert.ToDecimal(wartosc);

            decimal liczba;
            string tekst = wartosc.ToString().Replace(" ", "").Replace("\u00A0", "").Replace(',', '.');
            decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out liczba);
            return liczba;
        }

        /// <summary>
        /// Działa też dla wartości wyliczeń. Null i DBNull dają 0.
        /// </summary>
        public static int ToInt(this object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value)
                return 0;
            return Convert.ToInt32(wartosc);
        }
    }
}
