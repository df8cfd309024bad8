using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.GridClass
{
    /// <summary>
    /// Row helpers for DataGridView: copy a row's values, put them back, clear a row, and the
    /// grid as CSV text, and a report grid as the Excel and PDF exports take it.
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

        /// <summary>
        /// A report grid's visible columns and rows as the tagged lines clsSaveFiles.saveExcel
        /// takes: the title (H), the column types (T: N where the column is right-aligned, else
        /// C) and texts (C), an R line a row, and the footer (F).
        /// </summary>
        internal static StringBuilder getReportCsv(DataGridView grid, string title, string footer)
        {
            List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("H," + title);
            sb.AppendLine("T" + string.Concat(cols.Select(c => c.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? ",N" : ",C")));
            sb.AppendLine("C," + string.Join(",", cols.Select(c => c.HeaderText.Replace(",", " "))));
            foreach (DataGridViewRow row in grid.Rows)
            {
                sb.AppendLine("R," + string.Join(",", cols.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue).Replace(",", " "))));
            }
            sb.AppendLine("F," + footer);
            return sb;
        }

        /// <summary>
        /// The same as printer text for clsSaveFiles.savePdf: the title, the column texts over a
        /// rule, then a line a row, each cell padded to its column's widest text (to the left in
        /// right-aligned columns), and the footer.
        /// </summary>
        internal static StringBuilder getReportPrn(DataGridView grid, string title, string footer)
        {
            List<DataGridViewColumn> cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
            List<string[]> lines = new List<string[]>();
            lines.Add(cols.Select(c => c.HeaderText).ToArray());
            foreach (DataGridViewRow row in grid.Rows)
            {
                lines.Add(cols.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            }
            int[] width = cols.Select((c, i) => lines.Max(l => l[i].Length)).ToArray();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title);
            for (int n = 0; n < lines.Count; n++)
            {
                sb.AppendLine(string.Join(" ", lines[n].Select((t, i) => cols[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? t.PadLeft(width[i]) : t.PadRight(width[i]))));
                if (n == 0 || n == lines.Count - 1)
                {
                    sb.AppendLine("".PadLeft(width.Sum() + width.Length - 1, '─'));
                }
            }
            sb.AppendLine(footer);
            return sb;
        }

        internal static string csvField(string value)
        {
            if (value.Contains(",") || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
