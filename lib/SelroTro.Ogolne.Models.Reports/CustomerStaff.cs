using System.Collections.Generic;

namespace SelroTro.Ogolne.Models.Reports
{
    /// <summary>
    /// Handlowiec i skróty kontrahentów, których obsługuje.
    /// </summary>
    public class CustomerStaff
    {
        public string Name { get; set; }

        public List<string> Contractors { get; set; }
    }
}
