using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public class FmRaportSkasowanePozWZ : Form
    {
    }
}
