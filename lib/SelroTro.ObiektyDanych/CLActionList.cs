using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Akcje formatki.
    /// </summary>
    public class CLActionList : List<CLAkcja>
    {
    }
}
