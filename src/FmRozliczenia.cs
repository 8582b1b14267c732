using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public class FmRozliczenia : Form
    {
        public FmRozliczenia(FmRaporty.TypRaportu typ)
        {
        }
    }
}
