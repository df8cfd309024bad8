/*
 * Lists goods returned by parties against sales between two dates, one grid row per returned line,
 * and prints the grid through DGVPrinter. With several firms, a firm must be picked first, and a
 * BNAME_ID of 0 drops the firm filter. Show checks that the end date is not before the start date;
 * fillGrid then rebuilds the columns, queries the return lines and appends a total row. Printing
 * works only from the filled grid, and export is refused with a message.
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

namespace GstBilling.DayBook
{
    /// <summary>
    /// Day Book > Goods Return Register: the goods returned by parties between two dates, one row a
    /// returned line, with the totals.
    /// </summary>
    public class fmGoodsReturnRegister : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// Firm filter. A value of 0 lists returns of every firm, and printing then falls back to
        /// the first firm's name for its title.
        /// </summary>
        int BNAME_ID;
        char? F_STTYPE;

        public fmGoodsReturnRegister()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Goods Return Register";
            // With more than one firm, the firm comes from an overlay list and the form stays
            // disabled until a choice is made. With a single firm, its id and type are taken at
            // once.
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

            pnlExport = new ucExport();

            pnlExport.IsNotExcel = true;

            pnlExport.Location = new Point((this.Width - pnlExport.Width) / 2, (this.Height - pnlExport.Height) / 2);
            this.Controls.Add(pnlExport);
            pnlExport.Hide();

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlReportBtn.BtnPrint.Click += new EventHandler(BtnPrint_Click);
            pnlReportBtn.BtnExport.Click += new EventHandler(BtnExport_Click);
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Shows the chosen firm in the heading. A BNAME_ID of 0 drops the firm filter and
            // clears F_STTYPE.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Re-enables the form that the Load handler disabled while the list was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {

            // Only the dates are compared, so equal dates are allowed and list a single day. On
            // failure the grid keeps its previous contents.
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
            // Nothing prints from an empty grid, so Show must have found lines first.
            if (gridMain.Rows.Count > 0)
            {
                // Loads the firm details into clsBnameMemory before N_NAME is read as the title.
                // When all firms are selected, the first firm's details are used.
                MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID != 0 ? BNAME_ID : clsStaticMember.getFirmIdOfFirstPakaa());
                DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
                printer.Title = MemoryTable.clsBnameMemory.N_NAME;
                printer.SubTitle = "Goods Return Register From " + dtStdt.Value.ToString("dd/MM/yyyy") + " To " + dtEndDt.Value.ToString("dd/MM/yyyy");
                printer.PageNumbers = true;
                // Columns are scaled to the page width; the grid itself, total row included, is
                // what gets printed.
                printer.PorportionalColumns = true;
                printer.PrintDataGridView(gridMain);
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            // The export overlay is not opened from here; this message is the only response.
            this.ShowMessage("No Export For This Report.");
        }

        void gridColumn()
        {
            // Run on Load and at the start of every Show, so each listing starts from empty rows
            // and fresh columns.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billNo", "Ret.No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("prod", "Product Name");
            gridMain.Columns.Add("batch", "Batch No.");
            gridMain.Columns.Add("qnt", "Qnt");
            gridMain.Columns.Add("amt", "Amount");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 260;
            gridMain.Columns["prod"].Width = 220;
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// The goods returned by parties between two dates (goods return lines), one row a line, with
        /// the total quantity and amount.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // Selects return lines of the given entry type that are not cancelled and are dated
            // from the start date to the end date, both ends included. Left joins keep a line even
            // when its party or product is missing. In that case, or when either name part is
            // NULL, the joined address comes back NULL and the cell stays blank. Lines on the same
            // date are ordered by RPT.ID.
            SqlCommand cmd = new SqlCommand("SELECT RPT.F_DATE, RPT.F_RPTNO, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PMS.P_NAME, RPT.BAT_NO, RPT.S_QNT, RPT.AMOUNT FROM RPT " +
                "LEFT OUTER JOIN AMS ON RPT.AMS_ID=AMS.ID LEFT OUTER JOIN PMS ON RPT.PMS_ID=PMS.ID WHERE RPT.M_ID=@M_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.F_CANCEL='0' AND RPT.F_DATE BETWEEN @STDT AND @ENDDT" +
                (BNAME_ID != 0 ? " AND RPT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY RPT.F_DATE, RPT.ID", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_ENTRY", clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE);
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date);
            // Added even when the firm condition is not in the text, in which case the query does
            // not refer to it.
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            // Running totals for the closing row, summed from the raw column values rather than
            // the rounded strings shown in the cells.
            decimal qnt = 0, amt = 0;
            foreach (DataRow dr in dt.Rows)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["date"].Value = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                row.Cells["billNo"].Value = dr["F_RPTNO"];
                row.Cells["pname"].Value = dr["ADR"];
                row.Cells["prod"].Value = dr["P_NAME"];
                row.Cells["batch"].Value = dr["BAT_NO"];
                // Quantity is shown with one decimal and amount with two.
                row.Cells["qnt"].Value = Convert.ToDecimal(dr["S_QNT"]).ToString("0.0");
                row.Cells["amt"].Value = Convert.ToDecimal(dr["AMOUNT"]).ToString("0.00");
                qnt += Convert.ToDecimal(dr["S_QNT"]);
                amt += Convert.ToDecimal(dr["AMOUNT"]);
            }
            // The bold total row is added only when lines were found. For example, lines of 2.0
            // and 3.5 units at 100.00 and 75.50 give 5.5 and 175.50. With no lines, the cleared
            // grid stays empty and a message is shown.
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow total = gridMain.Rows[gridMain.Rows.Count - 1];
                total.Cells["pname"].Value = "Total";
                total.Cells["qnt"].Value = qnt.ToString("0.0");
                total.Cells["amt"].Value = amt.ToString("0.00");
                total.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
            }
            else
            {
                this.ShowMessage("No Record Found.");
            }
        }

        void fmGoodsReturnRegister_Load(object sender, EventArgs e)
        {
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // While the firm overlay is open, the form is disabled so only the list takes input.
            // Choosing a firm enables it again.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmGoodsReturnRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes Escape here first. Escape hides any open overlay and returns focus
            // to the start date; with no overlay open, it closes the form.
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
        private ucReportButton pnlReportBtn;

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
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Location = new System.Drawing.Point(602, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 2;
            // 
            // fmGoodsReturnRegister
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
            this.Name = "fmGoodsReturnRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Goods Return Register";
            this.Load += new System.EventHandler(this.fmGoodsReturnRegister_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmGoodsReturnRegister_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
