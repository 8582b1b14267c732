/*
 * Has five distinct values: String, ASCII, AlphaNumeric, Number and Date. Every other member is an
 * alias equal to one of them, so comparisons and switches cannot tell aliases apart, and ToString
 * may print any name sharing the value.
 */
namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Sposób porównywania tekstów kolumny przy sortowaniu. Formatki używają różnych nazw tych samych rodzajów.
    /// </summary>
    public enum SortDataType
    {
        String,
        STRING = String,
        Text = String,
        Tekst = String,
        CHARACTERS = String,
        StringSort = String,
        sdtString = String,
        CaseInsensitiveAlphabetic = String,
        CaseInsensitiveList = String,
        ASCII,
        AlphaNumeric,
        MixAlpaNum = AlphaNumeric,
        kStringLicznik = AlphaNumeric,
        Number,
        NUMBER = Number,
        Numeric = Number,
        Liczba = Number,
        Int = Number,
        Integer = Number,
        INTEGER = Number,
        Decimal = Number,
        kDecimalum = Number,
        sdtDecimal = Number,
        Double = Number,
        FLOAT = Number,
        FloatSort = Number,
        Date,
        DATE = Date,
        Data = Date,
        kDate = Date,
        sdtDate = Date,
        DateTime = Date
    }
}
