using System.Configuration;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Odczyt ustawień z appSettings w App.config.
    /// </summary>
    public static class CLConfig
    {
        /// <summary>
        /// Brak klucza daje pusty tekst.
        /// </summary>
        public static string OdczytajWartosc(string klucz)
        {
            return ConfigurationManager.AppSettings[klucz] ?? "";
        }
    }
}
