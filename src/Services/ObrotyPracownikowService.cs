/*
 * Implements IObrotyPracownikowService by passing the result rows and prefix list straight to
 * CollectionManipulation.ReturnStringByFilter.
 */
using SelroTro.Raporty.Helpers;
using SelroTro.Raporty.Services.Abstract;

namespace SelroTro.Raporty.Services
{
    public class ObrotyPracownikowService : IObrotyPracownikowService
    {
        public string[] ReturnSalesPersonResult(string[] wyniki, string prefix) => CollectionManipulation.ReturnStringByFilter(wyniki, prefix);
    }
}
