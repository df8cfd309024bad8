/*
 * Lists batches still in stock whose expiry has come by the chosen date, with each batch's value
 * at its purchase rate and a total. With more than one firm a picker is shown first; otherwise the
 * single firm is taken at once, and BNAME_ID and F_STTYPE drive the query and print. SQL picks the
 * in-stock batches that have an expiry. fillGrid then keeps only those clsExpiryWork.IsExpired
 * accepts for the date, numbers them and sums their value into lblTotal. Print and PDF copy the
 * grid and that total into clsListOfExpiryPrint, so Show must run first.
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
    /// Inventory > List of Expiry Item: the batches in stock that have expired by a date, with
    /// their value at the purchase rate; printed through clsListOfExpiryPrint.
    /// </summary>
    public class fmExpiryItems : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        clsListOfExpiryPrint objPrint = new clsListOfExpiryPrint();
        int BNAME_ID;
        char? F_STTYPE;
        /// <summary>
        /// Total value of the rows kept by the last fillGrid, as text with two decimals; print
        /// sends it as TOTAL_VAL, and it reads "0.00" until Show runs.
        /// </summary>
        string lblTotal = "0.00";

        public fmExpiryItems()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List of Expiry Item";
            // Several firms: the firm fields stay unset and the form disabled until a firm is
            // picked in pnlFirmList.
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
            pnlPaperSize.Btn6Inch.Click += (s, e) => print(6);
            pnlPaperSize.Btn8Inch.Click += (s, e) => print(8);
            pnlPaperSize.Btn12Inch.Click += (s, e) => print(12);

            pnlExport = new ucExport();

            // Only the PDF button is wired below; no Excel handler is attached in this form.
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

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A zero id leaves F_STTYPE null, so fillGrid adds no F_STTYPE filter.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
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
            // The size panel opens only once the grid has rows to print.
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
            // The row check runs first, so on an empty grid no dialog opens; PDF output always
            // uses size 12.
            if (gridMain.Rows.Count > 0 && dlg.ShowDialog() == DialogResult.OK)
            {
                setValueToPrintClass(12);
                clsSaveFiles.savePdf(objPrint.genratePrn(), dlg.FileName);
            }
            pnlExport.Hide();
            dtStdt.Focus();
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
            // dtEndDt is hidden and set only by Load, so ENDDT carries the date Load gave it.
            objPrint.STDT = dtStdt.Value;
            objPrint.ENDDT = dtEndDt.Value;
            objPrint.COMPANY = txtCompany.Text;
            // Grid and total come from the last Show; nothing is requeried here.
            objPrint.TOTAL_VAL = lblTotal;
            objPrint.dtData = clsDataTableWork.GetDataTableFromGrid(gridMain);
        }

        void gridColumn()
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            // Columns have short names apart from their headers; fillGrid fills cells by these
            // names.
            gridMain.Columns.Add("sNo", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("batch", "Batch No.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("invDt", "Inv.Date");
            gridMain.Columns.Add("purQnt", "Pur.Qnt");
            gridMain.Columns.Add("stock", "Stock");
            gridMain.Columns.Add("value", "Value");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 260;
            foreach (string col in new[] { "purQnt", "stock", "value" })
            {
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// The batches in stock whose expiry (MM/YY) has come by the date, with what they are worth at
        /// their purchase rate, and a total.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // SQL keeps batches with stock P_QNT-F_QNT13+F_BQNT13 above zero, a non-null F_EXPDT
            // and F_NORMAL other than F_NORMAL_GODOWN. AMOUNT is that stock times PPT.F_QNT; for
            // example, stock 12 at 8.50 gives 102.00. The expiry test itself is left to the loop
            // below.
            SqlCommand cmd = new SqlCommand("SELECT PPT.P_NAME, PPT.P_PACKING, PPT.BAT_NO, PPT.F_EXPDT, PPT.INVOICE_NO, PPT.F_DATE, PPT.P_QNT, (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13) AS STOCK, " +
                "(PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)*PPT.F_QNT AS AMOUNT FROM PPT WHERE PPT.M_ID=@M_ID AND (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)>0 AND PPT.F_EXPDT IS NOT NULL AND PPT.F_NORMAL<>@F_NORMAL_GODOWN" +
                (F_STTYPE != null ? " AND PPT.F_STTYPE=@F_STTYPE" : "") + (txtCompany.Text != "" ? " AND PPT.F_MFD=@F_MFD" : "") + " ORDER BY PPT.P_NAME", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", EntryExupStaticMember.clsPptEntryMember.F_NORMAL_GODOWN);
            // Both parameters are always added; when their clause is not appended they go unused.
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.GetValueOrDefault());
            cmd.Parameters.AddWithValue("@F_MFD", txtCompany.Text);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            decimal total = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // F_EXPDT is read as text and tested against the date without time. Rows that fail
                // are skipped before a grid row is made, so they neither get a number nor add to
                // the total.
                if (!clsExpiryWork.IsExpired(dr["F_EXPDT"] as string, dtStdt.Value.Date))
                {
                    continue;
                }
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                // Right after Add, the count is this row's 1-based position, so SL. runs 1, 2, 3
                // over the kept rows only.
                row.Cells["sNo"].Value = gridMain.Rows.Count;
                row.Cells["pname"].Value = dr["P_NAME"];
                row.Cells["pck"].Value = dr["P_PACKING"];
                row.Cells["batch"].Value = dr["BAT_NO"];
                row.Cells["exp"].Value = dr["F_EXPDT"];
                row.Cells["invNo"].Value = dr["INVOICE_NO"];
                // A missing invoice date shows blank; any other value is shown as dd/MM/yyyy.
                row.Cells["invDt"].Value = dr["F_DATE"] == DBNull.Value ? "" : Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                // Quantities are shown to one decimal and the value to two, matching the total's
                // format.
                row.Cells["purQnt"].Value = Convert.ToDecimal(dr["P_QNT"]).ToString("0.0");
                row.Cells["stock"].Value = Convert.ToDecimal(dr["STOCK"]).ToString("0.0");
                row.Cells["value"].Value = Convert.ToDecimal(dr["AMOUNT"]).ToString("0.00");
                // Only rows that passed the expiry test reach here, so the total is the value of
                // the listed rows.
                total += Convert.ToDecimal(dr["AMOUNT"]);
            }
            lblTotal = total.ToString("0.00");
            // The grid's count, not dt's, decides the message, because SQL may return rows that
            // are all dropped as not yet expired.
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found.");
            }
        }

        void fmExpiryItems_Load(object sender, EventArgs e)
        {
            // Both dates start at today; only dtStdt is visible and read by fillGrid.
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // While the picker is still showing, only it stays enabled until a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmExpiryItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first closes an open paper-size or export panel and returns to the date;
                // it closes the form only when neither is showing.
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
        /// Builds the same header strip and grid layout as the other stock reports; KeyPreview and
        /// the Load and KeyDown hookups here are what the handlers above depend on.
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
            // fmExpiryItems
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
            this.Name = "fmExpiryItems";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List of Expiry Item";
            this.Load += new System.EventHandler(this.fmExpiryItems_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmExpiryItems_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
