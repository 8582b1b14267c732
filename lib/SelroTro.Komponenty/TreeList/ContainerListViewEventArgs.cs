/*
 * Carries the column header that a ContainerListView event concerns, passed through the
 * ContainerListViewEventHandler delegate; the header is fixed at construction.
 */
using System;

namespace SelroTro.Komponenty.TreeList
{
    public delegate void ContainerListViewEventHandler(object sender, ContainerListViewEventArgs e);

    public class ContainerListViewEventArgs : EventArgs
    {
        public ContainerListViewEventArgs(ContainerListViewColumnHeader columnHeader)
        {
            ColumnHeader = columnHeader;
        }

        public ContainerListViewColumnHeader ColumnHeader { get; }
    }
}
