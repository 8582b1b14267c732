using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty
{
    /// <summary>
    /// Linia oddzielająca części formatki: kontrolka o wysokości (lub szerokości) jednego punktu w kolorze tła.
    /// </summary>
    public class kLinia : Control
    {
        public kLinia()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = SystemColors.ControlDark;
        }
    }
}
