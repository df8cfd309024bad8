/*
 * Lists, for one date, every received batch whose worked-out stock is not zero, with what was
 * bought, sold and returned of it. With more than one firm a picker is shown first; otherwise the
 * single firm is taken at once. The chosen BNAME_ID and F_STTYPE then feed both the query filter
 * and the print and CSV classes. Show runs fillGrid, which rebuilds the columns and fills the grid
 * from one SQL query. Print, PDF and Excel read back whatever the grid holds at that moment, so
 * Show must have run first.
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
    /// Inventory > Batch Wise Stock Position: every batch in stock on a date with what was bought,
    /// sold and returned of it; printed through clsBatchWiseStockStatementPrint and exported
    /// through clsBatchWiseStockPositionCsv.
    /// </summary>
    public class fmBatchWiseStockPosition : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// One print object serves the form's whole life; setValueToPrintClass overwrites all its
        /// inputs before every print or PDF.
        /// </summary>
        clsBatchWiseStockStatementPrint objPrint = new clsBatchWiseStockStatementPrint();
        /// <summary>
        /// Firm id from the picker or the single firm, passed on to the print and CSV classes; the
        /// picker can return zero, which clears F_STTYPE.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// Null means fillGrid adds no F_STTYPE filter; otherwise only batches with this value are
        /// listed.
        /// </summary>
        char? F_STTYPE;

        public fmBatchWiseStockPosition()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Batch Wise Stock Position";
            // With several firms the firm fields stay unset until onItemSelect fills them, and
            // Load keeps the rest of the form disabled meanwhile.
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

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // Each size button prints at once with its own paper size (6, 8 or 12); print hides
            // this panel first.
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
            // A zero id from the picker leaves F_STTYPE null, so the query then spans all F_STTYPE
            // values.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Undoes the Enable(false) from Load now that the firm fields are set.
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // Printing reads the grid, so the size panel opens only once Show has filled at least
            // one row.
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
            // The row check comes first, so on an empty grid no dialog opens and the panel just
            // closes; PDF output always uses size 12.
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
            CSV.Inventory.clsBatchWiseStockPositionCsv objCsv = new CSV.Inventory.clsBatchWiseStockPositionCsv();
            objCsv.BNAME_ID = BNAME_ID;
            // The CSV is built from the grid's cells as shown (already formatted text), not from a
            // fresh query.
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
            objPrint.COMPANY = txtCompany.Text;
            // The grid is copied as it stands, and the company box is read now, so it goes out as
            // typed at print time.
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            // Clearing rows as well as columns makes each Show start from an empty grid.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            // Column names equal their header text, and fillGrid looks cells up by these strings,
            // so renaming one here must be matched there.
            foreach (string col in new[] { "Product Name", "Packing", "Batch No.", "Expiry", "M.R.P.", "Trade", "Purchase Qnt", "Sale Qnt", "Retrun Qnt", "Stock" })
            {
                gridMain.Columns.Add(col, col);
            }
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["Product Name"].Width = 260;
            foreach (string col in new[] { "M.R.P.", "Trade", "Purchase Qnt", "Sale Qnt", "Retrun Qnt", "Stock" })
            {
                gridMain.Columns[col].Width = 90;
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Every batch received up to the date that still holds stock on it (of the company when
        /// given): what was bought, sold from it (goods taken back on a sale bill, its 'R' lines,
        /// aside) and returned to the supplier up to the date, and what is left: today's stock
        /// with what was sold (and its free) or returned after the date put back and what was
        /// taken back after it taken off.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // The inner query works out SALE_QNT, RET_QNT and STOCK for each PPT batch received on
            // or before the date. SALE_QNT leaves out replacement lines. The outer query drops
            // rows whose STOCK is exactly zero, so negative stock is still listed, and sorts by
            // product, then receipt date.
            SqlCommand cmd = new SqlCommand("SELECT * FROM (SELECT PPT.P_NAME, PPT.P_PACKING, PPT.BAT_NO, PPT.F_EXPDT, PPT.F_MRP, PPT.F_TRADE, PPT.P_QNT, PPT.F_RECDT, " +
                "(SELECT SUM(SPT.S_QNT) FROM SPT WHERE SPT.F_RECSTO=PPT.F_RECSTO AND SPT.F_DATE<=@F_RECDT AND SPT.F_WHATTODO<>@F_WHATTODO) AS SALE_QNT, (SELECT SUM(DPT.P_QNT) FROM DPT WHERE DPT.F_RECSTO=PPT.F_RECSTO AND DPT.F_DATE<=@F_RECDT) AS RET_QNT, " +
                "(PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13+ISNULL((SELECT SUM((CASE WHEN SPT.F_WHATTODO=@F_WHATTODO THEN -1 ELSE 1 END)*(SPT.S_QNT+CASE WHEN SPT.F_QNT<>'' AND SPT.F_QNT NOT LIKE '%[^0-9]%' THEN CAST(SPT.F_QNT AS INT) ELSE 0 END)) FROM SPT WHERE SPT.F_RECSTO=PPT.F_RECSTO AND SPT.F_DATE>@F_RECDT),0)+ISNULL((SELECT SUM(DPT.P_QNT) FROM DPT WHERE DPT.F_RECSTO=PPT.F_RECSTO AND DPT.F_DATE>@F_RECDT),0)) AS STOCK " +
                "FROM PPT WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" +
                (F_STTYPE != null ? " AND PPT.F_STTYPE=@F_STTYPE" : "") + (txtCompany.Text != "" ? " AND PPT.F_MFD=@F_MFD" : "") + ") B WHERE B.STOCK<>0 ORDER BY B.P_NAME, B.F_RECDT", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            // The date without time splits each batch's SPT and DPT lines: those on or before it
            // count in SALE_QNT and RET_QNT, those after it are worked back into STOCK. Example:
            // P_QNT 100, F_QNT13 40, F_BQNT13 5 gives 65; a later sale of 10 with F_QNT '2' adds
            // 12, a later replacement of 3 takes 3 off, a later DPT of 5 adds 5, so STOCK is 79.
            // An F_QNT of '' or '2.5' counts as 0.
            cmd.Parameters.AddWithValue("@F_RECDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@F_WHATTODO", EntryStaticMember.clsSptEntryMember.F_WHATTODO_REPLACEMENT);
            // Both parameters are always added; when the matching clause is left out of the query
            // they are simply not used.
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.GetValueOrDefault());
            cmd.Parameters.AddWithValue("@F_MFD", txtCompany.Text);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            foreach (DataRow dr in dt.Rows)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["Product Name"].Value = dr["P_NAME"];
                row.Cells["Packing"].Value = dr["P_PACKING"];
                row.Cells["Batch No."].Value = dr["BAT_NO"];
                row.Cells["Expiry"].Value = dr["F_EXPDT"];
                // qnt turns NULL sums, from a batch with no matching SPT or DPT lines, into 0, so
                // it shows 0.0 rather than a blank.
                row.Cells["M.R.P."].Value = qnt(dr, "F_MRP").ToString("0.00");
                row.Cells["Trade"].Value = qnt(dr, "F_TRADE").ToString("0.00");
                row.Cells["Purchase Qnt"].Value = qnt(dr, "P_QNT").ToString("0.0");
                row.Cells["Sale Qnt"].Value = qnt(dr, "SALE_QNT").ToString("0.0");
                row.Cells["Retrun Qnt"].Value = qnt(dr, "RET_QNT").ToString("0.0");
                row.Cells["Stock"].Value = qnt(dr, "STOCK").ToString("0.0");
            }
            // dt holds only rows with non-zero stock, so an empty result means no such batch for
            // the date and filters.
            if (dt.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found.");
            }
        }

        /// <summary>
        /// Reads a numeric column, with DB NULL read as 0.
        /// </summary>
        static decimal qnt(DataRow dr, string column)
        {
            return dr[column] == DBNull.Value ? 0 : Convert.ToDecimal(dr[column]);
        }

        void fmBatchWiseStockPosition_Load(object sender, EventArgs e)
        {
            // Both dates start at today; only dtStdt is visible and used by the query.
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // Visible is true only while no firm has been picked; disabling the form leaves just
            // the picker usable.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmBatchWiseStockPosition_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused control: it first closes an
            // open paper-size or export panel, and closes the form only when neither is showing.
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
        private DataGridView gridMain;
        private Panel pnlHead2;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.MaskedDate dtStdt;
        private System.Windows.Forms.Label label2;
        private GstBilling.CustomControl.MaskedDate dtEndDt;
        private System.Windows.Forms.Label label3;
        private GstBilling.CustomControl.AlfaCharTxtBox txtCompany;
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
        /// Lays out the header strip (date, hidden To date, company box, report buttons) above the
        /// grid; the KeyPreview setting and the Load and KeyDown hookups here are what the handlers
        /// above rely on.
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
            this.label1.Text = "Date :";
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
            this.label2.Visible = false;
            // 
            // dtEndDt
            // 
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.Location = new System.Drawing.Point(237, 6);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(120, 26);
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Visible = false;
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
            // fmBatchWiseStockPosition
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
            this.Name = "fmBatchWiseStockPosition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Batch Wise Stock Position";
            this.Load += new System.EventHandler(this.fmBatchWiseStockPosition_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmBatchWiseStockPosition_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
