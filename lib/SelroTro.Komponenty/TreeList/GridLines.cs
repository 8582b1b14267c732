using System;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Linie siatki listy. RozciagnietaKolumnaBoth prowadzi linie pionowe do dołu kontrolki, także pod ostatnim wierszem.
    /// </summary>
    [Flags]
    public enum GridLines
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = Horizontal | Vertical,
        RozciagnietaKolumnaBoth = Both | 4
    }
}
