/*
 * Turns the rows of dtData into a paged, fixed-width text report of product-type-wise sales for a
 * date range, then prints it on a dot-matrix or a laser printer. printToPrinter calls genratePrn,
 * which calls getDetails. getDetails loads the printer settings for the firm and builds the
 * header, column heading and footer once, only to count their lines. It then walks the rows,
 * repeating the header and headings on each new page and adding form feeds when the line budget
 * for the paper size runs out. The printer and firm values are static members, so getDetails and
 * getHeader load them before reading them. Callers set BNAME_ID, PAPER_SIZE, STDT, ENDDT, PD_TYPE
 * and dtData before printing.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;

namespace GstBilling.Printing.Inventory
{
    class clsProductTypeWiseSalePrint : clsDotMatrixCommand
    {
        /// <summary>
        /// A BNAME_ID of zero means all firms: the header shows "Multiple Company" and the printer
        /// settings come from getFirmIdOfFirstPakaa. For PAPER_SIZE, the header and the last-page
        /// size use the 12-inch settings for any value other than 6 or 8, but the in-loop page
        /// break is checked only for 6, 8 and 12.
        /// </summary>
        internal int BNAME_ID, PAPER_SIZE;
        bool IS_LASER = false;
        internal DateTime STDT, ENDDT;
        internal string PD_TYPE;
        /// <summary>
        /// Each row must have the columns sl, billNo, date, partyName, docName, pname, pck, qnt,
        /// bat and exp.
        /// </summary>
        internal System.Data.DataTable dtData;
        internal decimal TOTAL = 0;
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder str = genratePrn();

            // The F_PRINTER check below reads the settings loaded here. 'D' sends raw text, with
            // Unicode characters removed, to the default printer name from a new PrinterSettings.
            // Any other value goes through a laser PrintDocument.
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                PrinterSettings ps = new PrinterSettings();
                RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(str));
            }
            else
            {
                System.Drawing.Printing.PrintDocument PrintDoc11 = new laserPrint().PrintToLaser(str, false);
                PrintDoc11.Print();
                PrintDoc11 = null;
            }
           
        }
        StringBuilder AddColumns()
        {
            StringBuilder strBuilder = new StringBuilder();

            // Turns on 15 cpi and bold so the 117-column row layout fits. Only bold is turned off
            // afterwards, so the data rows also print at 15 cpi.
            strBuilder.Append(cpi15_on + bold_on);
            strBuilder.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strBuilder.AppendLine("Sl.  Bill No. Date       Party Name      Doctor Name      Product Name         Pack.      Qty. Batch No.        Exp. ");
            strBuilder.AppendLine("─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────");
            strBuilder.Append(bold_off);
            return strBuilder;
        }
        StringBuilder getHeader()
        {
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder str = new StringBuilder();

            // Chooses the page-length command from the base class, and it becomes the first line
            // of the header.
            if (PAPER_SIZE == 6)
            {
                str.AppendLine(page6);

            }
            else if (PAPER_SIZE == 8)
            {
                str.AppendLine(page8);
            }
            else
            {
                str.AppendLine(page12WithoutFeed);

            }
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            // Centres the firm name across 96 columns at 12 cpi.
            str.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            if (BNAME_ID != 0)
            {
                string NA = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY ;
                str.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(NA, 96));
            }

            string H1 = "Product Type Wise Sales from " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            str.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(H1, 96));
            if (!string.IsNullOrEmpty(PD_TYPE))
            {
                str.AppendLine(normal + "Drug Group :-" + PD_TYPE);
            }

            return str;
        }
        StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
            {
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            }
            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;
            StringBuilder SbHeader = getHeader();
            StringBuilder SbColumnHeading = AddColumns();
            StringBuilder strFooter = getFooter();

            // Counts lines by matching newlines, with one less for the header. For example, a firm
            // header with a drug group has 5 newlines and the heading has 3, so LinesAfterHeader
            // is 4 + 3 = 7.
            int LinesAfterHeader = (Regex.Matches(SbHeader.ToString(), Environment.NewLine).Count - 1)
                             + Regex.Matches(SbColumnHeading.ToString(), Environment.NewLine).Count;



            // getFooter returns an empty builder, so this is 0.
            int RemainingLines = Regex.Matches(strFooter.ToString(), Environment.NewLine).Count;

            StringBuilder SbForDesign = new StringBuilder();

            int nLineCounter = 0;
            DataRow Dr;
            string _P = "";
            bool IsNewPage = true;
            int pageNo = 0;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The counter goes up before the row is written. The row at which counter plus
                // LinesAfterHeader reaches the page's line count is still printed on the current
                // page, and the counter then restarts at 0.
                nLineCounter = nLineCounter + 1;
                _P = "";
                Dr = dtData.Rows[i];
                if (IsNewPage == true)
                {
                    pageNo = pageNo + 1;
                    // Ends 15 cpi so the header prints at its own pitch. AddColumns turns 15 cpi
                    // back on for the rows.
                    SbForDesign.Append(cpi15_off);
                    SbForDesign.Append(getHeader().ToString());
                    SbForDesign.Append(AddColumns().ToString());
                    IsNewPage = false;
                }


                if (PAPER_SIZE == 6)
                {
                    if (nLineCounter + LinesAfterHeader >= LinesIn6Inch)
                    {
                        IsNewPage = true;
                        nLineCounter = 0;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (nLineCounter + LinesAfterHeader >= LinesIn8Inch)
                    {
                        IsNewPage = true;
                        nLineCounter = 0;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (nLineCounter + LinesAfterHeader >= LinesIn12Inch)
                    {
                        IsNewPage = true;
                        nLineCounter = 0;
                    }
                }

                // Sums to 117 characters: widths 4+8+10+15+16+20+6+8+16+5 plus 9 separating
                // spaces. "R" is passed for sl and qnt and "L" for the other fields.
                _P = clsStringFormating.removeIfMoreThanLength(Dr["sl"].ToString(), 4, "R")
                     + " " + clsStringFormating.removeIfMoreThanLength(Dr["billNo"].ToString(), 8, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["date"].ToString(), 10, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["partyName"].ToString(), 15, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["docName"].ToString(), 16, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["pname"].ToString(), 20, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["pck"].ToString(), 6, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["qnt"].ToString(), 8, "R")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["bat"].ToString(), 16, "L")
                    + " " + clsStringFormating.removeIfMoreThanLength(Dr["exp"].ToString(), 5, "L");
                SbForDesign.AppendLine(_P);


                // No form feed follows the last row, so the closing rule and footer can share its
                // page.
                if (IsNewPage == true && i < dtData.Rows.Count - 1)
                {
                    SbForDesign.AppendLine(formfeed);
                }
            }
            string Line = "";

            Line = "─────────────────────────────────────────────────────────────────────────────────────────────────────────────────────";
            int PageSize = 0;
            if (PAPER_SIZE == 6)
            {
                PageSize = LinesIn6Inch;
            }
            else if (PAPER_SIZE == 8)
            {
                PageSize = LinesIn8Inch;
            }
            else
            {
                PageSize = LinesIn12Inch;
            }
            // The lines left on the final page. If the last row filled a page, the counter was
            // reset to 0, so this equals PageSize minus LinesAfterHeader.
            int remLine = PageSize - (nLineCounter + LinesAfterHeader);

            // With the empty footer, RemainingLines is 0, so this branch is taken whenever remLine
            // is not negative. Otherwise a form feed moves the rule and footer to a new page.
            if (remLine >= RemainingLines)
            {
                SbForDesign.AppendLine(Line);


                SbForDesign.Append(strFooter.ToString());
            }
            else
            {
                SbForDesign.AppendLine(formfeed);
                SbForDesign.AppendLine(Line);

                SbForDesign.Append(strFooter.ToString());
            }


            // Ejects the last page.
            SbForDesign.Append(formfeed);
            return SbForDesign;
        }


        StringBuilder getFooter()
        {
            // Adds no lines, so the footer takes no space in the page arithmetic.
            return new StringBuilder();
        }


    }
}
