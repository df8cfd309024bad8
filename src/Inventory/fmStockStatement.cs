/*
 * Builds a product-by-product stock movement report for a date range by loading two cumulative
 * stock positions, one for the day before the start and one for the end date, and subtracting one
 * from the other. The results fill a read-only grid. That grid is then copied into a DataTable and
 * handed to the print class or the CSV class, so printed and exported output always match what is
 * on screen. The firm comes from the single configured firm or from a picker panel, which keeps
 * the form disabled until a firm is chosen. Virtual members let derived forms change the columns,
 * the closing rate, the extra per-row cells and the export.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using GstBilling.Printing.Inventory;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Inventory > Stock Statement > Stock Statement Normal: the sales and stock statement of a
    /// period, product by product (opening, receipts, issues, closing and its value at the net
    /// purchase rate); printed through clsStockStatementPrint and exported through
    /// clsStockStatementCsv. fmStockStatementSpecial is this screen valued at the landing rate, and
    /// fmStockStatementForBank this screen printed and exported in the bank's layout.
    /// </summary>
    public class fmStockStatement : Form
    {
        protected ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// One print object is reused for every print and PDF, and setValueToPrintClass refills it
        /// before each use.
        /// </summary>
        clsStockStatementPrint objPrint = new clsStockStatementPrint();
        /// <summary>
        /// Set either in the constructor (single firm) or when a firm is chosen in the picker.
        /// fillGrid and both output classes read it.
        /// </summary>
        protected int BNAME_ID;
        /// <summary>
        /// Nullable so that it can be passed to the stock position objects with no value.
        /// </summary>
        char? F_STTYPE;
        /// <summary>
        /// Passed unchanged to the print and CSV classes. It stays empty unless a derived form sets
        /// it.
        /// </summary>
        protected string Special = "";

        public fmStockStatement()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Stock Statement";
            // The picker appears only when more than one firm row exists. Otherwise the firm id
            // and its stock type are resolved at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred using the form's size at construction time, before Load runs.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each button passes the paper width in inches, and print hides the panel before
            // printing.
            pnlPaperSize.Btn6Inch.Click += (s, e) => print(6);
            pnlPaperSize.Btn8Inch.Click += (s, e) => print(8);
            pnlPaperSize.Btn12Inch.Click += (s, e) => print(12);

            pnlExport = new ucExport();

            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();
            pnlExport.BtnPdf.Click += new EventHandler(BtnPdf_Click);

            pnlExport.BtnExcel.Click += new EventHandler(BtnExcel_Click);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm id of 0 carries no stock type, so F_STTYPE is cleared rather than kept from
            // the picker.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that fmStockStatement_Load disabled while the picker was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // Only the date parts are compared, so a range that starts and ends on the same day is
            // accepted.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // Printing with an empty grid does nothing. The export panel opens either way, but the
            // PDF and Excel handlers check for rows.
            if (gridMain.Rows.Count > 0)
            {
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            pnlExport.Show();
            pnlExport.BringToFront();
            pnlExport.BtnPdf.Focus();
        }

        void BtnPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = clsFileFilter.PdfFile;
            // The row check comes first, so with an empty grid no save dialog is shown.
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                // PDFs are always generated at the 12-inch layout, whatever width was last
                // printed.
                clsSaveFiles.savePdf(genratePrn(12), dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
        }

        void BtnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel File (.xlsx)|*.xlsx";
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                // The file is written as .xlsx even though the content is built by the CSV class;
                // saveExcel takes the generated text.
                saveCsv(dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
        }

        /// <summary>
        /// The grid as the CSV class lays it out, turned into an Excel file.
        /// </summary>
        internal virtual void saveCsv(string fileName)
        {
            CSV.Inventory.clsStockStatementCsv objCsv = new CSV.Inventory.clsStockStatementCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.STDT = dtStdt.Value;
            objCsv.ENDDT = dtEndDt.Value;
            objCsv.COMPANY = txtCompany.Text;
            objCsv.Special = Special;
            // The export uses a snapshot of the grid at save time, so it reflects the last Show
            // and does not run a new query.
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        void print(int paperSize)
        {
            pnlPaperSize.Hide();
            printToPrinter(paperSize);
            dtStdt.Focus();
        }

        /// <summary>
        /// Both output paths call setValueToPrintClass first, so the shared print object never
        /// holds dates, firm or grid data from an earlier run.
        /// </summary>
        protected virtual System.Text.StringBuilder genratePrn(int paperSize)
        {
            setValueToPrintClass(paperSize);
            return objPrint.genratePrn();
        }

        protected virtual void printToPrinter(int paperSize)
        {
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
        }

        void setValueToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.Special = Special;
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.COMPANY = txtCompany.Text;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        protected virtual void gridColumn()
        {
            // Rows are cleared before columns, and every Show rebuilds the layout from scratch.
            // Load calls this too, so the headers appear before the first Show.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("op", "Opening");
            gridMain.Columns.Add("receipt", "Receipt");
            gridMain.Columns.Add("freeRecipt", "Repl. Receipt");
            gridMain.Columns.Add("total", "Total");
            gridMain.Columns.Add("issue", "Issue");
            gridMain.Columns.Add("freeIssue", "Free Issue");
            gridMain.Columns.Add("close", "Closing");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("exp", "Expiry");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["pname"].Width = 250;
            foreach (string col in new[] { "op", "receipt", "freeRecipt", "total", "issue", "freeIssue", "close", "rate", "amt" })
            {
                gridMain.Columns[col].Width = 80;
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            // The expiry column stays hidden here, although fillGrid still writes an empty value
            // into it for every row.
            gridMain.Columns["exp"].Visible = false;
        }

        /// <summary>
        /// Each product's stock the day before the period (opening), what came in during it
        /// (purchases, and replacements), what went out (sales, breakage and purchase returns; free
        /// issues apart) and the closing stock valued at the net purchase rate. Products with no stock
        /// and no movement are left out.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            clsUptoDateStockPositionExt objOpening = new clsUptoDateStockPositionExt();
            clsUptoDateStockPositionExt objClosing = new clsUptoDateStockPositionExt();
            objOpening.BNAME_ID = objClosing.BNAME_ID = BNAME_ID;
            objOpening.F_STTYPE = objClosing.F_STTYPE = F_STTYPE;
            // The opening position is taken as of the day before the start date, so movements on
            // the start date itself count in the period. For a start of the 1st, the position is
            // loaded for the last day of the previous month.
            objOpening.loadTables(dtStdt.Value.Date.AddDays(-1));
            objClosing.loadTables(dtEndDt.Value.Date);
            PMS objPms = new PMS();
            DataTable dtProduct;
            // An empty Company box lists all products. Otherwise the product list is filtered by
            // F_MFD using the text as entered.
            if (string.IsNullOrEmpty(txtCompany.Text))
            {
                dtProduct = objPms.getProductListAll();
            }
            else
            {
                objPms.F_MFD = txtCompany.Text;
                dtProduct = objPms.getProductListAll_By_Compnay();
            }
            foreach (DataRow dr in dtProduct.Rows)
            {
                // The tables are loaded once, before the loop, and each product only moves both
                // objects to the same product id.
                objOpening.PMS_ID = objClosing.PMS_ID = Convert.ToInt32(dr["ID"]);
                decimal op = ((clsValuationAsOnDateExt)objOpening).getOpeingQnt();
                // Each period figure is the end-date cumulative value minus the opening cumulative
                // value. For example, purchases of 120 by the end date and 100 by the day before
                // give a receipt of 20.
                decimal receipt = objClosing.getPurchaseQnt() - objOpening.getPurchaseQnt();
                decimal freeReceipt = objClosing.getReplacementQnt() - objOpening.getReplacementQnt();
                decimal freeIssue = objClosing.getFreeSaleQnt() - objOpening.getFreeSaleQnt();
                // Sales, breakage and purchase returns are netted the same way, and then free
                // issues are removed so they sit only in their own column. For example, with op
                // 10, receipt 5 and freeReceipt 1, total is 16. An outgoing difference of 7 with
                // freeIssue 2 gives issue 5, so close = 16 - 5 - 2 = 9.
                decimal issue = (objClosing.getSaleQnt() + objClosing.getBreakageQnt() + objClosing.getPurchaseReturnQnt())
                    - (objOpening.getSaleQnt() + objOpening.getBreakageQnt() + objOpening.getPurchaseReturnQnt()) - freeIssue;
                decimal total = op + receipt + freeReceipt;
                decimal close = total - issue - freeIssue;
                // A product is dropped only when every figure is zero. A product with only a
                // closing balance still appears.
                if (op == 0 && receipt == 0 && freeReceipt == 0 && issue == 0 && freeIssue == 0 && close == 0)
                {
                    continue;
                }
                // The rate is always read from the end-date position. The base form returns
                // getWithoutTaxRate, and derived forms may override closingRate.
                decimal rate = closingRate(objClosing);
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                // The row count is read after the row is added, so the serial number starts at 1
                // and skipped products leave no gaps.
                row.Cells["sl"].Value = gridMain.Rows.Count;
                row.Cells["pname"].Value = dr["P_NAME"];
                row.Cells["pack"].Value = dr["P_PACKING"];
                // Quantities are shown to one decimal place, and rate and amount to two. The
                // amount is computed from the unrounded decimals: for example, rate 12.5 × close 9
                // is shown as 112.50.
                row.Cells["op"].Value = op.ToString("0.0");
                row.Cells["receipt"].Value = receipt.ToString("0.0");
                row.Cells["freeRecipt"].Value = freeReceipt.ToString("0.0");
                row.Cells["total"].Value = total.ToString("0.0");
                row.Cells["issue"].Value = issue.ToString("0.0");
                row.Cells["freeIssue"].Value = freeIssue.ToString("0.0");
                row.Cells["close"].Value = close.ToString("0.0");
                row.Cells["rate"].Value = rate.ToString("0.00");
                row.Cells["amt"].Value = (rate * close).ToString("0.00");
                row.Cells["exp"].Value = "";
                // A per-row hook that receives the finished row and the product id. The base form
                // adds nothing.
                fillSaleRate(row, objClosing.PMS_ID);
            }
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// The bank's statement also shows each product's sale rate; this one has no such column.
        /// </summary>
        internal virtual void fillSaleRate(DataGridViewRow row, int pmsId)
        {
        }

        internal virtual decimal closingRate(clsUptoDateStockPositionExt objClosing)
        {
            return objClosing.getWithoutTaxRate();
        }

        void fmStockStatement_Load(object sender, EventArgs e)
        {
            // The range defaults to the first of the current month through today.
            dtStdt.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // In the single-firm case pnlFirmList is null. When the picker is showing, the whole
            // form is disabled except the picker, until pnlFirmList_onItemSelect re-enables it.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmStockStatement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first dismisses an open print or export panel and returns focus to the
                // start date. Only a second Escape closes the form.
                if (pnlPaperSize.Visible || pnlExport.Visible)
                {
                    pnlPaperSize.Hide();
                    pnlExport.Hide();
                    dtStdt.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }

        #region Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected DataGridView gridMain;
        private Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        protected GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label2;
        protected GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label3;
        protected GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
        private ucReportButton pnlReportBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the From, To and Company header strip and the report buttons above the grid.
        /// KeyPreview lets fmStockStatement_KeyDown receive Escape before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(3, 80);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1010, 557);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtCompany);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 38);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 38);
            this.pnlHead2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Text = "From :";
            // 
            // dtStdt
            // 
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.Location = new System.Drawing.Point(65, 6);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(120, 26);
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(193, 10);
            this.label2.Name = "label2";
            this.label2.Text = "To :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.Location = new System.Drawing.Point(237, 6);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(120, 26);
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(365, 10);
            this.label3.Name = "label3";
            this.label3.Text = "Company :";
            // 
            // txtCompany
            // 
            this.txtCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtCompany.Location = new System.Drawing.Point(454, 6);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(110, 26);
            this.txtCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompany.IsRequired = false;
            this.txtCompany.TabIndex = 2;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Location = new System.Drawing.Point(602, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmStockStatement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmStockStatement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Statement";
            this.Load += new System.EventHandler(this.fmStockStatement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmStockStatement_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
