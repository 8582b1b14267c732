using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.RaportRezerwacji
{
    public class FmRaportRezerwacji : Form
    {
        public FmRaportRezerwacji(CLKontrahent kontrahent)
        {
        }
    }
}
