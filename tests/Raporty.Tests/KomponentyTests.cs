/*
 * Tests ContainerListView directly, without a database. It covers sorting by column data type, a
 * fixed tie-break column, expand and collapse with cascading check boxes, and filtering through an
 * attached FilterTextBox. Each check reads the rows as displayed by walking FirstVisibleItem and
 * NextVisibleItem, so collapsed children and filtered-out rows drop out of the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace Raporty.Tests
{
    public class KomponentyTests
    {
        /// <summary>
        /// Returns the given column's text for each displayed row in display order. The loop ends
        /// when NextVisibleItem returns null.
        /// </summary>
        private static List<string> Widoczne(ContainerListView lista, int kolumna)
        {
            var teksty = new List<string>();
            for (ContainerListViewItem item = lista.FirstVisibleItem; item != null; item = item.NextVisibleItem)
                teksty.Add(item.SubItems[kolumna].Text);
            return teksty;
        }

        [Fact]
        public void ContainerListView_SortujeWedlugRodzajuDanychKolumny()
        {
            var lista = new ContainerListView();
            lista.Columns.Add("Tekst", 50, SortDataType.Tekst);
            lista.Columns.Add("Numer", 50, SortDataType.kStringLicznik);
            lista.Columns.Add("Kwota", 50, SortDataType.Decimal);
            lista.Columns.Add("Data", 50, SortDataType.sdtDate);
            lista.Columns.Add("Ilosc", 50, SortDataType.Int);
            // Each column mixes formats so that the sort type decides the order. Plain text order
            // would put FV/10 before FV/2, and the amounts and dates use different separators and
            // layouts.
            string[][] wiersze =
            {
                new[] { "b", "FV/10", "1 234,50", "2021-03-01", "7" },
                new[] { "A", "FV/2", "99.9", "15.01.2021", "12" },
                new[] { "c", "FV/9", "-5", "2020-12-31 23:59:00", "" },
            };
            foreach (string[] w in wiersze)
            {
                ContainerListViewItem item = lista.Items.Add(w[0]);
                for (int i = 1; i < w.Length; i++)
                    item.SubItems[i].Text = w[i];
            }

            lista.Sort(0, true, true);
            Assert.Equal(new[] { "A", "b", "c" }, Widoczne(lista, 0));
            lista.Sort(1, true, true);
            // kStringLicznik compares the numeric tail, so 2 < 9 < 10.
            Assert.Equal(new[] { "FV/2", "FV/9", "FV/10" }, Widoczne(lista, 1));
            lista.Sort(2, true, true);
            // Decimal parsing accepts a space thousands separator and either decimal mark: -5 <
            // 99.9 < 1234.50.
            Assert.Equal(new[] { "-5", "99.9", "1 234,50" }, Widoczne(lista, 2));
            lista.Sort(3, true, true);
            // Dates in different layouts are parsed, and a time of day is allowed.
            Assert.Equal(new[] { "2020-12-31 23:59:00", "15.01.2021", "2021-03-01" }, Widoczne(lista, 3));
            lista.Sort(4, true, true);
            // The empty Int cell sorts before 7 and 12.
            Assert.Equal(new[] { "", "7", "12" }, Widoczne(lista, 4));

            // Sort(true) re-sorts the last sorted column, Ilosc, in descending order, and that
            // column stays the only entry in SortColumns.
            lista.Sort(true);
            Assert.Equal(new[] { "12", "7", "" }, Widoczne(lista, 4));
            Assert.Equal(SortOrder.Descending, lista.SortColumns.Single().InternalSortOrder);
        }

        [Fact]
        public void ContainerListView_StalaKolumnaRozstrzygaRowneWartosci()
        {
            var lista = new ContainerListView();
            lista.Columns.Add("Dokument", 50, SortDataType.String);
            lista.Columns.Add("Id", 50, SortDataType.Int);
            foreach (string[] w in new[] { new[] { "MM/1", "3" }, new[] { "MM/1", "1" }, new[] { "MM/0", "2" } })
                lista.Items.Add(w[0]).SubItems[1].Text = w[1];
            // Ties on Dokument are broken by Id. Ascending order gives 2, 1, 3.
            lista.FixedSortColumn = 1;

            lista.Sort(0, true, true);
            Assert.Equal(new[] { "2", "1", "3" }, Widoczne(lista, 1));
            // A second sort on the same column flips to descending, and the tie-break flips with
            // it, which gives 3, 1, 2.
            lista.Sort(0, true, true);
            Assert.Equal(new[] { "3", "1", "2" }, Widoczne(lista, 1));
        }

        [Fact]
        public void ContainerListView_ZwijanieRozwijanieIKaskadaZaznaczen()
        {
            // With CheckCascade on, check states propagate from parent to children and from
            // children back to the parent.
            var lista = new ContainerListView { CheckedListView = true, CheckCascade = true, ShowPlusMinus = true };
            lista.Columns.Add("Nazwa", 100);
            ContainerListViewItem trasa = lista.Items.Add("Trasa");
            ContainerListViewItem wz1 = trasa.Items.Add("WZ1");
            ContainerListViewItem wz2 = trasa.Items.Add("WZ2");
            lista.Items.Add("Razem");

            Assert.Equal(new[] { "Trasa", "Razem" }, Widoczne(lista, 0));
            Assert.False(lista.AllExpanded);
            // Not everything is expanded at this point, so toggleExpandCollapse expands all rows.
            lista.toggleExpandCollapse();
            Assert.True(lista.AllExpanded);
            Assert.Equal(new[] { "Trasa", "WZ1", "WZ2", "Razem" }, Widoczne(lista, 0));
            lista.CollapseAll();
            Assert.Equal(new[] { "Trasa", "Razem" }, Widoczne(lista, 0));

            // Checking the parent checks each child. Unchecking one child makes the parent
            // Indeterminate, and unchecking all children makes it Unchecked.
            trasa.CheckBoxState = CheckState.Checked;
            Assert.Equal(CheckState.Checked, wz2.CheckBoxState);
            wz1.CheckBoxState = CheckState.Unchecked;
            Assert.Equal(CheckState.Indeterminate, trasa.CheckBoxState);
            wz2.CheckBoxState = CheckState.Unchecked;
            Assert.Equal(CheckState.Unchecked, trasa.CheckBoxState);
        }

        [Fact]
        public void ContainerListView_FiltrujeWierszeTekstemFilterTextBox()
        {
            var filtr = new FilterTextBox();
            var lista = new ContainerListView { FilterTextBox = filtr };
            lista.Columns.Add("Kontrahent", 100);
            lista.Columns.Add("Dokument", 100);
            // The hidden column holds kowal on ABC, so ABC must not match kowal; hidden columns
            // are not searched.
            lista.Columns.Add("Ukryta", 100).Visible = false;
            ContainerListViewItem abc = lista.Items.Add("ABC");
            abc.SubItems[2].Text = "kowal";
            abc.Items.Add("").SubItems[1].Text = "WZ/7";
            abc.Expand();
            lista.Items.Add("Kowalski").SubItems[1].Text = "WZ/8";
            lista.Items.Add("Nowak");
            lista.SetItemSelected(lista.FirstVisibleItem, true, true, true);

            // Matching ignores case and also searches the Dokument column.
            filtr.Text = "kowal";
            Assert.Equal(new[] { "Kowalski" }, Widoczne(lista, 0));
            // wz/7 matches the child of ABC, and the parent stays visible above it.
            filtr.Text = "wz/7";
            Assert.Equal(new[] { "ABC", "" }, Widoczne(lista, 0));
            filtr.Text = "abc";
            Assert.Equal(new[] { "ABC", "" }, Widoczne(lista, 0));

            // ResetFilter(true) clears the text box and shows all four rows, ABC's child included
            // because ABC was expanded. The selection made before filtering is kept.
            lista.ResetFilter(true);
            Assert.Equal("", filtr.Text);
            Assert.Equal(4, Widoczne(lista, 0).Count);
            Assert.Same(abc, lista.SelectedItems.Single());
        }
    }
}
