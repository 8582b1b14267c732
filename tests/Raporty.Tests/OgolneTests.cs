/*
 * Checks culture-dependent formatting, the consignment value window and Excel export read back
 * through NPOI. Formatting checks run inside WKulturzePl, which switches the thread culture to
 * pl-PL and restores the previous one even when the action throws. The expected strings therefore
 * use comma decimals and space grouping.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using NPOI.SS.UserModel;
using SelroTro.Definicje;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using Xunit;

namespace Raporty.Tests
{
    public class OgolneTests
    {
        private static T WKulturzePl<T>(Func<T> dzialanie)
        {
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                return dzialanie();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void FmWartoscKomisu_PokazujeTekstyZPlikuIKwotyZOdpowiedzi()
        {
            // The response carries two amounts split by "|", one with a dot and one with a comma.
            // Both are shown with two decimals and PLN, e.g. 1234.5 → "1 234,50 PLN".
            using (var okno = WKulturzePl(() => new FmWartoscKomisu("1234.5|0,75")))
            {
                Assert.Equal("Wartość komisu", okno.Text);
                Assert.Equal("Wartość całkowita:", okno.Controls.Find("lbWartoscCalkOpis", true)[0].Text);
                Assert.Equal("1 234,50 PLN", okno.Controls.Find("lbWartoscCalk", true)[0].Text.Trim());
                Assert.Equal("0,75 PLN", okno.Controls.Find("lbNiesprzedane", true)[0].Text.Trim());
            }
            Assert.Contains("{0}", new CLKomunikaty().ZwrocTekst(458));
            Assert.Contains("{1}", new CLKomunikaty().ZwrocTekst(458));
        }

        [Fact]
        public void Formatowanie_KwotaWracaPrzezToDecimalAPusteDajaPustyTekst()
        {
            WKulturzePl(() =>
            {
                // Thousands are grouped with spaces and two decimals are shown, and ToDecimal
                // parses that text back to the same value.
                Assert.Equal("1 234 567,50", Formatowanie.DajWartosc(1234567.5m));
                Assert.Equal(1234567.5m, Formatowanie.DajWartosc(1234567.5m).ToDecimal());
                // A string amount with a dot decimal is accepted: -12.3 → "-12,30".
                Assert.Equal("-12,30", Formatowanie.DajWartosc("-12.3"));
                Assert.Equal("0", Formatowanie.DajIlosc(0m));
                // DajIlosc(2.500) parses back to 2.5 under pl-PL.
                Assert.Equal(2.5m, decimal.Parse(Formatowanie.DajIlosc(2.500m)));
                // DBNull gives empty text for amounts and for short dates.
                Assert.Equal("", Formatowanie.DajWartosc(DBNull.Value));
                Assert.Equal("", Formatowanie.DajKrotkaData(DBNull.Value));
                // The short date drops the time of day.
                Assert.Equal("2024-03-05", Formatowanie.DajKrotkaData((object)new DateTime(2024, 3, 5, 14, 0, 0)));
                return 0;
            });
        }

        [Fact]
        public void CLExport_ExportExcelZapisujeArkuszDoOdczytu()
        {
            // The DataSet's name becomes the sheet's name.
            var ds = new DataSet("Zestawienie");
            // The first table has two unnamed columns and one row, and is written without a
            // column-name row.
            var naglowek = ds.Tables.Add();
            naglowek.Columns.Add("");
            naglowek.Columns.Add("");
            naglowek.Rows.Add("Data od:", "2024-03-01");
            var dane = ds.Tables.Add();
            dane.Columns.Add("Kontrahent");
            dane.Columns.Add("Netto PLN", typeof(decimal));
            dane.Columns.Add("Data", typeof(DateTime));
            dane.Rows.Add("ABC", 12.5m, new DateTime(2024, 3, 5));
            dane.Rows.Add("XYZ", DBNull.Value, DBNull.Value);
            // ExportExcel writes to SciezkaRaportow under the given name with the "xls" extension
            // passed below.
            string plik = Path.Combine(Path.GetFullPath(CLOgolne.SciezkaRaportow), "test_eksport.xls");

            try
            {
                new CLExport().ExportExcel(new[] { ds }, "test_eksport", false, "xls");

                using (var strumien = File.OpenRead(plik))
                {
                    ISheet arkusz = WorkbookFactory.Create(strumien).GetSheet("Zestawienie");
                    // Row 0 holds the header table's data and row 1 is left out as a gap. Row 2
                    // holds the data table's column names, and rows 3 and 4 its records. A decimal
                    // becomes a number, a DateTime a date cell, and DBNull a blank cell;
                    // LastRowNum 4 is the zero-based index of the last row.
                    Assert.Equal("Data od:", arkusz.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Null(arkusz.GetRow(1));
                    Assert.Equal("Netto PLN", arkusz.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal(12.5, arkusz.GetRow(3).GetCell(1).NumericCellValue);
                    Assert.Equal(new DateTime(2024, 3, 5), arkusz.GetRow(3).GetCell(2).DateCellValue);
                    Assert.Equal(CellType.Blank, arkusz.GetRow(4).GetCell(1).CellType);
                    Assert.Equal(4, arkusz.LastRowNum);
                }
            }
            finally
            {
                // Deletes the exported file even when an assertion fails.
                File.Delete(plik);
            }
        }
    }
}
