/*
 * Builds the closing block of a printed sale bill as text with printer control codes: item count
 * and total, GST slab lines, TCS, round-off and grand total, goods-return and add/less
 * adjustments, the amount in words, a balance and signature block, and an optional salesman line.
 * getFooter stores the print style, packing-slip serial and pakka flag in instance fields, and
 * Footer then reads them. When a packing-slip serial is given, totals come from SPT rows for that
 * serial instead of the bill's stored totals, and rounding is done here. Width, spacing and arrows
 * change between laser and dot-matrix layouts.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.Printing
{
    /// <summary>
    /// Inherits the printer control strings used below (cpi15_on/off, cpi12_on/off, expend,
    /// bold_on/off and the colour codes) from clsDotMatrixCommand.
    /// </summary>
    class clsSalePrintFooter : clsDotMatrixCommand
    {
        /// <summary>
        /// True when the bill is printed as a pakka (tax) bill. Set by getFooter and read
        /// throughout Footer; it is always false for packing slips.
        /// </summary>
        bool IS_PAAKA = false;
        /// <summary>
        /// Set at the start of each Footer call from the printer code, so it always reflects the
        /// current printer setting.
        /// </summary>
        bool IS_LASER;
        int PRINT_STYLE_NO = 0;
        /// <summary>
        /// Non-zero means the footer is for a packing slip identified by this SPT serial; zero
        /// means a normal bill footer taken from the SBT totals.
        /// </summary>
        int PackingSlip_SptSerial;
        /// <summary>
        /// Derived from PRINT_STYLE_NO. Style 3 adds an "In Words" heading and a different closing
        /// block.
        /// </summary>
        int FOOTER_STYLE_NO = 0;
        /// <summary>
        /// Public entry point. It sets the instance fields first and then calls Footer, which
        /// depends on them, so Footer must not run before them. The fields are overwritten on every
        /// call, so a reused instance carries nothing over from the previous bill.
        /// </summary>
        public StringBuilder getFooter(int _PRINT_STYLE_NO, SBT objSbt, int pageSize, int _PackingSlip_SptSerial)
        {
            PackingSlip_SptSerial = _PackingSlip_SptSerial;
            // A packing slip is never printed as pakka, whatever the firm setting. As a result,
            // every packing-slip branch below takes the non-pakka path.
            if (PackingSlip_SptSerial != 0)
            {
                IS_PAAKA = false;
            }
            else
            {
                // For a normal bill, the pakka setting comes from the firm stored on the bill.
                IS_PAAKA = clsStaticMember.getFirmPakka(objSbt.BNAME_ID);
            }
            PRINT_STYLE_NO = _PRINT_STYLE_NO;
            FOOTER_STYLE_NO = clsStaticMember.getSalePrintFooterStyleNo(PRINT_STYLE_NO);
            return Footer(objSbt);
        }
        /// <summary>
        /// Appends the footer sections in a fixed top-to-bottom order. Later sections reuse running
        /// values from earlier ones: ReqAmt and ROUND from the packing-slip totals, AdjRNAmt from
        /// the goods returns, and Tamt, which is reduced by returns and then adjusted by add/less.
        /// </summary>
        StringBuilder Footer(SBT objSbt)
        {
            // Only printer code 'D' gives the dot-matrix layout. Any other code is treated as
            // laser.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                IS_LASER = false;
            }
            else { IS_LASER = true; }
            // Remains 0 unless the party-balance setting is on. With 0, every balance block below
            // prints just "E. & O. E." with no balance.
            decimal partybalanceamt=0;
            if (clsBsetStaticMember.S_PPBIE)
            {
                FAT objFat = new FAT() { M_ID = clsStaticMember.M_ID, A_CODE = objSbt.AMS_ID };
                partybalanceamt = objFat.getPartyBalance();
            }
            // Keyed by the bill ID for item counts. In the packing-slip path it also gets the
            // date, serial and what-to-do code before its totals are queried.
            SPT objSpt = new SPT { SBT_ID = objSbt.ID };
            // Sums the per-slab base amounts, the same fields printed after "On Amt.Rs." in the
            // slab lines. In the pakka layout this sum is shown as "Total-->".
            decimal TotTaxAmt = objSbt.F_TCSG5 + objSbt.F_TCSG12 + objSbt.F_TCSG18 + objSbt.F_TCSG28
                        + objSbt.F_IGSTAM5 + objSbt.F_IGSTAM12 + objSbt.F_IGSTAM18 + objSbt.F_IGSTAM28;
            // The slab base amounts plus every CGST, SGST and IGST amount. This is the "On Amt."
            // figure on the TCS line.
            decimal SalAmt = objSbt.F_TCSG5 + objSbt.F_TCSG12 + objSbt.F_TCSG18 + objSbt.F_TCSG28
                        + objSbt.F_IGSTAM5 + objSbt.F_IGSTAM12 + objSbt.F_IGSTAM18 + objSbt.F_IGSTAM28
                        + objSbt.F_CGST5 + objSbt.F_CGST12 + objSbt.F_CGST18 + objSbt.F_CGST28
                        + objSbt.F_SGST5 + objSbt.F_SGST12 + objSbt.F_SGST18 + objSbt.F_SGST28
                        + objSbt.F_IGST5 + objSbt.F_IGST12 + objSbt.F_IGST18 + objSbt.F_IGST28;
            StringBuilder Printstr = new StringBuilder();
            int totalItem = 0;
            decimal totalAmt = 0, ReqAmt = 0;
            decimal ROUND = 0;
            decimal PrintAmt = 0;
            // Packing-slip totals are calculated here instead of being read from the bill. ReqAmt
            // is the rounded total and ROUND is the difference later printed as round-off.
            if (PackingSlip_SptSerial != 0)
            {
                if (!IS_PAAKA)
                {
                    objSpt.F_DATE = objSbt.F_DATE;
                    objSpt.F_SERIAL = PackingSlip_SptSerial;
                    objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_NORMAL;
                    // Normal-entry total minus replacement-entry total for this serial and date.
                    // For example, 1500.40 minus 200.00 gives 1300.40. Math.Round then gives
                    // ReqAmt 1300 and ROUND -0.40. Math.Round on a decimal rounds halves to even,
                    // so 1234.50 becomes 1234 while 1235.50 becomes 1236.
                    decimal amt = objSpt.getTotalAmountBySerialWhatToDo();
                    objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
                    amt = amt - objSpt.getTotalAmountBySerialWhatToDo();
                    totalAmt = amt;
                    ReqAmt = Math.Round(totalAmt);
                    ROUND = ReqAmt - totalAmt;
                    totalItem = objSpt.getTotalItemInBillBySerial();
                }
            }
            // Item-count and total line. Pakka bills show tax-slab figures. Normal bills show the
            // bill total before round-off. Packing slips show the total computed above.
            if (IS_PAAKA)
            {
                // When the previous-year turnover flag is anything but 1, the line shows the
                // exempted amount (F_SGSTAM0, only if positive) and TotTaxAmt. When the flag is 1,
                // F_SGSTAM0 itself is shown as the total.
                if (clsPrinterStaticMember.F_TURNOVER_PRV_YR != 1)
                {
                    if (IS_LASER)
                    {

                        // The item count is right-aligned in 5 columns, so 7 becomes "    7".
                        // Longer counts are not cut.
                        Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        PrintAmt = objSbt.F_SGSTAM0;
                        if (PrintAmt > 0)
                        {
                            string SPrintAmt = "   Exempted Amt.".PadLeft(20, ' ') + PrintAmt.ToString("0.00").PadLeft(10);
                            Printstr.Append(SPrintAmt);
                        }
                        else
                        {
                            // Blank filler the same width as the exempted-amount text (20 + 10),
                            // so "Total-->" stays in the same column whether or not the exemption
                            // is printed.
                            Printstr.Append("".PadLeft(30, ' '));
                        }
                        Printstr.Append("Total-->".PadLeft(20, ' ') + TotTaxAmt.ToString().PadLeft(10));
                        Printstr.AppendLine();
                    }
                    else
                    {
                        Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        PrintAmt = objSbt.F_SGSTAM0;
                        if (PrintAmt > 0)
                        {
                            // The dot-matrix version of the exemption uses narrower columns (16 +
                            // 9), and its filler below is 25 wide to match.
                            string SPrintAmt = "   Exempted Amt.".PadLeft(16, ' ') + PrintAmt.ToString("0.00").PadLeft(9);
                            Printstr.Append(SPrintAmt);
                        }
                        else
                        {
                            Printstr.Append("".PadLeft(25, ' '));
                        }
                        Printstr.Append("Total-->".PadLeft(20, ' ') + TotTaxAmt.ToString().PadLeft(10));
                        Printstr.AppendLine();
                    }
                }
                else
                {
                    if (IS_LASER)
                    {
                        Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        Printstr.Append("".PadLeft(30, ' '));
                        Printstr.Append("Total-->".PadLeft(20, ' ') + objSbt.F_SGSTAM0.ToString().PadLeft(10));
                        Printstr.AppendLine();
                    }
                    else
                    {
                        Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        Printstr.Append("".PadLeft(25, ' '));
                        Printstr.Append("Total-->".PadLeft(20, ' ') + objSbt.F_SGSTAM0.ToString().PadLeft(10));
                        Printstr.AppendLine();
                    }
                }

            }
            else if (PackingSlip_SptSerial == 0)
            {
                if (IS_LASER)
                {
                    Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                    Printstr.Append("".PadLeft(30, ' '));
                    Printstr.Append("Total-->".PadLeft(20, ' ') + (objSbt.BIL_TOT_AM - objSbt.F_ROUND).ToString().PadLeft(10));
                    Printstr.AppendLine();
                }
                else
                {
                    Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                    // Dot-matrix puts the total on the same line with a single 32-wide pad instead
                    // of a filler plus a 20-wide label.
                    Printstr.AppendLine("Total-->".PadLeft(32, ' ') + (objSbt.BIL_TOT_AM - objSbt.F_ROUND).ToString().PadLeft(10));
                }
            }
            else
            {
                if (IS_LASER)
                {
                    Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(totalItem.ToString(), 5));
                    Printstr.Append("".PadLeft(30, ' '));
                    Printstr.Append("Total-->".PadLeft(20, ' ') + totalAmt.ToString().PadLeft(10));
                    Printstr.AppendLine();
                }
                else
                {
                    Printstr.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(totalItem.ToString(), 5));
                    Printstr.AppendLine("Total-->".PadLeft(32, ' ') + totalAmt.ToString().PadLeft(10));
                }
            }
            // Tax breakdown, printed for pakka bills only. The laser and dot-matrix versions print
            // the same fields and differ only in spacing and arrow length.
            if (IS_PAAKA)
            {
                if (IS_LASER)
                {
                    // Local wholesale, distribution and retail bills print split CGST and SGST lines.
                    // Every other bill type prints IGST lines. Each slab is printed only when its
                    // base amount is positive, so slabs with no taxable value are left out.
                    if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL)
                    {
                        if (objSbt.F_TCSG5 > 0)
                        {
                            // The trailing figure combines the two halves. For example, a base of
                            // 1000 at 5% with CGST 25 and SGST 25 ends in "-->" followed by 50.
                            Printstr.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG5.ToString(), 10)
                                + GetFormatedTextLeft("CGST @  2.5%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST5.ToString(), 8)
                                + GetFormatedTextLeft("SGST @  2.5%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST5.ToString(), 8)
                                + "  -->" + (objSbt.F_CGST5 + objSbt.F_SGST5).ToString().PadLeft(10));
                        }
                        if (objSbt.F_TCSG12 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG12.ToString(), 10)
                                + GetFormatedTextLeft("CGST @    6%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST12.ToString(), 8)
                                + GetFormatedTextLeft("SGST @    6%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST12.ToString(), 8)
                                + "  -->" + (objSbt.F_CGST12 + objSbt.F_SGST12).ToString().PadLeft(10));
                        }
                        if (objSbt.F_TCSG18 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG18.ToString(), 10)
                                + GetFormatedTextLeft("CGST @    9%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST18.ToString(), 8)
                                + GetFormatedTextLeft("SGST @    9%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST18.ToString(), 8)
                                + "  -->" + (objSbt.F_CGST18 + objSbt.F_SGST18).ToString().PadLeft(10));
                        }
                        if (objSbt.F_TCSG28 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG28.ToString(), 10)
                                + GetFormatedTextLeft("CGST @   14%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST28.ToString(), 8)
                                + GetFormatedTextLeft("SGST @   14%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST28.ToString(), 8)
                                + "  -->" + (objSbt.F_CGST28 + objSbt.F_SGST28).ToString().PadLeft(10));
                        }
                    }
                    else
                    {
                        if (objSbt.F_IGSTAM5 > 0)
                        {
                            // The IGST amount appears twice: once in its column and again after
                            // the arrow, where the CGST/SGST lines show the combined total.
                            Printstr.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM5.ToString(), 15)
                                + GetFormatedTextLeft("IGST @    5%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST5.ToString(), 10)
                                + "                -->" + objSbt.F_IGST5.ToString().PadLeft(10));
                        }
                        if (objSbt.F_IGSTAM12 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM12.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   12%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST12.ToString(), 10)
                                + "                -->" + objSbt.F_IGST12.ToString().PadLeft(10));
                        }
                        if (objSbt.F_IGSTAM18 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM18.ToString(), 15)
                                 + GetFormatedTextLeft("IGST @   18%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST18.ToString(), 10)
                                 + "                -->" + objSbt.F_IGST18.ToString().PadLeft(10));
                        }
                        if (objSbt.F_IGSTAM28 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM28.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   28%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST28.ToString(), 10)
                                + "                -->" + objSbt.F_IGST28.ToString().PadLeft(10));
                        }
                    }
                }
                else
                {
                    if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL || objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL)
                    {
                        if (objSbt.F_TCSG5 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG5.ToString(), 10)
                                + GetFormatedTextLeft("CGST @  2.5% ", 15) + GetFormatedTextLeft(objSbt.F_CGST5.ToString(), 8)
                                + GetFormatedTextLeft("SGST @  2.5% ", 15) + GetFormatedTextLeft(objSbt.F_SGST5.ToString(), 8)
                                + "->" + (objSbt.F_CGST5 + objSbt.F_SGST5).ToString().PadLeft(10));
                        }
                        if (objSbt.F_TCSG12 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG12.ToString(), 10)
                                + GetFormatedTextLeft("CGST @    6% ", 15) + GetFormatedTextLeft(objSbt.F_CGST12.ToString(), 8)
                                + GetFormatedTextLeft("SGST @    6% ", 15) + GetFormatedTextLeft(objSbt.F_SGST12.ToString(), 8)
                                + "->" + (objSbt.F_CGST12 + objSbt.F_SGST12).ToString().PadLeft(10));
                        }
                        if (objSbt.F_TCSG18 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG18.ToString(), 10)
                                + GetFormatedTextLeft("CGST @    9% ", 15) + GetFormatedTextLeft(objSbt.F_CGST18.ToString(), 8)
                                + GetFormatedTextLeft("SGST @    9% ", 15) + GetFormatedTextLeft(objSbt.F_SGST18.ToString(), 8)
                                + "->" + (objSbt.F_CGST18 + objSbt.F_SGST18).ToString().PadLeft(10));
                        }
                        if (objSbt.F_TCSG28 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG28.ToString(), 10)
                                + GetFormatedTextLeft("CGST @   14% ", 15) + GetFormatedTextLeft(objSbt.F_CGST28.ToString(), 8)
                                + GetFormatedTextLeft("SGST @   14% ", 15) + GetFormatedTextLeft(objSbt.F_SGST28.ToString(), 8)
                                + "->" + (objSbt.F_CGST28 + objSbt.F_SGST28).ToString().PadLeft(10));
                        }
                    }
                    else
                    {
                        if (objSbt.F_IGSTAM5 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM5.ToString(), 15)
                                + GetFormatedTextLeft("IGST @    5% ", 15) + GetFormatedTextLeft(objSbt.F_IGST5.ToString(), 10)
                                + "                ->" + objSbt.F_IGST5.ToString().PadLeft(10));
                        }
                        if (objSbt.F_IGSTAM12 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM12.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   12% ", 15) + GetFormatedTextLeft(objSbt.F_IGST12.ToString(), 10)
                                + "                ->" + objSbt.F_IGST12.ToString().PadLeft(10));
                        }
                        if (objSbt.F_IGSTAM18 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM18.ToString(), 15)
                                 + GetFormatedTextLeft("IGST @   18% ", 15) + GetFormatedTextLeft(objSbt.F_IGST18.ToString(), 10)
                                 + "                ->" + objSbt.F_IGST18.ToString().PadLeft(10));
                        }
                        if (objSbt.F_IGSTAM28 > 0)
                        {
                            Printstr.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM28.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   28% ", 15) + GetFormatedTextLeft(objSbt.F_IGST28.ToString(), 10)
                                + "                ->" + objSbt.F_IGST28.ToString().PadLeft(10));
                        }
                    }
                }
            }

            // Goods-return notes adjusted against this bill. Their amounts are added up and their
            // note numbers joined with commas, so notes 7 and 9 give "7,9".
            RBT objRbt = new RBT { F_ADJBILL = objSbt.ID };
            DataTable dt = objRbt.getRbt_BySbtId();
            decimal AdjRNAmt = 0;
            string AdjRNNo = "";
            // The guard matters because, with no rows, AdjRNNo would be empty and the Remove call
            // that drops the trailing comma would throw.
            if (dt.Rows.Count > 0)
            {
                for (int count = 0; count < dt.Rows.Count; count++)
                {
                    DataRow dr = dt.Rows[count];
                    AdjRNAmt += Convert.ToDecimal(dr["F_TOTAMT"]);
                    AdjRNNo = AdjRNNo + dr["F_CRNOTE"].ToString() + ",";
                }
                AdjRNNo = AdjRNNo.Remove(AdjRNNo.Length - 1, 1);
            }
            // At most one TCS line is printed. The 0.075% rate takes precedence when both TCS75
            // and TCS1 are positive.
            if (objSbt.TCS75 > 0)
            {
                Printstr.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(SalAmt.ToString(), 10)
                    + GetFormatedTextLeft("TCS  @ 0.075%  ", 24) + GetFormatedTextLeft(objSbt.TCS75.ToString(), 8)
                    + "                -->" + objSbt.TCS75.ToString().PadLeft(10));
            }
            else if (objSbt.TCS1 > 0)
            {
                Printstr.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(SalAmt.ToString(), 10)
                    + GetFormatedTextLeft("TCS  @ 0.1%    ", 24) + GetFormatedTextLeft(objSbt.TCS1.ToString(), 8)
                    + "                -->" + objSbt.TCS1.ToString().PadLeft(10));
            }


            // Loads the bill's firm record into static memory so its GSTIN can be compared with
            // the customer constants below.
            clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            // Grand total for a normal bill. RPTEXT is coloured orange-red for ELSATOR_GSTIN, blue
            // for ELTETOR_GSTIN when there is a round-off, and plain otherwise.
            if (PackingSlip_SptSerial == 0)
            {
                string RPTEXT = "";
                if (clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.ELSATOR_GSTIN)
                {
                    RPTEXT = orangeRed + " Grand Total->" + objSbt.BIL_TOT_AM.ToString("0.00").PadLeft(10) + " " + blackColor;
                }
                else if (clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.ELTETOR_GSTIN && objSbt.F_ROUND != 0)
                {
                    RPTEXT = blueColor + " Grand Total->" + objSbt.BIL_TOT_AM.ToString("0.00").PadLeft(10) + " " + blackColor;
                }
                else
                {
                    RPTEXT = "Grand Total->" + objSbt.BIL_TOT_AM.ToString("0.00").PadLeft(10);
                }

                if (objSbt.F_ROUND == 0)
                {
                    if (IS_LASER)
                    {
                        // With no round-off, an ELTETOR_GSTIN firm still gets the whole line
                        // wrapped in blue on laser, because RPTEXT itself was left plain in that
                        // case.
                        if (clsBnameMemory.N_GSTIN == clsStatMemRendarenCustomer.ELTETOR_GSTIN)
                        {
                            Printstr.Append(blueColor + " " + expend + bold_on + "  " + GetFormatedTextLeft(RPTEXT, 40) + bold_off + " " + blackColor);
                        }
                        else
                        {
                            Printstr.Append(expend + bold_on + "  " + GetFormatedTextLeft(RPTEXT, 40) + bold_off);
                        }
                    }
                    else if (IS_PAAKA)
                    {
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(RPTEXT, 40) + bold_off);
                    }
                    else
                    {
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(RPTEXT, 33) + bold_off);
                    }
                }
                else
                {
                    if (IS_LASER)
                    {
                        // A positive round-off uses "-->" and a negative one "->", so the minus
                        // sign takes the place of the missing dash: "-->0.30" and "->-0.30" are
                        // the same width.
                        if (objSbt.F_ROUND > 0)
                        {
                            // This text is already 28 characters before the amount, so PadLeft(27)
                            // adds nothing.
                            Printstr.Append(("              Round Off.:-->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                        }
                        else
                        {
                            Printstr.Append(("              Round Off.:->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                        }
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(RPTEXT, 26) + bold_off);
                    }
                    else if (IS_PAAKA)
                    {
                        // "Round Off.:-->0.30" is 18 characters, so PadLeft(27) adds 9 leading
                        // spaces here.
                        Printstr.Append(("Round Off.:-->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(RPTEXT, 26) + bold_off);
                    }
                    else
                    {
                        Printstr.Append(("Round Off.:->" + objSbt.F_ROUND.ToString()).PadLeft(18));
                        // The narrow dot-matrix layout rebuilds RPTEXT without colour codes, so it
                        // prints plainly whatever the firm's GSTIN.
                        RPTEXT = "Grand Total->" + objSbt.BIL_TOT_AM.ToString("0.00").PadLeft(10);
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(RPTEXT, 24) + bold_off);
                    }
                }
            }
            else
            {
                // Packing slip: the grand total is the rounded ReqAmt, and ROUND decides whether a
                // round-off figure is printed.
                string Proundtot = "Grand Total->" + ReqAmt.ToString("0.00").PadLeft(10);
                if (ROUND == 0)
                {
                    if (IS_LASER)
                    {
                        Printstr.Append(expend + bold_on + "  " + GetFormatedTextLeft(Proundtot, 40) + bold_off);
                    }
                    else if (IS_PAAKA)
                    {
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(Proundtot, 40) + bold_off);
                    }
                    else
                    {
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(Proundtot, 33) + bold_off);
                    }
                }
                else
                {
                    if (IS_LASER)
                    {
                        if (objSbt.F_ROUND > 0)
                        {
                            Printstr.Append(("              Round Off.:-->" + ROUND.ToString()).PadLeft(27));
                        }
                        else
                        {
                            Printstr.Append(("              Round Off.:->" + ROUND.ToString()).PadLeft(27));
                        }
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(Proundtot, 26) + bold_off);
                    }
                    else if (IS_PAAKA)
                    {
                        Printstr.Append(("Round Off.:-->" + ROUND.ToString()).PadLeft(27));
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(Proundtot, 26) + bold_off);
                    }
                    else
                    {
                        Printstr.Append(("Round Off.:->" + ROUND.ToString()).PadLeft(18));
                        Proundtot = "Grand Total->" + ReqAmt.ToString("0.00").PadLeft(10);
                        Printstr.Append(expend + bold_on + GetFormatedTextLeft(Proundtot, 24) + bold_off);
                    }
                }
            }




            // Tamt is the net payable figure. It starts at the bill total, is reduced by adjusted
            // returns, and is then moved by add/less. Normal bills use it for the amount in words.
            decimal Tamt = objSbt.BIL_TOT_AM;
            if (AdjRNAmt > 0)
            {
                Printstr.AppendLine();
                Printstr.Append("Adjusted Goods Return No." + AdjRNNo.PadLeft(4) + " Less-> " + AdjRNAmt.ToString().PadLeft(8));
                string LessAmt = (objSbt.BIL_TOT_AM - AdjRNAmt).ToString("0.00").PadLeft(8);
                // For example, a bill total of 1000.00 with 150.00 of returns gives 850.00 as the
                // net payable.
                Tamt = objSbt.BIL_TOT_AM - AdjRNAmt;
                Printstr.Append("  Net Payable Amt->" + expend + bold_on + GetFormatedTextLeft(LessAmt, 10) + bold_off);
            }

            if (objSbt.ADD_LESS != 0)
            {
                string sonTotalAmt = "";
                // A remark, when present, replaces the "Add/Less" label. It is passed through
                // removeIfMoreThanLength with 35 and "R".
                if (string.IsNullOrEmpty(objSbt.F_REMARK))
                {
                    sonTotalAmt = "                           Add/Less->" + objSbt.ADD_LESS.ToString().PadLeft(8);
                }
                else
                {
                    sonTotalAmt = clsStringFormating.removeIfMoreThanLength(objSbt.F_REMARK, 35, "R") + "->" + objSbt.ADD_LESS.ToString().PadLeft(8);
                }
                Printstr.AppendLine();
                Printstr.Append(sonTotalAmt);
                string FLessAmt = "";
                // A 'C' marker subtracts ADD_LESS and any other value adds it. Continuing the
                // example, 850.00 with 20.00 marked 'C' prints 830.00 as net payable.
                if (objSbt.DBTCDT_ADDLESS == 'C')
                {
                    Tamt = Tamt - objSbt.ADD_LESS;
                    FLessAmt = Tamt.ToString("0.00").PadLeft(8);
                }
                else
                {
                    Tamt = Tamt + objSbt.ADD_LESS;
                    FLessAmt = Tamt.ToString("0.00").PadLeft(8);
                }
                Printstr.Append("  Net Payable Amt->" + expend + bold_on + GetFormatedTextLeft(FLessAmt, 10) + bold_off);
            }
            // Footer style 3 adds the "Total Invoice Value (In Words)" heading. Otherwise both
            // styles print the same words line between two 136-character rules in condensed mode.
            if (FOOTER_STYLE_NO == 3)
            {
                if (PackingSlip_SptSerial == 0)
                {
                    if (IS_PAAKA)
                    {
                        Printstr.AppendLine();
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                        Printstr.AppendLine("Total Invoice Value (In Words) »");
                        Printstr.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(Tamt) + " Only.");
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    }
                    else
                    {
                        Printstr.AppendLine();
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                        Printstr.AppendLine("Total Invoice Value (In Words) »");
                        Printstr.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(Tamt) + " Only.");
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    }
                }
                else
                {
                    Printstr.AppendLine();
                    Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    Printstr.AppendLine("Total Invoice Value (In Words) »");
                    // Packing slips spell out ReqAmt minus returns. Add/less is not included in
                    // this figure.
                    Printstr.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(ReqAmt - AdjRNAmt) + " Only.");
                    Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                }
            }
            else
            {
                if (PackingSlip_SptSerial == 0)
                {
                    if (IS_PAAKA)
                    {
                        Printstr.AppendLine();
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                        Printstr.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(Tamt) + " Only.");
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    }
                    else
                    {
                        Printstr.AppendLine();
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                        Printstr.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(Tamt) + " Only.");
                        Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    }
                }
                else
                {
                    Printstr.AppendLine();
                    Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                    Printstr.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(ReqAmt - AdjRNAmt) + " Only.");
                    Printstr.AppendLine(cpi15_on + "".PadLeft(136, '─') + cpi15_off);
                }
            }

            if (FOOTER_STYLE_NO == 3)
            {

                // Style 3 pakka block: the balance and "E. & O. E." on the left with the firm name
                // on the right, then jurisdiction and signatory, then configured footer lines.
                if (IS_PAAKA)
                {
                    string firmname = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
                    string Acbal = "";
                    if (partybalanceamt == 0)
                    {
                        Acbal = "1. E. & O. E.";
                    }
                    else
                    {
                        string PartyBal = "  Bal.->";
                        if (partybalanceamt < 0)
                        {
                            // Negative balances print as positive with "Db" and positive ones with
                            // "Cr". For example, -500 gives "  Bal.->500Db".
                            PartyBal = PartyBal + (-partybalanceamt) + "Db";
                        }
                        else
                        {
                            PartyBal = PartyBal + (partybalanceamt) + "Cr";
                        }
                        Acbal = "1. E. & O. E." + PartyBal;
                    }
                    // Pads the firm name so the combined line is at least 101 characters. The
                    // length counted includes the bold codes.
                    firmname = GetFormatedTextLeft(firmname, 101 - Acbal.Length);
                    Printstr.AppendLine(Acbal + firmname);
                    string jurisdication = "1. All Subject To " + clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.";
                    string authoSign = "                                    Authorised Signatory";
                    // If the jurisdiction text is 80 characters or longer, the target width is
                    // zero or negative, so GetFormatedTextLeft returns the signature text unpadded
                    // and no exception occurs.
                    string authoSignx = GetFormatedTextLeft(authoSign, 80 - jurisdication.Length);
                    Printstr.AppendLine(jurisdication + authoSignx);
                    // Footer text lines configured for the print style. No lines are printed when
                    // no row is found.
                    DataRow footer = clsStaticMember.getFooters(PRINT_STYLE_NO);
                    if (footer != null)
                    {
                        string Footstr = "";
                        bool IS_BOLD = clsStaticMember.isFooterBoldSps(PRINT_STYLE_NO);
                        // Reads every column except the last and prints only those that are
                        // non-blank after trimming. Bold is applied to all printed lines or to
                        // none.
                        for (int count = 0; count < footer.ItemArray.Length - 1; count++)
                        {
                            Footstr = footer[count].ToString().Trim();
                            if (Footstr!="")
                            {
                                if (IS_BOLD)
                                {
                                    Printstr.AppendLine(bold_on + Footstr + bold_off);
                                }
                                else
                                {
                                    Printstr.AppendLine(Footstr);
                                }
                            }                            
                        }
                    }
                }
                else
                {
                    if (partybalanceamt == 0)
                    {
                        Printstr.AppendLine("E. & O. E.");
                    }
                    else
                    {
                        string PartyBal = "  Bal.->";
                        if (partybalanceamt < 0)
                        {
                            PartyBal = PartyBal + (-partybalanceamt) + "Db";
                        }
                        else
                        {
                            PartyBal = PartyBal + (partybalanceamt) + "Cr";
                        }
                        Printstr.AppendLine("E. & O. E." + PartyBal);
                    }
                }

            }
            else
            {
                // Non-style-3 pakka block, in this order: jurisdiction with signatory, then the
                // balance, then the firm name, then the footer lines. Laser pushes the signatory
                // further right and pads the firm name to 100 instead of 80.
                if (IS_PAAKA)
                {
                    string jurisdication = "All Subject To " + clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.";
                    string authoSign = "";
                    if (IS_LASER)
                    {
                        authoSign = "                                    Authorised Signatory";
                    }
                    else
                    {
                        authoSign = "Authorised Signatory";
                    }
                    string authoSign1 = GetFormatedTextLeft(authoSign, 80 - jurisdication.Length);
                    Printstr.AppendLine(jurisdication + authoSign1);
                    if (partybalanceamt == 0)
                    {
                        Printstr.AppendLine("E. & O. E.");
                    }
                    else
                    {
                        string PartyBal = "  Bal.->";
                        if (partybalanceamt < 0)
                        {
                            PartyBal = PartyBal + (-partybalanceamt) + "Db";
                        }
                        else
                        {
                            PartyBal = PartyBal + (partybalanceamt) + "Cr";
                        }
                        Printstr.AppendLine("E. & O. E." + PartyBal);
                    }
                    string firmname = "";
                    if (IS_LASER)
                    {
                        firmname = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
                        Printstr.AppendLine(GetFormatedTextLeft(firmname, 100));
                    }
                    else
                    {
                        firmname = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
                        Printstr.AppendLine(GetFormatedTextLeft(firmname, 80));
                    }
                    DataRow footer = clsStaticMember.getFooters(PRINT_STYLE_NO);
                    if (footer != null)
                    {
                        string Footstr = "";
                        bool IS_BOLD = clsStaticMember.isFooterBoldSps(PRINT_STYLE_NO);
                        for (int count = 0; count < footer.ItemArray.Length - 1; count++)
                        {
                            Footstr = footer[count].ToString().Trim();
                            if (Footstr != "")
                            {
                                if (IS_BOLD)
                                {
                                    Printstr.AppendLine(bold_on + Footstr + bold_off);
                                }
                                else
                                {
                                    Printstr.AppendLine(Footstr);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (partybalanceamt == 0)
                    {
                        Printstr.AppendLine("E. & O. E.");
                    }
                    else
                    {
                        string PartyBal = "  Bal.->";
                        if (partybalanceamt < 0)
                        {
                            PartyBal = PartyBal + (-partybalanceamt) + "Db";
                        }
                        else
                        {
                            PartyBal = PartyBal + (partybalanceamt) + "Cr";
                        }
                        Printstr.AppendLine("E. & O. E." + PartyBal);
                    }
                    // In multi-bill-with-estimate mode, the shared static total is printed under
                    // the balance line of non-pakka bills.
                    if (clsStaticMember.IS_MULTI_BILL_WITH_ESTIMATE)
                    {
                        Printstr.AppendLine("AMT :" + clsStaticMember.MULTI_BILL_WITH_ESTIMATE_TOT.ToString("0.00").PadLeft(10));
                    }
                }
            }

            Printstr.AppendLine("");
            // The salesman line is printed only when the setting is on and the bill has a salesman
            // code. The account is loaded into static memory first, and its name is printed in 12
            // cpi.
            if (clsBsetStaticMember.S_PSMN && objSbt.F_PCODE2 != 0)
            {
                clsAmsMemory.getDetailById(objSbt.F_PCODE2);
                Printstr.AppendLine(cpi12_on + "Salesman : " + clsAmsMemory.A_NAME + cpi12_off);
            }
            return Printstr;
        }

        /// <summary>
        /// Pads on the right to at least Length characters. Longer text is returned unchanged,
        /// never cut.
        /// </summary>
        public static string GetFormatedTextRight(string Cont, int Length)
        {
            if (Cont.Length < Length)
                Cont = Cont.PadRight(Length, ' ');
            return Cont;
        }

        /// <summary>
        /// Right-aligns text by padding on the left, so ("12", 5) gives "   12". Longer text, or a
        /// zero or negative Length, returns the input unchanged.
        /// </summary>
        public static string GetFormatedTextLeft(string Cont, int Length)
        {
            if (Cont.Length < Length)
                Cont = Cont.PadLeft(Length, ' ');
            return Cont;
        }
    }
}
