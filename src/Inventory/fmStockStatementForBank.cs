using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Printing.Inventory;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Inventory > Stock Statement > Stock Statement For Bank: the sales and stock statement of a
    /// period in the layout given to the bank; printed through clsStockStatementForBankPrint and
    /// exported through clsStockStatementForBankCsv. The screen is the Stock Statement's, with the
    /// sale rate (the trade rate of the product's last batch bought) after the free issue, as the
    /// CSV class lays it out.
    /// </summary>
    public class fmStockStatementForBank : fmStockStatement
    {
        clsStockStatementForBankPrint objPrint = new clsStockStatementForBankPrint();
        DataTable dtRate;

        public fmStockStatementForBank()
        {
            pnlTitle.LblTitle.Text = "Stock Statement For Bank";
            this.Name = "fmStockStatementForBank";
            this.Text = "Stock Statement For Bank";
        }

        protected override void gridColumn()
        {
            base.gridColumn();
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { Name = "saleRate", HeaderText = "Sale Rate", Width = 80 };
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns.Insert(gridMain.Columns["close"].Index, col);
            dtRate = new PPT().get_StRate_Trade_Mrp_LastRecord();
        }

        internal override void fillSaleRate(DataGridViewRow row, int pmsId)
        {
            DataRow rate = dtRate.AsEnumerable().First(r => Convert.ToInt32(r["PMS_ID"]) == pmsId);
            row.Cells["saleRate"].Value = Convert.ToDecimal(rate["F_TRADE"]).ToString("0.00");
        }

        /// <summary>
        /// The grid as the CSV class lays it out, turned into an Excel file.
        /// </summary>
        internal override void saveCsv(string fileName)
        {
            CSV.Inventory.clsStockStatementForBankCsv objCsv = new CSV.Inventory.clsStockStatementForBankCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.STDT = dtStdt.Value;
            objCsv.ENDDT = dtEndDt.Value;
            objCsv.COMPANY = txtCompany.Text;
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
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
            objPrint.COMPANY = txtCompany.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }
    }
}
