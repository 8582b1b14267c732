/*
 * Represents one row of a tree list, with its cells in SubItems and its child rows in Items. The
 * row finds its list and parent through Kolekcja, the collection that currently holds it.
 * Selection, expansion and check state are stored on the row, but once it is in a list, changes go
 * through the list so it can refresh or redraw. With CheckCascade on, a check change is pushed
 * down to all descendants and then recomputed upward through each ancestor. Clone copies the row
 * and its subtree without attaching the copy to any list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Wiersz listy: komórki w SubItems (SubItems[0] to Text) i wiersze podrzędne w Items.
    /// </summary>
    public class ContainerListViewItem : ICloneable
    {
        private CheckState _stan;

        internal ContainerListViewItemCollection Kolekcja;
        internal bool Zaznaczony;
        internal bool Rozwiniety;
        /// <summary>
        /// Position in the list's flattened rows (Wiersze), -1 until assigned; NextVisibleItem uses
        /// it only when Wiersze still holds this row at that position.
        /// </summary>
        internal int Wiersz = -1;

        public ContainerListViewItem(string text)
        {
            SubItems = new ContainerListViewSubItemCollection(this);
            // The child collection has no list of its own; it reaches the list through this row's
            // Kolekcja.
            Items = new ContainerListViewItemCollection(null, this);
            SubItems[0].Text = text;
        }

        public ContainerListViewSubItemCollection SubItems { get; }
        public ContainerListViewItemCollection Items { get; }
        public object Tag { get; set; }
        public int Id { get; set; }
        public Color BackColor { get; set; }
        public bool CheckEnabled { get; set; } = true;

        public string Text
        {
            get { return SubItems[0].Text; }
            set { SubItems[0].Text = value; }
        }

        public ContainerListView ListView => Kolekcja?.ListView;
        public ContainerListViewItem ParentItem => Kolekcja?.Rodzic;
        public ContainerListViewItem FirstItem => Kolekcja?[0];

        public ContainerListViewItem NextItem
        {
            get
            {
                // IndexOf gives -1 for a detached row, so NextItem is null; it is also null for
                // the last row of its collection.
                int i = Kolekcja?.IndexOf(this) ?? -1;
                return i >= 0 && i + 1 < Kolekcja.Count ? Kolekcja[i + 1] : null;
            }
        }

        public ContainerListViewItem NextVisibleItem
        {
            get
            {
                var wiersze = ListView?.Wiersze;
                return wiersze != null && Wiersz >= 0 && Wiersz + 1 < wiersze.Count && wiersze[Wiersz] == this ? wiersze[Wiersz + 1] : null;
            }
        }

        public bool Selected
        {
            get { return Zaznaczony; }
            set
            {
                ContainerListView lista = ListView;
                // A detached row only stores the flag. In a list, the change goes through
                // SetItemSelected, whose third argument is true only when selecting while
                // AllowMultiSelect is off.
                if (lista == null)
                    Zaznaczony = value;
                else
                    lista.SetItemSelected(this, value, value && !lista.AllowMultiSelect, false);
            }
        }

        /// <summary>
        /// Przy CheckCascade stan przechodzi na wiersze podrzędne, a wiersz nadrzędny dostaje stan wynikający z podrzędnych.
        /// </summary>
        public CheckState CheckBoxState
        {
            get { return _stan; }
            set
            {
                _stan = value;
                ContainerListView lista = ListView;
                if (lista != null && lista.CheckCascade)
                {
                    // Indeterminate is not pushed down, so the children keep their states, but the
                    // ancestors are still recomputed.
                    if (value != CheckState.Indeterminate)
                        UstawStanPodrzednych(value);
                    ParentItem?.PrzeliczStan();
                }
                lista?.Przerysuj();
            }
        }

        public void Expand()
        {
            Rozwiniety = true;
            ListView?.Odswiez();
        }

        public void Collapse()
        {
            Rozwiniety = false;
            ListView?.Odswiez();
        }

        public void ZaznaczItem()
        {
            ListView?.SetItemSelected(this, true, true, true);
        }

        public object Clone()
        {
            // The copy has no Kolekcja, so it is detached and not selected; _stan is copied
            // directly, so no cascade or redraw runs.
            var kopia = new ContainerListViewItem(Text) { Tag = Tag, Id = Id, BackColor = BackColor, CheckEnabled = CheckEnabled, _stan = _stan, Rozwiniety = Rozwiniety };
            // Column 0 was already set from Text. The other cells are appended in order, and Add
            // gives each one the next position as its ColumnIndex.
            foreach (ContainerListViewSubItem komorka in SubItems)
                if (komorka.ColumnIndex > 0)
                    kopia.SubItems.Add(new ContainerListViewSubItem(komorka.ColumnIndex) { Text = komorka.Text, ForeColor = komorka.ForeColor });
            foreach (ContainerListViewItem item in Items)
                kopia.Items.Add((ContainerListViewItem)item.Clone());
            return kopia;
        }

        /// <summary>
        /// Depth in the tree: 0 for a top-level or detached row, 1 for its children, and so on.
        /// </summary>
        internal int Poziom => ParentItem == null ? 0 : ParentItem.Poziom + 1;

        private void UstawStanPodrzednych(CheckState stan)
        {
            foreach (ContainerListViewItem item in Items)
            {
                // Writes the field directly, so descendants neither cascade nor redraw; the
                // CheckBoxState setter redraws once at the end.
                item._stan = stan;
                item.UstawStanPodrzednych(stan);
            }
        }

        private void PrzeliczStan()
        {
            bool zaznaczone = false, niezaznaczone = false;
            foreach (ContainerListViewItem item in Items)
            {
                zaznaczone |= item._stan != CheckState.Unchecked;
                niezaznaczone |= item._stan != CheckState.Checked;
            }
            // Checked when no child is Unchecked or Indeterminate, Unchecked when none is Checked
            // or Indeterminate, otherwise Indeterminate. For example, one Checked child and one
            // Unchecked child give Indeterminate, and a row with no children becomes Checked.
            _stan = !niezaznaczone ? CheckState.Checked : !zaznaczone ? CheckState.Unchecked : CheckState.Indeterminate;
            ParentItem?.PrzeliczStan();
        }
    }
}
