using System;
using System.Collections.Generic;
using SelroTro.Ogolne.Models;
using SelroTro.Raporty.Models;

namespace SelroTro.ObiektyDanych
{
    public class CLRozliczenia
    {
        public enum KolumnyRozlSplaty
        {
            NrDokTow,
            DataWystTow,
            TerminPlatTow,
            Kontrahent,
            NrFaktDostaw,
            Fiks,
            Nip,
            NrDokMag
        }

        public int Wierz_id { get; }

        public static List<RaportDebt> RaportDebt(RaportDebtDetalis szczegoly)
        {
            throw new NotImplementedException();
        }
    }
}
