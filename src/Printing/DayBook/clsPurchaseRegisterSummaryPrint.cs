/*
 * Builds a text page that summarises purchase-register tax, either as CGST/SGST (intra-state) or
 * as IGST (inter-state), from amount strings the caller has already formatted. It then sends the
 * page to a dot-matrix printer as raw text or to a laser printer through a PrintDocument. Before
 * calling genratePrn or printToPrinter, the caller sets the dates, IsLocal, PAPER_SIZE, BNAME_ID,
 * COMPANY and the label strings of the branch to be printed. getDetails loads the printer
 * settings, then appends the header, the footer and a form feed. Printer and firm details are held
 * in static members of clsPrinterStaticMember and clsBnameMemory, which other code shares.
 */
using System;
using System.Text;

using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System.Drawing.Printing;

namespace GstBilling.Printing.DayBook
{
    internal class clsPurchaseRegisterSummaryPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Zero means no single company: printer settings come from the firm given by
        /// getFirmIdOfFirstPakaa, and the header prints "Multiple Company" with no address.
        /// </summary>
        internal int BNAME_ID = 0;
        /// <summary>
        /// Sizes 6 and 8 pick their own page command; any other value uses page12WithoutFeed.
        /// </summary>
        internal int PAPER_SIZE;
        private bool IS_LASER = false;

        internal DateTime STDT, ENDDT;
        internal string COMPANY;

        /// <summary>
        /// True prints the CGST/SGST layout; false prints the IGST layout.
        /// </summary>
        internal bool IsLocal = false;
        /// <summary>
        /// Each label holds an amount already formatted by the caller and is right-aligned to 12
        /// characters; the labels of the printed branch must be non-null because PadLeft is called
        /// on them.
        /// </summary>
        internal string
           lblIgstSale0,
           lblIgstSale5,
           lblIgstSale12,
           lblIgstSale18,
           lblIgstSale28,
           lblIgst5,
           lblIgst12,
           lblIgst18,
           lblIgst28,
           lblIgstTotalTaxVal,
           lblTotalIgst,
           lblIgstGrandTotal,
           lblIgstRoundOff,
           lblLocalSale0,
           lblLocalSale5,
           lblLocalSale12,
           lblLocalSale18,
           lblLocalSale28,
           lblCgst2,
           lblCgst6,
           lblCgst9,
           lblCgst14,
           lblSgst2,
           lblSgst6,
           lblSgst9,
           lblSgst14,
           lblLocalTotal,
           lblCgstTotal,
           lblSgstTotal,
           lblLocalGrandTotal,
           lblLocalRoundOff;

        /// <summary>
        /// Returns the finished text without printing it; this is the same text that printToPrinter
        /// sends.
        /// </summary>
        internal StringBuilder genratePrn()
        {
            return getDetails();
        }

        internal void printToPrinter()
        {
            StringBuilder sb1 = genratePrn();

            if (BNAME_ID != 0)
                { GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else
                { GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(GstBilling.AppClass.clsStaticMember.getFirmIdOfFirstPakaa()); }
            
            // The printer type is read from the static settings just loaded for the chosen firm.
            if (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
            {
                // A new PrinterSettings carries the default printer's name, so raw output goes to
                // the default printer.
                PrinterSettings pkInstalledPrinters = new PrinterSettings();
                RawPrinterHelper.Print(pkInstalledPrinters.PrinterName, GstBilling.AppClass.clsStringFormating.removeUnicodeChar(sb1));
            }
            else
            {
                // Any type other than 'D' is rendered by laserPrint and printed straight away.
                laserPrint lp = new laserPrint();
                PrintDocument pdoc = lp.PrintToLaser(sb1, false);
                pdoc.Print();
            }
        }

        private StringBuilder getHeader()
        {
            IS_LASER = (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            StringBuilder sb = new StringBuilder();
            if (PAPER_SIZE == 6)
            { sb.AppendLine(page6); }
            else if (PAPER_SIZE == 8)
            { sb.AppendLine(page8); }
            else
            { sb.AppendLine(page12WithoutFeed); }

            if (BNAME_ID != 0)
            {
                // Fills the shared N_NAME, N_ADD and N_CITY statics read just below.
                GstBilling.MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // This overwrites the shared static name, so later readers of clsBnameMemory see
                // this text until the next lookup.
                GstBilling.MemoryTable.clsBnameMemory.N_NAME = "Multiple Company";
            }

            // The name is centred in 96 columns at 12 characters per inch.
            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));

            if (BNAME_ID != 0)
            {
                string ad = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine(normal + cpi12_on + clsStringFormating.PadBoth(ad, 96));
            }

            string innerHeader = "";

            if (IsLocal)
            {
                innerHeader = "Purchase Register Summary (Intra-State/Local) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }
            else
            {
                innerHeader = "Purchase Register Summary (Inter-State/Igst) From " + STDT.ToString("dd/MM/yyyy") + " TO " + ENDDT.ToString("dd/MM/yyyy");
            }

            sb.AppendLine(normal + cpi12_on + bold_on + clsStringFormating.PadBoth(innerHeader, 96));

            // The company line appears only when COMPANY is non-empty.
            if (!string.IsNullOrEmpty(COMPANY))
            {
                sb.AppendLine(normal + "Name of Company :-" + COMPANY);
            }
            return sb;
        }

        private StringBuilder getDetails()
        {
            // Printer details must be loaded before getHeader runs, because getHeader reads the
            // printer type from the same statics.
            if (BNAME_ID != 0)
                { GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID); }
            else
                { GstBilling.MemoryTable.clsPrinterStaticMember.getDetailByBnameId(GstBilling.AppClass.clsStaticMember.getFirmIdOfFirstPakaa()); }
            
            IS_LASER = (GstBilling.MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);

            StringBuilder sb = new StringBuilder();

            // Header then footer, and the form feed ejects the page after the summary.
            sb.Append(getHeader().ToString());
            sb.Append(getFooter().ToString());
            sb.Append(formfeed);
            return sb;
        }

        private StringBuilder getFooter()
        {
            StringBuilder sb = new StringBuilder();
            // 12 cpi is switched on for the footer and switched off again at its end.
            sb.Append(cpi12_on);
            sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");

            if (IsLocal)
            {
                // The 0% row has no tax column, because no tax is charged at that rate.
                sb.AppendLine("Total Pur.  0% :" +       lblLocalSale0.PadLeft(12, ' '));
                // Each local row has three columns: purchase value, CGST and SGST, where each of
                // the two taxes is half the slab rate, such as 2.5% + 2.5% for 5%.
                sb.AppendLine("Total Pur.  5% :" +       lblLocalSale5.PadLeft(12, ' ')  + "   Total CGST 2.5% :"  + lblCgst2.PadLeft(12,' ') +     "   Total SGST 2.5% :"+ lblSgst2.PadLeft(12,' '));
                sb.AppendLine("Total Pur. 12% :" +       lblLocalSale12.PadLeft(12, ' ') + "   Total CGST   6% :"  + lblCgst6.PadLeft(12,' ') +     "   Total SGST   6% :"+ lblSgst6.PadLeft(12,' '));
                sb.AppendLine("Total Pur. 18% :" +       lblLocalSale18.PadLeft(12, ' ') + "   Total CGST   9% :"  + lblCgst9.PadLeft(12,' ') +     "   Total SGST   9% :"+ lblSgst9.PadLeft(12,' '));
                sb.AppendLine("Total Pur. 28% :" +       lblLocalSale28.PadLeft(12, ' ') + "   Total CGST  14% :"  + lblCgst14.PadLeft(12,' ') +    "   Total SGST  14% :"+ lblSgst14.PadLeft(12,' '));
                  
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                // A total such as "1234.50" (7 characters) is padded with 5 leading spaces to fill
                // 12 columns.
                sb.AppendLine("        Total  :" +       lblLocalTotal.PadLeft(12, ' ')  + "        Total CGST :"   + lblCgstTotal.PadLeft(12,' ')+    "        Total SGST :"+ lblSgstTotal.PadLeft(12,' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
                // The round-off is shown next to the grand total exactly as the caller formatted
                // it.
                sb.AppendLine("Grand Total    :" +      lblLocalGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblLocalRoundOff.PadLeft(12, ' '));
                sb.AppendLine("───────────────────────────────────────────────────────────────────────────────────────────────");
            }
            else
            {
                // Each IGST row has two columns, so its rule lines are shorter than those of the
                // local layout.
                sb.AppendLine("Total Pur.  0% :" +       lblIgstSale0.PadLeft(12, ' '));
                sb.AppendLine("Total Pur.  5% :" +       lblIgstSale5.PadLeft(12, ' ')   + "   Total IGST   5% :" + lblIgst5.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 12% :" +       lblIgstSale12.PadLeft(12, ' ')  + "   Total IGST  12% :" + lblIgst12.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 18% :" +       lblIgstSale18.PadLeft(12, ' ')  + "   Total IGST  18% :" + lblIgst18.PadLeft(12, ' '));
                sb.AppendLine("Total Pur. 28% :" +       lblIgstSale28.PadLeft(12, ' ')  + "   Total IGST  28% :" + lblIgst28.PadLeft(12, ' '));
              
                sb.AppendLine("──────────────────────────────────────────────────────────────────────");
                sb.AppendLine("        Total  :"+        lblIgstTotalTaxVal.PadLeft(12, ' ') + "        Total IGST :"+ lblTotalIgst.PadLeft(12, ' '));
                sb.AppendLine("──────────────────────────────────────────────────────────────────────");
                sb.AppendLine("Grand Total    :"+        lblIgstGrandTotal.PadLeft(12, ' ') + "         Round off :" + lblIgstRoundOff.PadLeft(12, ' '));
                sb.AppendLine("──────────────────────────────────────────────────────────────────────");
            }
            sb.Append(cpi12_off);
            return sb;
        }
    }
}
