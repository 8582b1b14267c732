using System;
using System.Data;
using SelroTro.MotoCls;

namespace SelroTro.Zwrotnica
{
    public class ZWSlowniki
    {
        public string[] ZwrocGrupyRabatowe(int rodzaj)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocGrupyRabatoweKsztaltowanieCeny()
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocPrzedzialyCenoweKsztaltowanieCeny()
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocRotacjeKsztaltowanieCeny()
        {
            throw new NotImplementedException();
        }

        public GTUKod[] GetArticleGTU()
        {
            throw new NotImplementedException();
        }
    }
}
