/*
 * Static properties read appSettings once, when the class is first used, and fall back to built-in
 * defaults when a key is missing. A key that is present but cannot be parsed as int, bool or the
 * enum makes that first use throw. The class also holds helpers for month names and base
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Ustawienia programu (appSettings w App.config) i wspólne funkcje pomocnicze.
    /// </summary>
    public class CLOgolne
    {
        private static readonly string[] Miesiace = { "Styczeń", "Luty", "Marzec", "Kwiecień", "Maj", "Czerwiec",
            "Lipiec", "Sierpień", "Wrzesień", "Październik", "Listopad", "Grudzień" };

        public static string NazwaAplikacji { get; } = Ustawienie("NazwaAplikacji", "Raporty");
        public static int AktualnieWybranaFilia { get; set; }
        public static int WalutaDomyslna { get; } = int.Parse(Ustawienie("WalutaDomyslna", "1"));
        public static bool Komis { get; set; } = bool.Parse(Ustawienie("Komis", "false"));
        public static bool AutomatyczneWzd { get; set; } = bool.Parse(Ustawienie("AutomatyczneWzd", "false"));
        public static bool KsztaltowanieCenyRabat { get; set; } = bool.Parse(Ustawienie("KsztaltowanieCenyRabat", "false"));
        public static bool NettoBrutto { get; set; } = bool.Parse(Ustawienie("NettoBrutto", "true"));
        /// <summary>
        /// Enum.Parse is case-sensitive here, so the setting must match a ZwrotnicaRodzaj name
        /// exactly, such as "Brak".
        /// </summary>
        public static ZwrotnicaRodzaj KierunekDane { get; } = (ZwrotnicaRodzaj)Enum.Parse(typeof(ZwrotnicaRodzaj), Ustawienie("KierunekDane", "Brak"));
        public static string SciezkaRaportow { get; } = Ustawienie("SciezkaRaportow", "Raporty");
        public static string SciezkaFaPDF { get; } = Ustawienie("SciezkaFaPDF", "FakturyPDF");
        public static string SciezkaImportEksport { get; } = Ustawienie("SciezkaImportEksport", "ImportEksport");

        private static string Ustawienie(string klucz, string domyslna)
        {
            return ConfigurationManager.AppSettings[klucz] ?? domyslna;
        }

        public static string MiesiacSlownie(int miesiac)
        {
            // The month is 1-based: 1 gives "Styczeń" and 12 gives "Grudzień". Any value outside
            // 1..12 throws IndexOutOfRangeException.
            return Miesiace[miesiac - 1];
        }

        /// <summary>
        /// Cyfry liczby w podanej podstawie, od najbardziej znaczącej, dopełnione zerami do liczbyCyfr.
        /// </summary>
        public static int[] DecimalToBase(int wartosc, int podstawa, int liczbaCyfr)
        {
            int[] cyfry = new int[liczbaCyfr];
            // Digits are filled from the right, so 11 in base 2 with 5 digits gives [0,1,0,1,1].
            // When the value needs more digits, the high ones are dropped: 11 with 3 digits gives
            // [0,1,1]. Zero or a negative value gives all zeros.
            for (int i = liczbaCyfr - 1; i >= 0 && wartosc > 0; i--)
            {
                cyfry[i] = wartosc % podstawa;
                wartosc /= podstawa;
            }
            return cyfry;
        }

        /// <summary>
        /// Sposób zapisu hasła nie jest tu znany, więc zwracana jest zapisana wartość.
        /// </summary>
        public string PrzywrocNazwe(string zakodowane)
        {
            return zakodowane;
        }
    }
}
