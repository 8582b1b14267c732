/*
 * No member has an explicit number, so each gets its position, with ARTYKULY as 0; inserting or
 * reordering members shifts the numbers after that point. Some names differ only in case, such as
 * HEADER and Header, and case-sensitive parsing tells them apart.
 */
namespace SelroTro.Ogolne
{
    /// <summary>
    /// Rodzaj tabeli eksportu, zapisywany w DataTable.Prefix.
    /// </summary>
    public enum TypDanychExport
    {
        ARTYKULY,
        ComArtykulNaWz,
        ContainerListView,
        DATA,
        Dane,
        DaneRaportu,
        DaneTabeli,
        DaneWyboru,
        DokumentyPrefiksy,
        EANY,
        EksportKontrahent,
        Excel,
        FiltrRaportu,
        HEADER,
        Header,
        Naglowek,
        Naglowki,
        Pozycja,
        Raport,
        RaportKalosciowy,
        RaportRoznic,
        RaportZestawienieZakupow,
        Raporty_Fiskalne,
        START_TITLE_EXPORT,
        Sumy,
        TXT,
        Xls,
        wydaniaTowarow
    }
}
