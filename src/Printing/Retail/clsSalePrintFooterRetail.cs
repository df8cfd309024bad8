/*
 * Builds the footer text of a retail sale bill from an SBT record, mixing plain columns with the
 * printer control strings inherited from clsDotMatrixCommand. getFooter stores the firm flag
 * IS_PAAKA and the print style number in fields, then Footer reads the printer type into IS_LASER.
 * These two flags pick the column widths and decide which blocks appear. Footer appends, in order,
 * an item count and total line, per-rate tax lines (only when IS_PAAKA), a discount line,
 * round-off and grand total, an optional add/less with net payable, the amount in words between
 * rule lines, and closing text.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GstBilling.Printing.Retail
{
    /// <summary>
    /// Column positions come only from padding widths, so changing a label or a width shifts every
    /// later column on the same line.
    /// </summary>
    class clsSalePrintFooterRetail : clsDotMatrixCommand
    {
        /// <summary>
        /// Set by getFooter from the bill's BNAME_ID on each call; Footer reads it to choose
        /// layouts and to decide whether tax, signature and style footer lines print.
        /// </summary>
        bool IS_PAAKA;
        /// <summary>
        /// Set inside Footer from the shared static printer setting; true for any F_PRINTER value
        /// other than 'D'.
        /// </summary>
        bool IS_LASER;
        /// <summary>
        /// Kept so that Footer can fetch the style's footer rows and their bold flag at the end.
        /// </summary>
        int PRINT_STYLE_NO;
        /// <summary>
        /// Public entry point; both fields must be set here before Footer runs, because Footer
        /// reads them and never sets them itself.
        /// </summary>
        public StringBuilder getFooter(int _PRINT_STYLE_NO, SBT objSbt,int pageSize)
        {
            IS_PAAKA = clsStaticMember.getFirmPakka(objSbt.BNAME_ID);
            PRINT_STYLE_NO = _PRINT_STYLE_NO;
            return Footer(objSbt);
        }

        StringBuilder Footer(SBT objSbt)
        {

            // Read from clsPrinterStaticMember on every call, so the printer details for the firm
            // need to be loaded before the footer is built.
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            // Runs only when the S_PPBIE setting is on and the bill has an AMS_ID; the FAT object
            // is filled with the current M_ID and that code before getPartyBalance is called.
            if (clsBsetStaticMember.S_PPBIE && objSbt.AMS_ID != null)
            {
                FAT objFat = new FAT();
                objFat.M_ID = clsStaticMember.M_ID;
                objFat.A_CODE = objSbt.AMS_ID;
                objFat.getPartyBalance();                
            }
            {
                // The SPT keyed by the bill's ID supplies the item count used on the first footer
                // line in every layout.
                SPT objSpt = new SPT();
                objSpt.SBT_ID = objSbt.ID;
                // This sum is printed after "Total-->" and is the base for a percentage discount.
                // Example: F_TCSG5 = 1000 and F_TCSG18 = 500, with every other field zero, gives
                // 1500. It is printed with plain ToString, so the decimal's own scale shows.
                decimal _TOT_GST_AMT = objSbt.F_SGSTAM0 + objSbt.F_TCSG5 + objSbt.F_TCSG12 + objSbt.F_TCSG18 + objSbt.F_TCSG28
                            + objSbt.F_IGSTAM5 + objSbt.F_IGSTAM12 + objSbt.F_IGSTAM18 + objSbt.F_IGSTAM28;

                StringBuilder _Footer = new StringBuilder();
                // The first line holds the item count, then a filler or exempted block, then the
                // total; the widths differ by the two flags.
                if (IS_PAAKA)
                {
                    if (IS_LASER)
                    {
                        _Footer.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        _Footer.Append("".PadLeft(30, ' '));
                        _Footer.Append("Total-->".PadLeft(20, ' ') + _TOT_GST_AMT.ToString().PadLeft(10));
                        _Footer.AppendLine();
                    }
                    else
                    {                        
                        _Footer.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        decimal _GST0_AMT = objSbt.F_SGSTAM0;
                        // The exempted block is 16 + 9 = 25 characters, the same as the 25 blanks
                        // of the else branch, so "Total-->" stays in one column whether or not an
                        // exempted amount prints. An amount wider than 9 characters pushes it
                        // right.
                        if (_GST0_AMT > 0)
                        {
                            string exemptedAmt = "   Exempted Amt.".PadLeft(16, ' ') + _GST0_AMT.ToString("0.00").PadLeft(9);
                            _Footer.Append(exemptedAmt);
                        }
                        else
                        {
                            _Footer.Append("".PadLeft(25, ' '));
                        }
                        _Footer.Append("Total-->".PadLeft(20, ' ') + _TOT_GST_AMT.ToString().PadLeft(10));
                        _Footer.AppendLine();

                    }
                }
                else
                {
                    if (IS_LASER)
                    {
                        _Footer.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        _Footer.Append("".PadLeft(30, ' '));
                        _Footer.Append("Total-->".PadLeft(20, ' ') + _TOT_GST_AMT.ToString().PadLeft(10));
                        _Footer.AppendLine();
                    }
                    else
                    {
                        _Footer.Append(cpi15_off + "Total No. of Item :" + GetFormatedTextLeft(objSpt.getTotalItemInBill().ToString(), 5));
                        // Without IS_PAAKA on dot matrix there is no middle block, so "Total-->"
                        // is padded to 32 to reach the right side, and the line ends here.
                        _Footer.AppendLine("Total-->".PadLeft(32, ' ') + _TOT_GST_AMT.ToString().PadLeft(10));
                    }
                }

                // Tax breakdown lines print only for IS_PAAKA, and each rate line only when its
                // base amount is above zero, so a bill with only 18% items prints a single line.
                if (IS_PAAKA)
                {
                    if (IS_LASER)
                    {
                        // Local retail bills split the tax into CGST and SGST, and the last column
                        // is their sum. Example: F_CGST18 = 45 and F_SGST18 = 45 print 90,
                        // right-aligned in 10 characters.
                        if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL)
                        {
                            if (objSbt.F_TCSG5 > 0)
                                _Footer.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG5.ToString(), 10)
                                     + GetFormatedTextLeft("CGST @  2.5%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST5.ToString(), 8)
                                     + GetFormatedTextLeft("SGST @  2.5%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST5.ToString(), 8) + "  -->"
                                     + (objSbt.F_CGST5 + objSbt.F_SGST5).ToString().PadLeft(10));

                            if (objSbt.F_TCSG12 > 0)
                                _Footer.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG12.ToString(), 10)
                                    + GetFormatedTextLeft("CGST @    6%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST12.ToString(), 8)
                                    + GetFormatedTextLeft("SGST @    6%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST12.ToString(), 8) + "  -->"
                                    + (objSbt.F_CGST12 + objSbt.F_SGST12).ToString().PadLeft(10));

                            if (objSbt.F_TCSG18 > 0)
                                _Footer.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG18.ToString(), 10)
                                     + GetFormatedTextLeft("CGST @    9%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST18.ToString(), 8)
                                     + GetFormatedTextLeft("SGST @    9%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST18.ToString(), 8) + "  -->"
                                     + (objSbt.F_CGST18 + objSbt.F_SGST18).ToString().PadLeft(10));

                            if (objSbt.F_TCSG28 > 0)
                                _Footer.AppendLine("On Amt.Rs.   " + GetFormatedTextLeft(objSbt.F_TCSG28.ToString(), 10)
                                     + GetFormatedTextLeft("CGST @   14%  ", 15) + GetFormatedTextLeft(objSbt.F_CGST28.ToString(), 8)
                                     + GetFormatedTextLeft("SGST @   14%  ", 15) + GetFormatedTextLeft(objSbt.F_SGST28.ToString(), 8) + "  -->"
                                     + (objSbt.F_CGST28 + objSbt.F_SGST28).ToString().PadLeft(10));
                        }
                        else
                        {
                            // Any other bill type prints IGST lines, where the tax amount appears
                            // in its own column and again after the arrow.
                            if (objSbt.F_IGSTAM5 > 0)
                                _Footer.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM5.ToString(), 15)
                                    + GetFormatedTextLeft("IGST @    5%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST5.ToString(), 10) + "                -->"
                                    + objSbt.F_IGST5.ToString().PadLeft(10));
                            if (objSbt.F_IGSTAM12 > 0)
                                _Footer.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM12.ToString(), 15)
                                    + GetFormatedTextLeft("IGST @   12%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST12.ToString(), 10) + "                -->"
                                    + objSbt.F_IGST12.ToString().PadLeft(10));
                            if (objSbt.F_IGSTAM18 > 0)
                                _Footer.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM18.ToString(), 15)
                                    + GetFormatedTextLeft("IGST @   18%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST18.ToString(), 10) + "                -->"
                                    + objSbt.F_IGST18.ToString().PadLeft(10));
                            if (objSbt.F_IGSTAM28 > 0)
                                _Footer.AppendLine("On Amt.Rs.    " + GetFormatedTextLeft(objSbt.F_IGSTAM28.ToString(), 15)
                                    + GetFormatedTextLeft("IGST @   28%   ", 15) + GetFormatedTextLeft(objSbt.F_IGST28.ToString(), 10) + "                -->"
                                    + objSbt.F_IGST28.ToString().PadLeft(10));
                        }
                    }
                    else if (objSbt.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL)
                    {
                        if (objSbt.F_TCSG5 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG5.ToString(), 10)
                                 + GetFormatedTextLeft("CGST @  2.5% ", 15) + GetFormatedTextLeft(objSbt.F_CGST5.ToString(), 8)
                                 + GetFormatedTextLeft("SGST @  2.5% ", 15) + GetFormatedTextLeft(objSbt.F_SGST5.ToString(), 8) + "->"
                                 + (objSbt.F_CGST5 + objSbt.F_SGST5).ToString().PadLeft(10));

                        if (objSbt.F_TCSG12 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG12.ToString(), 10)
                                 + GetFormatedTextLeft("CGST @    6% ", 15) + GetFormatedTextLeft(objSbt.F_CGST12.ToString(), 8)
                                 + GetFormatedTextLeft("SGST @    6% ", 15) + GetFormatedTextLeft(objSbt.F_SGST12.ToString(), 8) + "->"
                                 + (objSbt.F_CGST12 + objSbt.F_SGST12).ToString().PadLeft(10));

                        if (objSbt.F_TCSG18 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG18.ToString(), 10)
                                 + GetFormatedTextLeft("CGST @    9% ", 15) + GetFormatedTextLeft(objSbt.F_CGST18.ToString(), 8)
                                 + GetFormatedTextLeft("SGST @    9% ", 15) + GetFormatedTextLeft(objSbt.F_SGST18.ToString(), 8) + "->"
                                 + (objSbt.F_CGST18 + objSbt.F_SGST18).ToString().PadLeft(10));

                        if (objSbt.F_TCSG28 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_TCSG28.ToString(), 10)
                                 + GetFormatedTextLeft("CGST @   14% ", 15) + GetFormatedTextLeft(objSbt.F_CGST28.ToString(), 8)
                                 + GetFormatedTextLeft("SGST @   14% ", 15) + GetFormatedTextLeft(objSbt.F_SGST28.ToString(), 8) + "->"
                                 + (objSbt.F_CGST28 + objSbt.F_SGST28).ToString().PadLeft(10));
                    }
                    else
                    {
                        if (objSbt.F_IGSTAM5 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM5.ToString(), 15)
                                + GetFormatedTextLeft("IGST @    5% ", 15) + GetFormatedTextLeft(objSbt.F_IGST5.ToString(), 10) + "                ->"
                                + objSbt.F_IGST5.ToString().PadLeft(10));
                        if (objSbt.F_IGSTAM12 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM12.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   12% ", 15) + GetFormatedTextLeft(objSbt.F_IGST12.ToString(), 10) + "                ->"
                                + objSbt.F_IGST12.ToString().PadLeft(10));
                        if (objSbt.F_IGSTAM18 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM18.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   18% ", 15) + GetFormatedTextLeft(objSbt.F_IGST18.ToString(), 10) + "                ->"
                                + objSbt.F_IGST18.ToString().PadLeft(10));
                        if (objSbt.F_IGSTAM28 > 0)
                            _Footer.AppendLine("On Amt.Rs. " + GetFormatedTextLeft(objSbt.F_IGSTAM28.ToString(), 15)
                                + GetFormatedTextLeft("IGST @   28% ", 15) + GetFormatedTextLeft(objSbt.F_IGST28.ToString(), 10) + "                ->"
                                + objSbt.F_IGST28.ToString().PadLeft(10));
                    }
                }

                {
                    // A nonzero fixed amount TOT_DIS_AMT takes precedence; the percentage TOT_DIS
                    // is used only when that amount is zero, and no line prints when both are
                    // zero.
                    decimal _TOT_DIS = objSbt.TOT_DIS, _TOT_DIS_AMT = objSbt.TOT_DIS_AMT;
                    if (_TOT_DIS != 0 || _TOT_DIS_AMT != 0)
                    {
                        if (_TOT_DIS_AMT != 0)
                        {
                            // The 61 blanks push the discount under the right-hand total column.
                            _Footer.Append("".PadLeft(61, ' '));
                            string _Dis = "   Discount->" + _TOT_DIS_AMT.ToString("0.00").PadLeft(10);
                            _Footer.Append(_Dis);
                            _Footer.AppendLine();
                        }
                        else
                        {
                            // The percentage is applied to _TOT_GST_AMT. Example: 1500 * 0.01 * 10
                            // = 150, printed as 150.00. This figure is only displayed and changes
                            // no total below.
                            decimal DisAmt = _TOT_GST_AMT * 0.01M * _TOT_DIS;
                            _Footer.AppendLine("                 On Amt.Rs.    " + GetFormatedTextLeft(_TOT_GST_AMT.ToString(), 15)
                            + GetFormatedTextLeft("   Discount @    " + _TOT_DIS + "%   ", 15) + "-->" + DisAmt.ToString("0.00").PadLeft(10));
                        }
                    }
                }

                {

                    // The grand total is BIL_TOT_AM as stored on the bill, formatted with two
                    // decimals; no footer figure is added to it here.
                    string _GT = "Grand Total->" + objSbt.BIL_TOT_AM.ToString("0.00").PadLeft(10);
                    // With no round-off, only the grand total prints, in expanded bold, at a width
                    // chosen by printer type and firm flag; otherwise the round-off text precedes
                    // it on the same line.
                    if (objSbt.F_ROUND == 0)
                    {
                        if (IS_LASER)
                            _Footer.Append(expend + bold_on + "  " + GetFormatedTextLeft(_GT, 40) + bold_off);
                        else if (IS_PAAKA)
                            _Footer.Append(expend + bold_on + GetFormatedTextLeft(_GT, 40) + bold_off);
                        else
                            _Footer.Append(expend + bold_on + GetFormatedTextLeft(_GT, 33) + bold_off);
                    }
                    else
                    {
                        if (IS_LASER)
                        {
                            // Positive values get "-->" and negative ones "->", so values of the
                            // same size take the same width: "-->0.5" and "->-0.5" are both six
                            // characters.
                            if (objSbt.F_ROUND > 0)
                                _Footer.Append(("              Round Off.:-->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                            else
                                _Footer.Append(("              Round Off.:->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                            _Footer.Append(expend + bold_on + GetFormatedTextLeft(_GT, 26) + bold_off);
                        }
                        else if (IS_PAAKA)
                        {
                            _Footer.Append(("Round Off.:-->" + objSbt.F_ROUND.ToString()).PadLeft(27));
                            _Footer.Append(expend + bold_on + GetFormatedTextLeft(_GT, 26) + bold_off);
                        }
                        else
                        {
                            // Narrowest layout: the round-off is padded to 18 and the grand total
                            // to 24.
                            _Footer.Append(("Round Off.:->" + objSbt.F_ROUND.ToString()).PadLeft(18));
                            _GT = "Grand Total->" + objSbt.BIL_TOT_AM.ToString("0.00").PadLeft(10);
                            _Footer.Append(expend + bold_on + GetFormatedTextLeft(_GT, 24) + bold_off);
                        }

                    }

                    // _GTOT starts as the grand total and changes only when ADD_LESS is nonzero;
                    // it is the amount spelled out in words below.
                    decimal _GTOT = objSbt.BIL_TOT_AM;
                    if (objSbt.ADD_LESS != 0)
                    {
                        string _ADDLESSSTR = "";
                        // Without a remark a fixed "Add/Less->" label is used; otherwise the
                        // remark, passed through removeIfMoreThanLength with 35 and "R", becomes
                        // the label.
                        if (string.IsNullOrEmpty(objSbt.F_REMARK))
                        {
                            _ADDLESSSTR = "                           Add/Less->" + objSbt.ADD_LESS.ToString().PadLeft(8);
                        }
                        else
                        {
                            _ADDLESSSTR = clsStringFormating.removeIfMoreThanLength(objSbt.F_REMARK, 35, "R")
                                + "->" + objSbt.ADD_LESS.ToString().PadLeft(8);

                        }
                        // Add/less starts on a new line after the grand total, and net payable
                        // follows on that same line in expanded bold.
                        _Footer.AppendLine();
                        _Footer.Append(_ADDLESSSTR);
                        string _NP = "";
                        // 'C' subtracts the amount and any other value adds it. Example:
                        // BIL_TOT_AM 1000 and ADD_LESS 50 give 950.00 for 'C' and 1050.00
                        // otherwise.
                        if (objSbt.DBTCDT_ADDLESS == 'C')
                        {
                            _GTOT -= objSbt.ADD_LESS;
                            _NP = _GTOT.ToString("0.00").PadLeft(8);
                        }
                        else
                        {
                            _GTOT += objSbt.ADD_LESS;
                            _NP = _GTOT.ToString("0.00").PadLeft(8);
                        }
                        _Footer.Append("  Net Payable Amt->" + expend + bold_on + GetFormatedTextLeft(_NP, 10) + bold_off);
                    }
                    // Ends the total line, then writes the amount in words between two
                    // 112-character rule lines wrapped in cpi12_on and cpi12_off.
                    if (IS_PAAKA)
                    {
                        _Footer.AppendLine();
                        _Footer.AppendLine(cpi12_on + "".PadLeft(112, '─') + cpi12_off);
                        _Footer.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(_GTOT) + " Only.");
                        _Footer.AppendLine(cpi12_on + "".PadLeft(112, '─') + cpi12_off);
                    }
                    else
                    {
                        _Footer.AppendLine();
                        _Footer.AppendLine(cpi12_on + "".PadLeft(112, '─') + cpi12_off);
                        _Footer.AppendLine("Rupees " + clsAmountInWord.GetNumberAsWords(_GTOT) + " Only.");
                        _Footer.AppendLine(cpi12_on + "".PadLeft(112, '─') + cpi12_off);
                    }

                    // Only IS_PAAKA bills get jurisdiction, signature, firm name and the style's
                    // footer rows; all others end with "E. & O. E." alone.
                    if (IS_PAAKA)
                    {
                        string _FRMJRS = "All Subject To " + clsStaticMember.getJuridication(objSbt.BNAME_ID) + " Jurisdiction Only.";
                        string _AUTHSGN = "";
                        if (IS_LASER)
                            _AUTHSGN = "                                    Authorised Signatory";
                        else
                            _AUTHSGN = "Authorised Signatory";

                        // Pads the signature so the combined line is 80 characters: a 45-character
                        // jurisdiction text leaves 35. If the jurisdiction text is 80 or longer,
                        // the width is zero or negative and the signature is appended unpadded.
                        _AUTHSGN = GetFormatedTextLeft(_AUTHSGN, 80 - _FRMJRS.Length);
                        _Footer.AppendLine(_FRMJRS + _AUTHSGN);
                        _Footer.AppendLine("E. & O. E.");
                        string _FORFRM = "";
                        if (IS_LASER)
                        {
                            // The firm name is looked up by the bill's BNAME_ID and right-aligned
                            // in 100 characters on laser, or in 80 on dot matrix.
                            _FORFRM = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
                            _Footer.AppendLine(GetFormatedTextLeft(_FORFRM, 100));
                        }
                        else
                        {
                            _FORFRM = "For " + bold_on + clsStaticMember.getFirmName(objSbt.BNAME_ID) + bold_off;
                            _Footer.AppendLine(GetFormatedTextLeft(_FORFRM, 80));
                        }
                        // A null row adds nothing more. Otherwise each column except the last is
                        // trimmed and printed on its own line, empty ones are skipped, and bold is
                        // used when the style's flag is set.
                        DataRow rowFooter = clsStaticMember.getFooters(PRINT_STYLE_NO);
                        if (rowFooter != null)
                        {
                            string strOneRcd = "";
                            bool isBold = clsStaticMember.isFooterBoldSps(PRINT_STYLE_NO);
                            for (int i = 0; i < rowFooter.ItemArray.Length - 1; i++)
                            {
                                strOneRcd = rowFooter[i].ToString().Trim();
                                if (strOneRcd != "")
                                {
                                    if (isBold)
                                        _Footer.AppendLine(bold_on + strOneRcd + bold_off);
                                    else
                                        _Footer.AppendLine(strOneRcd);
                                }
                            }
                        }
                    }
                    else
                        _Footer.AppendLine("E. & O. E.");
                    // A blank line closes the footer.
                    _Footer.AppendLine("");
                    return _Footer;
                }
            }
        }
        /// <summary>
        /// Left-aligns by padding spaces on the right; text already at least Length long is
        /// returned as is and never cut.
        /// </summary>
        public static String GetFormatedTextRight(String Cont, Int32 Length)
        {
            if (Cont.Length < Length)
            {
                Cont = Cont.PadRight(Length, ' ');
            }
            return Cont;
        }
        /// <summary>
        /// Right-aligns by padding on the left; longer text is returned whole, so a wide value
        /// pushes later columns on that line to the right. Example: "150" at width 8 becomes five
        /// spaces and then "150".
        /// </summary>
        public static String GetFormatedTextLeft(String Cont, Int32 Length)
        {
            if (Cont.Length < Length)
            {
                Cont = Cont.PadLeft(Length, ' ');
            }
            return Cont;
        }
    }
}
