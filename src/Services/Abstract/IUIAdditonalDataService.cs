/*
 * Declares operations that fill a Windows Forms ComboBox and read a CustomerStaff back from one,
 * guided by a flag.
 */
using SelroTro.Ogolne.Models.Reports;
using System.Windows.Forms;

namespace SelroTro.Raporty.Services.Abstract
{
    public interface IUIAdditonalDataService
    {
        void LoadListOfCustomerStaff(ref ComboBox cb);
        CustomerStaff GetCustomerStaff(ComboBox cb, bool idChecked);
    }
}
