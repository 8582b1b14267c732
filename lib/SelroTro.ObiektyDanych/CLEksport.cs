/*
 * Writes a DataTable as a semicolon-separated file, or hands DataSets to CLExport to produce an
 * Excel file. Before writing the CSV, it can ask for the path through CLExport, and it stops
 * without writing when no path comes back.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Eksport tabel do plików. Ustawienia wyglądu dotyczą eksportu do Excela.
    /// </summary>
    public class CLEksport
    {
        public bool IgnorujSciezkeDomyslna { get; set; }
        public string DefaultFont { get; set; }
        public string DefaultDateFormat { get; set; }
        public string Kolumny { get; set; }
        public string KolorNaglowka { get; set; }
        public string RamkaNaglowka { get; set; }

        /// <summary>
        /// Nagłówek z nazw kolumn, pola rozdzielone ';' (';' i końce wierszy w wartościach
        /// zamieniane na spacje), kodowanie systemowe.
        /// </summary>
        public void EksportujDoCSV(DataTable dane, string plik, bool pytajOSciezke = true)
        {
            if (pytajOSciezke)
            {
                plik = new CLExport().Export_SciezkaCSV(plik, true);
                if (plik == "")
                    return;
            }
            // The header row goes through the same Linia cleanup as the data rows.
            List<string> linie = new List<string> { Linia(dane.Columns.Cast<DataColumn>().Select(k => k.ColumnName)) };
            foreach (DataRow wiersz in dane.Rows)
                linie.Add(Linia(wiersz.ItemArray));
            // File.WriteAllLines overwrites an existing file at that path.
            File.WriteAllLines(plik, linie, Encoding.Default);
        }

        public void EksportujDoExcela(DataSet[] dane, string plik, bool pytajOSciezke)
        {
            // The format passed is always xls.
            new CLExport().ExportExcel(dane, plik, pytajOSciezke, "xls");
        }

        private static string Linia(IEnumerable<object> pola)
        {
            // Each value goes through ToString, so DBNull becomes an empty field. For example,
            // "a;b\r\nc" becomes "a b\r\nc", then "a b\nc", then "a b c".
            return string.Join(";", pola.Select(p => p.ToString().Replace(";", " ").Replace("\r", "").Replace("\n", " ")));
        }
    }
}
