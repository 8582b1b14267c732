using SelroTro.Raporty.Services.Abstract;

namespace SelroTro.Raporty.Helpers
{
    public class UIDataLoader
    {
        private readonly IObrotyPracownikowService _service;
        /// <summary>
        /// The caller supplies the implementation, such as ObrotyPracownikowService.
        /// </summary>
        public UIDataLoader(IObrotyPracownikowService service)
        {
            _service = service;
        }
        public void LoadSalesStaffToComboBox()
        {

        }
    }

}
