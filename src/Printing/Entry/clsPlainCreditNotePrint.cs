/*
 * Produces a one-line plain credit note as printer text and sends it to a printer. genratePrn
 * loads the DBN record for DBN_ID, fills firm and account details into the static memory classes,
 * collects the bill numbers the note was adjusted on, and reads the firm's printer type before
 * getDetails assembles header, column row, narration line, footer and form feed. getHeader and
 * getFooter read that static memory and IS_LASER, so they depend on genratePrn having run, and
 * DBN_ID and PAPER_SIZE must be set before it.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.Printing.Entry
{
    class clsPlainCreditNotePrint : clsDotMatrixCommand
    {
        DBN objDbn;
        FAT objFat;
        internal int PAPER_SIZE;
        bool IS_LASER = false;
        internal int DBN_ID = 0;
        /// <summary>
        /// Comma-separated bill numbers for the footer; stays null when no bills are returned, and
        /// the footer line then ends right after "Bill No. ".
        /// </summary>
        string billNumbers;
        internal StringBuilder genratePrn()
        {
            objDbn = new DBN();
            objFat = new FAT();
            objDbn.ID = this.DBN_ID;
            objDbn.GetDBNDetailByID();
            clsBnameMemory.getDetailByBnameId(objDbn.BNAME_ID);
            clsAmsMemory.getDetailById(objDbn.F_CRCODE);
            objFat.DBT_CDT = 'C';
            objFat.F_COMP = clsStaticMember.getFirmSttype(objDbn.BNAME_ID);
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.ENTRY = clsFatStaticMember.CREDIT_NOTE_PLAIN;
            // These properties are set before getBillListPlainCreditNoteAdj, which takes no
            // arguments; REF_NO carries the note's control number as a string.
            objFat.REF_NO=objDbn.F_CONTROL.ToString();
            DataTable dt = objFat.getBillListPlainCreditNoteAdj();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each bill is prefixed with a comma, so bills 101 and 205 build ",101,205"; the
                // Remove below drops the first character to give "101,205".
                billNumbers = billNumbers + "," + dt.Rows[i]["BILL_NO"].ToString();
            }
            if (!string.IsNullOrEmpty(billNumbers))
            {
                billNumbers = billNumbers.Remove(0, 1);
            }
            clsPrinterStaticMember.getDetailByBnameId(clsBnameMemory.ID);
            // Only printer type 'D' selects the dot-matrix path; any other value prints through
            // the laser route.
            IS_LASER = (clsPrinterStaticMember.F_PRINTER == 'D' ? false : true);
            return getDetails();
        }
        internal void printToPrinter()
        {
            // Any exception from building or printing is shown in a message box and not rethrown,
            // so callers get no sign of failure.
            try
            {
                StringBuilder PrintCommand = genratePrn();
                if (IS_LASER == false)
                {
                    // The raw path sends to the system default printer from a fresh
                    // PrinterSettings, not to a printer read from the firm's settings.
                    PrinterSettings ps = new PrinterSettings();
                    string name = ps.PrinterName;
                    RawPrinterHelper.Print(name, clsStringFormating.removeUnicodeChar(PrintCommand));
                }
                else
                {
                    laserPrint lp = new laserPrint();
                    PrintDocument doc = lp.PrintToLaser(PrintCommand, false);
                    doc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sets the column split used throughout: 83 characters of particulars, a separator, then
        /// 11 characters of amount, the same widths the narration and total lines pad to.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder itemcolumns = new StringBuilder();
            itemcolumns.Append(cpi12_on);
            itemcolumns.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────");
            itemcolumns.AppendLine("Particular                                                                         │     Amount ");
            itemcolumns.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────");
            return itemcolumns;
        }
        private StringBuilder getHeader()
        {
            StringBuilder header = new StringBuilder();
            // The page-length command goes first; any PAPER_SIZE other than the 6-inch and 8-inch
            // values falls back to page12WithoutFeed.
            if (PAPER_SIZE == (int)FILE_PAGE.SAMLLE_1_COL_6_INCH)
            {
                header.AppendLine(page6);
            }
            else if (PAPER_SIZE == (int)FILE_PAGE.SAMLLE_1_COL_8_INCH)
            {
                header.AppendLine(page8);
            }
            else
            {
                header.AppendLine(page12WithoutFeed);
            }
            // Starting Page Processing
            header.AppendLine(cpi12_on + bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            String adrs = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
            header.AppendLine(cpi12_on + clsStringFormating.PadBoth(adrs, 96));
            // Header of Inclice creation
            if (IS_LASER == true)
            {
                // Title centring width depends on the printer, 54 for laser and 40 for dot matrix,
                // inside expanded mode.
                header.AppendLine(expend_mid_on+clsStringFormating.centeredString("CREDIT NOTE", 54) + expend_mid_off);
            }
            else
            {
                header.AppendLine(expend_mid_on+clsStringFormating.centeredString("CREDIT NOTE", 40) + expend_mid_off);
            }
            header.AppendLine(cpi12_on + "".PadLeft(96, '─') + cpi12_off);
            // Three lines of a 30-character left block, a bar, then a 60-character right block:
            // note number, blank and date on the left; party name, address and D.L.NO. values on
            // the right.
            String inv1 = clsStringFormating.GetFormatedTextRight("Credit Note No.:" + objDbn.F_CONTROL, 30);
            String inv2 = clsStringFormating.GetFormatedTextRight("", 30);
            String inv3 = clsStringFormating.GetFormatedTextRight("           DATE:" + objDbn.F_DATE.ToString("dd/MM/yyyy"), 30);
            String party = clsStringFormating.GetFormatedTextRight("Credit To: M/S " + clsAmsMemory.A_NAME, 60);
            String addrs = clsStringFormating.GetFormatedTextRight("           " + clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
            String dlno = clsStringFormating.GetFormatedTextRight("D.L.NO.  : " + clsAmsMemory.A_DL_NO + ", " + clsAmsMemory.A_DL_NO2, 60);
             header.AppendLine(cpi12_on + inv1 + "│" + party + cpi12_off);
            header.AppendLine(cpi12_on + inv2 + "│" + addrs + cpi12_off);
            header.AppendLine(cpi12_on + inv3 + "│" + dlno + cpi12_off);
            return header;
        }
        private StringBuilder getDetails()
        {
            StringBuilder header = getHeader();
            StringBuilder column = AddColumns();
            StringBuilder footer = getFooter();
            StringBuilder PrintCommand = new StringBuilder();
            PrintCommand.Append(header.ToString());
            PrintCommand.Append(column.ToString());

            String itemAmount = "";
            // Narration is cut or padded to 83 characters and the amount to 11; the six blank
            // lines after it leave space before the footer.
            itemAmount = clsStringFormating.removeIfMoreThanLength(objDbn.F_NARR, 83, "L") + " " + clsStringFormating.removeIfMoreThanLength(objDbn.F_AMT.ToString(), 11, "R");
            PrintCommand.AppendLine(itemAmount);
            PrintCommand.AppendLine("");
            PrintCommand.AppendLine("");
            PrintCommand.AppendLine("");
            PrintCommand.AppendLine("");
            PrintCommand.AppendLine("");
            PrintCommand.AppendLine("");
            PrintCommand.Append(footer.ToString());
            
            PrintCommand.Append(formfeed);
            return PrintCommand;
        }

        private StringBuilder getFooter()
        {
            StringBuilder PrintCommand = new StringBuilder();
          
            PrintCommand.AppendLine("".PadLeft(96, '─'));
            String itemAmount = clsStringFormating.removeIfMoreThanLength("Total", 83, "L") + "│" + clsStringFormating.removeIfMoreThanLength(objDbn.F_AMT.ToString(), 11, "R");
     
            PrintCommand.AppendLine(itemAmount);
            PrintCommand.AppendLine("".PadLeft(96, '─'));
            // Amount in words comes from F_AMT, the same value as the total line above.
            PrintCommand.AppendLine(clsAmountInWord.GetNumberAsWords(objDbn.F_AMT) + " Only.");
            PrintCommand.AppendLine("Adjusted On Bill No. "+ billNumbers);
            PrintCommand.AppendLine("".PadLeft(96, '─'));
            // Right-aligns the firm name to column 96 as the closing line.
            PrintCommand.AppendLine(("for " + clsBnameMemory.N_NAME).PadLeft(96));
            return PrintCommand;
        }
    }
}
