/*
 * Lists one debtor party's sale bills between two dates so the grid can be printed directly. The
 * user picks a firm when several exist, then types in the party box to fill a pop-up list and
 * picks a party, whose id is stored in objAms. Show needs a valid date range and a chosen party
 * before fillGrid runs the query and fills the grid. Typing again clears the chosen party id, so a
 * choice cannot stay under text that no longer matches it. Printing goes through DGVPrinter
 * straight from the grid, with the firm name as the title, and export is refused with a message.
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
using GstBilling.GridClass;

namespace GstBilling.DayBook
{
    /// <summary>
    /// Day Book > Print Daily Bills > Party Wise: one party's sale bills between two dates, ticked
    /// for printing as Print Daily Bills lists them by date or bill number.
    /// </summary>
    public class fmDailyBillPartyWise : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucFirmSelectSingle pnlFirmList;
        ucPaperSize pnlPaperSize;
        ucExport pnlExport;
        /// <summary>
        /// Firm filter; 0 means the query runs without the firm condition.
        /// </summary>
        int BNAME_ID;
        char? F_STTYPE;
        /// <summary>
        /// Pop-up party list shown under the party text box and filled as the user types.
        /// </summary>
        ucPartyListSimple pnlFindList;
        /// <summary>
        /// Holds the chosen party; an ID of 0 means no party is chosen, and Show refuses to run in
        /// that state.
        /// </summary>
        AMS objAms = new AMS();

        public fmDailyBillPartyWise()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Print Daily Bills Party Wise";
            // With several firms an overlay must be answered first; with one firm its id and type
            // are read directly.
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

            pnlFindList = new ucPartyListSimple();
            pnlFindList.Location = new Point((this.Width - pnlFindList.Width) / 2, (this.Height - pnlFindList.Height) / 2);
            this.Controls.Add(pnlFindList);
            // Links the list to the text box it serves.
            pnlFindList.ctr = txtFind;
            pnlFindList.Hide();
            pnlFindList.onItemSelect += new EventHandler(pnlFindList_onItemSelect);
            // Typing refills the list, and the Down key moves into it.
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            txtFind.KeyDown += new KeyEventHandler(txtFind_KeyDown);

            pnlPaperSize = new ucPaperSize();
            pnlPaperSize.Location = new Point((this.Width - pnlPaperSize.Width) / 2, (this.Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();

            pnlExport = new ucExport();

            // Marks the export panel as having no Excel option.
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
            // TextChanged is detached while the name is written; otherwise writing it would reset
            // objAms.ID to 0 and refill the list, losing the choice.
            txtFind.TextChanged -= new EventHandler(txtFind_TextChanged);
            objAms.ID = pnlFindList.objAms.ID;
            // Loads the full party record for the chosen id, from which A_NAME is taken for the
            // box.
            objAms.GetAMSDetailByID();
                txtFind.Text = objAms.A_NAME;
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            dtStdt.Focus();
        }

        void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Any edit drops the current party, so Show asks for a party until one is picked from
            // the list again.
            objAms.ID = 0;
            // The list is refilled on every keystroke and limited to the debtor party type.
            pnlFindList.fillList(txtFind.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
        }

        void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list only while the list is visible.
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

            // The dates are checked before the party, so a bad range is reported first.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            if (objAms.ID == 0)
            {
                this.ShowMessage("Please Select Party.");
                txtFind.Focus();
                return;
            }

            fillGrid();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                // With no single firm chosen, the id from getFirmIdOfFirstPakaa is used;
                // clsBnameMemory then holds that firm's details, and N_NAME becomes the printed
                // title.
                MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID != 0 ? BNAME_ID : clsStaticMember.getFirmIdOfFirstPakaa());
                DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
                printer.Title = MemoryTable.clsBnameMemory.N_NAME;
                printer.SubTitle = "Print Daily Bills Party Wise From " + dtStdt.Value.ToString("dd/MM/yyyy") + " To " + dtEndDt.Value.ToString("dd/MM/yyyy");
                printer.PageNumbers = true;
                // Column widths are scaled to fit the page, and pages are numbered.
                printer.PorportionalColumns = true;
                printer.PrintDataGridView(gridMain);
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            this.ShowMessage("No Export For This Report.");
        }

        void gridColumn()
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            // Tick column named chk, inserted at index 0.
            GridClass.clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billAmt", "Bill Amt.");
            gridMain.Columns.Add("printCount", "Print Count");
            gridMain.Columns.Add("cr", "Cash/Credit");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["printCount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// The party's sale bills between two dates, each ticked, cancelled ones in pink, as Print Daily
        /// Bills lists them by date or bill number.
        /// </summary>
        void fillGrid()
        {
            gridColumn();
            // The firm condition is added only when BNAME_ID is non-zero; results are ordered by
            // date and then by bill number.
            SqlCommand cmd = new SqlCommand("SELECT SBT.BILL_NO, SBT.F_DATE, SBT.BIL_TOT_AM, SBT.F_NOPR, SBT.CASH_CRDT, SBT.F_CANCEL FROM SBT WHERE SBT.M_ID=@M_ID AND SBT.AMS_ID=@AMS_ID " +
                "AND SBT.F_DATE BETWEEN @STDT AND @ENDDT" + (BNAME_ID != 0 ? " AND SBT.BNAME_ID=@BNAME_ID" : "") + " ORDER BY SBT.F_DATE, SBT.BILL_NO", clsConMgr.GetConnecion());
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@AMS_ID", objAms.ID);
            cmd.Parameters.AddWithValue("@STDT", dtStdt.Value.Date);
            cmd.Parameters.AddWithValue("@ENDDT", dtEndDt.Value.Date);
            // Always added, even when the query text does not refer to it.
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            foreach (DataRow dr in dt.Rows)
            {
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                // Every bill starts ticked.
                row.Cells["chk"].Value = true;
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["date"].Value = Convert.ToDateTime(dr["F_DATE"]).ToString("dd/MM/yyyy");
                row.Cells["billAmt"].Value = dr["BIL_TOT_AM"];
                row.Cells["printCount"].Value = dr["F_NOPR"];
                // Any CASH_CRDT value other than the cash constant is shown as CREDIT, including a
                // null value, which converts to empty text.
                row.Cells["cr"].Value = Convert.ToString(dr["CASH_CRDT"]) == EntryStaticMember.clsSptEntryMember.CASH_CRDT_CASH.ToString() ? "CASH" : "CREDIT";
                // Cancelled bills are coloured pink and all others green.
                row.DefaultCellStyle.BackColor = Convert.ToBoolean(dr["F_CANCEL"]) ? Color.LightPink : Color.LightGreen;
            }
            // The grid has already been cleared by gridColumn, so an empty result leaves it empty
            // and only shows the message.
            if (dt.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found.");
            }
        }

        void fmDailyBillPartyWise_Load(object sender, EventArgs e)
        {
            // Both dates default to today, so the first Show covers a single day.
            dtStdt.Value = DateTime.Now.Date;
            dtEndDt.Value = DateTime.Now.Date;
            gridColumn();
            // While the firm panel is showing, only that panel stays enabled until a firm is
            // chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        void fmDailyBillPartyWise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first hides an open overlay and closes the form only when none is open;
                // KeyPreview lets the form receive the key.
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
        private GstBilling.CustomControl.AlfaCharTxtBox txtFind;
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
            this.label3.Text = "Party :";
            // 
            // txtFind
            // 
            this.txtFind.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtFind.Location = new System.Drawing.Point(436, 6);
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
            this.pnlReportBtn.Location = new System.Drawing.Point(664, 1);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(404, 34);
            this.pnlReportBtn.TabIndex = 3;
            // 
            // fmDailyBillPartyWise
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
            this.Name = "fmDailyBillPartyWise";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Daily Bills Party Wise";
            this.Load += new System.EventHandler(this.fmDailyBillPartyWise_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmDailyBillPartyWise_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
