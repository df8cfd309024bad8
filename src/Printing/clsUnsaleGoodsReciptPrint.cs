/*
 * Builds receipt text from an RPT record through clsUnsaleGoodsReciptPrintingDetails and sends it
 * to a printer, either as raw text or through a print document, depending on the F_PRINTER setting
 * loaded for the record's BNAME_ID.
 */
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.Printing
{
    class clsUnsaleGoodsReciptPrint
    {
        int BNAME_ID;
        public StringBuilder genratePrn(DbClass.RPT objRpt, int pageSize)
        {
            BNAME_ID = objRpt.BNAME_ID;
            return new clsUnsaleGoodsReciptPrintingDetails().getDetails(objRpt, pageSize);
        }

        public void printToPrinter(DbClass.RPT objRpt, int pageSize, int noOfCopy)
        {
            try
            {
                // genratePrn must run first because it sets BNAME_ID, which the printer lookup on
                // the same line reads. 'D' sends raw text, with Unicode characters removed, to the
                // default printer name. Errors are shown in a message box and are not rethrown.
                StringBuilder _Content = genratePrn(objRpt, pageSize); clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    ps.Copies = Convert.ToInt16(noOfCopy);
                    RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(_Content));
                }
                else
                {
                    laserPrint printObj = new laserPrint();
                    PrintDocument pdoc = printObj.PrintToLaser(_Content, false);
                    pdoc.PrinterSettings.Copies = Convert.ToInt16(noOfCopy);
                    pdoc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
