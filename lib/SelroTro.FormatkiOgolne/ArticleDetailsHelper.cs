using SelroTro.Artykuly;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// Karta artykułu o kodzie prefiks+indeks (np. "AB" i "123" to "AB123") ze stanem w magazynie.
    /// </summary>
    public class ArticleDetailsHelper
    {
        private readonly string _kodArtykulu;
        private readonly int _magazynId;

        public ArticleDetailsHelper(string kodArtykulu, int magazynId)
        {
            _kodArtykulu = kodArtykulu;
            _magazynId = magazynId;
        }

        /// <summary>
        /// Pokazuje kartę na stronie strona i zwraca artykuł odczytany po jej zamknięciu; null, gdy
        /// artykułu o tym kodzie nie ma (karta się wtedy nie otwiera).
        /// </summary>
        public CLArtykul ShowArticleDetails(DetailsPage strona, CLArtykul.Tryb tryb)
        {
            object artId = ZWBaza.ZwrocWartosc(
                "select art_id from artykul where prefiks || indeks = @p0 order by art_id limit 1", _kodArtykulu);
            if (artId == null)
                return null;
            using (FmArtykuly fmArtykuly = new FmArtykuly(strona))
            {
                fmArtykuly.UstawMagazynFilie(CLOgolne.AktualnieWybranaFilia, _magazynId);
                fmArtykuly.ArtNaPoczatek = _kodArtykulu;
                fmArtykuly.ShowDialog();
            }
            return CLArtykul.ZwrocArtykul((int)artId, 0, CLOgolne.WalutaDomyslna, false, _magazynId);
        }
    }
}
