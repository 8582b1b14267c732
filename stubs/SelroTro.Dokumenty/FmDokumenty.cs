// Stands in for the documents module window of the ERP's Documents module (SelroTro.Dokumenty), which is not part of this repository.
// Only its TrybDokumentow, the mode in which FmPozycje and FmDokSzczegoly open, is used here.
using System.Windows.Forms;

namespace SelroTro.Dokumenty
{
    public class FmDokumenty : Form
    {
        public enum TrybDokumentow
        {
            Podglad
        }
    }
}
