/*
 * Sorts ListView rows by one column, comparing numerically when both cells parse as double and by
 * current-culture text otherwise; a second helper switches on DataGridView double buffering.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// 列表按列排序（数值列按数值比较）
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; }

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int Compare(object x, object y)
        {
            // With no order set, every pair reports equal, so rows keep their place.
            if (Order == SortOrder.None)
                return 0;
            string a = ((ListViewItem)x).SubItems[SortColumn].Text;
            string b = ((ListViewItem)y).SubItems[SortColumn].Text;
            int res;
            // Both cells must parse: "10" against "9" sorts numerically, while "10" against "n/a"
            // falls back to text order.
            if (double.TryParse(a, out double da) && double.TryParse(b, out double db))
                res = da.CompareTo(db);
            else
                res = string.Compare(a, b, StringComparison.CurrentCulture);
            // Descending negates the result.
            return Order == SortOrder.Ascending ? res : -res;
        }
    }

    /// <summary>
    /// 设置 DataGridView 的双缓冲
    /// </summary>
    public static class DoubleBufferDataGridView
    {
        public static void DoubleBufferedDataGridView(DataGridView dgv, bool flag)
        {
            // DoubleBuffered is protected, so it is reached through reflection with NonPublic
            // binding.
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(dgv, flag, null);
        }
    }
}
