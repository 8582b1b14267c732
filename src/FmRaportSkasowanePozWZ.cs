using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Raport usuniętych pozycji WZ: raport skasowanych dokumentów z samą zakładką pozycji WZ.
    /// </summary>
    public class FmRaportSkasowanePozWZ : FmSkasowaneDokumenty
    {
        public FmRaportSkasowanePozWZ()
        {
            TabControl zakladki = (TabControl)Controls["tcDokumenty"];
            zakladki.SelectedTab = zakladki.TabPages["pagePozycjeWz"];
            foreach (TabPage strona in zakladki.TabPages.Cast<TabPage>().Where(s => s != zakladki.SelectedTab).ToList())
                zakladki.TabPages.Remove(strona);
        }
    }
}
