namespace SelroTro.Ogolne
{
    /// <summary>
    /// Sposób, w jaki program łączy się z danymi.
    /// </summary>
    public enum ZwrotnicaRodzaj
    {
        Brak,
        Wewnetrzna_Polaczeniowa_0
    }
}
