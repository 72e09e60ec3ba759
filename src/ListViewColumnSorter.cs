using System;
using System.Collections;
using System.Windows.Forms;

namespace GalriLin
{
    /// <summary>
    /// Compares two list items by their cells at SortColumn: by the DateTime kept in the cells' Tag
    /// when both hold one, else by text ignoring case. An item without that cell counts as empty text.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (SortOrder.None == Order)
            {
                return 0;
            }

            ListViewItem.ListViewSubItem cellX = GetCell((ListViewItem)x);
            ListViewItem.ListViewSubItem cellY = GetCell((ListViewItem)y);
            int result;
            if (cellX != null && cellY != null && cellX.Tag is DateTime && cellY.Tag is DateTime)
            {
                result = DateTime.Compare((DateTime)cellX.Tag, (DateTime)cellY.Tag);
            }
            else
            {
                result = string.Compare((cellX != null) ? cellX.Text : "", (cellY != null) ? cellY.Text : "", true);
            }
            return (SortOrder.Descending == Order) ? -result : result;
        }

        private ListViewItem.ListViewSubItem GetCell(ListViewItem item)
        {
            return (SortColumn < item.SubItems.Count) ? item.SubItems[SortColumn] : null;
        }
    }
}
