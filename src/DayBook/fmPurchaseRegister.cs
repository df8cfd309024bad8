using GstBilling.AppClass;
using GstBilling.Printing.DayBook;

namespace GstBilling.DayBook
{
    /// <summary>
    /// Day Book > Purchase Register: the purchase invoices received between two dates, one row an
    /// invoice with its amount under Cash or Credit and a total row. Printed through
    /// clsPurchaseRegisterAmoutOnlyPrint. The screen is the Sale Register's, on PIT.
    /// </summary>
    public class fmPurchaseRegister : fmSaleRegister
    {
        clsPurchaseRegisterAmoutOnlyPrint objPrint = new clsPurchaseRegisterAmoutOnlyPrint();
        clsPurchaseRegisterExt objExt = new clsPurchaseRegisterExt();

        public fmPurchaseRegister()
        {
            pnlTitle.LblTitle.Text = "Purchase Register";
            this.Name = "fmPurchaseRegister";
            this.Text = "Purchase Register";
        }

        protected override System.Text.StringBuilder genratePrn(int paperSize)
        {
            setValueToPrintClass(paperSize);
            return objPrint.genratePrn();
        }

        protected override void printToPrinter(int paperSize)
        {
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        void setValueToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        protected override string registerQuery()
        {
            return "SELECT PIT.INVOICE_NO AS BILL_NO, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PIT.INV_TOT_AM AS AMT, PIT.F_CACR AS CASH_CRDT FROM PIT LEFT OUTER JOIN AMS ON PIT.AMS_ID=AMS.ID " +
                "WHERE PIT.M_ID=@M_ID AND PIT.F_RECDT BETWEEN @STDT AND @ENDDT" + (BNAME_ID != 0 ? " AND PIT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY PIT.F_RECDT, PIT.ID";
        }

        protected override void gridColumn()
        {
            objExt.gridCol_AmountOnly(gridMain);
        }
    }
}
