// Przestrzenie nazw produktu, które pliki modułu tylko importują (using), a z których nie używają
// żadnego typu. Same deklaracje wystarczają, by using się kompilował.
namespace SelroTro.Dostawy
{
}

namespace SelroTro.Formatki
{
}

namespace SelroTro.Ogolne.Consts
{
}

namespace SelroTro.MotoDB.Reports.ProductGroupSales.Models
{
}

namespace SelroTro.Raporty.StanyMagazynowe
{
}
