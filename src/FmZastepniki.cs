using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public class FmZastepniki : Form
    {
    }
}
