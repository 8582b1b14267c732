/*
 * Displays a purchase summary report: a detail grid of the rows passed in, a summary tree above
 * it, and two export datasets. The constructor first calls StworzKolumny_ZestawienieZakupow to
 * build the grid columns and the dtExport/dtExportPodsumowan schemas, then calls WczytajDane,
 * which relies on those columns to fill the grid, copy block-start rows into dtExport and build
 * the total and grouped sums. Sums are kept in dictionaries keyed "columnName_columnIndex". The
 * index tells WstawDaneDoListy which summary cell to fill, and the name tells
 * PrzygotujDaneDoEksportuPodsumowan which export column to set. On export, DajDaneExportu rebuilds
 * the summary table from those dictionaries and returns one of two dataset lists, chosen by the
 * checkbox.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    public partial class FmZestawienieZakupowWynik : FmRaportBaza
    {
        /// <summary>
        /// Holds the header table followed by dtExport. It goes into ExportDane before any
        /// positions exist and receives dtExport at the end of WczytajDane.
        /// </summary>
        private DataSet dsExport;
        private DataTable dtExport;

        /// <summary>
        /// Summary export dataset. It holds a copy of the header plus dtExportPodsumowan.
        /// </summary>
        private DataSet dsExportPodsumowan;
        private DataTable dtExportPodsumowan;

        /// <summary>
        /// Has a single entry, "Calosc", holding the overall sums. Inner keys are
        /// "columnName_columnIndex".
        /// </summary>
        private Dictionary<String, Dictionary<String, Decimal>> suma;
        private Boolean tylkoPodsumowanie;

        /// <summary>
        /// Grouped sums from ZwrocSume, keyed by supplier, by "supplier_prefix" and by prefix. Each
        /// inner dictionary uses the same keys as suma.
        /// </summary>
        private Dictionary<string, Dictionary<string, Decimal>> _sumaPogrupowanaDostawca;
        private Dictionary<string, Dictionary<string, Decimal>> _sumaPogrupowanaDostawcaPrefiks;
        private Dictionary<string, Dictionary<string, Decimal>> _sumaPogrupowanaPrefiks;
        private Boolean _wieluKontrahentow;
        /// <summary>
        /// Returned instead of ExportDane when the summary checkbox is ticked.
        /// </summary>
        private List<DataSet> ExportDanePodsumowania;
        private bool _wybranoPrefiksy;

        public FmZestawienieZakupowWynik(DataTable iDane, DataTable iNaglowek, String iOpis, Boolean iTylkoPodsumowanie, Boolean iwieluKontrahentow, Boolean iWybranoPrefiksy, Boolean iFaDost)
        {
            InitializeComponent();
            Text = Nazwa;
            tbZakupy.Text = iOpis;
            tylkoPodsumowanie = iTylkoPodsumowanie;
            _wieluKontrahentow = iwieluKontrahentow;
            _wybranoPrefiksy = iWybranoPrefiksy;
            // Columns must exist before WczytajDane runs, because it indexes dtExport.Columns and
            // the grid subitems by the same position.
            StworzKolumny_ZestawienieZakupow(iDane, iNaglowek);
            // Tree expanders and lines in the detail grid are shown only when iFaDost is set. They
            // matter for the child rows that WczytajDane nests under block-start rows.
            clvWynikiRaportu.ShowPlusMinus = iFaDost;
            clvWynikiRaportu.ShowRootTreeLines = iFaDost;
            clvWynikiRaportu.ShowTreeLines = iFaDost;
            WczytajDane(iDane);

            // The export mode defaults to the summary when only the summary is shown. The user can
            // still change it before exporting.
            chEksportPodsumowan.Checked = tylkoPodsumowanie;
        }

        /// <summary>
        /// Creates both export lists, which StworzKolumny_ZestawienieZakupow appends to, so it has
        /// to run before that method.
        /// </summary>
        protected override void KonstruktorFormatki()
        {
            Nazwa = FmRaporty.nazwaRaportu[FmRaporty.TypRaportu.ZestawienieZakupow];
            Opis = FmRaporty.nazwaRaportu[FmRaporty.TypRaportu.ZestawienieZakupow];
            ExportDane = new List<DataSet>();
            ExportDanePodsumowania = new List<DataSet>();
        }

        /// <summary>
        /// Adds one column per data column to the detail grid, the summary grid and dtExport, all
        /// in the same order, so position i means the same column in all three. dtExportPodsumowan
        /// gets leading label columns, then only the columns not in the skip set.
        /// </summary>
        private void StworzKolumny_ZestawienieZakupow(DataTable iDane, DataTable iNaglowek)
        {
            Text = "Wyniki Raportu : " + Nazwa;
            dsExport = new DataSet(Nazwa);
            // iNaglowek goes into dsExport itself. The summary dataset gets a copy because adding
            // one DataTable to a second DataSet throws.
            dsExport.Tables.Add(iNaglowek);

            dtExport = new DataTable();
            dsExportPodsumowan = new DataSet(string.Format("{0} {1}", Nazwa, " - podsumowanie"));
            var dtNaglowek = iNaglowek.Copy();
            
            dsExportPodsumowan.Tables.Add(dtNaglowek);
            dtExportPodsumowan = new DataTable();
            // When both flags are set the label columns are Dostawca then Prefiks, so the summary
            // export writes the supplier at index 0 and the prefix at index 1. With neither flag,
            // a single Suma column holds the label.
            if (_wieluKontrahentow)
            {
                dtExportPodsumowan.Columns.Add("Dostawca", Type.GetType("System.String"));
            }
            if (_wybranoPrefiksy)
            {
                dtExportPodsumowan.Columns.Add("Prefiks", Type.GetType("System.String"));
            }

            if (!_wieluKontrahentow && !_wybranoPrefiksy)
            {
                dtExportPodsumowan.Columns.Add("Suma", Type.GetType("System.String"));
            }

            var zestawPomijanych = ZwrocKolumnyPomijaneWPodsumowaniu();

            for (Int32 i = 0; i < iDane.Columns.Count; i++)
            {
                var kolumna = iDane.Columns[i];
                var naglowek = kolumna.Caption;
                var typ = kolumna.DataType;
                var styl = ContentAlignment.MiddleLeft;
                var styl2 = SortDataType.String;
                // Decimal columns are right-aligned and sorted numerically, DateTime columns are
                // centred and sorted as dates, and everything else is left-aligned and sorted as
                // text.
                if (typ == typeof(Decimal))
                {
                    styl = ContentAlignment.MiddleRight;
                    styl2 = SortDataType.Double;
                }
                else
                {
                    if (typ == typeof(DateTime))
                    {
                        styl = ContentAlignment.MiddleCenter;
                        styl2 = SortDataType.DateTime;
                    }
                }
                // Default width is 120. Dostawca gets 0, so the supplier stays in the data and the
                // export but takes no space in the grid.
                var szer = 120;
                if (naglowek == "Atrybuty")
                {
                    szer = 300;
                }
                else if (naglowek.StartsWith("Wartość"))
                {
                    szer = 200;
                }
                else if (naglowek == "Nazwa")
                {
                    szer = 300;
                }
                else if (naglowek == "Suma wartości netto PLN")
                {
                    szer = 200;
                }
                else if (naglowek == "Dostawca")
                {
                    szer = 0;
                }

                clvWynikiRaportu.Columns.Add(naglowek, szer, styl).SortDataType = styl2;
                //wstawiamy do sumy, tylko jedną kolumnę na początku, puste na resztę, żeby się odpowiednio ustawiły te od kwot
                if (i == 0)
                {
                    clvSuma.Columns.Add("Suma", szer, ContentAlignment.MiddleLeft);
                }
                else if (typ == typeof(Decimal))
                {
                    clvSuma.Columns.Add(naglowek, szer, styl).SortDataType = styl2;
                }
                else
                {
                    clvSuma.Columns.Add(naglowek, szer, styl);
                }

                // Names and types are copied exactly, so LoadDataRow can take the source row's
                // ItemArray unchanged.
                dtExport.Columns.Add(kolumna.Caption, kolumna.DataType);

                // The skipped captions include Dostawca and Prefiks, which may already exist as
                // label columns; adding a duplicate column name would throw.
                if (!zestawPomijanych.ContainsKey(kolumna.Caption))
                {
                    dtExportPodsumowan.Columns.Add(kolumna.Caption, kolumna.DataType);
                }
            }

            dtExport.Prefix = TypDanychExport.Pozycja.ToString();
            // The list holds this same dsExport instance, so the dtExport added after loading
            // appears in the export too.
            ExportDane.Add(dsExport);

            dtExportPodsumowan.Prefix = TypDanychExport.Pozycja.ToString();
            dsExportPodsumowan.Tables.Add(dtExportPodsumowan);
            ExportDanePodsumowania.Add(dsExportPodsumowan);

        }

        /// <summary>
        /// Wired to the Zamknij button.
        /// </summary>
        private void button1_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Walks the rows once. A row whose prefiks is not null starts a block: it becomes a
        /// top-level grid item, is summed into sumaCalkowita and is loaded into dtExport. Rows with
        /// a null prefiks appear as children of the last block start only when that row had Numer
        /// equal to "..."; otherwise they are left out of the grid. Child rows are never summed or
        /// exported.
        /// </summary>
        private void WczytajDane(DataTable dt)
        {
            suma = new Dictionary<string, Dictionary<string, decimal>>();
            var sumaCalkowita = new Dictionary<string, decimal>();
            ContainerListViewItem wiersz_master = null;
            var wiersz_master_ma_bloki = false;

            for (Int32 j = 0; j < dt.Rows.Count; j++)
            {
                DataRow row = dt.Rows[j];

                StringBuilder wiersz = new StringBuilder(100);
                //sprawdzamy czy wiersz zaczyna blok
                bool czy_wiersz_master = !row.IsNull("prefiks");
                ContainerListViewItem lviMaster = null;

                if (czy_wiersz_master)
                {
                    lviMaster = clvWynikiRaportu.Items.Add("");
                    wiersz_master = lviMaster;
                    // This flag stays in force for every following row until the next block start.
                    // A missing Numer column or a null Numer means the block has no children.
                    wiersz_master_ma_bloki = row.Table.Columns.Contains("Numer") && !row.IsNull("Numer") && (string)row["Numer"] == "...";
                }
                else if (wiersz_master != null && wiersz_master_ma_bloki)
                {
                    lviMaster = wiersz_master.Items.Add("");
                }

                for (Int32 i = 0; i < row.ItemArray.Length; i++)
                {
                    // Rows that are neither block starts nor inside a block with children have
                    // none of their cells read.
                    if (czy_wiersz_master || wiersz_master_ma_bloki)
                    {
                        var nazwaKolumny = dtExport.Columns[i].ColumnName;
                        // Example key: Ilosc at position 4 gives "Ilosc_4". The same key from
                        // every block-start row accumulates in sumaCalkowita.
                        string sd = string.Format("{0}_{1}", nazwaKolumny, i);
                        String str = null;

                        if (row.Table.Columns[i].ColumnName == "Ilosc")
                        {
                            str = Formatowanie.DajIlosc(row[i]);
                            // Ilosc must hold Decimal values, or the cast throws; a null counts as
                            // 0.
                            Decimal val = (row.IsNull(i)) ? 0 : (Decimal)row[i];
                            if (czy_wiersz_master)
                            {
                                sumaCalkowita[sd] = (!sumaCalkowita.ContainsKey(sd)) ? val : val + sumaCalkowita[sd];
                            }

                        }
                        else if (row.Table.Columns[i].DataType == typeof(String))
                        {
                            str = (row.IsNull(i)) ? "" : (String)row[i];
                        }
                        else if (row.Table.Columns[i].DataType == typeof(Decimal))
                        {
                            str = Formatowanie.DajWartosc(row[i]);
                            Decimal val = (row.IsNull(i)) ? 0 : (Decimal)row[i];
                            if (czy_wiersz_master)
                            {
                                sumaCalkowita[sd] = (!sumaCalkowita.ContainsKey(sd)) ? val : val + sumaCalkowita[sd];
                            }
                        }
                        else
                        {
                            str = row[i].ToString();
                        }

                        if (lviMaster != null)
                        {
                            lviMaster.SubItems[i].Text = str;
                        }

                        if (czy_wiersz_master)
                        {
                            wiersz.AppendFormat("{0};", str);
                        }
                    }
                }

                if (czy_wiersz_master)
                {
                    dtExport.BeginLoadData();
                    // With acceptChanges true the row is added as unchanged. Since dtExport has no
                    // primary key, each call appends a new row.
                    dtExport.LoadDataRow(row.ItemArray, true);
                    dtExport.EndLoadData();
                }
            }

            // dsExport now holds the header table followed by the positions.
            dsExport.Tables.Add(dtExport);

            // Root summary item. Its subitems receive the overall sums at the same indices as the
            // grid columns, so totals sit under their columns.
            ContainerListViewItem lviSuma = clvSuma.Items.Add("Suma wartości");
            suma.Clear();
            suma.Add("Calosc", sumaCalkowita);

            // The three groupings are computed once here and reused by
            // PrzygotujDaneDoEksportuPodsumowan when exporting.
            _sumaPogrupowanaDostawca = ZwrocSume(dt, "Dostawca");
            _sumaPogrupowanaDostawcaPrefiks = ZwrocSume(dt, "DostawcaPrefiks");
            _sumaPogrupowanaPrefiks = ZwrocSume(dt, "Prefiks");

            foreach (var sumaPoj in sumaCalkowita)
            {
                WstawDaneDoListy(lviSuma, sumaPoj);
            }

            // With several suppliers, each supplier goes under the root, and when prefixes are
            // selected each supplier's "supplier_prefix" groups go under that supplier. With
            // prefixes only, prefix groups go directly under the root.
            if (_wieluKontrahentow)
            {
                foreach (var sumaWDostawcy in _sumaPogrupowanaDostawca)
                {
                    var nazwaDostawcy = sumaWDostawcy.Key;
                    ContainerListViewItem lviSumaDostawca = lviSuma.Items.Add(nazwaDostawcy);

                    foreach (var sumaPoj in sumaWDostawcy.Value)
                    {
                        WstawDaneDoListy(lviSumaDostawca, sumaPoj);
                    }

                    if (_wybranoPrefiksy)
                    {
                        foreach (var sumaDostawcaPrefiks in _sumaPogrupowanaDostawcaPrefiks)
                        {
                            if (sumaDostawcaPrefiks.Key.StartsWith(nazwaDostawcy + "_"))
                            {
                                // The prefix is the part after the underscore, e.g. "ABC_FV" gives
                                // "FV".
                                var nazwaPrefiksu = sumaDostawcaPrefiks.Key.Split('_')[1];
                                ContainerListViewItem lviSumaPrefiksu = lviSumaDostawca.Items.Add(nazwaPrefiksu);

                                foreach (var sumaPoj in sumaDostawcaPrefiks.Value)
                                {
                                    WstawDaneDoListy(lviSumaPrefiksu, sumaPoj);
                                }
                            }

                        }
                    }
                }
            }
            else if (_wybranoPrefiksy)
            {
                foreach (var sumaWPrefiksie in _sumaPogrupowanaPrefiks)
                {
                    var nazwaPrefiksu = sumaWPrefiksie.Key;
                    ContainerListViewItem lviSumaDostawca = lviSuma.Items.Add(nazwaPrefiksu);

                    foreach (var sumaPoj in sumaWPrefiksie.Value)
                    {
                        WstawDaneDoListy(lviSumaDostawca, sumaPoj);
                    }

                }
            }

            if (!tylkoPodsumowanie)
            {
                return;
            }

            // In summary-only mode the detail grid and splitter are hidden and the summary list
            // fills the tab page.
            clvWynikiRaportu.Visible = false;
            spSpliter.Visible = false;
            clvSuma.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Splits the key into name and index; for example "Wartość netto_7" fills subitem 7 as a
        /// money value and "Ilosc_4" fills subitem 4 as a quantity. Only the exact name Ilosc gets
        /// quantity formatting; every other name, Ilość included, is formatted as a value.
        /// </summary>
        private static void WstawDaneDoListy(ContainerListViewItem lviSuma, KeyValuePair<string, decimal> sumaPoj)
        {
            int indeksKolumny = Convert.ToInt32(sumaPoj.Key.Split('_')[1]);

            if (sumaPoj.Key.Split('_')[0] == "Ilosc")
            {
                lviSuma.SubItems[indeksKolumny].Text = Formatowanie.DajIlosc(sumaPoj.Value);
            }
            else
            {
                lviSuma.SubItems[indeksKolumny].Text = Formatowanie.DajWartosc(sumaPoj.Value);
            }
        }

        /// <summary>
        /// Groups block-start rows by the key from ZwrocKluczDoSumowania and sums their numeric
        /// columns per group, using the same keys as WczytajDane. Rows with a null prefiks are
        /// skipped, as in the overall total, so the groups add up to it.
        /// </summary>
        private Dictionary<string, Dictionary<string, decimal>> ZwrocSume(DataTable dt, string sumaPo)
        {
            var sumaWPrefiksie = new Dictionary<string, Dictionary<string, decimal>>();

            for (Int32 j = 0; j < dt.Rows.Count; j++)
            {
                DataRow row = dt.Rows[j];

                if (!row.IsNull("prefiks"))
                {
                    // Both "prefiks" and "Prefiks" resolve to the same column, because DataTable
                    // column lookup falls back to a case-insensitive match. A null Dostawca groups
                    // under "".
                    var prefiks = row["Prefiks"].ToString();
                    var dostawca = row.IsNull("Dostawca") ? "" : row["Dostawca"].ToString();

                    var kluczDoSumowania = ZwrocKluczDoSumowania(sumaPo, prefiks, dostawca);


                    Dictionary<string, decimal> sumaPojedynczegoWiersza;
                    if (sumaWPrefiksie.ContainsKey(kluczDoSumowania))
                    {
                        sumaPojedynczegoWiersza = sumaWPrefiksie[kluczDoSumowania];
                    }
                    else
                    {
                        sumaPojedynczegoWiersza = new Dictionary<string, decimal>();
                        sumaWPrefiksie[kluczDoSumowania] = sumaPojedynczegoWiersza;
                    }

                    for (Int32 i = 0; i < row.ItemArray.Length; i++)
                    {
                        var nazwaKolumnyNaglowka = dtExport.Columns[i].ColumnName;
                        var klucz = string.Format("{0}_{1}", nazwaKolumnyNaglowka, i);


                        // Columns named Ilosc or Ilość are summed as well and must hold Decimal
                        // values.
                        if (nazwaKolumnyNaglowka == "Ilosc" || nazwaKolumnyNaglowka == "Ilość")
                        {
                            Decimal wartosc = (row.IsNull(i)) ? 0 : (Decimal)row[i];
                            sumaPojedynczegoWiersza[klucz] = (!sumaPojedynczegoWiersza.ContainsKey(klucz)) ? wartosc : wartosc + sumaPojedynczegoWiersza[klucz];
                        }
                        else if (row.Table.Columns[i].DataType == typeof(Decimal))
                        {
                            Decimal wartosc = (row.IsNull(i)) ? 0 : (Decimal)row[i];
                            sumaPojedynczegoWiersza[klucz] = (!sumaPojedynczegoWiersza.ContainsKey(klucz)) ? wartosc : wartosc + sumaPojedynczegoWiersza[klucz];
                        }
                    }
                }
            }

            return sumaWPrefiksie;
        }

        /// <summary>
        /// For supplier "ABC" and prefix "FV" this returns "ABC", "ABC_FV" or "FV"; any other
        /// sumaPo puts every row under "Brak".
        /// </summary>
        private string ZwrocKluczDoSumowania(string sumaPo, string prefiks, string dostawca)
        {
            if (sumaPo == "Dostawca")
            {
                return dostawca;
            }
            else if (sumaPo == "DostawcaPrefiks")
            {
                return string.Format("{0}_{1}", dostawca, prefiks);
            }
            else if (sumaPo == "Prefiks")
            {
                return prefiks;
            }

            return "Brak";
        }

        private void btEksport_Click(Object sender, EventArgs e)
        {
            ExportToXls();
        }

        private void btExportCSV_Click(object sender, EventArgs e)
        {
            ExportToCSV();
        }

        /// <summary>
        /// Called when exporting. It refreshes the summary table first so it reflects the current
        /// checkbox state, then returns the summary list or the detail list.
        /// </summary>
        protected override List<DataSet> DajDaneExportu()
        {
            PrzygotujDaneDoEksportuPodsumowan();

            if (chEksportPodsumowan.Checked)
            {
                return ExportDanePodsumowania;
            }

            return ExportDane;
        }

        /// <summary>
        /// Refills dtExportPodsumowan from the grouped dictionaries, but only when the checkbox is
        /// ticked. Rows are cleared first so that repeated exports do not pile up duplicates.
        /// </summary>
        private void PrzygotujDaneDoEksportuPodsumowan()
        {
            if (!chEksportPodsumowan.Checked)
            {
                return;
            }

            dtExportPodsumowan.Rows.Clear();

            if (_wieluKontrahentow)
            {
                foreach (var sumaWDostawcy in _sumaPogrupowanaDostawca)
                {
                    var dostawca = sumaWDostawcy.Key;

                    var wiesz = dtExportPodsumowan.NewRow();
                    dtExportPodsumowan.Rows.Add(wiesz);
                    // Column 0 is Dostawca here. A sum key such as "Wartość netto_7" is written to
                    // the column named "Wartość netto".
                    wiesz[0] = dostawca;

                    foreach (var sumaPoj in sumaWDostawcy.Value)
                    {
                        var nazwaKolumny = sumaPoj.Key.Split('_')[0];
                        wiesz[nazwaKolumny] = sumaPoj.Value;
                    }

                    if (_wybranoPrefiksy)
                    {
                        foreach (var sumaDostawcaPrefiks in _sumaPogrupowanaDostawcaPrefiks.Where(t => t.Key.StartsWith(dostawca + "_")))
                        {
                            var wiesz2 = dtExportPodsumowan.NewRow();
                            dtExportPodsumowan.Rows.Add(wiesz2);

                            var nazwaPrefiksu = sumaDostawcaPrefiks.Key.Split('_')[1];
                            // Column 1 is Prefiks, because both label columns exist when both
                            // flags are set. The supplier cell of this row stays empty.
                            wiesz2[1] = nazwaPrefiksu;
                            foreach (var sumaPoj in sumaDostawcaPrefiks.Value)
                            {
                                var nazwaKolumny = sumaPoj.Key.Split('_')[0];
                                wiesz2[nazwaKolumny] = sumaPoj.Value;
                            }
                        }
                    }

                }
            }
            else if(_wybranoPrefiksy)
            {
                foreach (var sumaWPrefiksie in _sumaPogrupowanaPrefiks)
                {
                    var wiesz = dtExportPodsumowan.NewRow();
                    dtExportPodsumowan.Rows.Add(wiesz);

                    // With prefixes only, column 0 is the Prefiks label column.
                    wiesz[0] = sumaWPrefiksie.Key;
                    foreach (var sumaPoj in sumaWPrefiksie.Value)
                    {
                        var nazwaKolumny = sumaPoj.Key.Split('_')[0];
                        wiesz[nazwaKolumny] = sumaPoj.Value;
                    }
                }
            }
            else
            {
                // suma holds only "Calosc", so this writes one row labelled Suma. The Contains
                // check skips sums whose column was left out of the table.
                foreach (var sumaSuma in suma)
                {
                    var row = dtExportPodsumowan.NewRow();
                    row[0] = "Suma";
                    dtExportPodsumowan.Rows.Add(row);
                    foreach (var sumaPoj in sumaSuma.Value)
                    {
                        var nazwaKolumny = sumaPoj.Key.Split('_')[0];
                        if (dtExportPodsumowan.Columns.Contains(nazwaKolumny))
                        {
                            row[nazwaKolumny] = sumaPoj.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Captions excluded from the summary export table. Only the keys are used, and every value
        /// is null.
        /// </summary>
        private Dictionary<string, object> ZwrocKolumnyPomijaneWPodsumowaniu()
        {
            return new Dictionary<string, object>
            {
                {"Dostawca", null},
                {"Atrybuty", null},
                {"Prefiks", null},
                {"Indeks", null},
                {"Atrybut 1", null},
                {"Atrybut 2", null},
                {"Atrybut 3", null},
                {"Atrybut 4", null},
                {"Nazwa", null}
            };
        }
    }
}
