/*
 * Produces a product-wise sale report as dot-matrix printer text, either with value, profit and
 * percentage or with quantity alone, and prints it raw or through a laser print document. The
 * caller fills dtData with "pname", "packing" and "qnt" columns, plus "value", "profit" and
 * "percent" for the full report. The caller also sets the dates, BNAME_ID, PAPER_SIZE, IS_QTY_ONLY
 * and the three total labels. getDetails loads the firm's printer details and measures the header,
 * column and footer blocks by counting line breaks. It then writes a header and columns at each
 * page top, one line per row, and the totals footer, breaking pages by paper size. IS_QTY_ONLY
 * switches the title, the column set and the footer together.
 */
#region

using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.Retail;

#endregion

using System.Windows.Forms;
using System.Drawing.Printing;

namespace GstBilling.Printing.Reports
{
    internal class clsProductWiseSaleWithGpPrint : clsDotMatrixCommand
    {
        internal string PARTY = "";
        internal string COMPANY = "";
        /// <summary>
        /// When true, the report shows only name, packing and quantity, the title drops the GP
        /// wording, and the footer is empty.
        /// </summary>
        internal bool IS_QTY_ONLY=false;
        internal System.DateTime STDT;
        internal System.DateTime ENDDT;
        internal int BNAME_ID;
        /// <summary>
        /// Values 6 and 8 choose the 6- and 8-inch codes and line counts, and any other value
        /// chooses the 12-inch ones. Only 6, 8 and 12 make the row loop break pages.
        /// </summary>
        internal int PAPER_SIZE;
        bool IS_LASER = false;

        internal System.Data.DataTable dtData;
        internal string lblTotalValue;
        internal string lblTotalProfit;
        internal string lblTotalProfit_Percent;

        #region " ******** Method For Printing ********   "

        #region " Published Method     "
        internal StringBuilder genratePrn()
        {
            StringBuilder SB = new StringBuilder();
            SB = getDetails();
            return SB;
        }
        internal void printToPrinter()
        {
            try
            {
                StringBuilder SB = new StringBuilder();
                SB = genratePrn();

                if (BNAME_ID == 0)
                    GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
                else
                    GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);

                // F_PRINTER is loaded here again for the same firm, and it picks the output. 'D'
                // passes the text through removeUnicodeChar and sends it raw to the default
                // printer; any other value prints a PrintDocument built by laserPrint. Errors are
                // only shown in a message box.
                if (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(SB));
                }
                else
                {
                    laserPrint lp = new laserPrint();
                    PrintDocument pd = lp.PrintToLaser(SB, false);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion


        #region " Private Methods "

        /// <summary>
        /// The three heading lines count toward HeaderLines, so adding a line here takes one row
        /// from every page.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder SB = new StringBuilder();

            SB.Append(cpi12_on);
            if (IS_QTY_ONLY)
            {
                SB.AppendLine("──────────────────────────────────────────────────────────────────");
                SB.AppendLine(" Product Name                        Packing     Quantity         ");
                SB.AppendLine("──────────────────────────────────────────────────────────────────");
            }
            else
            {
                SB.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
                SB.AppendLine(" Product Name                        Packing     Quantity         Value     Profit       %");
                SB.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            }
            return SB;
        }

        private StringBuilder getHeader()
        {
            IS_LASER = (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;

            StringBuilder SB = new StringBuilder();
            if (PAPER_SIZE == 6)
                SB.AppendLine(page6);
            else if (PAPER_SIZE == 8)
                SB.AppendLine(page8);
            else
                SB.AppendLine(page12WithoutFeed);

            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            // For firm 0 this centres "Multiple Company" in 96 characters. A real firm also gets
            // an address line, so its header is one line taller.
            SB.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96) + bold_off + cpi12_off);
            if (BNAME_ID != 0)
            {
                string firmAddress = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                SB.AppendLine(cpi12_on + clsStringFormating.PadBoth(firmAddress, 96));
            }
            if (IS_QTY_ONLY)
            {

                // Dates use dd-MMM-yyyy, so the month abbreviation follows the current culture.
                SB.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth("Product Wise Sale " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy"), 96) + bold_off + cpi12_off);
            }
            else
            {
                SB.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth("Product Wise Sale With GP From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy"), 96) + bold_off + cpi12_off);
            }
           
            return SB;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;

            StringBuilder SB_H = getHeader();
            StringBuilder SB_C = AddColumns();
            StringBuilder SB_F = getFooter();

            // Page-top height is the header's newlines less one, plus the columns' newlines. For a
            // set firm the header has 4, less 1 gives 3, and adding 3 gives 6; firm 0 gives 5.
            // This holds provided the page and printer codes add no line breaks.
            int HeaderLines = Regex.Matches(SB_H.ToString(), Environment.NewLine).Count - 1 + Regex.Matches(SB_C.ToString(), Environment.NewLine).Count;
            // The full report has a three-line footer. In quantity-only mode getFooter returns
            // nothing, so FooterLines is 0 and the footer check below passes unless the rows have
            // overrun the page.
            int FooterLines = Regex.Matches(SB_F.ToString(), Environment.NewLine).Count;

            StringBuilder SB = new StringBuilder();
            int lin = 0;

            DataRow dr;
            string lineToPrint = "";
            bool NewPage = true;
            int tmpPage = 0;
            for (int i = 0; i < dtData.Rows.Count ; i++)
            {
                // Counts the rows on the current page, and it is reset at each form feed.
                lin++;
                lineToPrint = "";
                dr = dtData.Rows[i];

                if (NewPage)
                {
                    tmpPage++;
                    SB.Append(cpi15_off);
                    SB.Append(getHeader().ToString());
                    SB.Append(AddColumns().ToString());
                    NewPage = false;
                }
                // No line is held back for a closing rule: the page ends once rows plus header
                // reach the line count. If a page held 40 lines and HeaderLines were 6, row 34
                // gives 34 + 6 = 40 and is the last row on that page.
                if (PAPER_SIZE == 6)
                {
                    if (lin + HeaderLines >= LinesIn6Inch)
                    {
                        NewPage = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (lin + HeaderLines >= LinesIn8Inch)
                    {
                        NewPage = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (lin + HeaderLines >= LinesIn12Inch)
                    {
                        NewPage = true;
                    }
                }
                


                // _productName,_packing, _qty
                if (IS_QTY_ONLY)
                {
                    // Name, packing and quantity take 35, 7 and 12 characters after a leading
                    // space, with a space between each, 57 in all. The full layout adds value 13,
                    // profit 10 and percent 7, each after a space, for 90 characters.
                    lineToPrint = " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 35, "L") + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["packing"].ToString(), 7, "L") + " " +
                                          clsStringFormating.removeIfMoreThanLength(dr["qnt"].ToString(), 12, "R");
                }
                else 
                {
                    // _productName,_packing, _qty, _value, _profit, _percent
                    lineToPrint = " " + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 35, "L") + " " +
                                        clsStringFormating.removeIfMoreThanLength(dr["packing"].ToString(), 7, "L") + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["qnt"].ToString(), 12, "R") + " " +
                                         clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 13, "R") + " " +
                                          clsStringFormating.removeIfMoreThanLength(dr["profit"].ToString(), 10, "R") + " " +
                                           clsStringFormating.removeIfMoreThanLength(dr["percent"].ToString(), 7, "R");
                }
              
                SB.AppendLine(lineToPrint);

                // The page-ending row is printed first. The form feed and the reset of lin follow
                // only when rows remain, so the final page is closed by the footer logic.
                if (NewPage && i < dtData.Rows.Count - 1)
                {
                    SB.AppendLine(formfeed);
                    lin = 0;
                }
            }
            int LinesPerPage = 0;
            if (PAPER_SIZE == 6)
                LinesPerPage = LinesIn6Inch;
            else if (PAPER_SIZE == 8)
                LinesPerPage = LinesIn8Inch;
            else
                LinesPerPage = LinesIn12Inch;
            // The totals stay on the last page when the lines left can hold them. Otherwise a form
            // feed puts them alone on a new page without a header. With 40 lines, HeaderLines 6
            // and 32 rows, 2 lines remain, which is fewer than 3, so the totals move.
            if (LinesPerPage - (lin + HeaderLines) >= FooterLines)
            {
                SB.Append(SB_F.ToString());
            }
            else
            {
                SB.AppendLine(formfeed);
                SB.Append(SB_F.ToString());
            }

            SB.Append(formfeed);
            return SB;
        }

        private StringBuilder getFooter()
        {
            StringBuilder SB = new StringBuilder();
            if (!IS_QTY_ONLY)
            {
                SB.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
                // The totals are fitted to 71, 11 and 8 characters so each ends under its column.
                // The 71 is 1 + 35 + 1 + 7 + 1 + 12 + 1 + 13, which reaches the end of the value
                // column; 11 covers the space and profit, and 8 covers the space and percent, 90
                // in all.
                SB.AppendLine(bold_on + clsStringFormating.removeIfMoreThanLength(lblTotalValue, 71, "R") + clsStringFormating.removeIfMoreThanLength(lblTotalProfit, 11, "R") + clsStringFormating.removeIfMoreThanLength(lblTotalProfit_Percent, 8, "R") + bold_off);
                SB.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────");
            }

            return SB;
        }
        #endregion
        #endregion
    }
}
