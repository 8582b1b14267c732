/*
 * Loads payments, including ones with status 'S', for one receivable or for a batch of them. Both
 * loaders share the Zapytanie select and order by payment date and then id, so each list comes
 * back oldest first. A batch is grouped into lists keyed by wierz_id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Spłata należności lub zobowiązania (wiersz tabeli splata, także skasowana: Status 'S').
    /// </summary>
    public class CLSplata
    {
        private const string Zapytanie = "select splata_id, wierz_id, data_splaty, kwota, import, sposob_platnosci_id, status, uzyt_id from splata ";

        public int Splata_id { get; }
        public DateTime DataSplaty { get; }
        public decimal Wartosc { get; }
        public bool Import { get; }
        public int NrSposobuPlatnosci { get; }
        public char Status { get; }
        public int Uzyt_id { get; }

        private CLSplata(DataRow dr)
        {
            Splata_id = (int)dr["splata_id"];
            DataSplaty = (DateTime)dr["data_splaty"];
            Wartosc = (decimal)dr["kwota"];
            Import = (bool)dr["import"];
            NrSposobuPlatnosci = dr["sposob_platnosci_id"] is int sposob ? sposob : 0;
            // status must be non-empty: NULL turns into an empty string, and [0] then throws.
            Status = dr["status"].ToString()[0];
            // A payment without a user gets Uzyt_id 0.
            Uzyt_id = dr["uzyt_id"] is int uzyt ? uzyt : 0;
        }

        public static List<CLSplata> ZwrocListeSplat(int wierzId)
        {
            return Wiersze("where wierz_id = @p0", wierzId).Select(dr => new CLSplata(dr)).ToList();
        }

        /// <summary>
        /// Spłaty podanych należności według wierz_id; należność bez spłat nie ma klucza.
        /// </summary>
        public static Dictionary<int, List<CLSplata>> ZwrocSlownikSplat(List<int> wierzIds)
        {
            // The ids go as one array parameter matched with = any. An empty list matches no rows
            // and gives an empty dictionary. GroupBy keeps the query's date order inside each
            // list.
            return Wiersze("where wierz_id = any(@p0)", wierzIds.ToArray()).GroupBy(dr => (int)dr["wierz_id"])
                .ToDictionary(g => g.Key, g => g.Select(dr => new CLSplata(dr)).ToList());
        }

        private static IEnumerable<DataRow> Wiersze(string warunek, object parametr)
        {
            return ZWBaza.ZwrocTabele(Zapytanie + warunek + " order by data_splaty, splata_id", parametr).Rows.Cast<DataRow>();
        }
    }
}
