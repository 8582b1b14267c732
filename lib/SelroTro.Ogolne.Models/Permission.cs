namespace SelroTro.Ogolne.Models
{
    /// <summary>
    /// Definicja uprawnienia: kod, numer i opis.
    /// </summary>
    public class Permission
    {
        public string Code { get; set; }

        public string Number { get; set; }

        public string Description { get; set; }
    }
}
