/*
 * Builds and prints one debit note sent to a creditor. genratePrn loads the note by DBN_ID, then
 * loads the business, the creditor account and the adjusted purchase bill into shared memory
 * classes, and picks dot-matrix or laser output from the business's printer setting. getDetails
 * joins the header, column headings, one narration line, blank padding and the footer into a
 * single StringBuilder that ends in a form feed. printToPrinter sends that text raw in dot-matrix
 * mode, or through laserPrint otherwise. Callers must set DBN_ID and PAPER_SIZE first.
 */
using Microsoft.VisualBasic;
using System;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;

namespace GstBilling.Printing.Entry
{
    class clsPlainDebitNoteToCreditorPrint : clsDotMatrixCommand
    {

        /// <summary>
        /// The private builders read these two fields, so they can only run after genratePrn has
        /// loaded them.
        /// </summary>
        DBN objDbn;
        PIT objPit;

        /// <summary>
        /// A value of 6 or 8 selects page6 or page8 in getHeader. Any other value, including the
        /// default 0, selects page12WithoutFeed.
        /// </summary>
        internal int PAPER_SIZE;
        /// <summary>
        /// Set in genratePrn. It is true for every printer code except 'D'.
        /// </summary>
        bool IS_LASER;
       internal int DBN_ID;

        internal System.Text.StringBuilder genratePrn()
        {
            objDbn = new DBN();
            objDbn.ID = DBN_ID;
            objDbn.GetDBNDetailByID();


            clsBnameMemory.getDetailByBnameId(objDbn.BNAME_ID);
            clsAmsMemory.getDetailById(objDbn.F_CRCODE);

            objPit = new PIT();
            // The adjusted purchase bill is loaded only to supply the invoice number printed in
            // the footer.
            objPit.ID = objDbn.F_ADJBILL.Value;
            objPit.GetPITDetailByID();
            // The printer settings are keyed by the business ID loaded above, so this call must
            // come after getDetailByBnameId.
            clsPrinterStaticMember.getDetailByBnameId(clsBnameMemory.ID);

            IS_LASER = clsPrinterStaticMember.F_PRINTER == 'D' ? false : true;


            StringBuilder tmpDetailStr = getDetails();

            return tmpDetailStr;
        }

        internal void printToPrinter()
        {
            try
            {
                StringBuilder strToPrint = this.genratePrn();

                // In dot-matrix mode the text, control codes included, goes to the printer named
                // by a new PrinterSettings, which is the system default printer.
                if (!IS_LASER)
                {
                    PrinterSettings pr = new PrinterSettings();
                    RawPrinterHelper.Print(pr.PrinterName, clsStringFormating.removeUnicodeChar(strToPrint));
                    
                }
                else
                {
                    laserPrint ls = new laserPrint();
                    PrintDocument p = ls.PrintToLaser(strToPrint, false);
                    p.Print();
                }

            }
            catch (Exception ex)
            {

                // Any load or print error is shown to the user here and is not rethrown, so
                // callers get no signal that printing failed.
                MessageBox.Show(ex.Message);



            }

        }


        /// <summary>
        /// The column widths match getDetails and getFooter: 83 characters for the particular, one
        /// separator and 11 for the amount, inside a 96-character line at 12 cpi.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(clsDotMatrixCommand.cpi12_on);
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────");
            sb.AppendLine("Particular                                                                         │     Amount ");
            sb.AppendLine("────────────────────────────────────────────────────────────────────────────────────────────────");


            return sb;
        }


        private StringBuilder getHeader()
        {

            StringBuilder sbMaster = new StringBuilder();

            if (PAPER_SIZE == 6)
            {
                sbMaster.AppendLine(clsDotMatrixCommand.page6);
            }
            else if (PAPER_SIZE == 8)
            {
                sbMaster.AppendLine(clsDotMatrixCommand.page8);
            }
            else
            {
                sbMaster.AppendLine(clsDotMatrixCommand.page12WithoutFeed);
            }

            sbMaster.AppendLine(clsDotMatrixCommand.cpi12_on + clsDotMatrixCommand.bold_on + clsStringFormating.PadBoth(clsBnameMemory.N_NAME, 96));
            string tmpAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
            sbMaster.AppendLine(clsDotMatrixCommand.cpi12_on + clsStringFormating.PadBoth(tmpAdd, 96));
            // The title is centred in 54 characters for laser output and in 40 for dot-matrix,
            // between expanded-print on and off codes.
            if (IS_LASER)
            {
            sbMaster.AppendLine(clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE",54) + clsDotMatrixCommand.expend_mid_off);
            }
            else
            {
            sbMaster.AppendLine(clsDotMatrixCommand.expend_mid_on + clsStringFormating.centeredString("DEBIT NOTE",40) + clsDotMatrixCommand.expend_mid_off);
            }
            sbMaster.AppendLine(clsDotMatrixCommand.cpi12_on +"".PadLeft(96,'─')+clsDotMatrixCommand.cpi12_off);

            // Each left block of 30 characters pairs with a right block of 60 across a "│", so the
            // note number, a blank filler and the date sit beside the party name, address and D.L.
            // numbers.
            string lString = clsStringFormating.GetFormatedTextRight(" Debit Note No.:"  + objDbn.F_CONTROL, 30);
            string lEmptyString = clsStringFormating.GetFormatedTextRight("", 30);
            string lNoticeString = clsStringFormating.GetFormatedTextRight("           DATE:" + objDbn.F_DATE.ToString("dd/MM/yyyy"), 30);
            
            string lPartyString = clsStringFormating.GetFormatedTextRight(" Debit To: M/S " + clsAmsMemory.A_NAME, 60);
            string lPartyAddressString = clsStringFormating.GetFormatedTextRight("           " + clsAmsMemory.A_ADR + ", " + clsAmsMemory.A_CITY, 60);
            string lPartyDLString = clsStringFormating.GetFormatedTextRight("D.L.NO.  : " + clsAmsMemory.A_DL_NO + ", " + clsAmsMemory.A_DL_NO2, 60);

            sbMaster.AppendLine(clsDotMatrixCommand.cpi12_on + lString + "│" + lPartyString + clsDotMatrixCommand.cpi12_off);
            sbMaster.AppendLine(clsDotMatrixCommand.cpi12_on + lEmptyString + "│" + lPartyAddressString + clsDotMatrixCommand.cpi12_off);
            sbMaster.AppendLine(clsDotMatrixCommand.cpi12_on + lNoticeString + "│" + lPartyDLString + clsDotMatrixCommand.cpi12_off);
            

            return sbMaster;
        }

        private StringBuilder getDetails()
        {
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            StringBuilder footer = getFooter();

            StringBuilder sbMater = new StringBuilder();
            sbMater.Append(header.ToString());
            sbMater.Append(columns.ToString());
            string lLine = "";
            // The narration is cut or fitted to 83 characters on the left and the amount to 11 on
            // the right, joined by a space. The footer uses "│" in that place instead.
            lLine = clsStringFormating.removeIfMoreThanLength(objDbn.F_NARR, 83, "L") + " " + clsStringFormating.removeIfMoreThanLength(objDbn.F_AMT.ToString(), 11, "R");

            sbMater.AppendLine(lLine);

            // Six empty lines push the footer down below the single detail line.
            sbMater.AppendLine("");
            sbMater.AppendLine("");
            sbMater.AppendLine("");
            sbMater.AppendLine("");
            sbMater.AppendLine("");
            sbMater.AppendLine("");

            sbMater.Append(footer.ToString());
            // The form feed ejects the page after the footer.
            sbMater.Append(clsDotMatrixCommand.formfeed);
            return sbMater;
        }

        private StringBuilder getFooter()
        {
            StringBuilder sbMater = new StringBuilder();
          
            sbMater.AppendLine("".PadLeft(96, '─'));

            string lLine = clsStringFormating.removeIfMoreThanLength("Total", 83, "L") + "│" + clsStringFormating.removeIfMoreThanLength(objDbn.F_AMT.ToString(), 11, "R");

            sbMater.AppendLine(lLine);
            sbMater.AppendLine("".PadLeft(96, '─'));
            // The amount is printed again in words, followed by " Only.".
            sbMater.AppendLine(clsAmountInWord.GetNumberAsWords(objDbn.F_AMT) + " Only.");
            sbMater.AppendLine("Adjusted On Bill No. "+ objPit.INVOICE_NO);
            
            sbMater.AppendLine("".PadLeft(96, '─'));
            // The signature line "for <business name>" is right-aligned within the 96-column
            // width.
            sbMater.AppendLine(("for " + clsBnameMemory.N_NAME).PadLeft(96));
            return sbMater;
        }


    }
}
