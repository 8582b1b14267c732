using System;
using System.Configuration;
using System.Diagnostics;

namespace SelroTro.ObiektyDanych.BraneMexCatalog
{
    /// <summary>
    /// Otwiera stronę artykułu w katalogu online w przeglądarce. Adres to wzorzec AdresKataloguOnline
    /// z App.config: {0} numer w katalogu, {1} prefiks z indeksem.
    /// </summary>
    public class BraneMexCatalogLogic : IBraneMexCatalogLogic
    {
        public void OpenArticleInOnlineCatalog(int artKatalogId, string prefiksIndeks)
        {
            Process.Start(string.Format(ConfigurationManager.AppSettings["AdresKataloguOnline"], artKatalogId, Uri.EscapeDataString(prefiksIndeks)));
        }
    }
}
