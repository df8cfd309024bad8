/*
 * Sets up the grids for a credit note entered by HSN and computes its taxes. One method builds the
 * entry grid, one builds the read-only list of notes, one computes tax for a row and one shows the
 * overall total. The entry grid's column names are the keys that gstCalculation and grandTotal
 * read, so mainGridColumn has to run on that grid first. Given the same IsIgst flag, the tax
 * columns that mainGridColumn shows are the ones gstCalculation fills.
 */
using System;
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.Entry
{
    class clsPlainCreditNoteHsnExt
    {
        /// <summary>
        /// Adds nine text-box columns, hides either the CGST/SGST pair or the IGST pair according
        /// to IsIgst, and then caps the input lengths. The casts to DataGridViewTextBoxColumn hold
        /// because Columns.Add(name, header) creates text-box columns. Hidden columns stay in the
        /// grid and can still be read.
        /// </summary>
        internal void mainGridColumn(DataGridView grd, bool IsIgst)
        {
            grd.Columns.Add("cgstRate", "CGST %");
            grd.Columns.Add("sgstRate", "SGST %");
            grd.Columns.Add("igstRate", "IGST %");
            grd.Columns.Add("qnt", "Qty");
            grd.Columns.Add("hsn", "HSN");
            grd.Columns.Add("taxableAmt", "Taxable Amt");
            grd.Columns.Add("cgst", "CGST");
            grd.Columns.Add("sgst", "SGST");
            grd.Columns.Add("igst", "IGST");

            grd.Columns["cgstRate"].Width = 100;
            grd.Columns["sgstRate"].Width = 100;
            grd.Columns["igstRate"].Width = 100;

            grd.Columns["hsn"].Width = 120;

            grd.Columns["taxableAmt"].Width = 170;

            grd.Columns["cgst"].Width = 120;
            grd.Columns["sgst"].Width = 120;
            grd.Columns["igst"].Width = 130;
            if (IsIgst)
            {
                grd.Columns["cgstRate"].Visible = false;
                grd.Columns["sgstRate"].Visible = false;
                grd.Columns["cgst"].Visible = false;
                grd.Columns["sgst"].Visible = false;
            }
            else
            {
                grd.Columns["igstRate"].Visible = false;
                grd.Columns["igst"].Visible = false;
            }
            ((DataGridViewTextBoxColumn)grd.Columns["cgstRate"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["sgstRate"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["igstRate"]).MaxInputLength = 5;
            ((DataGridViewTextBoxColumn)grd.Columns["hsn"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)grd.Columns["qnt"]).MaxInputLength = 8;
            ((DataGridViewTextBoxColumn)grd.Columns["taxableAmt"]).MaxInputLength = 12;
            ((DataGridViewTextBoxColumn)grd.Columns["cgst"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["sgst"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)grd.Columns["igst"]).MaxInputLength = 10;
            // All nine columns are right-aligned, HSN included. The qnt column keeps its default
            // width.
            grd.Columns["cgstRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["sgstRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["igstRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["hsn"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["taxableAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["cgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["sgst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["igst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // clsGridDesign.GridDesign_Purchase receives the grid only after every column exists.
            clsGridDesign.GridDesign_Purchase(grd, true);
        }

        /// <summary>
        /// Builds the read-only list of saved credit notes with no new-row line. billNo is kept as
        /// a hidden column so that a selected row still carries it. amt shows two decimals, so 1180
        /// displays as 1180.00.
        /// </summary>
        internal void gridColumnList(DataGridView gridList)
        {
            gridList.Columns.Add("crNo", "Cr.No.");
            gridList.Columns.Add("date", "Date");
            gridList.Columns.Add("pname", "Party Name/Address");
            gridList.Columns.Add("ac", "A/c Name/Address");
            gridList.Columns.Add("amt", "Amount");
            gridList.Columns.Add("billNo", "Bill No.");
            gridList.Columns["crNo"].Width = 65;
            gridList.Columns["date"].Width = 105;
            gridList.Columns["pname"].Width = 350;
            gridList.Columns["ac"].Width = 350;
            gridList.Columns["amt"].Width = 95;
            gridList.Columns["billNo"].Visible = false;
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridList, true);
            gridList.AllowUserToAddRows = false;
            gridList.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridList.Columns["crNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridList.Columns["amt"].DefaultCellStyle.Format = "0.00";
            gridList.ReadOnly = true;
        }

        /// <summary>
        /// Fills the tax cells of one row from its taxableAmt, with tax = taxableAmt × 0.01 × rate.
        /// For example, 1000 at 9 % gives 90.00, stored as a string. An empty (null) cell counts as
        /// 0, but text that is not a number makes Convert.ToDecimal throw.
        /// </summary>
        internal void gstCalculation(DataGridViewRow gr, bool IsIgst)
        {
            decimal tAmt = gr.Cells["taxableAmt"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["taxableAmt"].Value);
            if (IsIgst)
            {
                decimal igstRate = gr.Cells["igstRate"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["igstRate"].Value);
                gr.Cells["igst"].Value = ((tAmt * ((decimal).01)) * igstRate).ToString("0.00");
            }
            else
            {
                decimal cgstRate = gr.Cells["cgstRate"].Value == null ? 0 : Convert.ToDecimal(gr.Cells["cgstRate"].Value);
                gr.Cells["cgst"].Value = ((tAmt * ((decimal).01)) * cgstRate).ToString("0.00");
                gr.Cells["sgst"].Value = ((tAmt * ((decimal).01)) * cgstRate).ToString("0.00");
            }
        }

        /// <summary>
        /// Adds the column totals that clsGridCalculation.ColumnValue returns for the taxable
        /// amount and all three taxes, hidden columns included. The sum is shown with two decimals,
        /// for example 1000 + 0 + 90 + 90 = 1180.00.
        /// </summary>
        internal void grandTotal(DataGridView grid, System.Windows.Forms.Label lblFinalTot)
        {
            decimal taxableAmt = clsGridCalculation.ColumnValue(grid, "taxableAmt");
            decimal igst = clsGridCalculation.ColumnValue(grid, "igst");
            decimal cgst = clsGridCalculation.ColumnValue(grid, "cgst");
            decimal sgst = clsGridCalculation.ColumnValue(grid, "sgst");
            lblFinalTot.Text = (taxableAmt + igst + cgst + sgst).ToString("0.00");
        }
    }
}
