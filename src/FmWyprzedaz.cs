using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public class FmWyprzedaz : Form
    {
    }
}
