using System;
using System.Data;
using System.Linq;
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

        /// <summary>
        /// Kody GTU nadane artykułom.
        /// </summary>
        public GTUKod[] GetArticleGTU()
        {
            return ZWBaza.ZwrocTabele("select distinct kod_gtu from artykul where kod_gtu is not null order by kod_gtu")
                .Rows.Cast<DataRow>().Select(w => new GTUKod { Kod = (string)w["kod_gtu"] }).ToArray();
        }
    }
}
