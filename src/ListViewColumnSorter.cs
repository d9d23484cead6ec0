/*
 * Orders ListView items by the text of one sub-item column, negating the result for descending
 * order. With Order None every pair compares equal.
 */
using System.Collections;
using System.Windows.Forms;

namespace PES_2017_Player_Editor
{
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
            {
                return 0;
            }
            // string.Compare here is culture-sensitive text order, so "10" sorts before "9". A
            // SortColumn past an item's sub-items throws.
            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
