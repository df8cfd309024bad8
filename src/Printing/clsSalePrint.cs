/*
 * Produces a sale bill's print text from its stored record and prints it, either raw on a
 * dot-matrix printer or drawn by laserPrint on a background thread. genratePrnSale loads the bill,
 * records its firm in BNAME_ID, and picks a print style from the bill type before
 * clsSalePrintDetails builds the text. printToPrinter reads that field, so it must run after
 * genratePrnSale. getPrintDocument returns the laser document without printing it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;

using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.DbClass;


namespace GstBilling.Printing
{
    class clsSalePrint
    {

        /// <summary>
        /// Set by genratePrnSale and read straight after by printToPrinter to choose the firm's
        /// printer.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Static, so one lock serializes laser jobs from every instance of this class.
        /// </summary>
        static readonly object printLock = new object();

        internal StringBuilder genratePrnSale(int SBT_ID, int pageSize, int PackingSlip_SptSerial)
        {
            SBT objSBT = new SBT();
            objSBT.ID = SBT_ID;
            objSBT.GetSBTDetailByID();

            BNAME_ID = objSBT.BNAME_ID;

            // Bill types outside the three pairs below keep style 0.
            int printStyle = 0;

            if (objSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL || objSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
            {
                printStyle = clsStaticMember.getWholeSalePrintStyle(objSBT.BNAME_ID);
            }
            else if (objSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL || objSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST)
            {
                printStyle = clsStaticMember.getDistributionSalePrintStyle(objSBT.BNAME_ID);
            }
            else if (objSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL || objSBT.F_BILLTYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST)
            {
                printStyle = clsStaticMember.getRetailSalePrintStyle(objSBT.BNAME_ID);
            }

            StringBuilder sb = new clsSalePrintDetails().getDetails(objSBT, printStyle,pageSize, PackingSlip_SptSerial);

            return sb;
        }

        /// <summary>
        /// On dot matrix the same text is sent noOfCopy times, so 0 prints nothing. On laser the
        /// copy count is set once through Convert.ToInt16, which throws inside the thread for more
        /// than 32767.
        /// </summary>
        internal void printToPrinter(int SBT_ID, int pageSize, int noOfCopy, int PackingSlip_SptSerial)
        {
            try
            {
                StringBuilder sb = genratePrnSale(SBT_ID, pageSize, PackingSlip_SptSerial);



                clsPrinterStaticMember.getDetailByBnameId(BNAME_ID);

                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    PrinterSettings ps = new PrinterSettings();
                    for (int i = 0; i < noOfCopy; i++)
                    {
                        RawPrinterHelper.Print(ps.PrinterName, clsStringFormating.removeUnicodeChar(sb));
                    }
                }
                else
                {
                    // The bill is read again to get its firm. The laser PRINT_STYLE comes from the
                    // wholesale style setting, whatever the bill type.
                    laserPrint objLaser = new laserPrint();
                       objLaser.IsSale = true;

                    SBT objSBT = new SBT();
                    objSBT.ID = SBT_ID;
                    objSBT.GetSBTDetailByID();

                    objLaser.PRINT_STYLE = clsStaticMember.getWholeSalePrintStyle(objSBT.BNAME_ID);

                        

                    // Printing runs on a background thread so the form stays responsive; the
                    // threads of a sale's several bills print one after another (under Mono two
                    // drawing at once lost a page or ended the program). Errors raised on that
                    // thread are shown by its own catch, as the catch below shows the others, and
                    // the print job can be cut off if the app exits.
                    Thread printThread = new Thread(() =>
                    {
                        Thread.CurrentThread.Priority = ThreadPriority.Highest;
                        Thread.CurrentThread.IsBackground = true;

                        try
                        {
                            lock (printLock)
                            {
                                PrintDocument Printdoc = objLaser.PrintToLaser(sb, false);
                                Printdoc.PrinterSettings.Copies =Convert.ToInt16( noOfCopy);
                                Printdoc.Print();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    });

                    // printToPrinter returns once the thread has started, before the document is
                    // printed.
                    printThread.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same laser setup as printToPrinter but returns the document without printing
        /// it.
        /// </summary>
        internal PrintDocument getPrintDocument(int SBT_ID, int pageSize = 12)
        {
                laserPrint objLaser = new laserPrint();
                   objLaser.IsSale = true;
            

            SBT objSBT = new SBT();
            objSBT.ID = SBT_ID;
            objSBT.GetSBTDetailByID();

            objLaser.PRINT_STYLE = clsStaticMember.getWholeSalePrintStyle(objSBT.BNAME_ID);

            // Page size 12 unless asked, and no packing slip serial.
            return objLaser.PrintToLaser(genratePrnSale(SBT_ID,pageSize,0), false);
        }
    }
}
