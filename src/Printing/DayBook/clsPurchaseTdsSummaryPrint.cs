using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.AppClass;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System.Windows.Forms;

namespace GstBilling.Printing.DayBook
{
    /// <summary>
    /// Builds a paged text report of per-party purchase TDS totals from dtData and sends it to the
    /// firm's configured printer. A caller sets BNAME_ID, PAPER_SIZE, STDT, ENDDT and dtData, then
    /// calls printToPrinter or genratePrn. getDetails lays the report out page by page: every page
    /// starts with getHeader and AddColumns, rows are counted against the page length for the paper
    /// size, and a form feed separates pages. Printer and company details are loaded into the
    /// static clsPrinterStaticMember and clsBnameMemory members, which the header and the print
    /// path read afterwards.
    /// </summary>
    class clsPurchaseTdsSummaryPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single company: the header prints "Multiple Company" and printer details
        /// come from the firm returned by getFirmIdOfFirstPakaa.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// 6, 8 and 12 pick the page setup string and page length; any other value gets
        /// page12WithoutFeed and the 12-inch length at the end, but never breaks the page inside
        /// the row loop.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER = false;
        internal DateTime STDT;
        internal DateTime ENDDT;
        /// <summary>
        /// Must hold the columns sl, pname, gstin, invAmt, taxableAmt, gstAmt and tdsAmt read by
        /// getDetails.
        /// </summary>
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder sb = genratePrn();
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());

            // 'D' sends the text as raw data to the default printer (a new PrinterSettings names
            // it), with Unicode characters removed first; any other setting renders the same text
            // through a laser PrintDocument.
            if (clsPrinterStaticMember.F_PRINTER == 'D')
            {
                PrinterSettings pr = new PrinterSettings();
                RawPrinterHelper.Print(pr.PrinterName, clsStringFormating.removeUnicodeChar(sb));
            }
            else
            {
                PrintDocument pd = new laserPrint().PrintToLaser(sb, false);
                pd.Print();
            }
        }

        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(cpi12_on + bold_on);
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("Sl.│Party Name/Address                   │GSTIN           │Tot.Inv.Amt│Taxable.Amt│Tot.GST Amt│Tot.TDS.Amt");
            sb.AppendLine("──────────────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.Append(bold_off);
            return sb;
        }

        private StringBuilder getHeader()
        {
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;
            StringBuilder sb = new StringBuilder();
            // The first line carries the setup string for the paper length chosen by PAPER_SIZE.
            if (PAPER_SIZE == 6)
            {
                sb.AppendLine(page6);
            }
            else if (PAPER_SIZE == 8)
            {
                sb.AppendLine(page8);
            }
            else
            {
                sb.AppendLine(page12WithoutFeed);
            }

            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            // Company name and report title are centred in 96 characters, the width the column
            // rules span.
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            string bnameAdd;
            // The address line exists only for a single company, so the header is one line shorter
            // for "Multiple Company".
            if (BNAME_ID != 0)
            {
                bnameAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(bnameAdd, 96));
            }
            string ReportParam = "TDS Summary " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(ReportParam, 96));
            return sb;
        }

        private StringBuilder getDetails()
        {
            if (BNAME_ID != 0)
                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
            else
                clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D') ? false : true;
            StringBuilder sbHead = getHeader();
            StringBuilder sbCols = AddColumns();
            StringBuilder sbFoot = getFooter();
            // Line budgets come from counting newlines: the header's count is reduced by one, the
            // column block's is taken whole, and nooflines is the fixed overhead per page.
            int noOfLineHead = Regex.Matches(sbHead.ToString(), Environment.NewLine).Count - 1;
            int noOfLineCols = Regex.Matches(sbCols.ToString(), Environment.NewLine).Count;
            int noOfLineFoot = Regex.Matches(sbFoot.ToString(), Environment.NewLine).Count;
            int nooflines = noOfLineHead + noOfLineCols;

            StringBuilder sb = new StringBuilder();
            int ln = 0;
            bool isPrint = true;

            // When dtData is empty the loop adds nothing, so the output is just the footer and a
            // form feed, with no header.
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                string ColTabular = "";
                DataRow dr = dtData.Rows[i];
                // isPrint starts true, so the first row always gets a header; later it turns true
                // once a page is full, and the header is repeated before the next row.
                if (isPrint)
                {
                    sb.Append(cpi12_off);
                    sb.Append(getHeader().ToString());
                    sb.Append(AddColumns().ToString());
                    isPrint = false;
                    ln = 0;
                }

                if (PAPER_SIZE == 6)
                {
                    // The check counts this row too, so the row that reaches the page length still
                    // prints on the current page; the header is repeated before the next row.
                    if (ln + 1 + nooflines >= LinesIn6Inch)
                    {
                        isPrint = true;
                    }
                }
                else if (PAPER_SIZE == 8)
                {
                    if (ln + 1 + nooflines >= LinesIn8Inch)
                    {
                        isPrint = true;
                    }
                }
                else if (PAPER_SIZE == 12)
                {
                    if (ln + 1 + nooflines >= LinesIn12Inch)
                    {
                        isPrint = true;
                    }
                }

                // Each cell is fitted to the width of its header column (3, 37, 16 and four of
                // 11), numbers aligned right and text left, so the │ separators line up with the
                // header row.
                ColTabular = clsStringFormating.removeIfMoreThanLength(dr["sl"].ToString(), 3, "R") + "│";
                ColTabular = ColTabular + clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 37, "L") + "│";
                ColTabular = ColTabular + clsStringFormating.removeIfMoreThanLength(dr["gstin"].ToString(), 16, "L") + "│";
                ColTabular = ColTabular + clsStringFormating.removeIfMoreThanLength(dr["invAmt"].ToString(), 11, "R") + "│";
                ColTabular = ColTabular + clsStringFormating.removeIfMoreThanLength(dr["taxableAmt"].ToString(), 11, "R") + "│";
                ColTabular = ColTabular + clsStringFormating.removeIfMoreThanLength(dr["gstAmt"].ToString(), 11, "R") + "│";
                ColTabular = ColTabular + clsStringFormating.removeIfMoreThanLength(dr["tdsAmt"].ToString(), 11, "R") + "";

                sb.AppendLine(ColTabular);
                ln = ln + 1;

                // No form feed follows the last row even if it filled the page, so the footer
                // logic below decides whether to break before the footer.
                if (isPrint && i < dtData.Rows.Count - 1)
                {
                    sb.AppendLine(formfeed);
                }
            }


            int nooflineofppage = 0;
            if (PAPER_SIZE == 6)
                nooflineofppage = LinesIn6Inch;
            else if (PAPER_SIZE == 8)
                nooflineofppage = LinesIn8Inch;
            else
                nooflineofppage = LinesIn12Inch;
            // ln holds only the rows on the last page, since it is reset whenever a header is
            // written, so remline is what remains of that page.
            int remline = nooflineofppage - (ln + nooflines);
            // When the footer does not fit in the remaining lines it is moved to a fresh page by a
            // form feed.
            if (remline >= noOfLineFoot)
            {
                sb.Append(sbFoot.ToString());
            }
            else
            {
                sb.AppendLine(formfeed);
                sb.Append(sbFoot.ToString());
            }
            // The closing form feed ejects the last page.
            sb.Append(formfeed);
            return sb;
        }

        private StringBuilder getFooter()
        {
            return new StringBuilder();
        }
    }
}
