using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    public static class CLListaFilii
    {
        public static Dictionary<int, string> ZwrocSlownikIdSkrot()
        {
            return Slownik.Zwroc<int, string>("select filia_id, skrot from filia order by filia_id");
        }

        public static Dictionary<int, CLFilia> ZwrocWszystkieFilie()
        {
            Dictionary<int, CLFilia> filie = new Dictionary<int, CLFilia>();
            foreach (DataRow wiersz in ZWBaza.ZwrocTabele("select filia_id, skrot from filia order by filia_id").Rows)
                filie.Add((int)wiersz["filia_id"], new CLFilia((int)wiersz["filia_id"], wiersz["skrot"].ToString()));
            return filie;
        }
    }
}
