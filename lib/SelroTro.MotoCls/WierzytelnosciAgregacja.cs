namespace SelroTro.MotoCls
{
    /// <summary>
    /// Sposób grupowania raportu wierzytelności.
    /// </summary>
    public class WierzytelnosciAgregacja
    {
        public enum RodzajAgregacji
        {
            BezAgregacji,
            Kontrahent
        }
    }
}
