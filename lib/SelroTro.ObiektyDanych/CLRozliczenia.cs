/*
 * Builds the debt report. One SQL query joins receivables or liabilities with the customer, the
 * transport document and aggregated payments. Each resulting row is mapped to a RaportDebt model.
 * Data turns nullable date columns into yyyy-MM-dd text or an empty string. KolumnyRozlSplaty
 * gives column numbers used as sort keys for the payment-details list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Ogolne.Models;
using SelroTro.Raporty.Models;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    public class CLRozliczenia
    {
        /// <summary>
        /// Numery kolumn listy szczegółów spłat, według których można sortować.
        /// </summary>
        public enum KolumnyRozlSplaty
        {
            NrDokTow = 0,
            NrDokMag = 1,
            NrFaktDostaw = 3,
            Kontrahent = 4,
            Nip = 5,
            Fiks = 6,
            DataWystTow = 8,
            TerminPlatTow = 9
        }

        public int Wierz_id { get; }

        /// <summary>
        /// Należności (lub zobowiązania, gdy RaportType zawiera "Z") kontrahenta ContID (0: wszystkich),
        /// jeden wiersz na każdy sposób płatności ich spłat (bez spłat: sposób należności);
        /// PaymentMethodID -1: wszystkie sposoby. Kwota i data spłaty dotyczą wszystkich spłat należności.
        /// </summary>
        public static List<RaportDebt> RaportDebt(RaportDebtDetalis szczegoly)
        {
            List<RaportDebt> lista = new List<RaportDebt>();
            // Subquery s sums payments per receivable and takes the latest payment date. Subquery
            // p yields one row per distinct payment method. Both skip status 'S'. A receivable
            // paid by cash and card therefore gives two rows, each carrying the full paid sum.
            // wartosc_pln rounds gross times rate, for example (100 + 23) * 4.3 = 528.90. The
            // method filter uses the same coalesce as the selected column, so a receivable without
            // payments is matched by its own method.
            DataTable dt = ZWBaza.ZwrocTabele(
                "select w.wierz_id, w.numer, m.numer numer_przewozowy, w.doksp_id, w.nr_fakt_dostawcy, k.skrot kontr_skrot, " +
                "k.nip kontr_nip, k.fiks kontr_fiks, round((w.netto + w.vat) * w.kurs, 2) wartosc_pln, w.netto + w.vat wartosc, " +
                "w.data_wystawienia, w.termin_platnosci, w.netto, w.vat, w.uwagi, coalesce(s.kwota, 0) splacona_kwota, " +
                "s.data_splaty, w.filia_id, coalesce(p.sposob_platnosci_id, w.sposob_platnosci_id) sposob_platnosci_id " +
                "from wierzytelnosc w join kontrahent k on k.kontr_id = w.kontr_id " +
                "left join dokument_mag m on m.dokmag_id = w.dokmag_id " +
                "left join (select wierz_id, sum(kwota) kwota, max(data_splaty) data_splaty from splata where status <> 'S' " +
                "group by wierz_id) s on s.wierz_id = w.wierz_id " +
                "left join (select distinct wierz_id, sposob_platnosci_id from splata where status <> 'S') p on p.wierz_id = w.wierz_id " +
                "where w.zobowiazanie = @p0 and (@p1 = 0 or w.kontr_id = @p1) " +
                "and (@p2 = -1 or coalesce(p.sposob_platnosci_id, w.sposob_platnosci_id) = @p2) " +
                "order by w.termin_platnosci desc, w.numer, sposob_platnosci_id",
                szczegoly.RaportType.Contains("Z"), szczegoly.ContID, szczegoly.PaymentMethodID);
            foreach (DataRow dr in dt.Rows)
            {
                // Repaid requires an exact match between the paid sum and the gross value. For
                // example, 123.00 paid of 123.00 is true, while 100.00 of 123.00 or 130.00 of
                // 123.00 is false.
                bool splacona = (decimal)dr["splacona_kwota"] == (decimal)dr["wartosc"];
                lista.Add(new RaportDebt
                {
                    DebtID = (int)dr["wierz_id"],
                    DebtNumber = dr["numer"].ToString(),
                    ShippingNumber = dr["numer_przewozowy"].ToString(),
                    DocSpID = dr["doksp_id"] is int doksp ? doksp : 0,
                    SupplierFvNr = dr["nr_fakt_dostawcy"].ToString(),
                    KontShot = dr["kontr_skrot"].ToString(),
                    KontNip = dr["kontr_nip"].ToString(),
                    KontFiks = dr["kontr_fiks"].ToString(),
                    PLNValue = (decimal)dr["wartosc_pln"],
                    Value = (decimal)dr["wartosc"],
                    CreateDate = Data(dr["data_wystawienia"]),
                    DeadlineDate = Data(dr["termin_platnosci"]),
                    Netto = (decimal)dr["netto"],
                    Vat = (decimal)dr["vat"],
                    Comments = dr["uwagi"].ToString(),
                    Repaid = splacona,
                    RepaidDate = splacona ? Data(dr["data_splaty"]) : "",
                    RepaidValue = (decimal)dr["splacona_kwota"],
                    FiliaID = (int)dr["filia_id"],
                    NrPaymentMethod = dr["sposob_platnosci_id"] is int sposob ? sposob : 0
                });
            }
            return lista;
        }

        /// <summary>
        /// DBNull or any other non-DateTime value becomes an empty string.
        /// </summary>
        private static string Data(object data)
        {
            return data is DateTime dzien ? dzien.ToString("yyyy-MM-dd") : "";
        }
    }
}
