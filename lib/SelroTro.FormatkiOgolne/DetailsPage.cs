/*
 * Picks the page FmArtykuly opens on when ArticleDetailsHelper shows an article.
 */
namespace SelroTro.FormatkiOgolne
{
    public enum DetailsPage
    {
        GUS,
        SzczegolyArtykulu
    }
}
