/*
 * Builds a paginated text listing of expired or near-expiry stock from dtData, then sends it raw
 * to the default printer or through laserPrint. getDetails loads the firm's printer settings and
 * counts line breaks to measure the header, the column band and the footer. It then writes a
 * header and column band before each page's first row and a form feed when the page fills. STDT,
 * ENDDT, PAPER_SIZE, dtData and TOTAL_VAL must be set before genratePrn or printToPrinter is
 * called. getHeader overwrites the shared firm details held in clsBnameMemory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Inventory
{
    internal class clsListOfExpiryPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means several firms: the header reads "Multiple Company", and printer settings come
        /// from the firm id returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6 and 8 select those page lengths, and any other value uses the 12-inch length. Only 6,
        /// 8 and 12 ever trigger a page break, so other values run all rows on without breaks.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// Rows need sNo, pname, pck, invNo, invDt, batch, exp, purQnt, stock and value. A row with
        /// an empty sNo prints as a bold heading of its pname.
        /// </summary>
        internal DataTable dtData;
        /// <summary>
        /// Must not be null; a value longer than 10 characters widens the total line instead of
        /// being cut.
        /// </summary>
        internal string TOTAL_VAL;
      
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }
        
        /// <summary>
        /// The text is built first, then printer settings are reloaded to choose the route: 'D'
        /// sends it raw with Unicode characters removed, and anything else goes to laserPrint. Any
        /// exception, including one raised while generating, ends in a message box.
        /// </summary>
        internal void printToPrinter()
        {
            try
            {
                StringBuilder strPrint = genratePrn();
                if (BNAME_ID != 0) { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
                else { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(strPrint));
                }
                else
                {
                    PrintDocument p1 = new laserPrint().PrintToLaser(strPrint, false);
                    p1.Print();
                }

            }
            catch (Exception eX) { MessageBox.Show(eX.Message); }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder strCol = new StringBuilder();
            //draw the number of columns with their length
            strCol.Append(cpi12_on + bold_on);
            strCol.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strCol.AppendLine("Product Name         Packing   Inv.No.  Inv-Date   Batno     Expiry   Pur-Qnt. Cl-Sto.    Value");
            strCol.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strCol.Append(bold_off);
            return strCol;
        }

        /// <summary>
        /// Each call reloads clsBnameMemory, so every page header shows BNAME_ID's firm. The header
        /// has four to six lines: the page-length command, the name, the optional address, the
        /// title, the dates and the optional company.
        /// </summary>
        private StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;

            StringBuilder s = new StringBuilder();

            if (PAPER_SIZE == 6)
            { s.AppendLine(page6); }
            else if (PAPER_SIZE == 8)
            { s.AppendLine(page8); }
            else
            { s.AppendLine(page12WithoutFeed); }

            if (BNAME_ID != 0)
            { clsBnameMemory.getDetailByBnameId(BNAME_ID); }
            else { clsBnameMemory.N_NAME = "Multiple Company"; }

            s.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string strd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                s.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(strd, 96));
            }

            string str = "List of Expiry/Near Expiry Stock Statement";
            s.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(str, 96) + bold_off);
            string dateRangeStr = "Starting Date : " + STDT.ToString("dd/MM/yyyy") + " Ending Date :" + ENDDT.ToString("dd/MM/yyyy");
            s.AppendLine(dateRangeStr);

            if (!string.IsNullOrEmpty(COMPANY)) { s.AppendLine(normal + "Name of Company :-" + COMPANY); }
            return s;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            { clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else { clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa()); }

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder hd = getHeader();
            StringBuilder cl = AddColumns();
            StringBuilder ft = getFooter();
            // Example: with a firm and a company there are 6 header breaks and 3 column breaks, so
            // hLines = 6 - 1 + 3 = 8. Without either, hLines = 4 - 1 + 3 = 6.
            int hLines = Regex.Matches(hd.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(cl.ToString(), Environment.NewLine).Count;
            int fLines = Regex.Matches(ft.ToString(), Environment.NewLine).Count;

            StringBuilder strP = new StringBuilder();
            int l = 0;
            DataRow dr;
            string pLine = "";
            Boolean f = true;
            int x = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                pLine = "";
                dr = dtData.Rows[i];

                // Headers are written lazily, before the first row of each page, so no empty page
                // follows the last row.
                if (f)
                {
                    x++;
                    strP.Append(cpi12_off);
                    strP.Append(getHeader().ToString());
                    strP.Append(AddColumns().ToString());
                    f = false;
                }

                if (PAPER_SIZE == 6)
                {
                    // l counts rows already on the page, so l + 1 + hLines is the count after this
                    // row. Reaching the page length marks the page full, but the row still goes on
                    // it.
                    if (l + 1 + hLines >= LinesIn6Inch)
                    {
                        f = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (l + 1 + hLines >= LinesIn8Inch)
                    {
                        f = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (l + 1 + hLines >= LinesIn12Inch)
                    {
                        f = true;
                    }
                }
                if (string.IsNullOrEmpty(dr["sNo"].ToString()))
                {
                    strP.AppendLine(bold_on + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 95, "L") + bold_off);
                    l++;
                }
                else
                {
                    // Widths 20+7+10+10+9+6+10+7+8 plus eight spaces give at most 95 characters,
                    // the width of the heading rows and the footer line.
                    pLine = clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 20, "L") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["pck"].ToString(), 7, "L") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["invNo"].ToString(), 10, "L") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["invDt"].ToString(), 10, "L") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["batch"].ToString(), 9, "L") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["exp"].ToString(), 6, "L") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["purQnt"].ToString(), 10, "R") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["stock"].ToString(), 7, "R") + " " +
                            clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 8, "R");

                    strP.AppendLine(pLine);
                    l++;
                }
                // No form feed follows the last row, so the footer can share the final page; l
                // restarts at 0.
                if (f && i < dtData.Rows.Count - 1)
                { strP.AppendLine(formfeed); l = 0; }
            }

            int FeedRemainingLines = 0;

            if (PAPER_SIZE == 6)
            { FeedRemainingLines = LinesIn6Inch; }
            else if (PAPER_SIZE == 8)
            { FeedRemainingLines = LinesIn8Inch; }
            else
            { FeedRemainingLines = LinesIn12Inch; }

            // Example: with hLines 8, l 30 and a 40-line page, only 2 lines remain, which is below
            // fLines 3, so the footer moves to a new page.
            int differLine = FeedRemainingLines - (l + hLines);
            if (differLine >= fLines)
            { strP.Append(ft.ToString()); }
            else
            { strP.AppendLine(formfeed); strP.Append(ft.ToString()); }

            strP.Append(formfeed);
            return strP;
        }

        /// <summary>
        /// Three lines, so fLines is 3; the total line is 85 + 10 = 95 characters when TOTAL_VAL
        /// fits.
        /// </summary>
        private StringBuilder getFooter()
        {
            StringBuilder strFt = new StringBuilder();
            strFt.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            strFt.AppendLine(bold_on + "Total Value ".PadRight(85, ' ') + TOTAL_VAL.PadLeft(10, ' ') + bold_off);
            strFt.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            return strFt;
        }
    }
}
