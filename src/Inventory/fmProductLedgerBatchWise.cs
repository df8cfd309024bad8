namespace GstBilling.Inventory
{
    /// <summary>
    /// Inventory > Product Ledger Batch-Wise: the receipts and issues of one batch of a product
    /// between two dates with the running closing stock, built by clsProductLedgerBatchWiseExt;
    /// printed through clsProductLedgerPrint and exported through clsProductLedgerCsv. The screen
    /// is the Product Ledger's with a batch box.
    /// </summary>
    public class fmProductLedgerBatchWise : fmProductLedger
    {
        clsProductLedgerBatchWiseExt objExt = new clsProductLedgerBatchWiseExt();

        public fmProductLedgerBatchWise()
        {
            InitializeComponent();
            pnlTitle.LblTitle.Text = "Product Ledger Batch-Wise";
        }

        protected override string productName()
        {
            return txtFind.Text + " Batch: " + txtBatch.Text;
        }

        protected override decimal getTotalWhere(string columnSum, string searchValue)
        {
            return objExt.getTotalWhere(gridMain, columnSum, searchValue);
        }

        /// <summary>
        /// The ledger rows in the order clsProductLedgerBatchWiseExt builds them for the batch:
        /// opening, purchases, sale returns, sales, free issues, replacements, breakage, purchase
        /// returns and branch transfers, then the running closing and the total row.
        /// </summary>
        protected override void fillGrid()
        {
            gridMain.Rows.Clear();
            objExt.PMS_ID = objPms.ID;
            objExt.BNAME_ID = BNAME_ID;
            objExt.F_STTYPE = F_STTYPE;
            objExt.STDT = dtStdt.Value.Date;
            objExt.ENDDT = dtEndDt.Value.Date;
            objExt.BAT_NO = txtBatch.Text.Trim();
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

        protected override void gridColumn()
        {
            objExt.gridColumn(gridMain);
        }

        #region Designer generated code
        private System.Windows.Forms.Label label4;
        private GstBilling.CustomControl.AlfaCharTxtBox txtBatch;

        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.txtBatch = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead2
            // 
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.txtBatch);
            this.pnlHead2.Size = new System.Drawing.Size(1010, 74);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(682, 10);
            this.label4.Name = "label4";
            this.label4.Text = "Batch :";
            // 
            // txtBatch
            // 
            this.txtBatch.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtBatch.Location = new System.Drawing.Point(753, 6);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(110, 26);
            this.txtBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatch.IsRequired = false;
            this.txtBatch.TabIndex = 3;
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.Location = new System.Drawing.Point(590, 36);
            this.pnlReportBtn.TabIndex = 4;
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(3, 116);
            this.gridMain.Size = new System.Drawing.Size(1010, 521);
            // 
            // fmProductLedgerBatchWise
            // 
            this.Name = "fmProductLedgerBatchWise";
            this.Text = "Product Ledger Batch-Wise";
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
