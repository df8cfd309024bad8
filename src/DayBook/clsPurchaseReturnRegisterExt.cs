/*
 * Builds the column layouts for two read-only purchase return register grids: a per-invoice detail
 * view and a per-date summary view. Both methods wipe the passed grid and add its columns by fixed
 * name. They apply the shared report styling, then show either the IGST columns or the SGST and
 * CGST pairs according to the flag. Last, they set widths and right-align the amount columns. Any
 * code that fills these grids must address cells by the same column names. In each mode one of the
 * two tax column sets exists but is hidden.
 */
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.DayBook
{
    class clsPurchaseReturnRegisterExt
    {
        /// <summary>
        /// Lays out the invoice-level grid with party, GSTIN, invoice number and date, amounts, and
        /// a purchase and tax column set for each of the 0, 5, 12, 18 and 28 percent slabs. It also
        /// adds two hidden helper columns, cr and okSum.
        /// </summary>
        internal void gridCol_Detail(DataGridView grid,bool IsIgst)
        {
            // Clearing rows and columns first lets this run again on a populated grid without
            // duplicating column names, since a second Add of a name already present would leave
            // two columns with the same key.
            grid.Rows.Clear();
            grid.Columns.Clear();
            // The first argument of each Add is the key used by every Columns[...] lookup below,
            // and "sgst2.5" and "cgst2.5" keep the dot. Renaming a key here without changing the
            // lookups makes those lookups return null and throw.
            grid.Columns.Add("date", "Rec.Date");
            grid.Columns.Add("pname", "Party Name/Address");
            grid.Columns.Add("gstNo", "GSTIN");
            grid.Columns.Add("billNo", "Invoice No.");
            grid.Columns.Add("invdt", "Inv.Date");
            grid.Columns.Add("billAmt", "Invoice Amount");
            grid.Columns.Add("roundOff", "Adjustment");
            grid.Columns.Add("cr","C/R");
            // Each slab is added in the same order: purchase value, IGST, then SGST and CGST at
            // half the rate. For example, 12% is paired with SGST 6% plus CGST 6%. The 0% slab has
            // only a purchase column.
            grid.Columns.Add("sale0", "Purchase 0%");
            grid.Columns.Add("sale5", "Purchase 5%");
            grid.Columns.Add("igst5", "IGST 5%");
            grid.Columns.Add("sgst2.5", "SGST 2.5%");
            grid.Columns.Add("cgst2.5", "CGST 2.5%");
            grid.Columns.Add("sale12", "Purchase 12%");
            grid.Columns.Add("igst12", "IGST 12%");
            grid.Columns.Add("sgst6", "SGST 6%");
            grid.Columns.Add("cgst6", "CGST 6%");
            grid.Columns.Add("sale18", "Purchase 18%");
            grid.Columns.Add("igst18", "IGST 18%");
            grid.Columns.Add("sgst9", "SGST 9%");
            grid.Columns.Add("cgst9", "CGST 9%");
            grid.Columns.Add("sale28", "Purchase 28%");
            grid.Columns.Add("igst28", "IGST 28%");
            grid.Columns.Add("sgst14", "SGST 14%");
            grid.Columns.Add("cgst14", "CGST 14%");
            // The okSum column has an empty header and is hidden below in both modes.
            grid.Columns.Add("okSum", "");
            // The shared design helper is called after all columns exist. Widths, visibility and
            // alignment set later in this method come after it, so they override any of those
            // properties the helper also sets.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(grid, false);
            grid.ReadOnly = true;

            // When IsIgst is true, the eight SGST and CGST columns are hidden. When it is false,
            // the four IGST columns are hidden. The purchase and amount columns stay visible
            // either way, so a 5% row shows either IGST 5% or SGST 2.5% with CGST 2.5%.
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

            // The cr and okSum columns are hidden whatever the flag. The cr width set below only
            // matters if the column is made visible.
            grid.Columns["okSum"].Visible = false;
            grid.Columns["cr"].Visible = false;
            // Among the purchase columns, only sale12 gets an explicit width. The other rate
            // columns keep whatever width they already had.
            grid.Columns["roundOff"].Width = 85;
            grid.Columns["billAmt"].Width = 130;
            grid.Columns["billNo"].Width = 130;
            grid.Columns["sale12"].Width = 120;
            grid.Columns["gstNo"].Width = 165;
            grid.Columns["invdt"].Width = 110;
            grid.Columns["date"].Width = 120;
            grid.Columns["pname"].Width = 340;
            grid.Columns["cr"].Width = 40;
            // All amount columns are right-aligned, including the tax columns hidden above. This
            // way they line up correctly if their visibility is later switched.
            grid.Columns["sale0"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst2.5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst2.5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale12"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst6"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst6"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale18"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst9"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst9"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale28"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst14"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst14"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst12"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst18"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst28"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["roundOff"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Builds the date-level summary grid with the same rate and tax columns as the detail
        /// view. It leaves out the party, GSTIN, invoice number, invoice date, cr and okSum
        /// columns, so fill code written for the detail grid must not address those names here.
        /// </summary>
        internal void gridCol_Summry(DataGridView grid, bool IsIgst)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.Columns.Add("date", "Date");
            grid.Columns.Add("billAmt", "Bill Amount");
            grid.Columns.Add("roundOff", "Adjustment");
            grid.Columns.Add("sale0", "Purchase 0%");
            grid.Columns.Add("sale5", "Purchase 5%");
            grid.Columns.Add("igst5", "IGST 5%");
            grid.Columns.Add("sgst2.5", "SGST 2.5%");
            grid.Columns.Add("cgst2.5", "CGST 2.5%");
            grid.Columns.Add("sale12", "Purchase 12%");
            grid.Columns.Add("igst12", "IGST 12%");
            grid.Columns.Add("sgst6", "SGST 6%");
            grid.Columns.Add("cgst6", "CGST 6%");
            grid.Columns.Add("sale18", "Purchase 18%");
            grid.Columns.Add("igst18", "IGST 18%");
            grid.Columns.Add("sgst9", "SGST 9%");
            grid.Columns.Add("cgst9", "CGST 9%");
            grid.Columns.Add("sale28", "Purchase 28%");
            grid.Columns.Add("igst28", "IGST 28%");
            grid.Columns.Add("sgst14", "SGST 14%");
            grid.Columns.Add("cgst14", "CGST 14%");
            // The same design helper runs after the columns are added and before the mode-specific
            // hiding, just as in the detail layout.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(grid, false);
            grid.ReadOnly = true;

            // The tax-mode switch is identical to the detail layout: the flag hides either the
            // SGST/CGST pairs or the IGST columns.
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
            // Adjustment is 95 wide here against 85 in the detail layout. Date, bill amount and
            // sale12 use the same widths in both layouts.
            grid.Columns["date"].Width = 120;
            grid.Columns["roundOff"].Width = 95;
            grid.Columns["billAmt"].Width = 130;
            grid.Columns["sale12"].Width = 120;
            // These alignment settings match the detail layout one for one, covering every
            // purchase, tax, adjustment and bill amount column.
            grid.Columns["sale0"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst2.5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst2.5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale12"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst6"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst6"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale18"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst9"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst9"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sale28"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["sgst14"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["cgst14"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst12"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst18"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["igst28"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["roundOff"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

    }
}
