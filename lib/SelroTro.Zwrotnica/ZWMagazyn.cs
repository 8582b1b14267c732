using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWMagazyn
    {
        public int ZwrocGlownyMagazynFilii(int filiaId)
        {
            throw new NotImplementedException();
        }
    }
}
