/*
 * Finds purchase rows in the current database that are still open and copies the ones the user
 * selects into the next year's database. An open row has a PIT_ID and a positive remaining
 * quantity P_QNT - F_QNT13 + F_BQNT13. fillGrid works out the next database name from the academic
 * year's M_MIC. It opens conNext and loads that database's whole PPT table. It then lists only the
 * open rows that have no matching copy there. btnTransfer_Click relies on conNext and
 * DATA_BASE_NEXT having been set by an earlier fillGrid. It saves each selected row through
 * conNext and refills the grid afterwards.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;
using GstBilling.UcDisplay;
using GstBilling.YearTransfer;


namespace GstBilling.DatabaseTools
{
    public partial class fmPptPendingTransferYT : Form
    {
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        private UcDisplay.ucWaitPanel pnlWait;
        /// <summary>
        /// Connection to the next year's database. It is built in fillGrid and reused by
        /// btnTransfer_Click.
        /// </summary>
        private SqlConnection conNext;
        /// <summary>
        /// Toggle state for the A key. Manual ticking does not update it, and refilling the grid
        /// does not reset it.
        /// </summary>
        private bool IsAllChkd;
        /// <summary>
        /// Shared scratch record. fillGrid loads each candidate into it, and getNexPptRow reads it.
        /// </summary>
        private DbClass.PPT objPptCheck = new DbClass.PPT();
        /// <summary>
        /// Snapshot of the next database's PPT table, taken at the last fillGrid.
        /// </summary>
        private DataTable dtPptNext = new DataTable();

        #region Constructor

        public fmPptPendingTransferYT()
        {
            InitializeComponent();

            // create title panel
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Pending Purchase Transfer";

            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();


            // events
            pnlShow.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlShow.BtnClose.Click += new EventHandler(BtnClose_Click);
            pnlShow.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
        }

        #endregion

        #region Event

        void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        #endregion

        void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        #region Methods


        /// <summary>
        /// Rebuilds every column. The checkbox column "Select" sits at index 0. The hidden "id"
        /// column holds the PPT.ID that the transfer reloads.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Select", false);
            gridMain.Columns.Add("id", "id");
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("qnt", "Qty.");
            gridMain.Columns.Add("batNo", "Batch No.");
            gridMain.Columns.Add("partyName", "Supplier");
            // column width
            gridMain.Columns["Select"].Width = 40;
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["invNo"].Width = 120;
            gridMain.Columns["date"].Width = 115;
            gridMain.Columns["pname"].Width = 250;
            gridMain.Columns["pck"].Width = 100;
            gridMain.Columns["qnt"].Width = 100;
            gridMain.Columns["batNo"].Width = 110;
            gridMain.Columns["partyName"].Width = 350;

            // column readonly
            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["invNo"].ReadOnly = true;
            gridMain.Columns["date"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["qnt"].ReadOnly = true;
            gridMain.Columns["batNo"].ReadOnly = true;
            gridMain.Columns["partyName"].ReadOnly = true;
            // column alignment
            gridMain.Columns["qnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // colemn visibles
            gridMain.Columns["id"].Visible = false;

            // The two Allow flags are set after the styling call, so they win over whatever that
            // call sets.
            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;

            gridMain.AllowUserToDeleteRows = false;
        }
        private void fillGrid()
        {
            gridMain.Rows.Clear();

            // Style 103 formats F_DATE as dd/mm/yyyy. For example, P_QNT 100, F_QNT13 30, F_BQNT13
            // 0 gives 70, so that row is listed. P_QNT 100, F_QNT13 100, F_BQNT13 0 gives 0, so
            // that row is skipped.
            DataTable dt = clsQueryClass.getDataTable("SELECT PPT.ID, PPT.INVOICE_NO,CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE, PPT.P_NAME, PPT.P_PACKING, PPT.P_QNT, PPT.BAT_NO, AMS.A_NAME FROM PPT INNER JOIN AMS ON PPT.AMS_ID = AMS.ID WHERE (PIT_ID IS NOT NULL) AND (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13>0) ORDER BY AMS_ID,INVOICE_NO,F_DATE");
            if (dt.Rows.Count > 0)
            {
                // Refresh repaints the form so the wait panel is visible before the long loop
                // starts.
                pnlWait.Show(); pnlWait.BringToFront(); pnlWait.Enable(true); this.Refresh();

                clsStaticMemberYT_Split.DATA_BASE_CURRENT = clsConMember.db;
                clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;
                DbClass.clsAcadmic objAc = new DbClass.clsAcadmic();
                objAc.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
                objAc.GetAcdmicById();
                // M_MIC must hold two integer parts separated by '-', or the conversions throw.
                // For example, "5-6" gives i = 6 and j = 7, so the name is MAIN_6_7.
                string[] sArr = objAc.M_MIC.Split('-');
                int i = Convert.ToInt32(sArr[0]) + 1;
                int j = Convert.ToInt32(sArr[1]) + 1;
                string nextDbName = "MAIN_" + i + "_" + j;
                clsStaticMemberYT_Split.DATA_BASE_NEXT = nextDbName;
                conNext = clsConMgr.GetConnecionDynmic(clsConMember.server, clsStaticMemberYT_Split.DATA_BASE_NEXT, clsConMember.security, clsConMember.id, clsConMember.password);
                // The whole table is loaded once, so every match check afterwards runs in memory.
                dtPptNext = clsQueryClassDynmicConn.getDataTable("SELECT * FROM PPT", conNext);

                for (int i1 = 0; i1 < dt.Rows.Count; i1++)
                {
                    DataRow row = dt.Rows[i1];
                    int id = Convert.ToInt32(row["ID"]);

                    objPptCheck.ID = id;
                    // Must run before getNexPptRow, which compares the fields of objPptCheck.
                    objPptCheck.GetPPTDetailByID();
                    DataRow drExst = getNexPptRow();
                    if (drExst == null)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow row2 = gridMain.Rows[gridMain.Rows.Count - 1];
                        // Serial numbers follow grid position. For example, the third row added
                        // shows 3.
                        row2.Cells["sl"].Value = row2.Index + 1;
                        row2.Cells["invNo"].Value = row["INVOICE_NO"];
                        row2.Cells["date"].Value = row["F_DATE"];
                        row2.Cells["pname"].Value = row["P_NAME"];
                        row2.Cells["pck"].Value = row["P_PACKING"];
                        row2.Cells["qnt"].Value = row["P_QNT"];
                        row2.Cells["batNo"].Value = row["BAT_NO"];
                        row2.Cells["partyName"].Value = row["A_NAME"];
                        row2.Cells["id"].Value = row["ID"];
                    }
                }
                pnlWait.Hide();
            }
            else
            {
                // This shows only when the current database has no open rows. If every open row
                // already has a match, the grid is simply left empty.
                MessageBox.Show("No Pending Purchase Found..." );
            }

        }

        /// <summary>
        /// A row matches on INVOICE_NO, AMS_ID, F_DATE, PMS_ID and BAT_NO. Its P_QNT must also
        /// equal the remaining quantity, which is the same formula the transfer writes as P_QNT, so
        /// a transferred row is recognised. When nothing matches, CopyToDataTable throws
        /// InvalidOperationException, and the method returns null. On a match it returns the first
        /// row of a new copied table.
        /// </summary>
        public DataRow getNexPptRow()
        {
            DataRow r = null;
            try
            {


                r = (from row in dtPptNext.AsEnumerable()
                     where row.Field<string>("INVOICE_NO") == objPptCheck.INVOICE_NO
                            && row.Field<int?>("AMS_ID") == objPptCheck.AMS_ID
                            && row.Field<DateTime?>("F_DATE") == objPptCheck.F_DATE
                            && row.Field<int>("PMS_ID") == objPptCheck.PMS_ID
                            && row.Field<string>("BAT_NO") == objPptCheck.BAT_NO
                            && row.Field<decimal>("P_QNT") == (objPptCheck.P_QNT - objPptCheck.F_QNT13 + objPptCheck.F_BQNT13)
                     select row).CopyToDataTable().Rows[0];
            }
            catch (InvalidOperationException)
            {
                // if row not found.

            }
            return r;
        }

        #endregion

        private void fmProductListing_Load(object sender, EventArgs e)
        {
            // Columns must exist before fillGrid writes cells by column name.
            gridColumn();
           
        }

        private void fmProductListing_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, Escape closes the form from any control.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The name lookup ignores case, so "select" reaches the "Select" column. Values of 1
            // and 0 later read as true and false in Convert.ToBoolean.
            if (e.KeyCode == Keys.A)//Select All
            {
                if (IsAllChkd)
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = 0;
                    }
                    IsAllChkd = false;
                }
                else
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        gridMain.Rows[i].Cells["select"].Value = 1;
                    }
                    IsAllChkd = true;
                }
            }
        }

        private void pnlShow_Load(object sender, EventArgs e)
        {

        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // Switched to the next database so getNextRecsto numbers from there. Each selected row
            // then switches back to the current database to load its source, so the current
            // database is left set afterwards; the no-selection path puts back the one it had.
            string dbBefore = clsConMember.db;
            clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
            PPT objP = new PPT();
            int a = 0;
            if (clsGridCalculation.getCheckedRowCount(gridMain, "Select") > 0)
            {
                // Record numbers are taken once from the next database and then rise by one per
                // copied row, for example 501, 502, 503.
                int recsto = objP.getNextRecsto();

                foreach (DataGridViewRow r in gridMain.Rows)
                {


                    // A cell that was never ticked holds null, which converts to false, so that
                    // row is skipped.
                    if (Convert.ToBoolean(r.Cells["Select"].Value) == true)
                    {
                        clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                        //current db server
                        PPT objCurr = new PPT();
                        objCurr.ID = Convert.ToInt32(r.Cells["id"].Value);
                        objCurr.GetPPTDetailByID();

                        // objP now refers to the loaded source record. Only this in-memory copy is
                        // changed and saved through conNext.
                        objP = objCurr;

                        objP.PIT_ID = null;
                        objP.F_RECSTO = recsto++;
                        // Must run before P_QNT is replaced, because it uses the original
                        // quantity. For example, P_QNT 100 and F_QNT 2.5 give an AMOUNT of 250.
                        objP.AMOUNT = objP.P_QNT * objP.F_QNT;
                        // The remaining quantity is kept, e.g. 100 - 30 + 0 = 70. It is floored at
                        // zero only when there is no F_BQNT13.
                        objP.P_QNT = (objP.P_QNT - objP.F_QNT13 + objP.F_BQNT13);
                        if (objP.P_QNT < 0 && objP.F_BQNT13 <= 0) objP.P_QNT = 0;
                        // With both counters zeroed, the copy's remaining quantity by fillGrid's
                        // formula equals its new P_QNT.
                        objP.F_QNT13 = 0;
                        objP.F_BQNT13 = 0;
                        objP.SavePPT_DyncCon(conNext);
                        a++;
                    }


                }
                MessageBox.Show(a + "--Items Transfered Sucssfully.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // fillGrid reloads the next database's table, so the copied rows now find a match
                // and drop out of the list.
                fillGrid();
            }
            else
            {
                clsConMember.db = dbBefore;
                MessageBox.Show("Please Select Items First.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
