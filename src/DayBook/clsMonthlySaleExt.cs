/*
 * Builds the column layout of a read-only monthly sales grid split by tax rate, showing either the
 * IGST column or the SGST and CGST pair for each rate. The one method wipes the grid, adds every
 * column, applies a shared report style, hides one tax family and right-aligns the numeric
 * columns, so it has to run before rows are filled.
 */
namespace GstBilling.DayBook
{
    class clsMonthlySaleExt
    {
        /// <summary>
        /// Nineteen columns are always added: month, total, sale at 0%, and for each of 5, 12, 18
        /// and 28 percent a sale column, an IGST column at the full rate, and SGST and CGST columns
        /// at half the rate each. With IsIgst true, 11 columns stay visible (19 minus 8 SGST/CGST);
        /// with it false, 15 stay visible (19 minus 4 IGST).
        /// </summary>
        internal void gridCol(System.Windows.Forms.DataGridView grid, bool IsIgst)
        {
            // Clearing both rows and columns lets the method run again on a filled grid without
            // adding a second set of columns.
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.Columns.Add("month", "Month");
            grid.Columns.Add("billAmt", "Total Amount");
            grid.Columns.Add("sale0", "Sale 0%");
            grid.Columns.Add("sale5", "Sale 5%");
            grid.Columns.Add("igst5", "IGST 5%");
            grid.Columns.Add("sgst2.5", "SGST 2.5%");
            grid.Columns.Add("cgst2.5", "CGST 2.5%");
            grid.Columns.Add("sale12", "Sale 12%");
            grid.Columns.Add("igst12", "IGST 12%");
            grid.Columns.Add("sgst6", "SGST 6%");
            grid.Columns.Add("cgst6", "CGST 6%");
            grid.Columns.Add("sale18", "Sale 18%");
            grid.Columns.Add("igst18", "IGST 18%");
            grid.Columns.Add("sgst9", "SGST 9%");
            grid.Columns.Add("cgst9", "CGST 9%");
            grid.Columns.Add("sale28", "Sale 28%");
            grid.Columns.Add("igst28", "IGST 28%");
            grid.Columns.Add("sgst14", "SGST 14%");
            grid.Columns.Add("cgst14", "CGST 14%");
            // The shared style is applied before the settings below, so for any property that both
            // touch, the values set afterwards here are the ones that stand.
            GstBilling.GridClass.clsGridDesign.GridDesignReportWithoudBorder(grid, true);
            grid.ReadOnly = true;
            // Columns are hidden rather than removed, so every name stays valid for the alignment
            // lines below in both modes; a name not in the grid would return null and throw on
            // .Visible or .DefaultCellStyle.
            if (IsIgst)
            {
                grid.Columns["sgst2.5"].Visible = false;
                grid.Columns["cgst2.5"].Visible = false;
                grid.Columns["sgst6"].Visible = false;
                grid.Columns["cgst6"].Visible = false;
                grid.Columns["sgst9"].Visible = false;
                grid.Columns["cgst9"].Visible = false;
                grid.Columns["sgst14"].Visible = false;
                grid.Columns["cgst14"].Visible = false;
            }
            else
            {
                grid.Columns["igst5"].Visible = false;
                grid.Columns["igst12"].Visible = false;
                grid.Columns["igst18"].Visible = false;
                grid.Columns["igst28"].Visible = false;
            }
            // Alignment is also set on the columns just hidden, so making one visible later needs
            // no further styling.
            grid.Columns["sale0"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale5"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst2.5"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst2.5"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale12"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst6"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst6"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale18"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst9"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst9"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale28"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst14"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst14"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst5"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst12"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst18"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst28"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid.Columns["billAmt"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // AllCells sizes each column to its widest cell, header included. The row template
            // height applies only to rows added after this call, which is all of them here because
            // the rows were cleared.
            grid.DefaultCellStyle.BackColor = System.Drawing.Color.PapayaWhip;
            grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            grid.RowTemplate.Height = 28;
        }
    }
}
