/*
 * Stores a row's cells by position, where the position equals ColumnIndex. Reading Count, reading
 * by index or enumerating first pads the list with empty cells up to the list's column count or
 * the requested index. Callers can therefore address any column without creating cells themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Komórki wiersza. Brakujące komórki (do liczby kolumn listy albo do żądanego indeksu) powstają przy odczycie.
    /// </summary>
    public class ContainerListViewSubItemCollection : IEnumerable<ContainerListViewSubItem>
    {
        private readonly List<ContainerListViewSubItem> _komorki = new List<ContainerListViewSubItem>();
        private readonly ContainerListViewItem _item;

        internal ContainerListViewSubItemCollection(ContainerListViewItem item)
        {
            _item = item;
        }

        public int Count
        {
            get
            {
                Uzupelnij(0);
                return _komorki.Count;
            }
        }

        public ContainerListViewSubItem this[int index]
        {
            get
            {
                // For example, reading index 5 on a row with 2 cells in a 3-column list creates
                // cells 2 to 5.
                Uzupelnij(index + 1);
                return _komorki[index];
            }
        }

        /// <summary>
        /// Dopisuje komórkę za ostatnią.
        /// </summary>
        public ContainerListViewSubItem Add(ContainerListViewSubItem subItem)
        {
            Uzupelnij(0);
            subItem.Item = _item;
            // Padding runs first, so the new cell lands after every list column; with 3 columns
            // and 1 cell, it gets ColumnIndex 3.
            subItem.ColumnIndex = _komorki.Count;
            _komorki.Add(subItem);
            _item.ListView?.Przerysuj();
            return subItem;
        }

        public int IndexOf(ContainerListViewSubItem subItem)
        {
            return _komorki.IndexOf(subItem);
        }

        public IEnumerator<ContainerListViewSubItem> GetEnumerator()
        {
            Uzupelnij(0);
            return _komorki.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Uzupelnij(int liczba)
        {
            // A row outside any list pads only to the requested count.
            liczba = Math.Max(liczba, _item.ListView?.Columns.Count ?? 0);
            while (_komorki.Count < liczba)
                _komorki.Add(new ContainerListViewSubItem(_komorki.Count) { Item = _item });
        }
    }
}
