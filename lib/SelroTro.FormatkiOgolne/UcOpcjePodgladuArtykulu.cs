/*
 * Tool strip whose drop-down opens either the card or the document list of one article. The
 * article arrives either as a loaded object or only as an id. For an id, it is read on the first
 * menu click from the current branch's main warehouse and then cached in _artykul. Setting an
 * article or an id enables the drop-down; setting a null article disables it.
 */
using System;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// Pasek z podglądem obsługiwanego artykułu: jego karta i dokumenty. Bez artykułu podgląd jest
    /// nieaktywny.
    /// </summary>
    public partial class UcOpcjePodgladuArtykulu : ToolStrip
    {
        private CLArtykul _artykul;
        private int _artId;

        public UcOpcjePodgladuArtykulu()
        {
            InitializeComponent();
        }

        public void UstawArtykulObslugiwany(CLArtykul artykul)
        {
            _artykul = artykul;
            tsbPodglad.Enabled = artykul != null;
        }

        /// <summary>
        /// Artykuł jest czytany, w magazynie głównym aktualnej filii, dopiero przy wyborze opcji.
        /// </summary>
        public void UstawArtykulObslugiwany(int artId)
        {
            // Clearing the cached object makes ArtykulObslugiwany reload by this id on the next
            // click.
            _artykul = null;
            _artId = artId;
            tsbPodglad.Enabled = true;
        }

        private CLArtykul ArtykulObslugiwany()
        {
            if (_artykul == null)
            {
                int magazynId = new ZWMagazyn().ZwrocGlownyMagazynFilii(CLOgolne.AktualnieWybranaFilia);
                _artykul = CLArtykul.ZwrocArtykul(_artId, 0, CLOgolne.WalutaDomyslna, false, magazynId);
            }
            return _artykul;
        }

        private void tsmiDaneArtykulu_Click(object sender, EventArgs e)
        {
            CLArtykul artykul = ArtykulObslugiwany();
            // The card is opened by code and warehouse number, so it shows stock for the warehouse
            // the article was loaded for.
            new ArticleDetailsHelper(artykul.PrefiksIndeks, artykul.NrMagazynu)
                .ShowArticleDetails(DetailsPage.SzczegolyArtykulu, CLArtykul.Tryb.TRYB_PODGLAD);
        }

        private void tsmiDokumenty_Click(object sender, EventArgs e)
        {
            CLArtykul artykul = ArtykulObslugiwany();
            using (FmDokumentyArtykuly fmDokumenty = new FmDokumentyArtykuly(artykul, artykul.NrMagazynu))
                fmDokumenty.ShowDialog();
        }
    }
}
