/*
 * Defines one operation that maps a string array and selected text to a string array.
 */
namespace SelroTro.Raporty.Services.Abstract
{
    public interface IObrotyPracownikowService
    {
        string[] ReturnSalesPersonResult(string[] wyniki, string selectedText);
    }
}
