using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWObroty
    {
        public decimal[] ZwrocMagazynNetto(DateTime data, int filiaId, int magazynId)
        {
            throw new NotImplementedException();
        }
    }
}
