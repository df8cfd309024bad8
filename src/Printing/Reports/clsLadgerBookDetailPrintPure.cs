using System.Drawing.Printing;

namespace GstBilling.Printing.Reports
{
    /// <summary>
    /// The ledger book print drawn through a PrintDocument (laserPrint) whatever the printer
    /// setting, for a caller that prints the document itself.
    /// </summary>
    class clsLadgerBookDetailPrintPure : clsLedgerBookDetailPrint
    {
        internal PrintDocument getPd(int paperSize)
        {
            PAPER_SIZE = paperSize;
            return new laserPrint().PrintToLaser(genratePrn(), false);
        }
    }
}
