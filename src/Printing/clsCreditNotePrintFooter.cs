/*
 * Builds the closing text of a printed credit note as one StringBuilder: the item count and
 * taxable total, a per-rate GST breakdown, the round-off and grand total, the amount in words, and
 * a signature block. The single method getFooter reads the tax slab fields from the RBT record. It
 * asks RPT for the note's goods-return product rows only to count them. Column widths depend on
 * two switches set at the start of the method: whether getFirmPakka flags the firm, and whether
 * the printer is laser or dot-matrix. The printer control codes such as cpi15_on, bold_on and
 * expend come from the clsDotMatrixCommand base class.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing
{
    /// <summary>
    /// Keeps the print switches as fields, and getFooter overwrites all three at its start, so one
    /// instance can print several notes in turn without carrying settings from one note to the
    /// next.
    /// </summary>
    class clsCreditNotePrintFooter : clsDotMatrixCommand
    {

        /// <summary>
        /// True when getFirmPakka reports the firm this way. It gates the exempt amount, the tax
        /// slab lines, the jurisdiction text and the signature lines.
        /// </summary>
        bool IS_PAAKA = false;
        bool IS_LASER = false;
        bool IS_IGST = false;

        /// <summary>
        /// Output order is fixed: totals line, tax lines, round-off and grand total, the rupees in
        /// words between two rules, then the closing lines.
        /// </summary>
        public StringBuilder getFooter(RBT objRbt, int pageSize)
        {

            // BNAME_ID and M_ID are read with .Value, so a null in either throws
            // InvalidOperationException before anything is printed.
            this.IS_PAAKA = clsStaticMember.getFirmPakka(objRbt.BNAME_ID.Value);
            // Only printer code 'D' counts as dot-matrix, and any other value, including the
            // default char, selects the laser layout.
            this.IS_LASER = this.IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // As the body's columns take it: an inter-state note gets the IGST lines.
            this.IS_IGST = objRbt.F_EXUP == EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST;

            // This is the taxable value across every GST slab, CGST/SGST and IGST alike, without
            // the exempt amount or any tax. For example, 1000 at 5% plus 500 at 18% gives 1500.00.
            decimal TEMP_CALCULATED_AMT = objRbt.F_TCSG5 + objRbt.F_TCSG12 + objRbt.F_TCSG18 + objRbt.F_TCSG28 + objRbt.F_IGSTAM5 + objRbt.F_IGSTAM12 + objRbt.F_IGSTAM18 + objRbt.F_IGSTAM28;
            // Starts at zero and is only computed further down, after the totals line has already
            // been written.
            decimal F_ROUND_OFF = 0;

            // The product rows for this note are fetched only to print their count on the totals
            // line.
            DataTable dtCharges = new RPT()
            {
                F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE,
                AMS_ID = objRbt.AMS_ID,
                BNAME_ID = objRbt.BNAME_ID.Value,
                M_ID = objRbt.M_ID.Value,
                F_CRNOTE = objRbt.F_CRNOTE,
                F_CRDATE = objRbt.F_DATE
            }.getGdrProductListForCreditNote_ModifyMode();

            StringBuilder B = new StringBuilder();
            {
                if (this.IS_PAAKA == true)
                {
                    if (IS_LASER == true)
                    {
                        // Laser layout: the exempt part is a 20-wide label plus a 10-wide amount,
                        // 30 characters in all.
                        B.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(dtCharges.Rows.Count.ToString(), 5));
                        decimal F_SGSTAM0 = objRbt.F_SGSTAM0;
                        if ((F_SGSTAM0 > 0))
                        {
                            string text_2 = "   Exempted Amt.".PadLeft(20, ' ') + F_SGSTAM0.ToString("0.00").PadLeft(10);
                            B.Append(text_2);
                        }
                        else
                        {
                            // A blank of the same 30 width keeps the Total--> column in place when
                            // there is no exempt amount.
                            B.Append("".PadLeft(30, ' '));
                        }

                        // On laser the total is left off when no slab has a taxable value, such as
                        // an all-exempt note. The dot-matrix branch below prints it even at 0.00.
                        if (TEMP_CALCULATED_AMT > 0)
                        {
                            B.Append("Total-->".PadLeft(20, ' ') + TEMP_CALCULATED_AMT.ToString("0.00").PadLeft(10));
                        }
                        B.AppendLine();
                    }
                    else
                    {
                        B.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(dtCharges.Rows.Count.ToString(), 5));
                        decimal F_SGSTAM0 = objRbt.F_SGSTAM0;
                        if ((F_SGSTAM0 > 0))
                        {
                            // Dot-matrix widths are narrower: the 16-character label plus a 9-wide
                            // amount makes 25, matched by the 25-wide blank below.
                            string text_2 = "   Exempted Amt.".PadLeft(16, ' ') + F_SGSTAM0.ToString("0.00").PadLeft(9);
                            B.Append(text_2);
                        }
                        else
                        {
                            B.Append("".PadLeft(25, ' '));
                        }
                        B.Append("Total-->".PadLeft(20, ' ') + TEMP_CALCULATED_AMT.ToString("0.00").PadLeft(10));
                        B.AppendLine();
                    }
                }
                else
                {
                    // Firms without the flag get only the item count and the note total, with no
                    // exempt or per-slab figures.
                    B.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft(dtCharges.Rows.Count.ToString(), 5));
                    // F_ROUND_OFF is still 0 at this point, so this prints F_TOTAMT unchanged,
                    // right-aligned in 10 columns after a 50-wide label.
                    B.AppendLine("Total-->".PadLeft(50, ' ') + (objRbt.F_TOTAMT - F_ROUND_OFF).ToString("0.00").PadLeft(10));
                }

                // Tax lines appear only for flagged firms, one line for each slab whose taxable
                // value is above zero. IS_IGST picks which set of slabs is read, so lines from the
                // other set never appear.
                if (this.IS_PAAKA == true)
                {
                    if (this.IS_LASER == true)
                    {
                        if (IS_IGST == false)
                        {
                            // Each line shows the taxable value, CGST and SGST at half the slab
                            // rate, and their sum after the arrow. For example, F_TCSG5 of 1000.00
                            // with 25.00 and 25.00 ends in 50.00.
                            if (objRbt.F_TCSG5 > 0)
                                B.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG5.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @  2.5%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST5.ToString("0.00"), 8) +
                                                                                                  clsStringFormating.GetFormatedTextLeft("SGST @  2.5%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST5.ToString("0.00"), 8) + "  -->" + (objRbt.F_CGST5 + objRbt.F_SGST5).ToString("0.00").PadLeft(10));
                            if (objRbt.F_TCSG12 > 0)
                                B.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG12.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @    6%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST12.ToString("0.00"), 8) +
                                                                                                   clsStringFormating.GetFormatedTextLeft("SGST @    6%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST12.ToString("0.00"), 8) + "  -->" + (objRbt.F_CGST12 + objRbt.F_SGST12).ToString("0.00").PadLeft(10));
                            if (objRbt.F_TCSG18 > 0)
                                B.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG18.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @    9%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST18.ToString("0.00"), 8) +
                                                                                                   clsStringFormating.GetFormatedTextLeft("SGST @    9%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST18.ToString("0.00"), 8) + "  -->" + (objRbt.F_CGST18 + objRbt.F_SGST18).ToString("0.00").PadLeft(10));
                            if (objRbt.F_TCSG28 > 0)
                                B.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG28.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @   14%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST28.ToString("0.00"), 8) +
                                                                                                  clsStringFormating.GetFormatedTextLeft("SGST @   14%  ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST28.ToString("0.00"), 8) + "  -->" + (objRbt.F_CGST28 + objRbt.F_SGST28).ToString("0.00").PadLeft(10));


                        }
                        else
                        {
                            // IGST charges the full slab rate as one tax, so the same amount
                            // appears in the tax column and again after the arrow.
                            if (objRbt.F_IGSTAM5 > 0)
                                B.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM5.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @    5%   ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST5.ToString("0.00"), 10) + "                -->" + objRbt.F_IGST5.ToString("0.00").PadLeft(10));
                            if (objRbt.F_IGSTAM12 > 0)
                                B.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM12.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   12%   ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST12.ToString("0.00"), 10) + "                -->" + objRbt.F_IGST12.ToString("0.00").PadLeft(10));
                            if (objRbt.F_IGSTAM18 > 0)
                                B.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM18.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   18%   ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST18.ToString("0.00"), 10) + "                -->" + objRbt.F_IGST18.ToString("0.00").PadLeft(10));
                            if (objRbt.F_IGSTAM28 > 0)
                                B.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM28.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   28%   ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST28.ToString("0.00"), 10) + "                -->" + objRbt.F_IGST28.ToString("0.00").PadLeft(10));
                        }

                    }
                    else
                    {
                        if (IS_IGST == false)
                        {
                            // Same content as the laser lines, with shorter label padding and a
                            // two-character arrow.
                            if (objRbt.F_TCSG5 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG5.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @  2.5% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST5.ToString("0.00"), 8) +
                                                                                              clsStringFormating.GetFormatedTextLeft("SGST @  2.5% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST5.ToString("0.00"), 8) + "->" + (objRbt.F_CGST5 + objRbt.F_SGST5).ToString("0.00").PadLeft(10));
                            if (objRbt.F_TCSG12 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG12.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @    6% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST12.ToString("0.00"), 8) +
                                                                                                   clsStringFormating.GetFormatedTextLeft("SGST @    6% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST12.ToString("0.00"), 8) + "->" + (objRbt.F_CGST12 + objRbt.F_SGST12).ToString("0.00").PadLeft(10));
                            if (objRbt.F_TCSG18 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG18.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @    9% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST18.ToString("0.00"), 8) +
                                                                                                   clsStringFormating.GetFormatedTextLeft("SGST @    9% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST18.ToString("0.00"), 8) + "->" + (objRbt.F_CGST18 + objRbt.F_SGST18).ToString("0.00").PadLeft(10));
                            if (objRbt.F_TCSG28 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_TCSG28.ToString("0.00"), 10) + clsStringFormating.GetFormatedTextLeft("CGST @   14% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_CGST28.ToString("0.00"), 8) +
                                                                                                  clsStringFormating.GetFormatedTextLeft("SGST @   14% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_SGST28.ToString("0.00"), 8) + "->" + (objRbt.F_CGST28 + objRbt.F_SGST28).ToString("0.00").PadLeft(10));
                        }
                        else
                        {
                            if (objRbt.F_IGSTAM5 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM5.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @    5% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST5.ToString("0.00"), 10) + "                ->" + objRbt.F_IGST5.ToString().PadLeft(10));
                            if (objRbt.F_IGSTAM12 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM12.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   12% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST12.ToString("0.00"), 10) + "                ->" + objRbt.F_IGST12.ToString().PadLeft(10));
                            if (objRbt.F_IGSTAM18 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM18.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   18% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST18.ToString("0.00"), 10) + "                ->" + objRbt.F_IGST18.ToString().PadLeft(10));
                            if (objRbt.F_IGSTAM28 > 0)
                                B.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGSTAM28.ToString("0.00"), 15) + clsStringFormating.GetFormatedTextLeft("IGST @   28% ", 15) + clsStringFormating.GetFormatedTextLeft(objRbt.F_IGST28.ToString("0.00"), 10) + "                ->" + objRbt.F_IGST28.ToString().PadLeft(10));
                        }
                    }
                }
                // The grand total shown is always the stored F_TOTAMT, not the sum computed next.
                string grandTotal = "Grand Total->" + objRbt.F_TOTAMT.ToString("0.00").PadLeft(10);
                {
                    // Recomputes the note total from its parts: the exempt and taxable values plus
                    // every CGST, SGST and IGST amount.
                    decimal TOTAL_INVOICE_AMT = objRbt.F_SGSTAM0 + objRbt.F_TCSG5 + objRbt.F_TCSG12 + objRbt.F_TCSG18 + objRbt.F_TCSG28 + objRbt.F_IGSTAM5 + objRbt.F_IGSTAM12 + objRbt.F_IGSTAM18
                        + objRbt.F_IGSTAM28 + objRbt.F_CGST5 + objRbt.F_CGST12 + objRbt.F_CGST18 + objRbt.F_CGST28 + objRbt.F_SGST5 + objRbt.F_SGST12 + objRbt.F_SGST18 + objRbt.F_SGST28 + objRbt.F_IGST5 + objRbt.F_IGST12 + objRbt.F_IGST18 + objRbt.F_IGST28;

                    // Math.Round on a decimal rounds to the nearest whole rupee and sends
                    // midpoints to the even number. So 1049.60 gives 1050 and a round-off of 0.40,
                    // while 1050.50 gives 1050 and a round-off of -0.50.
                    decimal calcAmtRound = Math.Round(TOTAL_INVOICE_AMT);
                    F_ROUND_OFF = calcAmtRound - TOTAL_INVOICE_AMT;

                    // With no round-off the grand total gets a 40-wide field to itself. Otherwise
                    // the round-off text takes the left part of the line and the grand total
                    // shrinks to 26.
                    if (F_ROUND_OFF == 0)
                    {
                        if (IS_LASER == true)
                        {
                            // Expanded bold print; the two leading spaces are used only in the
                            // laser layout.
                            B.Append(expend + bold_on + "  " + clsStringFormating.GetFormatedTextLeft(grandTotal, 40) + bold_off);
                        }
                        else
                        {
                            B.Append(expend + bold_on + clsStringFormating.GetFormatedTextLeft(grandTotal, 40) + bold_off);
                        }
                    }
                    else
                    {
                        if (IS_LASER == true)
                        {
                            // The laser text is already at least 27 characters before the value is
                            // added, so PadLeft adds nothing. The dot-matrix text below, such as
                            // "Round Off.:-->0.40" at 18 characters, gets 9 leading spaces.
                            B.Append(("             Round Off.:-->" + F_ROUND_OFF.ToString("0.00")).PadLeft(27));
                        }
                        else
                        {
                            B.Append(("Round Off.:-->" + F_ROUND_OFF.ToString("0.00")).PadLeft(27));
                        }
                        B.Append(expend + bold_on + clsStringFormating.GetFormatedTextLeft(grandTotal, 26) + bold_off);
                    }
                    // Ends the grand-total line. Each rule below switches to 15 cpi for 136 dashes
                    // and then switches back, so later text keeps the normal pitch.
                    B.AppendLine();
                    B.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    // The words come from F_TOTAMT, matching the printed grand total rather than
                    // the recomputed sum.
                    B.AppendLine("Rupees " + GstBilling.AppClass.clsAmountInWord.GetNumberAsWords(objRbt.F_TOTAMT) + " Only.");
                    B.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);

                }

                {
                    // Flagged firms get the jurisdiction from getJuridication, a signatory caption
                    // and a "For" line with the firm name. Other firms get only "E. & O. E.".
                    if (this.IS_PAAKA == true)
                    {
                        string T = "All Subject To " + GstBilling.AppClass.clsStaticMember.getJuridication(objRbt.BNAME_ID.Value) + " Jurisdiction Only.";
                        string T2 = "";
                        if (this.IS_LASER == true)
                        {
                            T2 = "                                    Authorised Signatory";
                        }
                        else
                        {
                            T2 = "Authorised Signatory";
                        }
                        // The caption is fitted to whatever remains of 80 columns after the
                        // jurisdiction text T. On laser the caption's leading spaces push it
                        // further right.
                        T2 = clsStringFormating.GetFormatedTextLeft(T2, 80 - T.Length);
                        B.AppendLine(T + T2);
                        B.AppendLine("E. & O. E.");
                        String A = "";
                        if (this.IS_LASER == true)
                        {
                            // A includes the bold control codes, so they are part of the text
                            // passed with width 100 here and 80 in the dot-matrix branch.
                            A = "For " + bold_on + clsStaticMember.getFirmName(objRbt.BNAME_ID.Value) + bold_off;
                            B.AppendLine(clsStringFormating.GetFormatedTextLeft(A, 100));
                        }
                        else
                        {
                            A = "For " + bold_on + clsStaticMember.getFirmName(objRbt.BNAME_ID.Value) + bold_off;
                            B.AppendLine(clsStringFormating.GetFormatedTextLeft(A, 80));
                        }
                    }
                    else
                    {
                        B.AppendLine("E. & O. E.");
                    }
                    // The builder is returned without a trailing form feed, so whatever follows
                    // the footer on the page is left to the caller.
                    return B;
                }

            }

        }
    }
}
