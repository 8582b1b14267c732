/*
 * Fixed label strings exposed as read-only static properties, set when the type is initialized and
 * never changed.
 */
namespace SelroTro.Ogolne
{
    /// <summary>
    /// Etykiety interfejsu linii Pelsalin.
    /// </summary>
    public static class PelsalinResource
    {
        public static string NIP { get; } = "NIP";
        public static string SposobPlatnosci { get; } = "Sposób płatności";
        public static string Uwagi { get; } = "Uwagi";
    }
}
