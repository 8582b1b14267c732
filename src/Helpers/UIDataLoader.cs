/*
 * Binds the list returned by CLUzytkownik.ZwrocSprzedawcow to a combo box through the
 * AssignBindingSource extension, passing "Value" and "Key" as the member names.
 */
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Extensions;
using SelroTro.Raporty.Services.Abstract;
using System.Windows.Forms;

namespace SelroTro.Raporty.Helpers
{
    public class UIDataLoader
    {
        private readonly IObrotyPracownikowService _service;
        public UIDataLoader(IObrotyPracownikowService service)
        {
            _service = service;
        }
        public void LoadSalesStaffToComboBox(ComboBox cb)
        {
            cb.AssignBindingSource(CLUzytkownik.ZwrocSprzedawcow(), "Value", "Key");
        }
    }

}
