using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Dostawca z usługą sieciową komisu (tabele dostawca_online, dostawca_online_ws).
    /// </summary>
    public class CLDostawcaOnLine
    {
        private readonly int _dostawcaId;

        public string KomisFiks { get; }
        public string KomisCyvedor { get; }
        public string KomisPin { get; }

        private CLDostawcaOnLine(DataRow dane)
        {
            _dostawcaId = (int)dane["dostawca_id"];
            KomisFiks = dane["komis_fiks"].ToString();
            KomisCyvedor = dane["komis_cyvedor"].ToString();
            KomisPin = dane["komis_pin"].ToString();
        }

        /// <summary>
        /// Dostawca o podanym id; dla -1 dostawca oznaczony jako MPF. null, gdy go nie ma.
        /// </summary>
        public static CLDostawcaOnLine ZwrocDostawceMPF(int dostawcaId)
        {
            DataTable dt = ZWBaza.ZwrocTabele(
                "select * from dostawca_online where dostawca_id = @p0 or (@p0 = -1 and mpf) limit 1", dostawcaId);
            return dt.Rows.Count == 0 ? null : new CLDostawcaOnLine(dt.Rows[0]);
        }

        public string ZwrocAktywnyAdresWS()
        {
            return (string)ZWBaza.ZwrocWartosc(
                "select adres from dostawca_online_ws where dostawca_id = @p0 and aktywny limit 1", _dostawcaId);
        }
    }
}
