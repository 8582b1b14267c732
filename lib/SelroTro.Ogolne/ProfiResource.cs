/*
 * Read-only label strings set once when the type is first used. NIP, SposobPlatnosci and Uwagi
 * have the same text as in PelsalinResource, but the two classes are separate copies.
 */
namespace SelroTro.Ogolne
{
    /// <summary>
    /// Etykiety interfejsu.
    /// </summary>
    public static class ProfiResource
    {
        public static string Anuluj { get; } = "Anuluj";
        public static string LZNieprzypisane { get; } = "LZ nieprzypisane";
        public static string NIP { get; } = "NIP";
        public static string Nazwa { get; } = "Nazwa";
        public static string SposobPlatnosci { get; } = "Sposób płatności";
        public static string Trasa { get; } = "Trasa";
        public static string Uwagi { get; } = "Uwagi";
        public static string Waluta { get; } = "Waluta";
        public static string Zapisz { get; } = "Zapisz";
    }
}
