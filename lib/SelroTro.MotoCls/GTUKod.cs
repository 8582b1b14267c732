namespace SelroTro.MotoCls
{
    /// <summary>
    /// Kod GTU (grupa towarów i usług JPK).
    /// </summary>
    public class GTUKod
    {
        public string Kod { get; set; }
    }
}
