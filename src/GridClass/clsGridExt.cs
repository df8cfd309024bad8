using System;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.GridClass
{
    /// <summary>
    /// Row helpers for DataGridView: copy a row's values, put them back, clear a row, and the
    /// grid as CSV text.
    /// </summary>
    class clsGridExt
    {
        /// <summary>
        /// A detached copy of the row holding the same cell values.
        /// </summary>
        internal static DataGridViewRow CloneWithValues(DataGridViewRow row)
        {
            DataGridViewRow clonedRow = (DataGridViewRow)row.Clone();
            for (int i = 0; i < row.Cells.Count; i++)
            {
                clonedRow.Cells[i].Value = row.Cells[i].Value;
            }
            return clonedRow;
        }

        /// <summary>
        /// Puts the values of a copy made by CloneWithValues back into the row.
        /// </summary>
        internal static void revertRowChanges(DataGridViewRow row, DataGridViewRow clonedRow)
        {
            for (int i = 0; i < row.Cells.Count && i < clonedRow.Cells.Count; i++)
            {
                row.Cells[i].Value = clonedRow.Cells[i].Value;
            }
        }

        internal static void clearRowData(int rowIndex, DataGridView grid)
        {
            foreach (DataGridViewCell cell in grid.Rows[rowIndex].Cells)
            {
                cell.Value = null;
            }
        }

        /// <summary>
        /// Visible columns as CSV: a header line of column texts, then one line a row.
        /// </summary>
        internal static StringBuilder getCsvString(DataGridView grid)
        {
            StringBuilder sb = new StringBuilder();
            string sep = "";
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (!col.Visible) continue;
                sb.Append(sep).Append(csvField(col.HeaderText));
                sep = ",";
            }
            sb.AppendLine();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow) continue;
                sep = "";
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    if (!col.Visible) continue;
                    sb.Append(sep).Append(csvField(Convert.ToString(row.Cells[col.Index].Value)));
                    sep = ",";
                }
                sb.AppendLine();
            }
            return sb;
        }

        private static string csvField(string value)
        {
            if (value.Contains(",") || value.Contains("\"") || value.Contains("\n"))
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
