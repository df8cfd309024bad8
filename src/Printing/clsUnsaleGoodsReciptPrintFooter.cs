/*
 * Builds the text footer of a printed goods receipt as a StringBuilder, from the item rows of one
 * RPT record. The rows are fetched once and summed with LINQ into an exempted amount, four
 * CGST/SGST slabs and four IGST slabs, a taxable total and a grand total rounded to whole rupees.
 * Three flags set at the start of each call choose the layout: whether the firm is pakka, whether
 * the printer takes the laser layout, and whether the receipt is IGST. Pakka footers print slab
 * lines and signature text, while other footers print only the count, total, grand total, amount
 * in words and "E. & O. E.".
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.Printing
{
    /// <summary>
    /// The unqualified printer strings used below (cpi15_on, cpi15_off, expend, bold_on, bold_off)
    /// come from clsDotMatrixCommand, since nothing here declares them.
    /// </summary>
    class clsUnsaleGoodsReciptPrintFooter : clsDotMatrixCommand
    {
        /// <summary>
        /// These flags are overwritten at the top of every getFooter call and read only inside it,
        /// so nothing carries over from one receipt to the next.
        /// </summary>
        bool IS_PAAKA;
        bool IS_LASER;
        bool IS_IGST;

        /// <summary>
        /// Returns a new builder on each call. objRpt must carry a BNAME_ID for the firm lookups
        /// and the receipt's F_STHCHAR. Every row must hold non-null decimals in the columns read
        /// below, because Field&lt;decimal&gt; throws on DBNull.
        /// </summary>
        public StringBuilder getFooter(RPT objRpt, int pageSize)
        {
            IS_PAAKA = clsStaticMember.getFirmPakka(objRpt.BNAME_ID);
            // Any printer flag other than 'D' takes the laser layout, including an unset value.
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // As the body's columns take it: an IGST receipt gets the IGST lines.
            IS_IGST = objRpt.F_STHCHAR == clsRptEntryMember.F_STHCHAR_IGST;
            // Every total below is a separate pass over this one table. If it is empty, all sums
            // are 0, the item count prints 0 and no slab or round-off line appears.
            DataTable objItemPrintRecord = objRpt.getAllRpt_GdrFromPartySaleBase_By_RptNo();

            // Rows whose CGST and IGST rates are both zero are summed apart as the exempted amount.
            // They are left out of Tot_Net and of every slab line.
            decimal F_TOT_NET = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 0 && r.Field<decimal>("F_IGSTRATE") == 0).Sum(r => r.Field<decimal>("F_GSTAMT"));

            // CGST slabs are picked by exact F_CGSTRATE of 2.5, 6, 9 and 14. Each slab keeps its
            // taxable amount (F_GSTAMT), its CGST and its SGST. A row at any other CGST rate falls
            // in no slab.
            decimal F_TOT_0 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 2.5M).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_CGST_0 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 2.5M).Sum(r => r.Field<decimal>("F_CGST"));
            decimal F_TOT_SGST_0 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 2.5M).Sum(r => r.Field<decimal>("F_SGST"));

            decimal F_TOT_5 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 6).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_CGST_5 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 6).Sum(r => r.Field<decimal>("F_CGST"));
            decimal F_TOT_SGST_5 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 6).Sum(r => r.Field<decimal>("F_SGST"));

            decimal F_TOT_12 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 9).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_CGST_12 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 9).Sum(r => r.Field<decimal>("F_CGST"));
            decimal F_TOT_SGST_12 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 9).Sum(r => r.Field<decimal>("F_SGST"));

            decimal F_TOT_18 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 14).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_CGST_18 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 14).Sum(r => r.Field<decimal>("F_CGST"));
            decimal F_TOT_SGST_18 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_CGSTRATE") == 14).Sum(r => r.Field<decimal>("F_SGST"));

            // IGST slabs are picked by exact F_IGSTRATE of 5, 12, 18 and 28, and keep the taxable
            // amount and the IGST. The variable suffixes do not match these rates, so go by the
            // filter value, which also matches the printed label.
            decimal F_TOT_28 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 5).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_IGST_28 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 5).Sum(r => r.Field<decimal>("F_IGST"));

            decimal F_TOT_4 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 12).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_IGST_4 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 12).Sum(r => r.Field<decimal>("F_IGST"));

            decimal F_TOT_3 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 18).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_IGST_3 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 18).Sum(r => r.Field<decimal>("F_IGST"));

            decimal F_TOT_7 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 28).Sum(r => r.Field<decimal>("F_GSTAMT"));
            decimal F_TOT_IGST_7 = objItemPrintRecord.AsEnumerable().Where(r => r.Field<decimal>("F_IGSTRATE") == 28).Sum(r => r.Field<decimal>("F_IGST"));

            // The grand total is the sum of AMOUNT over all rows, exempted rows included. It is
            // not rebuilt from Tot_Net plus the taxes.
            decimal F_TOT = objItemPrintRecord.AsEnumerable().Sum(r => r.Field<decimal>("AMOUNT"));
            // Rounds to whole rupees with halves going away from zero, so Diff_Amt is what
            // rounding removed. 1234.50 gives 1235 and a Diff of -0.50, and 1234.49 gives 1234 and
            // a Diff of 0.49.
            decimal RoundOffAmt = Math.Round(F_TOT, 0, MidpointRounding.AwayFromZero);
            decimal Diff_Amt = F_TOT - RoundOffAmt;


            // The taxable amount of the eight slabs only. Rows at a rate outside them add to F_TOT
            // but not to this.
            decimal Tot_Net = F_TOT_0 + F_TOT_5 + F_TOT_12 + F_TOT_18 + F_TOT_28 + F_TOT_4 + F_TOT_3 + F_TOT_7;
            StringBuilder ssbFooter = new StringBuilder();
            // Pakka footers print the exempted amount and the slab-only Tot_Net. Other footers
            // print the full AMOUNT sum instead.
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    // The count is the number of table rows, exempted rows included.
                    ssbFooter.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft((objItemPrintRecord.Rows.Count).ToString(), 5));
                    if (F_TOT_NET > 0)
                    {
                        // "   Exempted Amt." is 16 characters, so PadLeft(20) adds four spaces.
                        // With a 10-wide amount the block is 30 columns, the same as the blank
                        // filler below.
                        string exemp = "   Exempted Amt.".PadLeft(20, ' ') + F_TOT_NET.ToString("0.00").PadLeft(10);
                        ssbFooter.Append(exemp);
                    }
                    else
                    {
                        // Keeps "Total-->" in the same column whether or not an exempted amount is
                        // shown. A zero or negative exempted sum takes this path.
                        ssbFooter.Append("".PadLeft(30, ' '));
                    }
                    // Plain ToString prints the decimal at whatever scale the summed values carry,
                    // unlike the fixed "0.00" of the exempted amount.
                    ssbFooter.Append("Total-->".PadLeft(20, ' ') + Tot_Net.ToString().PadLeft(10));
                    ssbFooter.AppendLine();
                }
                else
                {
                    ssbFooter.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft((objItemPrintRecord.Rows.Count).ToString(), 5));
                    if (F_TOT_NET > 0)
                    {
                        // On the dot-matrix layout the label keeps its own 16 characters and the
                        // amount gets 9, so the block and its blank filler are both 25 columns.
                        string exemp = "   Exempted Amt.".PadLeft(16, ' ') + F_TOT_NET.ToString("0.00").PadLeft(9);
                        ssbFooter.Append(exemp);
                    }
                    else
                    {
                        ssbFooter.Append("".PadLeft(25, ' '));
                    }
                    ssbFooter.Append("Total-->".PadLeft(20, ' ') + Tot_Net.ToString().PadLeft(10));
                    ssbFooter.AppendLine();
                }
            }
            else
            {
                // Outside pakka, only the count and one total appear here, with no exempted amount
                // and no slab lines.
                ssbFooter.Append(cpi15_off + "Total No. of Item :" + clsStringFormating.GetFormatedTextLeft((objItemPrintRecord.Rows.Count).ToString(), 5));
                // RoundOffAmt + Diff_Amt gives back F_TOT exactly: 1235 + (-0.50) = 1234.50. So
                // this line shows the unrounded sum, and the rounded figure appears only in the
                // grand total.
                ssbFooter.AppendLine("Total-->".PadLeft(50, ' ') + (RoundOffAmt + Diff_Amt).ToString().PadLeft(10));
            }
            // Slab lines print only for pakka firms. IS_IGST picks either the CGST/SGST group or
            // the IGST group, never both.
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    if (IS_IGST == false)
                    {
                        // A slab prints only when both its taxable amount and its tax are
                        // positive, so a slab with amounts but no tax is left out.
                        if (F_TOT_0 > 0 && F_TOT_CGST_0 > 0)
                        {
                            // Laser layout: a 13-character prefix, then the taxable amount, both
                            // tax columns and the CGST+SGST sum right-aligned in 10 after "  -->".
                            ssbFooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(F_TOT_0.ToString(), 10)
                            + clsStringFormating.GetFormatedTextLeft("CGST @  2.5%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_0.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @  2.5%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_0.ToString(), 8)
                            + "  -->" + (F_TOT_CGST_0 + F_TOT_SGST_0).ToString().PadLeft(10));
                        }

                        if (F_TOT_5 > 0 && F_TOT_CGST_5 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(F_TOT_5.ToString(), 10)
                           + clsStringFormating.GetFormatedTextLeft("CGST @    6%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_5.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @    6%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_5.ToString(), 8)
                            + "  -->" + (F_TOT_CGST_5 + F_TOT_SGST_5).ToString().PadLeft(10));
                        }

                        if (F_TOT_12 > 0 && F_TOT_CGST_12 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(F_TOT_12.ToString(), 10)
                            + clsStringFormating.GetFormatedTextLeft("CGST @    9%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_12.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @    9%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_12.ToString(), 8)
                            + "  -->" + (F_TOT_CGST_12 + F_TOT_SGST_12).ToString().PadLeft(10));
                        }

                        if (F_TOT_18 > 0 && F_TOT_CGST_18 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs.   " + clsStringFormating.GetFormatedTextLeft(F_TOT_18.ToString(), 10)
                            + clsStringFormating.GetFormatedTextLeft("CGST @   14%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_18.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @   14%  ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_18.ToString(), 8)
                            + "  -->" + (F_TOT_CGST_18 + F_TOT_SGST_18).ToString().PadLeft(10));
                        }
                    }
                    else
                    {
                        if (F_TOT_28 > 0 && F_TOT_IGST_28 > 0)
                        {
                            // An IGST line has a single tax column. The 16 spaces before the arrow
                            // fill the place of the second tax column, and the IGST amount is
                            // repeated as the line total.
                            ssbFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(F_TOT_28.ToString(), 15)
                            + clsStringFormating.GetFormatedTextLeft("IGST @    5%   ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_28.ToString(), 10) + "                -->" + (F_TOT_IGST_28.ToString().PadLeft(10)));
                        }

                        if (F_TOT_4 > 0 && F_TOT_IGST_4 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(F_TOT_4.ToString(), 15)
                           + clsStringFormating.GetFormatedTextLeft("IGST @   12%   ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_4.ToString(), 10) + "                -->" + (F_TOT_IGST_4.ToString().PadLeft(10)));
                        }

                        if (F_TOT_3 > 0 && F_TOT_IGST_3 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(F_TOT_3.ToString(), 15)
                            + clsStringFormating.GetFormatedTextLeft("IGST @   18%   ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_3.ToString(), 10) + "                -->" + (F_TOT_IGST_3.ToString().PadLeft(10)));
                        }

                        if (F_TOT_7 > 0 && F_TOT_IGST_7 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs.    " + clsStringFormating.GetFormatedTextLeft(F_TOT_7.ToString(), 15)
                            + clsStringFormating.GetFormatedTextLeft("IGST @   28%   ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_7.ToString(), 10) + "                -->" + (F_TOT_IGST_7.ToString().PadLeft(10)));
                        }
                    }
                }
                else
                {
                    if (IS_IGST == false)
                    {
                        if (F_TOT_0 > 0 && F_TOT_CGST_0 > 0)
                        {
                            // Dot-matrix CGST lines use an 11-character prefix, shorter labels and
                            // a two-character "->" to fit a narrower line.
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_0.ToString(), 10)
                            + clsStringFormating.GetFormatedTextLeft("CGST @  2.5% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_0.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @  2.5% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_0.ToString(), 8)
                            + "->" + (F_TOT_CGST_0 + F_TOT_SGST_0).ToString().PadLeft(10));
                        }

                        if (F_TOT_5 > 0 && F_TOT_CGST_5 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_5.ToString(), 10)
                           + clsStringFormating.GetFormatedTextLeft("CGST @    6% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_5.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @    6% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_5.ToString(), 8)
                            + "->" + (F_TOT_CGST_5 + F_TOT_SGST_5).ToString().PadLeft(10));
                        }

                        if (F_TOT_12 > 0 && F_TOT_CGST_12 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_12.ToString(), 10)
                            + clsStringFormating.GetFormatedTextLeft("CGST @    9% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_12.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @    9% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_12.ToString(), 8)
                            + "->" + (F_TOT_CGST_12 + F_TOT_SGST_12).ToString().PadLeft(10));
                        }

                        if (F_TOT_18 > 0 && F_TOT_CGST_18 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_18.ToString(), 10)
                            + clsStringFormating.GetFormatedTextLeft("CGST @   14% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_CGST_18.ToString(), 8)
                            + clsStringFormating.GetFormatedTextLeft("SGST @   14% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_SGST_18.ToString(), 8)
                            + "->" + (F_TOT_CGST_18 + F_TOT_SGST_18).ToString().PadLeft(10));
                        }
                    }
                    else
                    {
                        if (F_TOT_28 > 0 && F_TOT_IGST_28 > 0)
                        {
                            // The dot-matrix IGST lines use the same short prefix and "->", with
                            // the 16-space filler before the arrow as on laser.
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_28.ToString(), 15)
                            + clsStringFormating.GetFormatedTextLeft("IGST @    5% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_28.ToString(), 10) + "                ->" + (F_TOT_IGST_28.ToString().PadLeft(10)));
                        }

                        if (F_TOT_4 > 0 && F_TOT_IGST_4 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_4.ToString(), 15)
                           + clsStringFormating.GetFormatedTextLeft("IGST @   12% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_4.ToString(), 10) + "                ->" + (F_TOT_IGST_4.ToString().PadLeft(10)));
                        }

                        if (F_TOT_3 > 0 && F_TOT_IGST_3 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_3.ToString(), 15)
                            + clsStringFormating.GetFormatedTextLeft("IGST @   18% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_3.ToString(), 10) + "                ->" + (F_TOT_IGST_3.ToString().PadLeft(10)));
                        }

                        if (F_TOT_7 > 0 && F_TOT_IGST_7 > 0)
                        {
                            ssbFooter.AppendLine("On Amt.Rs. " + clsStringFormating.GetFormatedTextLeft(F_TOT_7.ToString(), 15)
                            + clsStringFormating.GetFormatedTextLeft("IGST @   28% ", 15) + clsStringFormating.GetFormatedTextLeft(F_TOT_IGST_7.ToString(), 10) + "                ->" + (F_TOT_IGST_7.ToString().PadLeft(10)));
                        }
                    }
                }
            }
            // "Grand Total->" is 13 characters, and the rounded amount is right-aligned in 10 with
            // two decimals, giving 23 characters.
            string strGrandTotal = "Grand Total->" + RoundOffAmt.ToString("0.00").PadLeft(10);
            // With no round-off difference, the grand total gets the whole line at width 40. On
            // laser it is shifted right by two spaces.
            if (Diff_Amt == 0)
            {
                if (IS_LASER)
                {
                    ssbFooter.Append(expend + bold_on + "  " + clsStringFormating.GetFormatedTextLeft(strGrandTotal, 40) + bold_off);
                }
                else
                {
                    ssbFooter.Append(expend + bold_on + clsStringFormating.GetFormatedTextLeft(strGrandTotal, 40) + bold_off);
                }
            }
            else
            {
                if (IS_LASER)
                {
                    // The leading spaces already make the label 27 characters, so PadLeft(27)
                    // never pads here. A Diff of -0.50 makes the text 32 characters.
                    ssbFooter.Append(("             Round Off.:-->" + Diff_Amt.ToString()).PadLeft(27));
                }
                else
                {
                    // "Round Off.:-->" is 14 characters. With "-0.50" the text is 19 characters,
                    // so PadLeft(27) puts 8 spaces in front.
                    ssbFooter.Append(("Round Off.:-->" + Diff_Amt.ToString()).PadLeft(27));
                }
                // The grand total gets width 26 instead of 40, since the round-off text already
                // takes the start of the line.
                ssbFooter.Append(expend + bold_on + clsStringFormating.GetFormatedTextLeft(strGrandTotal, 26) + bold_off);
            }
            ssbFooter.AppendLine();
            // 136 rule characters are sent between cpi15_on and cpi15_off, so the rule prints in
            // the condensed pitch.
            ssbFooter.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
            // The words come from the rounded amount, so they match the printed grand total and
            // not the unrounded sum.
            ssbFooter.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(RoundOffAmt) + " Only.");
            ssbFooter.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
            // Pakka footers add the keep-this-receipt note, the jurisdiction line with the
            // signature, "E. & O. E." and the firm name.
            if (IS_PAAKA)
            {
                ssbFooter.AppendLine("N.B.:-Please keep this receipt properly untill final Credit Note prepared");
                // The jurisdiction text is looked up per firm through BNAME_ID, in the same way as
                // the pakka flag and the firm name.
                string strTemp = "All Subject To " + clsStaticMember.getJuridication(objRpt.BNAME_ID) + " Jurisdiction Only.";
                string strTemp1 = "";
                if (IS_LASER)
                {
                    strTemp1 = "                                    Authorised Signatory";
                }
                else
                {
                    strTemp1 = "Authorised Signatory";
                }
                // The signature is fitted to the columns left over from 80. If strTemp is 45
                // characters, the signature text gets width 35.
                strTemp1 = clsStringFormating.GetFormatedTextLeft(strTemp1, 80 - strTemp.Length);
                ssbFooter.AppendLine(strTemp + strTemp1);
                ssbFooter.AppendLine("E. & O. E.");
                string strFooter = "";
                if (IS_LASER)
                {
                    // The bold codes are placed around the firm name only, so "For " prints in
                    // normal weight.
                    strFooter = "For " + bold_on + clsStaticMember.getFirmName(objRpt.BNAME_ID) + bold_off;
                    ssbFooter.AppendLine(clsStringFormating.GetFormatedTextLeft(strFooter, 100));
                }
                else
                {
                    strFooter = "For " + bold_on + clsStaticMember.getFirmName(objRpt.BNAME_ID) + bold_off;
                    // The laser footer passes width 100 and the dot-matrix one passes 80, but the
                    // text is the same in both.
                    ssbFooter.AppendLine(clsStringFormating.GetFormatedTextLeft(strFooter, 80));
                }
            }
            else
            {
                // Outside pakka, the footer ends with "E. & O. E." alone, with no note,
                // jurisdiction, signature or firm name.
                ssbFooter.AppendLine("E. & O. E.");
            }
            // The last line of the builder already ends with a line break, so the caller can
            // append after it directly.
            return ssbFooter;
        }

    }
}
