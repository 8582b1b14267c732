/*
 * Keeps the columns of one ContainerListView in insertion order. Every Add overload ends in
 * AddRange, which numbers each column by its position, links it to the list and then refreshes the
 * list once. Clear unlinks the columns, resets sorting and refreshes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace SelroTro.Komponenty.TreeList
{
    public class ContainerListViewColumnHeaderCollection : IEnumerable<ContainerListViewColumnHeader>
    {
        private readonly List<ContainerListViewColumnHeader> _kolumny = new List<ContainerListViewColumnHeader>();
        private readonly ContainerListView _lista;

        internal ContainerListViewColumnHeaderCollection(ContainerListView lista)
        {
            _lista = lista;
        }

        public int Count => _kolumny.Count;

        public ContainerListViewColumnHeader this[int index] => _kolumny[index];

        public ContainerListViewColumnHeader Add(string text, int width)
        {
            return Add(text, width, ContentAlignment.MiddleLeft);
        }

        public ContainerListViewColumnHeader Add(string text, int width, SortDataType sortDataType)
        {
            // Goes through the MiddleLeft overload, so the column is already added and the list
            // refreshed before SortDataType is set; setting it does not refresh again.
            ContainerListViewColumnHeader kolumna = Add(text, width);
            kolumna.SortDataType = sortDataType;
            return kolumna;
        }

        public ContainerListViewColumnHeader Add(string text, int width, ContentAlignment alignment)
        {
            var kolumna = new ContainerListViewColumnHeader { Text = text, Width = width, ContentAlign = alignment };
            AddRange(new[] { kolumna });
            return kolumna;
        }

        public void AddRange(ContainerListViewColumnHeader[] columns)
        {
            foreach (ContainerListViewColumnHeader kolumna in columns)
            {
                // Both indices take the current count, so columns added as A then B get 0 and 1,
                // and any DisplayIndex set beforehand is overwritten.
                kolumna.Index = kolumna.DisplayIndex = _kolumny.Count;
                kolumna.Lista = _lista;
                _kolumny.Add(kolumna);
            }
            _lista.Odswiez();
        }

        public void Clear()
        {
            // Columns are unlinked first, so later Width or Visible changes on a removed column no
            // longer refresh this list.
            foreach (ContainerListViewColumnHeader kolumna in _kolumny)
                kolumna.Lista = null;
            _kolumny.Clear();
            _lista.WyczyscSortowanie();
            _lista.Odswiez();
        }

        public IEnumerator<ContainerListViewColumnHeader> GetEnumerator()
        {
            return _kolumny.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
