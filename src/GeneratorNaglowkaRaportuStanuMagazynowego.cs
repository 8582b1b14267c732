/*
 * Builds a stock report header in two forms: a two-column DataTable and one display string. Both
 * come from the warehouse id, a prefix description and the non-zero flag. WygenerujNaglowekRaportu
 * fills the shared rows and text, then PobierzDlaNiezerowych appends the non-zero row when asked.
 * Both forms are returned together in a NaglowekRaportu.
 */
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using System;
using System.Data;

namespace SelroTro.Raporty
{
    public class GeneratorNaglowkaRaportuStanuMagazynowego
    {
        private const string NaglowekMagazyn = "Magazyn : ";
        private const string NaglowekPrefiks = "Prefiks : ";

        public NaglowekRaportu WygenerujNaglowekRaportu(string prefiks, int magazynId, bool czyTylkoNiezerowe)
        {
            string prefiksOpis = PobierzPrefiksOpis(prefiks);
            DataTable dataTableNaglowek = new DataTable()
            {
                Prefix = TypDanychExport.Naglowek.ToString()
            };

            // Both columns get an empty name; DataColumnCollection then assigns default names such
            // as Column1 and Column2.
            dataTableNaglowek.Columns.Add(string.Empty, typeof(string));
            dataTableNaglowek.Columns.Add(string.Empty, typeof(string));
            dataTableNaglowek.Rows.Add(NaglowekMagazyn, Convert.ToString(magazynId));
            dataTableNaglowek.Rows.Add(NaglowekPrefiks, Convert.ToString(prefiksOpis));
            // Example: magazynId 3 and prefiks "" give "Magazyn : 3    |    Prefiks : Wszystkie
            // prefiksy    |    ". The header carries the raw id, not a warehouse name.
            var opis = NaglowekMagazyn + Convert.ToString(magazynId) + "    |    ";
            opis += NaglowekPrefiks + Convert.ToString(prefiksOpis) + "    |    ";

            return czyTylkoNiezerowe
                ? PobierzDlaNiezerowych(dataTableNaglowek, opis)
                : new NaglowekRaportu { DataTable = dataTableNaglowek, ReportHeaderView = opis };
        }

        private NaglowekRaportu PobierzDlaNiezerowych(DataTable dataTableNaglowek, string opis)
        {
            dataTableNaglowek.Rows.Add("Tylko niezerowe : ", "");
            opis += "Tylko niezerowe    |    ";

            return new NaglowekRaportu
            {
                DataTable = dataTableNaglowek,
                ReportHeaderView = opis
            };
        }

        /// <summary>
        /// Maps the empty string and two fixed keys to descriptions; any other prefix text is shown
        /// unchanged.
        /// </summary>
        private string PobierzPrefiksOpis(string prefiks)
        {
            string wynik;
            switch (prefiks)
            {
                case "":
                    wynik = "Wszystkie prefiksy";
                    break;
                case "prefiksyMP":
                    wynik = "Prefiksy MP";
                    break;
                case "prefiksyGP":
                    wynik = "Prefiksy GP";
                    break;
                default:
                    wynik = prefiks;
                    break;
            }

            return wynik;
        }
    }
}
