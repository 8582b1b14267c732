/*
 * Export_SciezkaCSV and ExportExcel both get their target path from Sciezka. Sciezka cleans the
 * name, adds the extension, and then either builds the path in the reports folder or asks through
 * a save dialog. ExportExcel then builds an NPOI workbook with one sheet per DataSet and writes
 * each table's optional bold header and its rows. UstawKomorke handles the typed cell writing. The
 * file is written only at the end, and a cancelled dialog returns before any workbook is built.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Wybór pliku eksportu (domyślnie w CLOgolne.SciezkaRaportow) i zapis danych do arkusza Excela.
    /// </summary>
    public class CLExport
    {
        /// <summary>
        /// Ścieżka pliku CSV: wybrana w oknie zapisu (pusty tekst po rezygnacji) albo, bez pytania,
        /// plik o podanej nazwie w katalogu raportów.
        /// </summary>
        public string Export_SciezkaCSV(string nazwaPliku, bool pytajOSciezke)
        {
            // This uses the same path logic as ExportExcel, with the csv extension and filter, and
            // creates no file itself.
            return Sciezka(nazwaPliku, "csv", "Pliki CSV (*.csv)|*.csv", pytajOSciezke);
        }

        /// <summary>
        /// Każdy DataSet to jeden arkusz nazwany jak DataSet, a jego tabele idą jedna pod drugą,
        /// rozdzielone pustym wierszem. Tabela, której kolumny mają tylko nazwy nadane przez
        /// DataTable (np. nagłówek raportu "Data od:" | wartość), nie dostaje wiersza nazw kolumn.
        /// Rozszerzenie "xlsx" daje plik Excel 2007, każde inne plik .xls.
        /// </summary>
        public void ExportExcel(DataSet[] dane, string nazwaPliku, bool pytajOSciezke, string rozszerzenie)
        {
            // A blank name falls back to the first non-blank DataSet name, then to "Raport". For
            // example, sets named "" and "Sprzedaz" give "Sprzedaz".
            if (string.IsNullOrWhiteSpace(nazwaPliku))
                nazwaPliku = dane.Select(ds => ds.DataSetName).FirstOrDefault(n => !string.IsNullOrWhiteSpace(n)) ?? "Raport";
            // The comparison is exact and case-sensitive, so "XLSX" or ".xlsx" yields an .xls
            // file.
            bool xlsx = rozszerzenie == "xlsx";
            string sciezka = Sciezka(nazwaPliku, xlsx ? "xlsx" : "xls",
                xlsx ? "Skoroszyt programu Excel (*.xlsx)|*.xlsx" : "Skoroszyt programu Excel 97-2003 (*.xls)|*.xls", pytajOSciezke);
            // An empty path comes from a cancelled dialog, so nothing is built or written.
            if (sciezka == "")
                return;

            IWorkbook skoroszyt = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            // Styles and the font are created once per workbook, so every date and header cell
            // reuses them instead of adding one style per cell.
            ICellStyle stylDaty = skoroszyt.CreateCellStyle();
            stylDaty.DataFormat = skoroszyt.CreateDataFormat().GetFormat("yyyy-mm-dd");
            ICellStyle stylNaglowka = skoroszyt.CreateCellStyle();
            IFont pogrubiona = skoroszyt.CreateFont();
            pogrubiona.IsBold = true;
            stylNaglowka.SetFont(pogrubiona);

            foreach (DataSet ds in dane)
            {
                // CreateSafeSheetName adapts the trimmed name to Excel's sheet-name rules. A name
                // that ends up empty or already used becomes ArkuszN, where N is the new sheet's
                // position; a third sheet, for example, gets Arkusz3.
                string nazwaArkusza = WorkbookUtil.CreateSafeSheetName(ds.DataSetName.Trim());
                if (nazwaArkusza == "" || skoroszyt.GetSheet(nazwaArkusza) != null)
                    nazwaArkusza = "Arkusz" + (skoroszyt.NumberOfSheets + 1);
                ISheet arkusz = skoroszyt.CreateSheet(nazwaArkusza);
                int nrWiersza = 0;
                foreach (DataTable tabela in ds.Tables)
                {
                    // Every table except the first on a sheet skips one row to leave the blank
                    // separator. For example, a header plus two rows fill rows 0–2, and the next
                    // table starts at row 4, leaving row 3 empty.
                    if (nrWiersza > 0)
                        nrWiersza++;
                    // A single real column name is enough to write the header for all columns.
                    // Only tables whose columns are all ColumnN get no header row.
                    if (tabela.Columns.Cast<DataColumn>().Any(k => !Regex.IsMatch(k.ColumnName, @"^Column\d+$")))
                    {
                        IRow naglowek = arkusz.CreateRow(nrWiersza++);
                        for (int k = 0; k < tabela.Columns.Count; k++)
                        {
                            ICell komorka = naglowek.CreateCell(k);
                            komorka.SetCellValue(tabela.Columns[k].ColumnName);
                            komorka.CellStyle = stylNaglowka;
                        }
                    }
                    foreach (DataRow wiersz in tabela.Rows)
                    {
                        IRow rzad = arkusz.CreateRow(nrWiersza++);
                        for (int k = 0; k < tabela.Columns.Count; k++)
                            UstawKomorke(rzad.CreateCell(k), wiersz[k], stylDaty);
                    }
                }
            }

            // FileMode.Create replaces an existing file of that name.
            using (FileStream plik = new FileStream(sciezka, FileMode.Create, FileAccess.Write))
            {
                skoroszyt.Write(plik);
            }
        }

        private static void UstawKomorke(ICell komorka, object wartosc, ICellStyle stylDaty)
        {
            // DBNull leaves the cell unset, so it shows as empty in Excel.
            if (wartosc == DBNull.Value)
                return;
            // Dates get the shared yyyy-mm-dd style, because Excel would otherwise show them as
            // bare serial numbers. Numeric types are converted to double, and any other type, such
            // as char, is written as its ToString text.
            if (wartosc is DateTime)
            {
                komorka.SetCellValue((DateTime)wartosc);
                komorka.CellStyle = stylDaty;
            }
            else if (wartosc is bool)
                komorka.SetCellValue((bool)wartosc);
            else if (wartosc is decimal || wartosc is double || wartosc is float || wartosc is int || wartosc is long
                     || wartosc is short || wartosc is byte)
                komorka.SetCellValue(Convert.ToDouble(wartosc));
            else
                komorka.SetCellValue(wartosc.ToString());
        }

        private static string Sciezka(string nazwaPliku, string rozszerzenie, string filtr, bool pytajOSciezke)
        {
            // GetFullPath resolves a relative setting such as "Raporty" against the current
            // working directory. The folder is created even when the dialog is used.
            string katalog = Path.GetFullPath(CLOgolne.SciezkaRaportow);
            Directory.CreateDirectory(katalog);
            // Each character that is invalid in file names becomes '_', so "A/B" gives "A_B".
            string nazwa = string.Concat(nazwaPliku.Select(z => Path.GetInvalidFileNameChars().Contains(z) ? '_' : z));
            // The extension is added only when missing, compared case-insensitively, so "x.XLS"
            // stays as is. An empty name gets no extension.
            if (nazwa != "" && !nazwa.EndsWith("." + rozszerzenie, StringComparison.OrdinalIgnoreCase))
                nazwa += "." + rozszerzenie;
            // Without the dialog, the caller gets a path in the reports folder without any
            // confirmation.
            if (!pytajOSciezke)
                return Path.Combine(katalog, nazwa);

            using (SaveFileDialog okno = new SaveFileDialog())
            {
                okno.InitialDirectory = katalog;
                okno.FileName = nazwa;
                okno.Filter = filtr;
                okno.DefaultExt = rozszerzenie;
                // Cancelling or closing the dialog returns an empty string, which ExportExcel
                // treats as giving up.
                return okno.ShowDialog() == DialogResult.OK ? okno.FileName : "";
            }
        }
    }
}
