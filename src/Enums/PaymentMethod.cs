/*
 * Declares a five-member enumeration whose underlying values are 0 through 4, in declaration
 * order.
 */
namespace SelroTro.Raporty.Enums
{
    public enum PaymentMethod
    {
        WIERZYTELNOSC,
        ZOBOWIAZANIE,
        POLCARD,
        KAUCJA,
        FPOBRANIE
    }
}
