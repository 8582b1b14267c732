/*
 * Contract for opening an article page in the online catalog.
 */
namespace SelroTro.ObiektyDanych.BraneMexCatalog
{
    public interface IBraneMexCatalogLogic
    {
        void OpenArticleInOnlineCatalog(int artKatalogId, string prefiksIndeks);
    }
}
