/*
 * Builds credit note print text from an RBT record and sends it to a printer. printToPrinter first
 * calls genratePrn, which records the record's BNAME_ID. That id then selects the printer
 * settings, which decide between raw output to the default printer and a laser PrintDocument.
 */
using System;
using System.Text;
using GstBilling.DbClass;
using System.Drawing.Printing;
using GstBilling.AppClass;

namespace GstBilling.Printing
{
    //to genereate credit note print
    class clsCreditNotePrint
    {
        /// <summary>
        /// Set by genratePrn and read by printToPrinter, so genratePrn must run before the printer
        /// lookup.
        /// </summary>
        private int BNAME_ID;

        //to genreate print and return print code as stringBulder
       public StringBuilder genratePrn(RBT objRbt,int pageSize)
        {
            BNAME_ID = objRbt.BNAME_ID.Value;
            clsCreditNotePrintDetails creditNoteDetail = new clsCreditNotePrintDetails();
            return creditNoteDetail.getDetails(objRbt, pageSize);
        }
        //Send credit note print to printer
       public void printToPrinter(RBT objRbt, int pageSize, int noOfCopy)
       {
           try
           {
               StringBuilder print = genratePrn(objRbt, pageSize);
               // Loads printer details into static members for the BNAME_ID that genratePrn just
               // stored.
               MemoryTable.clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
               if (MemoryTable.clsPrinterStaticMember.F_PRINTER == 'D')
               {
                   // A new PrinterSettings refers to the system default printer, so its name is
                   // what gets passed on.
                   PrinterSettings settings = new PrinterSettings() { Copies = Convert.ToInt16(noOfCopy) };
                   String sPrinterName = settings.PrinterName;

                   // Unicode characters are stripped before the text is sent raw to the printer.
                   RawPrinterHelper.Print(sPrinterName, clsStringFormating.removeUnicodeChar(print));
               }
               else
               {
                   laserPrint LAOBJ = new laserPrint();
                   PrintDocument prn = LAOBJ.PrintToLaser(print, false);
                   prn.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                   prn.Print();
               }
           }
           catch (Exception x)
           {
               // Any failure, including a null BNAME_ID or a copy count above 32767, is shown in a
               // message box instead of propagating.
               System.Windows.Forms.MessageBox.Show(x.Message.ToString());
           }          
       }
    }
}
