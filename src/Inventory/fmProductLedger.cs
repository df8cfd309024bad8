/*
 * Shows one product's stock movements between two dates in a grid with a running closing quantity,
 * then prints it, saves it as PDF or exports it to Excel from what the grid holds. A firm must be
 * known first: it is picked from a panel when there is more than one, or read at once when there
 * is only one. A product must be picked from the search list. fillGrid then has
 * clsProductLedgerExt add the opening row and each kind of movement, sorts the movements by date,
 * and finally adds the closing and total rows. Print and export only read the grid back, so Show
 * must run before them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using GstBilling.Printing.Inventory;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Inventory > Product Ledger: the receipts and issues of one product between two dates with
    /// the running closing stock, built by clsProductLedgerExt; printed through
    /// clsProductLedgerPrint and exported through clsProductLedgerCsv. fmProductLedgerBatchWise is this
    /// screen on one batch.
    /// </summary>
    public class fmProductLedger : Form
    {
        protected ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        clsProductLedgerPrint objPrint = new clsProductLedgerPrint();
        /// <summary>
        /// Set in the constructor for a single firm or in pnlFirmList_onItemSelect, then passed to
        /// the ledger, print and CSV classes; F_STTYPE is null whenever BNAME_ID is 0.
        /// </summary>
        protected int BNAME_ID;
        protected char? F_STTYPE;
        ucProductListSimple pnlFindList;
        /// <summary>
        /// objPms.ID holds the selected product; 0 means none, which is what every edit of txtFind
        /// resets it to and what BtnShow_Click refuses.
        /// </summary>
        protected PMS objPms = new PMS();
        clsProductLedgerExt objExt = new clsProductLedgerExt();

        public fmProductLedger()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Product Ledger";
            // With more than one firm row the user picks a firm on a centred panel, and Load keeps
            // the rest of the form disabled until then.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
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
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // The list is tied to txtFind, starts hidden, is refilled on each text change and is
            // reached with the Down key.
            pnlFindList = new ucProductListSimple();
            pnlFindList.Location = new Point((this.Width - pnlFindList.Width) / 2, (this.Height - pnlFindList.Height) / 2);
            this.Controls.Add(pnlFindList);
            pnlFindList.ctr = txtFind;
            pnlFindList.Hide();
            pnlFindList.onItemSelect += new EventHandler(pnlFindList_onItemSelect);
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            txtFind.KeyDown += new KeyEventHandler(txtFind_KeyDown);

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each paper button prints straight away with its own size (6, 8 or 12) passed to the
            // print class.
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

        /// <summary>
        /// Enable(true) undoes the disabling done in Load, so the screen becomes usable only after
        /// a firm is chosen.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            dtStdt.Focus();
        }

        void pnlFindList_onItemSelect(object sender, EventArgs e)
        {
            // Unhooking TextChanged while the chosen name and packing are written stops
            // txtFind_TextChanged from resetting objPms.ID to 0 and refilling the list; the
            // handler is hooked again afterwards.
            txtFind.TextChanged -= new EventHandler(txtFind_TextChanged);
            objPms.ID = pnlFindList.objPms.ID;
            objPms.GetPMSDetailByID();
                txtFind.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            dtStdt.Focus();
        }

        void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Any edit drops the selection, so the ledger only runs for a product picked from the
            // list, never for typed text.
            objPms.ID = 0;
            pnlFindList.fillList(txtFind.Text);
        }

        void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && pnlFindList.Visible)
            {
                pnlFindList.Focus();
            }
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // Only the date parts are compared, so a range whose two dates are the same day
            // passes.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            if (objPms.ID == 0)
            {
                this.ShowMessage("Please Select Product.");
                txtFind.Focus();
                return;
            }

            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // At least one row is needed because setValueToPrintClass reads both the first and the
            // last row.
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
            // The dialog opens only when the grid has rows, and PDF always uses the 12 layout; the
            // export panel is hidden whether or not a file was saved.
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), dlg.FileName);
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
                saveCsv(dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
        }

        /// <summary>
        /// The grid as the CSV class lays it out, turned into an Excel file.
        /// </summary>
        internal void saveCsv(string fileName)
        {
            // The CSV class gets the firm, dates, product name and a DataTable copied from the
            // grid, and its output is written to the chosen Excel file.
            CSV.Inventory.clsProductLedgerCsv objCsv = new CSV.Inventory.clsProductLedgerCsv();
            objCsv.BNAME_ID = BNAME_ID;
            objCsv.STDT = dtStdt.Value;
            objCsv.ENDDT = dtEndDt.Value;
            objCsv.PRODUCT_NAME = productName();
            objCsv.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
            clsSaveFiles.saveExcel(objCsv.genrateCsv(), fileName);
        }

        void print(int paperSize)
        {
            pnlPaperSize.Hide();
            setValueToPrintClass(paperSize);
            objPrint.printToPrinter();
            dtStdt.Focus();
        }

        void setValueToPrintClass(int paperSize)
        {
            objPrint.BNAME_ID = BNAME_ID;
            objPrint.PAPER_SIZE = paperSize;
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.PRODUCT_NAME = productName();
            // Opening is the first row's closeQnt and closing the last row's, both taken as text,
            // so they depend on the row order fillGrid leaves.
            objPrint.lblOpeing = Convert.ToString(gridMain.Rows[0].Cells["closeQnt"].Value);
            // Each total is getTotalWhere's sum of one quantity column for one code, formatted to
            // one decimal. The sale total adds two codes, and the branch transfer and branch
            // return labels always print 0.0.
            objPrint.lblTotalPurchase = getTotalWhere("recQnt", "PR").ToString("0.0");
            objPrint.lblTotalSaleReturn = getTotalWhere("recQnt", "SL").ToString("0.0");
            objPrint.lblTotalSale = (getTotalWhere("issueQnt", "SA") + getTotalWhere("issueQnt", "SF")).ToString("0.0");
            objPrint.lblTotalSelfBreakage = getTotalWhere("issueQnt", "SH").ToString("0.0");
            objPrint.lblTotalBranchTransfer = "0.0";
            objPrint.lblTotalBranchReturn = "0.0";
            objPrint.lblTotalDirectDebitNote = getTotalWhere("issueQnt", "PD").ToString("0.0");
            objPrint.lblClosing = Convert.ToString(gridMain.Rows[gridMain.Rows.Count - 1].Cells["closeQnt"].Value);
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        /// <summary>
        /// The ledger rows clsProductLedgerExt builds: opening, then the purchases, sale returns,
        /// sales, free issues, replacements, breakage, purchase returns and branch transfers in date
        /// order, then the running closing and the total row.
        /// </summary>
        protected virtual void fillGrid()
        {
            // The order of calls matters. The opening row must come first because orderByDate
            // leaves row 0 in place. Every movement must be added before sorting. Closing and
            // total run after sorting so the running closing follows the dates.
            gridMain.Rows.Clear();
            objExt.PMS_ID = objPms.ID;
            objExt.BNAME_ID = BNAME_ID;
            objExt.F_STTYPE = F_STTYPE;
            objExt.STDT = dtStdt.Value.Date;
            objExt.ENDDT = dtEndDt.Value.Date;
            objExt.IsStrip = true;
            objExt.fillOpeingQnt(gridMain);
            objExt.fillPurchase(gridMain);
            objExt.fillSaleReturn_GoodsReturn(gridMain);
            objExt.fillSale(gridMain);
            objExt.fillSaleFree(gridMain);
            objExt.fillSaleReplacement(gridMain);
            objExt.fillSelfBreakage(gridMain);
            objExt.fillPurchaseReturn(gridMain);
            objExt.fillBranchTrnfer(gridMain);
            orderByDate();
            objExt.fillClosing(gridMain);
            objExt.fillTotal(gridMain);
        }

        /// <summary>
        /// Puts the movement rows (all but the opening row) in date order, a day's rows in the order
        /// they were added, so the running closing follows the days.
        /// </summary>
        protected void orderByDate()
        {
            // Every row after the first must hold a DateTime in its date cell or the cast throws.
            // The sorted rows are removed and appended again, leaving the opening row on top and
            // the movements below it.
            DataGridViewRow[] rows = gridMain.Rows.Cast<DataGridViewRow>().Skip(1).OrderBy(r => (DateTime)r.Cells["date"].Value).ToArray();
            foreach (DataGridViewRow row in rows)
            {
                gridMain.Rows.Remove(row);
            }
            gridMain.Rows.AddRange(rows);
        }

        protected virtual void gridColumn()
        {
            // Builds the grid's columns, including the date and closeQnt columns read in this
            // form; it is called from Load, before any Show.
            objExt.gridColumn(gridMain);
        }

        /// <summary>
        /// Feeds the heading of the print and the CSV; by default this is the product text shown in
        /// txtFind.
        /// </summary>
        protected virtual string productName()
        {
            return txtFind.Text;
        }

        /// <summary>
        /// Derived forms can replace how a column is summed for a code; by default
        /// clsProductLedgerExt does it on gridMain.
        /// </summary>
        protected virtual decimal getTotalWhere(string columnSum, string searchValue)
        {
            return objExt.getTotalWhere(gridMain, columnSum, searchValue);
        }

        void fmProductLedger_Load(object sender, EventArgs e)
        {
            // The start date defaults to clsStaticMember.STDT and the end date to today.
            dtStdt.Value = clsStaticMember.STDT.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmProductLedger_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches the form first; it closes an open paper or
            // export panel, otherwise the form.
            if (e.KeyCode == Keys.Escape)
            {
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
        /// <summary>
        /// AllowUserToAddRows is false, so Rows holds only data rows and Rows[0] and Rows[Count -
        /// 1] are real ledger rows.
        /// </summary>
        protected DataGridView gridMain;
        protected Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        protected GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label2;
        protected GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label3;
        protected GstBilling.CustomControl.AlfaCharTxtBox txtFind;
        protected ucReportButton pnlReportBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFind = new GstBilling.CustomControl.AlfaCharTxtBox();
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
            this.pnlHead2.Controls.Add(this.txtFind);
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
            this.label3.Text = "Product :";
            // 
            // txtFind
            // 
            this.txtFind.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtFind.Location = new System.Drawing.Point(454, 6);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(220, 26);
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.IsRequired = false;
            this.txtFind.TabIndex = 2;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Location = new System.Drawing.Point(682, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmProductLedger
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
            this.Name = "fmProductLedger";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Ledger";
            this.Load += new System.EventHandler(this.fmProductLedger_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmProductLedger_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
