/*
 * getDetails loads the printer settings for BNAME_ID, or for the first firm when it is 0, and adds
 * a 48-column header. It then adds one line per dtData row, with a rule drawn before the last row,
 * and ends with a rule and a form feed. printToPrinter builds that text and sends it raw to the
 * default printer when F_PRINTER is 'D', and otherwise through laserPrint; errors only show as a
 * message. No page breaks are made inside the rows.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Reports
{
    /// <summary>
    /// Prints the month-wise purchase rows from dtData (columns month and billAmt, the last one the
    /// total) as dot matrix text or through the laser path.
    /// </summary>
    class clsMonthWisePurchase : clsDotMatrixCommand
    {
        /// <summary>
        /// 0 means all firms: the header reads Multiple Company, and the printer settings come from
        /// the first firm's id.
        /// </summary>
        internal int BNAME_ID;
        internal int PAPER_SIZE;
        internal DataTable dtData;

        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            try
            {
                StringBuilder sb = genratePrn();
                // F_PRINTER comes from the getDetailByBnameId call in getDetails, so the text must
                // be built before this test.
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings m = new PrinterSettings();
                    RawPrinterHelper.Print(m.PrinterName, clsStringFormating.removeUnicodeChar(sb));
                }
                else
                {
                    PrintDocument p = new laserPrint().PrintToLaser(sb, false);
                    p.Print();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();
            // 6 and 8 select page6 or page8; any other value gives page12WithoutFeed.
            sb.AppendLine(PAPER_SIZE == 6 ? page6 : PAPER_SIZE == 8 ? page8 : page12WithoutFeed);
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Writes the shared static N_NAME, which keeps this value after the report.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            // 48 is the width of the rules, so both titles centre over them.
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 48) + bold_off);
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth("Month Wise Purchase", 48) + bold_off);
            sb.AppendLine("────────────────────────────────────────────────");
            // 30 + 18 = 48, the same split the rows use.
            sb.AppendLine(bold_on + "Month".PadRight(30) + "Total Amount".PadLeft(18) + bold_off);
            sb.AppendLine("────────────────────────────────────────────────");
            return sb;
        }

        private StringBuilder getDetails()
        {
            clsPrinterStaticMember.getDetailByBnameId(BNAME_ID != 0 ? BNAME_ID : clsStaticMember.getFirmIdOfFirstPakaa());
            StringBuilder sb = getHeader();
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                DataRow dr = dtData.Rows[i];
                // Example: with 13 rows (12 months and the total), the rule goes before row index
                // 12. With a single row, that row gets a rule directly under the header's rule.
                if (i == dtData.Rows.Count - 1)
                {
                    sb.AppendLine("────────────────────────────────────────────────");
                }
                // The month is cut to 30 and the amount to 18, matching the heading's two widths.
                sb.AppendLine(clsStringFormating.removeIfMoreThanLength(dr["month"].ToString(), 30, "L") + clsStringFormating.removeIfMoreThanLength(dr["billAmt"].ToString(), 18, "R"));
            }
            sb.AppendLine("────────────────────────────────────────────────");
            sb.Append(formfeed);
            return sb;
        }
    }
}
