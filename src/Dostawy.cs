using System;
using System.Collections.Generic;

namespace SelroTro.Raporty
{
    public static class Dostawy
    {
        public static Dictionary<int, string> ZwrocSlownikDoCombo()
        {
            throw new NotImplementedException();
        }

        public static Dictionary<int, int> ZwrocSlowniDniDostaw()
        {
            throw new NotImplementedException();
        }
    }
}
