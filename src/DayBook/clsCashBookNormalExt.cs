/*
 * Builds a cash-book report in a DataGridView: one call sets up four columns, then each add method
 * appends rows in the order the caller makes them. Each row gets its text, a tag from
 * nmCashBookNormal in the hidden "typ" column, and fonts, colours or indent by its kind. Most
 * amount rows take one signed decimal: a negative value goes into Payment as a positive number,
 * and zero or more goes into Receipt. Every method writes through the shared field gr, which
 * always ends up pointing at the last row it added. Every add method looks cells up by column
 * name, so the column setup has to run first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GstBilling.DayBook
{
    class clsCashBookNormalExt
    {
        
        /// <summary>
        /// One Font instance of each kind, reused by every row this object styles.
        /// </summary>
        Font acFont = new Font("Verdana",9.75f,FontStyle.Bold);
        Font dateAndTotalFont = new Font("Verdana",10.75f,FontStyle.Bold);
        Font narrationFont = new Font("Verdana", 9.75f,FontStyle.Italic);
        Color dateAndTotalColor = Color.Wheat;

        /// <summary>
        /// The most recently appended row; every add method overwrites it, so it only means
        /// something inside the method that set it.
        /// </summary>
        DataGridViewRow gr;
        
        
        /// <summary>
        /// Must run once on an empty grid before any add method, because they all look up cells by
        /// the names "ac", "pay", "rec" and "typ", and a missing name throws.
        /// </summary>
        internal void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("ac", "A/C Head/Narration");
            gridMain.Columns.Add("pay", "Payment");
            gridMain.Columns.Add("rec", "Receipt");
            gridMain.Columns.Add("typ", "typ");
            // The read-only flag, hidden column, widths and formats below come after this helper
            // call, so they are applied after whatever it sets.
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            // The row-kind tag stays in the grid for code to read but is not shown to the user.
            gridMain.Columns["typ"].Visible = false;
            
            gridMain.Columns["ac"].Width = 730;
            gridMain.Columns["pay"].Width = 130;
            gridMain.Columns["rec"].Width = 130;
            gridMain.Columns["pay"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["rec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // N2 shows two decimals with group separators, so 1234.5 displays as 1,234.50 under a
            // culture that groups with commas.
            gridMain.Columns["pay"].DefaultCellStyle.Format = "N2";
            gridMain.Columns["rec"].DefaultCellStyle.Format = "N2";

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        internal void addCashBalanceRow(DataGridView gridMain,decimal value)
        {
            gridMain.Rows.Add();
            // Takes the grid's last row as the one just added and points gr at it for the writes
            // below.
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Opeing Cash Balance";
            gr.Cells["typ"].Value = nmCashBookNormal.CASH_BAL;
            // Sign split: -500 puts 500 under Payment, 500 puts 500 under Receipt, and 0 puts 0
            // under Receipt.
            if (value < 0)
            {
                gr.Cells["pay"].Value = value * -1;
            }
            else
            {
                gr.Cells["rec"].Value = value;
            }
        }

        internal void addDateRow(DataGridView gridMain,string date)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = date;
            gr.Cells["typ"].Value = nmCashBookNormal.DATE;
            // Styling the whole row through DefaultCellStyle shades and bolds every cell of the
            // date line.
            gr.DefaultCellStyle.BackColor = dateAndTotalColor;
            gr.DefaultCellStyle.Font = dateAndTotalFont;
        }
        /// <summary>
        /// Adds a pair of rows: a bold account heading tagged AC_FONT, then an indented italic
        /// narration row tagged NARR that carries the amount by the sign rule.
        /// </summary>
        internal void addCashSaleRow(DataGridView gridMain,decimal value)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Sale A/c";
            // The font is set on this one cell, not the row, so only the account text is bold.
            gridMain["ac", gr.Index].Style.Font = acFont;
            gr.Cells["typ"].Value = nmCashBookNormal.AC_FONT;

            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "By Cash Sales";
            paddingCell(gridMain["ac", gr.Index]);
            gr.Cells["typ"].Value = nmCashBookNormal.NARR; 
            if (value < 0)
            {
                gr.Cells["pay"].Value = value * -1;
            }
            else
            {
                gr.Cells["rec"].Value = value;
            }
        }

        /// <summary>
        /// Same two-row pattern as the cash sale, with "By Credit Sales" as the narration.
        /// </summary>
        internal void addCreditSaleRow_C(DataGridView gridMain, decimal value)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Sale A/c";
            gridMain["ac", gr.Index].Style.Font = acFont;
            gr.Cells["typ"].Value = nmCashBookNormal.AC_FONT;

            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "By Credit Sales";
            paddingCell(gridMain["ac", gr.Index]);
            gr.Cells["typ"].Value = nmCashBookNormal.NARR;
            if (value < 0)
            {
                gr.Cells["pay"].Value = value * -1;
            }
            else
            {
                gr.Cells["rec"].Value = value;
            }
        }


        /// <summary>
        /// Same pattern headed "Sundry Debtor A/c", with narration "To Sundry Debtor".
        /// </summary>
        internal void addCreditSaleRow_D(DataGridView gridMain,decimal value)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Sundry Debtor A/c";
            gridMain["ac", gr.Index].Style.Font = acFont;
            gr.Cells["typ"].Value = nmCashBookNormal.AC_FONT;

            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "To Sundry Debtor";
            paddingCell(gridMain["ac", gr.Index]);
            gr.Cells["typ"].Value = nmCashBookNormal.NARR;
            if(value < 0)
            {
                gr.Cells["pay"].Value = value * -1;
            }
            else
            {
                gr.Cells["rec"].Value = value;
            }
        }

        /// <summary>
        /// Same pattern under the Sundry Debtor heading, with the realisation narration.
        /// </summary>
        internal void addCashRealizationRow(DataGridView gridMain, decimal value)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Sundry Debtor A/c";
            gridMain["ac", gr.Index].Style.Font = acFont;
            gr.Cells["typ"].Value = nmCashBookNormal.AC_FONT;

            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "By Cash Realisation Register";
            paddingCell(gridMain["ac", gr.Index]);
            gr.Cells["typ"].Value = nmCashBookNormal.NARR;
            if (value < 0)
            {
                gr.Cells["pay"].Value = value * -1;
            }
            else
            {
                gr.Cells["rec"].Value = value;
            }
        }

        /// <summary>
        /// Adds only a bold heading with no amount; addAllOtherRow can then add narration lines
        /// beneath it for heads that have no dedicated method.
        /// </summary>
        internal void addHeadRow(DataGridView gridMain, String head)
        {

            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = head;
            gridMain["ac", gr.Index].Style.Font = acFont;
            gr.Cells["typ"].Value = nmCashBookNormal.AC_FONT;
        }

        /// <summary>
        /// Adds one indented narration row with no heading, putting the amount into Payment or
        /// Receipt by the sign rule.
        /// </summary>
        internal void addAllOtherRow(DataGridView gridMain, string partiular,decimal value) 
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = partiular;
            paddingCell(gridMain["ac", gr.Index]);
            gr.Cells["typ"].Value = nmCashBookNormal.NARR;
            if (value < 0)
            {
                gr.Cells["pay"].Value = value * -1;
            }
            else
            {
                gr.Cells["rec"].Value = value;
            }
        }
        /// <summary>
        /// Unlike the entry rows, both totals are written as given with no sign split, and only the
        /// two amount cells are shaded.
        /// </summary>
        internal void addTotalRow(DataGridView gridMain,decimal pay, decimal rec)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Total";
            gr.Cells["pay"].Value = pay;
            gr.Cells["rec"].Value = rec;
            gr.Cells["typ"].Value = nmCashBookNormal.TOT;
            gridMain["ac", gr.Index].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gr.DefaultCellStyle.Font = dateAndTotalFont;
            gridMain["pay", gr.Index].Style.BackColor = dateAndTotalColor;
            gridMain["rec", gr.Index].Style.BackColor = dateAndTotalColor;
        }

        /// <summary>
        /// The closing amount always goes into Payment whatever its sign, and Receipt stays empty
        /// but is shaded.
        /// </summary>
        internal void addClosingBalanceRow(DataGridView gridMain, decimal closingAmt)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Closing Cash Balance";
            gr.Cells["pay"].Value = closingAmt;
            gr.Cells["typ"].Value = nmCashBookNormal.TOT_CLOSE;
            gridMain["ac", gr.Index].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gr.DefaultCellStyle.Font = dateAndTotalFont;
            gridMain["pay", gr.Index].Style.BackColor = dateAndTotalColor;
            gridMain["rec", gr.Index].Style.BackColor = dateAndTotalColor;
        }

        internal void addGrandTotalRow(DataGridView gridMain, decimal pay, decimal rec)
        {
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["ac"].Value = "Grand Total";
            gr.Cells["pay"].Value = pay;
            gr.Cells["rec"].Value = rec;
            // Uses the same TOT_CLOSE tag as the closing-balance row, so the tag alone does not
            // tell these two rows apart.
            gr.Cells["typ"].Value = nmCashBookNormal.TOT_CLOSE;
            gridMain["ac", gr.Index].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gr.DefaultCellStyle.Font = dateAndTotalFont;
            gridMain["pay", gr.Index].Style.BackColor = dateAndTotalColor;
            gridMain["rec", gr.Index].Style.BackColor = dateAndTotalColor;
        }

        /// <summary>
        /// Indents the cell 50 pixels from the left and sets it in italics, so narration sits below
        /// its bold heading.
        /// </summary>
        private void paddingCell(DataGridViewCell cell)
        {
            cell.Style.Padding = new Padding(50, 0, 0, 0);
            cell.Style.Font = narrationFont;
        }
    }
}
