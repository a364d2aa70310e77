using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace WPC
{
    /// <summary>
    /// Orders the grid's rows by the columns chosen in the label settings (SortReihenfolge holds
    /// "[" + HeaderText + "]" in the user's order). The first column that differs decides;
    /// numbers compare as numbers, everything else as text.
    /// </summary>
    public class RowComparer : IComparer
    {
        /// <summary>
        /// Any order other than Descending, including None, sorts ascending.
        /// </summary>
        private readonly int _sortOrderModifier;
        private readonly List<int> _sortColumns = new List<int>();

        public RowComparer(WPCMainFrm owner, SortOrder order, FormBeschriftung dlg)
        {
            _sortOrderModifier = order == SortOrder.Descending ? -1 : 1;
            foreach (string sHeader in dlg.SortReihenfolge)
            {
                foreach (DataGridViewColumn col in owner.DataView.Columns)
                {
                    if ("[" + col.HeaderText + "]" == sHeader)
                    {
                        // Only the first column with a matching header is used. Entries that match
                        // no column are dropped.
                        _sortColumns.Add(col.Index);
                        break;
                    }
                }
            }
        }

        public int Compare(object x, object y)
        {
            DataGridViewRow row1 = (DataGridViewRow)x;
            DataGridViewRow row2 = (DataGridViewRow)y;
            foreach (int nCol in _sortColumns)
            {
                // Cell values that are not strings arrive here as null and compare as empty text.
                int nResult = CompareValues(row1.Cells[nCol].Value as string, row2.Cells[nCol].Value as string);
                if (nResult != 0)
                    return nResult * _sortOrderModifier;
            }
            // With no matching columns, every pair compares equal.
            return 0;
        }

        private static int CompareValues(string s1, string s2)
        {
            double d1, d2;
            // Both sides must parse for a numeric compare. "2,5" against "10" gives 2.5 < 10,
            // whereas as text "10" sorts first.
            if (double.TryParse((s1 ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d1)
                && double.TryParse((s2 ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d2))
                return d1.CompareTo(d2);
            return string.Compare(s1 ?? "", s2 ?? "", StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
