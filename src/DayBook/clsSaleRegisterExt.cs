/*
 * Builds the column layouts of read-only DataGridView sales reports: a per-bill tax register, a
 * per-date summary of the same figures, a cash and credit bill list, a per-company bill list and a
 * per-company sale summary. Each method empties the grid it is given and adds columns by key name.
 * It then applies a shared look from clsGridDesign, and only after that sets visibility, widths,
 * alignment and formats, so those settings come after the shared styling. Every later column
 * lookup uses the key, not the header text, so a key must match an added column exactly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GstBilling.GridClass;

namespace GstBilling.DayBook
{
    /// <summary>
    /// Holds no fields; every method works only on the grid passed in, so one instance can lay out
    /// any number of grids, one after another.
    /// </summary>
    class clsSaleRegisterExt
    {
        /// <summary>
        /// Lays out one row per bill, with a group of columns for each GST rate: the taxable sale,
        /// then the IGST amount or the SGST and CGST halves. IsIgst decides which tax columns stay
        /// visible. The 0% rate has a sale column only, since no tax is shown for it.
        /// </summary>
        internal void gridCol_Detail(DataGridView grid,Boolean IsIgst)
        {
            // Rows go before columns so the same grid can switch between any of these layouts;
            // whatever it showed before is discarded, not kept.
            grid.Rows.Clear();
            grid.Columns.Clear();

            grid.Columns.Add("date", "Date");
            grid.Columns.Add("pname", "Party Name/Address");
            grid.Columns.Add("gstno", "GSTIN");
            grid.Columns.Add("billNo", "Bill No.");
            grid.Columns.Add("billAmt", "Bill Amount");
            grid.Columns.Add("roundOff", "Round Off");
            grid.Columns.Add("cr", "C/R");

            // Each rate's SGST and CGST headers carry half the rate and IGST carries all of it,
            // e.g. Sale 12% pairs with SGST 6% plus CGST 6%, or with IGST 12%.
            grid.Columns.Add("sale0", "Sale 0%");
            grid.Columns.Add("sale5", "Sale 5%");
            grid.Columns.Add("igst5", "IGST 5%");
            // Keys such as "sgst2.5" contain a dot; they serve only as lookup keys in Columns[...]
            // and are matched as written, so later lookups must spell them the same way.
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
            // The two TCS columns sit outside the rate groups and stay visible whatever IsIgst is.
            grid.Columns.Add("tcs1", "TCS 0.1%");
            grid.Columns.Add("tcs75", "TCS 0.75%");
            // An extra column with an empty header, hidden further down, so it takes no visible
            // space.
            grid.Columns.Add("okSum", "");
            // Called after every column exists and before the per-column settings, so the widths
            // and alignments below are set after the shared look, not before it.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(grid, false);
            grid.ReadOnly = true;

            // True hides the eight SGST and CGST columns and leaves the four IGST ones; false
            // hides the four IGST columns and leaves the eight split ones. Sale and TCS columns
            // show in both cases.
            if(IsIgst)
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

            grid.Columns["okSum"].Visible = false;
            // Only these five columns get a fixed width; the rest keep whatever width the shared
            // design or the grid default gives them.
            grid.Columns["roundOff"].Width = 60;
            grid.Columns["billAmt"].Width = 130;
            grid.Columns["date"].Width = 120;
            grid.Columns["pname"].Width = 350;
            grid.Columns["cr"].Width = 40;

            // Right alignment is set on all amount columns, hidden ones included, so a column made
            // visible later already lines up. Date, party, GSTIN, bill number and C/R keep the
            // default alignment.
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
            grid.Columns["tcs1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["tcs75"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["roundOff"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// Same tax and TCS columns as the per-bill layout, with the same IsIgst rule, but keyed by
        /// date only: it has no party, GSTIN, bill number, C/R or hidden okSum column, so a row
        /// here stands for one date.
        /// </summary>
        internal void gridCol_Summry(DataGridView grid, Boolean IsIgst)
        {
         
            grid.Rows.Clear();
            grid.Columns.Clear();

            grid.Columns.Add("date", "Date");
            grid.Columns.Add("billAmt", "Bill Amount");
            grid.Columns.Add("roundOff", "Round Off");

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
            grid.Columns.Add("tcs1", "TCS 0.1%");
            grid.Columns.Add("tcs75", "TCS 0.75%");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(grid, false);
            grid.ReadOnly = true;



            // Identical switch to the per-bill layout: true leaves IGST visible and hides SGST and
            // CGST, false does the reverse.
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

            // Besides date, bill amount and round off, only Sale 12% gets a set width here; the
            // other sale and tax columns keep their default widths.
            grid.Columns["date"].Width = 120;
            grid.Columns["roundOff"].Width = 60;
            grid.Columns["billAmt"].Width = 130;
            grid.Columns["sale12"].Width = 120;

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
            grid.Columns["tcs1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["tcs75"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["roundOff"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
        /// <summary>
        /// A plain list with five columns and no tax breakdown, so it takes no IsIgst flag. The
        /// bill amount is meant to go in either Cash or Credit, giving two right-aligned money
        /// columns.
        /// </summary>
        internal void gridCol_AmountOnly(DataGridView gridMain)
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();

            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("cash", "Cash");
            gridMain.Columns.Add("credit", "Credit");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 130;
            gridMain.Columns["billNo"].Width = 120;
            gridMain.Columns["pname"].Width = 480;
            gridMain.Columns["cash"].Width = 125;
            gridMain.Columns["credit"].Width = 125;

            // The serial number column is right-aligned like the amounts, so numbers of different
            // length line up on their last digit.
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;          
            gridMain.Columns["cash"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// One row per bill with taxable value, total GST and total in single columns rather than
        /// split by rate, so no IsIgst choice is needed here.
        /// </summary>
        internal void gridCol_CompanyWise(DataGridView gridMain)
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();

            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("gstno", "GSTIN");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("taxableAmt", "Taxable Amt.");
            gridMain.Columns.Add("taxAmt", "GST Amt.");
            gridMain.Columns.Add("total", "Total");
            gridMain.Columns.Add("okSum", "");

            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            // okSum is hidden straight after the shared design call, so the grid never shows this
            // headerless column.
            gridMain.Columns["okSum"].Visible = false;

            // Only date, party and GSTIN get fixed widths; the three amount columns keep their
            // defaults and are only right-aligned.
            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["pname"].Width = 320;
            gridMain.Columns["gstno"].Width = 140;

            gridMain.Columns["taxableAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["taxAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        /// <summary>
        /// A short per-company total table; it uses the big-font variant of the shared design,
        /// unlike the other four layouts, which use the low-font one.
        /// </summary>
        internal void gridCol_SaleSummary(DataGridView gridMain)
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();

            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("mfd", "Product Company");
            gridMain.Columns.Add("taxableAmt", "Taxable Value");
            gridMain.Columns.Add("amt", "Amount");

            clsGridDesign.GridDesignReportWithoudBorder_BigFont(gridMain, false);
            // Set after the shared design call, so this pale system colour becomes the default
            // cell background for every column of this grid.
            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;
            gridMain.ReadOnly = true;

            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["mfd"].Width = 250;
            gridMain.Columns["taxableAmt"].Width = 250;
            gridMain.Columns["amt"].Width = 250;

            // "N2" shows a numeric cell value with group separators and exactly two decimals, e.g.
            // 12345.5 shows as "12,345.50" under an English culture. A value stored as a string is
            // shown unchanged. The other layouts set no format and show values as stored.
            gridMain.Columns["taxableAmt"].DefaultCellStyle.Format = "N2";
            gridMain.Columns["amt"].DefaultCellStyle.Format = "N2";

            // Serial number and both amount columns are right-aligned; the company column keeps
            // the default left alignment.
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["taxableAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
    }
}
