using System;
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public class CLSplata
    {
        public int Splata_id { get; }
        public DateTime DataSplaty { get; }
        public decimal Wartosc { get; }
        public bool Import { get; }
        public int NrSposobuPlatnosci { get; }
        public char Status { get; }
        public int Uzyt_id { get; }

        public static List<CLSplata> ZwrocListeSplat(int wierzId)
        {
            throw new NotImplementedException();
        }

        public static Dictionary<int, List<CLSplata>> ZwrocSlownikSplat(List<int> wierzIds)
        {
            throw new NotImplementedException();
        }
    }
}
