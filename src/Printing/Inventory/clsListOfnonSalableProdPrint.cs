/*
 * Builds one report text in getDetails. It first loads the printer settings of firm BNAME_ID, or
 * of the first firm from clsStaticMember when that is 0. It then appends the getHeader lines, one
 * fixed-width line per dtData row, the total block and a form feed. printToPrinter sends that text
 * raw to the default printer when F_PRINTER is 'D', and otherwise through laserPrint; any
 * exception only shows its message. The caller must set the fields before either call.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Inventory
{
    /// <summary>
    /// Prints the list of non-saleable products from dtData (columns pname, pck, lstSold, purDate,
    /// stock and value) with the total value, as dot matrix text or through the laser path.
    /// </summary>
    internal class clsListOfnonSalableProdPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// 0 means all firms: the header then reads Multiple Company, and the printer settings come
        /// from the first firm's id.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// 6 and 8 pick page6 or page8; any other value falls to page12WithoutFeed.
        /// </summary>
        internal int PAPER_SIZE;
        internal DateTime ENDDT;
        internal string COMPANY;
        /// <summary>
        /// Printed as given; null prints as ten blanks.
        /// </summary>
        internal string TOTAL_VAL;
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
                // F_PRINTER is set by the getDetailByBnameId call inside genratePrn, so the text
                // must be built before this test.
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sb));
                }
                else
                {
                    PrintDocument p = new laserPrint().PrintToLaser(sb, false);
                    p.Print();
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message);
            }
        }

        private StringBuilder getHeader()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine(PAPER_SIZE == 6 ? page6 : PAPER_SIZE == 8 ? page8 : page12WithoutFeed);
            if (BNAME_ID != 0)
            {
                // Fills the static clsBnameMemory fields, of which N_NAME is read just below.
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // Writes the shared static N_NAME, which keeps this value after the report is
                // done.
                clsBnameMemory.N_NAME = "Multiple Company";
            }
            // PadBoth to 86 centres the name across the 86-character width used by the rules and
            // rows.
            s.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 86) + bold_off);
            s.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth("List of Non-Saleable Products Not Sold Since " + ENDDT.ToString("dd/MM/yyyy"), 86) + bold_off);
            if (!string.IsNullOrEmpty(COMPANY))
            {
                s.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
            s.AppendLine("──────────────────────────────────────────────────────────────────────────────────────");
            s.AppendLine(bold_on + "Product Name                  Packing    Last Sold  Pur-Date      CL-Stock      Value" + bold_off);
            s.AppendLine("──────────────────────────────────────────────────────────────────────────────────────");
            return s;
        }

        private StringBuilder getDetails()
        {
            clsPrinterStaticMember.getDetailByBnameId(BNAME_ID != 0 ? BNAME_ID : clsStaticMember.getFirmIdOfFirstPakaa());
            StringBuilder s = getHeader();
            foreach (DataRow dr in dtData.Rows)
            {
                // Widths 29, 10, 10, 10, 12 and 10 plus five single spaces total 86, the report
                // width; "L" and "R" are passed per column as shown in the heading order.
                s.AppendLine(clsStringFormating.removeIfMoreThanLength(dr["pname"].ToString(), 29, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["pck"].ToString(), 10, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["lstSold"].ToString(), 10, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["purDate"].ToString(), 10, "L") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["stock"].ToString(), 12, "R") + " " +
                    clsStringFormating.removeIfMoreThanLength(dr["value"].ToString(), 10, "R"));
            }
            s.AppendLine("──────────────────────────────────────────────────────────────────────────────────────");
            // 76 + 10 = 86, so the total ends at the right edge, under the value column.
            s.AppendLine(bold_on + "Total Value ".PadRight(76) + (TOTAL_VAL ?? "").PadLeft(10) + bold_off);
            s.AppendLine("──────────────────────────────────────────────────────────────────────────────────────");
            // The form feed ejects the page after the last rule; the rows are not split into pages
            // here.
            s.Append(formfeed);
            return s;
        }
    }
}
