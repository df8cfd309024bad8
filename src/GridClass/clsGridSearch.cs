/*
 * Finds the first grid row whose cell in a named column starts with a search value, then selects
 * that row or cell and scrolls the grid to it. Each method stops at its first match, and rows with
 * a null cell in the searched column are skipped.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.GridClass
{
    class clsGridSearch
    {
        internal static void SearchScroll(DataGridView grid,string colName,string searchValue)
        {
            // Only the first five characters are matched, so "ABCDEFG" searches for "ABCDE". The
            // comparison is case-sensitive.
            string searchPrefix = searchValue.Length > 5 ? searchValue.Substring(0, 5) : searchValue;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Cells[colName].Value != null && row.Cells[colName].Value.ToString().StartsWith(searchPrefix))
                {
                    row.Selected = true;
                    // Makes the matched row the top visible row.
                    grid.FirstDisplayedScrollingRowIndex = grid.SelectedRows[0].Index;
                    break;
                }
            }
        }

        internal static void FullMatchCellSelect(DataGridView grid, string colNameSarch, string searchValue, string colNameSelect)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Both sides are upper-cased, so "abc" matches a cell holding "ABCdef".
                if (row.Cells[colNameSarch].Value != null && row.Cells[colNameSarch].Value.ToString().ToUpper().StartsWith(searchValue.ToUpper()))
                {
                    // Setting CurrentCell moves focus to the selection column in the matched row.
                    grid.CurrentCell = row.Cells[colNameSelect];
                    grid.FirstDisplayedScrollingRowIndex = grid.CurrentCell.RowIndex;
                    grid.PerformLayout();
                    break;
                }
            }
        }

        internal static void FullMatch_RowSelect(DataGridView grid, string colNameSarch, string searchValue, string colNameSelect)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Cells[colNameSarch].Value != null && row.Cells[colNameSarch].Value.ToString().ToUpper().StartsWith(searchValue.ToUpper()))
                {

                    // Clears the earlier selection so that only the matched row is highlighted.
                    // CurrentCell goes to the first column because the grid scrolls to and
                    // highlights the whole row.
                    grid.ClearSelection();
                    grid.CurrentCell = row.Cells[0];
                    row.Selected = true;
                    grid.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
            }
        }
    }
}
