/*
 * Lists the selected firm's pending PIT invoices (F_CACR 'R', bill type
 * F_BILLTYPE_PURCHASE_RETRUN) from the current year's database that have no matching PIT row in
 * the next year's database, and copies the ticked ones across. fillGrid works out the next year's
 * database name from the current academic year, opens conNext to it and loads that database's
 * whole PIT table into dtPptNext. Each pending invoice is loaded into the shared objPitCheck and
 * then looked up by getNexPitRow. btnTransfer_Click writes through conNext, so a listing must run
 * before a transfer, and the grid is refilled afterwards so transferred invoices drop out.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbClass;
using System.Data.SqlClient;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using GstBilling.MemoryTable;
using GstBilling.YearTransfer;


namespace GstBilling.DatabaseTools
{
    public class fmCreditorPendingInvoiceTransferYT : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private ucShowPanel1 pnlShow;
        private Button btnTransfer;
        private ucFirmSelectSingle pnlFirmList;
        private ucFormHeaderPanel pnlTitle;
        private UcDisplay.ucWaitPanel pnlWait;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set so the form's KeyDown handler sees Escape even while the grid has
        /// focus; the grid's own KeyDown handles the A select-all toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlShow = new GstBilling.UserCustomControl.ucShowPanel1();
            this.btnTransfer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(1, 83);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1014, 507);
            this.gridMain.TabIndex = 1;
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // pnlShow
            // 
            this.pnlShow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlShow.BackColor = System.Drawing.SystemColors.Info;
            this.pnlShow.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlShow.Location = new System.Drawing.Point(376, 37);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(265, 41);
            this.pnlShow.TabIndex = 23;
            this.pnlShow.Load += new System.EventHandler(this.pnlShow_Load);
            // 
            // btnTransfer
            // 
            this.btnTransfer.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTransfer.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransfer.ForeColor = System.Drawing.Color.Black;
            this.btnTransfer.Location = new System.Drawing.Point(416, 597);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(164, 31);
            this.btnTransfer.TabIndex = 24;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = false;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // fmCreditorPendingInvoiceTransferYT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.pnlShow);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmCreditorPendingInvoiceTransferYT";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Creditor Pending Invoice Transfer";
            this.Load += new System.EventHandler(this.fmProductListing_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmProductListing_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.ResumeLayout(false);
        }

        PIT objPit = new PIT();
        /// <summary>
        /// Shared with getNexPitRow, which matches against whatever invoice was last loaded here,
        /// so GetPITDetailByID must run before each lookup.
        /// </summary>
        PIT objPitCheck = new PIT();

        /// <summary>
        /// Holds every PIT row of the next year's database; it is reloaded on each fillGrid that
        /// finds pending invoices.
        /// </summary>
        DataTable dtPptNext = new DataTable();
        public fmCreditorPendingInvoiceTransferYT()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Creditor Pending Invoice Transfer";

            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            // With more than one firm the user must pick one in the picker, and BNAME_ID stays at
            // its default 0 until onItemSelect fires.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                this.Enable();
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }
            pnlShow.BtnShow.Click += BtnShow_Click;
            pnlShow.BtnClose.Click += BtnClose_Click;
            pnlShow.BtnRefresh.Click += BtnRefresh_Click;

        }
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + "" + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A picker selection with id 0 leaves the sales-type value unset.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;

            }
            this.Enable();
        }
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();

        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        private void gridColumn()
        {
            this.gridMain.Rows.Clear();
            this.gridMain.Columns.Clear();
            // The checkbox column comes first and is read by the name Select when counting and
            // transferring ticked rows.
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Select", false);
            this.gridMain.Columns.Add("id", "id");
            this.gridMain.Columns.Add("sl", "SL.");
            this.gridMain.Columns.Add("invNo", "Invoice No.");
            this.gridMain.Columns.Add("date", "Date");
            this.gridMain.Columns.Add("partyName", "Supplier Name");
            this.gridMain.Columns.Add("invAmt", "Invoice Amt.");
            this.gridMain.Columns.Add("balAmt", "Balance Amt.");


            this.gridMain.Columns["Select"].Width = 40;
            this.gridMain.Columns["sl"].Width = 50;
            this.gridMain.Columns["invNo"].Width = 130;
            this.gridMain.Columns["date"].Width = 115;
            this.gridMain.Columns["partyName"].Width = 430;
            this.gridMain.Columns["invAmt"].Width = 100;
            this.gridMain.Columns["balAmt"].Width = 100;
            this.gridMain.Columns["sl"].ReadOnly = true;
            this.gridMain.Columns["invNo"].ReadOnly = true;
            this.gridMain.Columns["date"].ReadOnly = true;
            this.gridMain.Columns["partyName"].ReadOnly = true;
            this.gridMain.Columns["invAmt"].ReadOnly = true;
            this.gridMain.Columns["balAmt"].ReadOnly = true;
            this.gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["invAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["balAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The hidden id column carries the PIT ID that btnTransfer_Click reloads each ticked
            // invoice from.
            this.gridMain.Columns["id"].Visible = false;
            clsGridDesign.GridDesign_Purchase(gridMain, true);

            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
        }
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            // Pending invoices of the current academic year and the chosen firm; with none found,
            // the else branch only shows a message and the grid stays empty.
            DataTable dtIcdMain = new PIT() { M_ID = clsStaticMember.M_ID, BNAME_ID = BNAME_ID, F_CACR = 'R', F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN }.getPendingBillListAllParty();
            if (dtIcdMain.Rows.Count > 0)
            {
                pnlWait.Show();
                pnlWait.BringToFront();
                pnlWait.Enable();
                // Refresh paints the wait panel before the row loop blocks the UI thread.
                this.Refresh();
                // The current database name is kept so btnTransfer_Click can point the global
                // connection back at it for each reload.
                clsStaticMemberYT_Split.DATA_BASE_CURRENT = DbClass.clsConMember.db;
                clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;

                clsAcadmic objA = new clsAcadmic();
                objA.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
                objA.GetAcdmicById();
                // M_MIC is split on '-' and both years are moved forward by one, so a value such
                // as 2023-2024 gives the database name MAIN_2024_2025.
                string[] yrAray = objA.M_MIC.Split('-');
                int fromYR = Convert.ToInt32(yrAray[0]) + 1;
                int toYR = Convert.ToInt32(yrAray[1]) + 1;

                clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + fromYR + "_" + toYR;

                conNext = clsConMgr.GetConnecionDynmic(clsConMember.server, clsStaticMemberYT_Split.DATA_BASE_NEXT, clsConMember.security, clsConMember.id, clsConMember.password);
                dtPptNext = clsQueryClassDynmicConn.getDataTable("SELECT * FROM PIT", conNext);

                foreach (DataRow drPit in dtIcdMain.Rows)
                {
                    int maxId = Convert.ToInt32(drPit["ID"]);

                    objPitCheck.ID = maxId;
                    objPitCheck.GetPITDetailByID();

                    // A null result means the next year holds no row with the same invoice number,
                    // party, date and firm, so only such invoices are listed.
                    DataRow dr3 = getNexPitRow();
                    {
                        if (dr3 == null)
                        {
                            this.gridMain.Rows.Add();
                            DataGridViewRow dgvRow = this.gridMain.Rows[this.gridMain.Rows.Count - 1];
                            dgvRow.Cells["sl"].Value = (dgvRow.Index + 1);
                            dgvRow.Cells["invNo"].Value = objPitCheck.INVOICE_NO;
                            dgvRow.Cells["date"].Value = objPitCheck.INV_DATE.ToString("dd/MMM/yyyy");

                            clsAmsMemory.getDetailById(objPitCheck.AMS_ID);
                            dgvRow.Cells["partyName"].Value = clsAmsMemory.A_NAME + ", " + clsAmsMemory.A_ADR;
                            dgvRow.Cells["invAmt"].Value = objPitCheck.INV_TOT_AM;
                            // Balance subtracts this year's paid, earlier paid and discount
                            // amounts from the total; for example 1000 - (300 + 100 + 50) = 550.
                            dgvRow.Cells["balAmt"].Value = (objPitCheck.INV_TOT_AM - (objPitCheck.F_PDAMT + objPitCheck.F_LASPDAMT + objPitCheck.F_DISC));
                            dgvRow.Cells["id"].Value = objPitCheck.ID;
                        }
                    }
                }
                pnlWait.Hide();
            }
            else
            {
                MessageBox.Show("No Pending Purchase Invoice Found...");
                {
                    return;
                }
            }
        }

        public DataRow getNexPitRow()
        {
            try
            {
                // CopyToDataTable throws InvalidOperationException when no row matches; that
                // exception is caught and turned into a null return.
                return dtPptNext.AsEnumerable().Where(r =>
                    r.Field<string>("INVOICE_NO") == objPitCheck.INVOICE_NO &&
                            r.Field<int?>("AMS_ID") == objPitCheck.AMS_ID &&
                            r.Field<DateTime?>("INV_DATE") == objPitCheck.INV_DATE &&
                            r.Field<int>("BNAME_ID") == objPitCheck.BNAME_ID
                    ).CopyToDataTable().Rows[0];
            }
            catch (InvalidOperationException)
            {
            }
            return null;
        }
        private void fmProductListing_Load(object sender, EventArgs e)
        {
            this.gridColumn();
            // The picker is visible only when several firms exist and none is picked yet; the form
            // is passed Enable(false) and the picker Enable() so the choice comes first.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable();
            }
            else
            {
                this.Enable();
            }
        }

        private void fmProductListing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Toggle state for the A key; it starts false, so the first press ticks every row and the
        /// next clears them.
        /// </summary>
        bool IsAllChkd;
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                if (IsAllChkd)
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = false;

                    }
                    IsAllChkd = false;

                }
                else
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = true;

                    }
                    IsAllChkd = true;
                }
            }
        }

        private void pnlShow_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opened by fillGrid to the next year's database and reused by btnTransfer_Click for every
        /// save; it stays null until a listing has found pending invoices.
        /// </summary>
        SqlConnection conNext;
        char? F_STTYPE = null;
        /// <summary>
        /// Set either from the firm picker or, with a single firm, directly in the constructor;
        /// fillGrid filters pending invoices by it.
        /// </summary>
        int BNAME_ID;
        private void btnTransfer_Click(object sender, EventArgs e)
        {

            PIT objPittDyn = new PIT();
            Int32 TransferedCount = 0;

            // Nothing is written unless at least one Select checkbox is ticked.
            if (clsGridCalculation.getCheckedRowCount(gridMain, "Select") == 0)
            {
                MessageBox.Show("Please Select Invoice First.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {


                foreach (DataGridViewRow dgr in gridMain.Rows)
                {
                    if (Convert.ToBoolean(dgr.Cells["Select"].Value) == true)
                    {

                        // GetPITDetailByID reads through the global database name, so the name is
                        // set to the current year for every selected row.
                        DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                        PIT objPitt = new PIT();
                        objPitt.ID = Convert.ToInt32(dgr.Cells["id"].Value);
                        objPitt.GetPITDetailByID();
                        // objPittDyn is assigned the same object as objPitt, so the changes below
                        // also apply to objPitt.
                        objPittDyn = objPitt;

                        // Every amount already settled is folded into F_LASPDAMT and the
                        // current-year paid and discount amounts are zeroed, so the balance
                        // carries over unchanged; for example 300 + 100 + 50 becomes 450 carried,
                        // 0 paid, 0 discount, and 1000 - 450 is still 550.
                        objPittDyn.F_LASPDAMT = (objPittDyn.F_PDAMT + objPittDyn.F_LASPDAMT + objPittDyn.F_DISC);
                        objPittDyn.F_PDAMT = 0;
                        objPittDyn.F_DISC = 0;
                        // The save goes through conNext, so the row lands in the next year's
                        // database while the read above used the current one.
                        objPittDyn.SavePIT_DynCon(conNext);
                        TransferedCount++;


                    }
                }
                MessageBox.Show(TransferedCount + "--Invoice Transfered Sucssfully.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Refilling reloads dtPptNext, so the invoices just saved now match a next-year
                // row and no longer appear.
                fillGrid();
                return;
            }
        }

    }

}
