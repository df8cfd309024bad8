/*
 * Builds the column layouts of the read-only purchase register grids. These are a per-invoice
 * detail view, a per-date summary, a cash/credit amount list, a TDS summary and a supplier-wise
 * list. Each method first empties the grid's rows and columns and adds fresh columns by key and
 * header text. It then applies a shared style routine from the statically imported clsGridDesign
 * and sets widths and right alignment on numeric columns. Because the widths and alignment are set
 * after the style call, they replace any values that call gives these columns. Calling a method on
 * a grid that already has data wipes that data.
 */
using static GstBilling.GridClass.clsGridDesign;
using System.Windows.Forms;
using System.Drawing;

namespace GstBilling.DayBook
{
    class clsPurchaseRegisterExt
    {
        /// <summary>
        /// Lays out the per-invoice view with 26 columns. Each GST rate band has a Purchase column,
        /// then an IGST column, then SGST and CGST columns at half the rate, so 5% pairs with 2.5%
        /// + 2.5%, and 12% with 6% + 6%. IsIgst picks which tax split stays visible. When true, the
        /// eight SGST/CGST columns and okSum are hidden, leaving 17 visible. When false, the four
        /// IGST columns and okSum are hidden, leaving 21 visible.
        /// </summary>
        internal void gridCol_Detail(DataGridView grid, bool IsIgst)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.Columns.Add("date", "Rec.Date");
            grid.Columns.Add("pname", "Party Name/Address");
            grid.Columns.Add("gstNo", "GSTIN");
            grid.Columns.Add("billNo", "Invoice No.");
            grid.Columns.Add("invdt", "Inv.Date");
            grid.Columns.Add("billAmt", "Invoice Amount");
            grid.Columns.Add("roundOff", "Adjustment");
            grid.Columns.Add("cr", "C/R");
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
            // okSum has an empty header and is hidden further down whatever the IsIgst value, so
            // it is never shown.
            grid.Columns.Add("okSum", string.Empty);
            GridDesignReportWithoudBorder_LowFont(grid, false);
            grid.ReadOnly = true;
            // The hiding must come after the Columns.Add calls, because indexing a column key that
            // was never added returns null and the Visible assignment would throw.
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
            // Only the text columns, the two amount columns and sale12 get explicit widths. The
            // other rate columns keep whatever width the style call or the grid default gives
            // them.
            grid.Columns["okSum"].Visible = false;
            grid.Columns["roundOff"].Width = 85;
            grid.Columns["billAmt"].Width = 130;
            grid.Columns["billNo"].Width = 130;
            grid.Columns["sale12"].Width = 120;
            grid.Columns["gstNo"].Width = 165;
            grid.Columns["invdt"].Width = 110;
            grid.Columns["date"].Width = 120;
            grid.Columns["pname"].Width = 340;
            grid.Columns["cr"].Width = 40;
            // Every rate, tax, adjustment and amount column is right-aligned, hidden or not, so
            // the numbers line up when IsIgst changes. The date, party, GSTIN, invoice and C/R
            // columns keep the default alignment.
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
        /// Lays out the per-date summary with 20 columns. It has the same rate-band groups as
        /// gridCol_Detail but no party, GSTIN, invoice number, invoice date, C/R or okSum columns.
        /// IsIgst hides the same columns as in the detail view, leaving 12 visible when true and 16
        /// when false.
        /// </summary>
        internal void gridCol_Summry(DataGridView grid, bool IsIgst)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            grid.Columns.Add("date", "Rec.Date");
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
            GridDesignReportWithoudBorder_LowFont(grid, false);
            grid.ReadOnly = true;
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
            // The widths match the same-named columns in gridCol_Detail, so both views look alike
            // for the shared columns.
            grid.Columns["date"].Width = 120;
            grid.Columns["roundOff"].Width = 85;
            grid.Columns["billAmt"].Width = 130;
            grid.Columns["sale12"].Width = 120;
            // The same right-alignment set as gridCol_Detail, covering every numeric column in
            // both tax modes.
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
        /// Lays out a five-column list holding a serial number, invoice number and party, with cash
        /// and credit amounts in separate columns. The fixed widths add up to 990 pixels.
        /// </summary>
        internal void gridCol_AmountOnly(DataGridView gridMain)
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("billNo", "Invoice No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("cash", "Cash");
            gridMain.Columns.Add("credit", "Credit");
            GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 130;
            gridMain.Columns["billNo"].Width = 130;
            gridMain.Columns["pname"].Width = 480;
            gridMain.Columns["cash"].Width = 125;
            gridMain.Columns["credit"].Width = 125;
            // The serial number and both amount columns are right-aligned, and the invoice number
            // and party keep the default alignment.
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cash"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Lays out a per-party TDS summary with total invoice, taxable, GST and TDS amounts. It
        /// passes true to the style routine, unlike the other layouts apart from
        /// gridCol_SupplierWise, and then sets a light green row background. Because the colour is
        /// set after the style call, it overrides any row colour that call sets.
        /// </summary>
        internal void gridCol_TdsSummary(DataGridView gridMain)
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("invAmt", "Total Inv. Amt.");
            gridMain.Columns.Add("taxableAmt", "Total Taxable Amt.");
            gridMain.Columns.Add("gstAmt", "Total GST Amt.");
            gridMain.Columns.Add("tdsAmt", "Total TDS Amt.");
            GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.RowsDefaultCellStyle.BackColor = Color.FromArgb(220, 253, 202);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["pname"].Width = 270;
            gridMain.Columns["gstin"].Width = 170;
            gridMain.Columns["invAmt"].Width = 125;
            gridMain.Columns["taxableAmt"].Width = 125;
            gridMain.Columns["gstAmt"].Width = 120;
            gridMain.Columns["tdsAmt"].Width = 120;
            // Rows size themselves to their cells and party names wrap, so a long name or address
            // takes several lines instead of being cut off at 270 pixels.
            gridMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gridMain.Columns["pname"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["invAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["taxableAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["gstAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["tdsAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Lays out a three-column supplier list of serial number, party and amount, using the bold
        /// style routine with the values 12.5f and 13f. The widths add up to 970 pixels, most of it
        /// going to the party column.
        /// </summary>
        internal void gridCol_SupplierWise(DataGridView gridMain)
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            GridDesign_Marg_bold(gridMain, true, 12.5f, 13f);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["pname"].Width = 790;
            gridMain.Columns["amt"].Width = 130;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }
}
