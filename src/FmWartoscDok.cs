using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public class FmWartoscDok : Form
    {
    }
}
