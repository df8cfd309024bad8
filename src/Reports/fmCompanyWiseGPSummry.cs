using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.Printing.Reports;

namespace GstBilling.Reports
{
    /// <summary>
    /// Sale and gross profit of each company (the product's maker) between two dates.
    /// </summary>
    public partial class fmCompanyWiseGPSummry : Form
    {
        internal clsCompanyWiseGpPrint objPrint = new clsCompanyWiseGpPrint();
        clsSaleGpExt objExt = new clsSaleGpExt();
        int BNAME_ID = 0;

        public fmCompanyWiseGPSummry()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Company-Wise Sale With GP";

            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
            }

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            pnlExport = new UcCommon.ucExport();
            pnlExport.IsNotExcel = true;
            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnPdf.Focus();
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSave = new SaveFileDialog();
            objSave.Filter = clsFileFilter.PdfFile;
            if (objSave.ShowDialog() == DialogResult.OK)
            {
                setDataToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), objSave.FileName);
                pnlExport.Hide();
                dtStdt.Focus();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            dtStdt.Focus();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            dtStdt.Focus();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            dtStdt.Focus();
        }

        private void printBill(int paperSize)
        {
            setDataToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        internal void setDataToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.lblTotalValue = lblTotalValue.Text;
            objPrint.lblTotalProfit = lblTotalProfit.Text;
            objPrint.lblTotalProfit_Percent = lblTotalPercent.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            BNAME_ID = pnlFirmList.BNAME_ID;
            this.Enable(true);
            dtStdt.Focus();
        }

        void gridColumn()
        {
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns.Add("value", "Value");
            gridMain.Columns.Add("profit", "Profit");
            gridMain.Columns.Add("percent", "%");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["mfd"].Width = 450;
            gridMain.Columns["value"].Width = 180;
            gridMain.Columns["profit"].Width = 180;
            gridMain.Columns["percent"].Width = 120;
            gridMain.Columns["value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["profit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["percent"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.ReadOnly = true;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fmCompanyWiseGPSummry_Load(object sender, EventArgs e)
        {
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        internal void fillGrid()
        {
            gridMain.Rows.Clear();
            objExt.M_ID = clsStaticMember.M_ID;
            objExt.BNAME_ID = BNAME_ID;
            objExt.STDT = dtStdt.Value.Date;
            objExt.ENDDT = dtEndDt.Value.Date;
            DataTable dt = objExt.getCompanyWiseGp();
            foreach (DataRow dr in dt.Rows)
            {
                decimal value = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                decimal profit = dr["PROFIT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["PROFIT"]);
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["mfd"].Value = dr["F_MFD"];
                row.Cells["value"].Value = value.ToString("0.00");
                row.Cells["profit"].Value = profit.ToString("0.00");
                row.Cells["percent"].Value = clsSaleGpExt.getPercent(value, profit);
            }
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found...");
            }
            decimal totValue = clsGridCalculation.ColumnValue(gridMain, "value");
            decimal totProfit = clsGridCalculation.ColumnValue(gridMain, "profit");
            lblTotalValue.Text = totValue.ToString("0.00");
            lblTotalProfit.Text = totProfit.ToString("0.00");
            lblTotalPercent.Text = clsSaleGpExt.getPercent(totValue, totProfit);
        }

        private void fmCompanyWiseGPSummry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlExport.Visible)
                {
                    pnlExport.Hide();
                    return;
                }
                if (pnlPaperSize.Visible)
                {
                    pnlPaperSize.Hide();
                    return;
                }
                Close();
            }
        }

        private void fmCompanyWiseGPSummry_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }
    }
}
