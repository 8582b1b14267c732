/*
 * Loads customer staff entries from ZWRaport and shows their names in a combo box. Later it looks
 * up the chosen entry by that name in the same cached list, so LoadListOfCustomerStaff must run
 * before GetCustomerStaff is called with isChecked true.
 */
using SelroTro.Ogolne.Models.Reports;
using SelroTro.Raporty.Services.Abstract;
using SelroTro.Zwrotnica;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Raporty.Services
{
    public class UIAdditionalDataService : IUIAdditonalDataService
    {
        List<CustomerStaff> CustomerStaff { get; set; }
        private readonly ZWRaport _service;
        public UIAdditionalDataService()
        {
            _service = new ZWRaport();
        }

        public void LoadListOfCustomerStaff(ref ComboBox cb)
        {
            CustomerStaff = _service.GetCustomerStaff();
            // With no entries, the combo box keeps whatever data source it had.
            if (!CustomerStaff.Any())
                return;

            cb.DataSource = new BindingSource { DataSource = CustomerStaff.Select(s => s.Name).ToList() };
        }
        public CustomerStaff GetCustomerStaff(ComboBox cb, bool isChecked)
        {
            CustomerStaff staff = new CustomerStaff();
            if (isChecked)
                staff = CustomerStaff.First(f => f.Name == System.Convert.ToString(cb.SelectedValue));
            return staff;
        }
    }
}
