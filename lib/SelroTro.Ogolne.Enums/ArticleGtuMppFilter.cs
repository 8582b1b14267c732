namespace SelroTro.Ogolne.Enums
{
    /// <summary>
    /// Filtr raportu artykułów GTU/MPP: None filtruje po obu, pozostałe pomijają jeden warunek.
    /// </summary>
    public enum ArticleGtuMppFilter
    {
        None,
        GtuOrDoesNotExist,
        MppOrDoesNotExist
    }
}
