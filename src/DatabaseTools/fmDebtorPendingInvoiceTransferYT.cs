/*
 * Lists the chosen firm's pending debtor bills from the current year's database that have no
 * matching opening bill yet in the next year's database, and copies the ticked ones there as
 * opening bills. The constructor and Load make the user pick a firm first when there is more than
 * one. Show and Refresh both run fillGrid, which names the next year's database, caches its
 * opening bills in dtPptNext and uses getNexSbtRow to skip bills already carried.
 * btnTransfer_Click then reloads each ticked bill by its hidden id and saves it with
 * clsConMember.db switched to the next year, restoring the current year afterwards.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.MemoryTable;
using GstBilling.UserCustomControl;
using GstBilling.YearTransfer;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;



using System.Windows.Forms; using Microsoft.Office.Interop;
namespace GstBilling.DatabaseTools
{
    public partial class fmDebtorPendingInvoiceTransferYT : Form
    {

        /// <summary>
        /// Holds the bill most recently converted in btnTransfer_Click; each transfer replaces it
        /// with a freshly loaded instance.
        /// </summary>
        SBT objSbt = new SBT();
        /// <summary>
        /// Reused scratch bill: fillGrid loads each pending bill into it and getNexSbtRow reads its
        /// fields, so it must be loaded before that call.
        /// </summary>
        SBT objSbtCheck = new SBT();

        /// <summary>
        /// Opening bills of the next year's database, reloaded on every fillGrid that finds pending
        /// bills and searched by getNexSbtRow.
        /// </summary>
        DataTable dtPptNext = new DataTable();


        public fmDebtorPendingInvoiceTransferYT()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Debtor Pending Invoice Transfer";


            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
            Controls.Add(pnlWait);
            pnlWait.Hide();



            // With more than one firm the user must pick one in the firm panel; its selection
            // handler sets BNAME_ID and re-enables the form, which Load disables meanwhile.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                // A single firm needs no choice, so its id and type are taken directly.
                this.Enable(true);
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // Show and Refresh do the same thing: rebuild the grid rows from the database.
            pnlShow.BtnShow.Click += BtnShow_Click;
            pnlShow.BtnClose.Click += BtnClose_Click;
            pnlShow.BtnRefresh.Click += BtnRefresh_Click;

        }


        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The chosen firm's name is appended so the title shows which firm the list belongs
            // to.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;

            BNAME_ID = pnlFirmList.BNAME_ID;
            // An id of 0 clears the firm type while keeping 0 as the BNAME_ID passed to the
            // pending bill query.
            if (BNAME_ID == 0)
                F_STTYPE = null;
            this.Enable(true);
        }


        void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        char? F_STTYPE;
        private int BNAME_ID;
        private bool IsAllChkd = false;

        #region USER_METHOD____________________________



        /// <summary>
        /// Rebuilds the columns from scratch; the first column is a check box named Select that
        /// btnTransfer_Click reads, and the hidden id column carries the SBT ID used to reload each
        /// bill.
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
            gridMain.Columns.Add("partyName", "Party Name");
            gridMain.Columns.Add("invAmt", "Bill Amt.");
            gridMain.Columns.Add("balAmt", "Balance Amt.");


            gridMain.Columns["Select"].Width = 40;
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["invNo"].Width = 130;
            gridMain.Columns["date"].Width = 115;
            gridMain.Columns["partyName"].Width = 430;
            gridMain.Columns["invAmt"].Width = 100;
            gridMain.Columns["balAmt"].Width = 100;

            // Only Select is meant to be edited, so the user can tick rows but not change the
            // figures.
            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["invNo"].ReadOnly = true;
            gridMain.Columns["date"].ReadOnly = true;
            gridMain.Columns["partyName"].ReadOnly = true;
            gridMain.Columns["invAmt"].ReadOnly = true;
            gridMain.Columns["balAmt"].ReadOnly = true;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["invAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            gridMain.Columns["id"].Visible = false;

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fillGrid()
        {

            // Rows are cleared first so a refresh after a transfer drops bills that now exist in
            // the next year.
            gridMain.Rows.Clear();

            SBT objSbtList = new SBT();

            objSbtList.M_ID = clsStaticMember.M_ID;
            objSbtList.BNAME_ID = this.BNAME_ID;

            DataTable dt = objSbtList.getPendingBillListAllParty();

            // With no pending bills nothing else runs, so the next year's database name and
            // dtPptNext keep their previous values.
            if (dt.Rows.Count > 0)
            {
                pnlWait.Show();
                pnlWait.BringToFront();
                pnlWait.Enable(true);
                // Refresh paints the wait panel before the per-bill loop below blocks the UI
                // thread.
                Refresh();

                clsStaticMemberYT_Split.DATA_BASE_CURRENT = DbClass.clsConMember.db;
                clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;

                clsAcadmic objAcadmic = new clsAcadmic();
                objAcadmic.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
                objAcadmic.GetAcdmicById();
                // The year label is split on '-' and each part moved one year on: for 2023-2024,
                // YR_START is 2024, YR_END is 2025 and the next database is MAIN_2024_2025.
                string[] yrRange = objAcadmic.M_MIC.Split('-');

                int YR_START = Convert.ToInt32(yrRange[0]) + 1;
                int YR_END = Convert.ToInt32(yrRange[1]) + 1;

                clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + YR_START + "_" + YR_END;

                conNext = clsConMgr.GetConnecionDynmic(clsConMember.server, clsStaticMemberYT_Split.DATA_BASE_NEXT, clsConMember.security, clsConMember.id, clsConMember.password);

                // Only opening bills are fetched, since those are what a transfer writes there and
                // what getNexSbtRow compares with.
                string sqlNextSbt = "SELECT * FROM SBT WHERE F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_OPEING + "'";
                dtPptNext = clsQueryClassDynmicConn.getDataTable(sqlNextSbt, conNext);

                foreach (DataRow r in dt.Rows)
                {
                    int id = Convert.ToInt32(r["ID"]);

                    // Each listed bill is reloaded in full into objSbtCheck, which getNexSbtRow
                    // matches against.
                    objSbtCheck.ID = id;
                    objSbtCheck.GetSBTDetailByID();

                    DataRow r2 = getNexSbtRow();


                    // A null result means no opening bill with the same number, party, date and
                    // firm exists next year, so only bills not yet carried are shown.
                    if (r2 == null)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dgvRow = gridMain.Rows[gridMain.Rows.Count - 1];

                        // The serial follows grid position, so it runs 1, 2, 3 even when skipped
                        // bills leave gaps in the source list.
                        dgvRow.Cells["sl"].Value = dgvRow.Index + 1;
                        dgvRow.Cells["invNo"].Value = objSbtCheck.BILL_NO;
                        dgvRow.Cells["date"].Value = objSbtCheck.F_DATE.ToString("dd/MMM/yyyy");

                        clsAmsMemory.getDetailById(objSbtCheck.AMS_ID.Value);
                        dgvRow.Cells["partyName"].Value = clsAmsMemory.A_NAME + ", " + clsAmsMemory.A_ADR;
                        dgvRow.Cells["invAmt"].Value = objSbtCheck.BIL_TOT_AM;
                        // Balance is the total minus everything settled: an 800 bill with 100
                        // paid, 150 paid earlier and no discount shows 550.
                        dgvRow.Cells["balAmt"].Value = objSbtCheck.BIL_TOT_AM - (objSbtCheck.F_PDAMT + objSbtCheck.F_LASPDAMT + objSbtCheck.F_DISC);
                        // The hidden id is what the transfer uses to reload the bill.
                        dgvRow.Cells["id"].Value = objSbtCheck.ID;

                    }
                }


                pnlWait.Hide();

            }
            else
                MessageBox.Show("No Pending Purchase Invoice Found...");

        }

        /// <summary>
        /// Finds the next year's opening bill matching objSbtCheck on BILL_NO, AMS_ID, F_DATE and
        /// BNAME_ID, returning null when there is none and the first row when several match.
        /// </summary>
        public DataRow getNexSbtRow()
        {
            DataRow r = null;

            try
            {
                var data = from r2 in dtPptNext.AsEnumerable()
                           where r2.Field<string>("BILL_NO") == (objSbtCheck.BILL_NO) &&
                           r2.Field<int?>("AMS_ID") == (objSbtCheck.AMS_ID) &&
                           r2.Field<DateTime?>("F_DATE") == (objSbtCheck.F_DATE) &&
                           r2.Field<int>("BNAME_ID") == (objSbtCheck.BNAME_ID)
                           select r2;

                // CopyToDataTable throws InvalidOperationException on an empty sequence; the catch
                // below turns that into the null return.
                r = data.CopyToDataTable().Rows[0];

            }
            catch (InvalidOperationException)
            {

            }

            return r;
        }


        #endregion


        #region EVENTS______________________________

        private void fmProductListing_Load(object sender, EventArgs e)
        {

            gridColumn();

            // While the firm panel is up, the rest of the form stays disabled so nothing runs
            // before a firm is chosen.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
                this.Enable(true);

        }

        private void fmProductListing_KeyDown(object sender, KeyEventArgs e)
        {

            // Escape closes the form, which has no border or control box to close it otherwise.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }



        #endregion

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing A in the grid flips every row's check box; IsAllChkd records the last flip,
            // not the boxes' actual state, so after ticking rows by hand the first press may tick
            // all rather than clear them.
            if (e.KeyCode == Keys.A)
            {
                if (IsAllChkd)
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                        gridMain.Rows[i].Cells["select"].Value = 0;

                    IsAllChkd = false;
                }
                else
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                        gridMain.Rows[i].Cells["select"].Value = 1;

                    IsAllChkd = true;
                }
            }
        }

        private void pnlShow_Load(object sender, EventArgs e)
        {

        }

        SqlConnection conNext;

        private void btnTransfer_Click(object sender, EventArgs e)
        {


            int count = 0;

            // Nothing is transferred unless at least one row is ticked.
            if (clsGridCalculation.getCheckedRowCount(gridMain, "Select") > 0)
            {

                foreach (DataGridViewRow r in gridMain.Rows)
                {

                    if (Convert.ToBoolean(r.Cells["Select"].Value))
                    {
                        // Records are read by ID through clsConMember.db, which points at the
                        // current year here.
                        clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;

                        SBT objSbt2 = new SBT();
                        objSbt2.ID = Convert.ToInt32(r.Cells["id"].Value);
                        objSbt2.GetSBTDetailByID();
                        objSbt = objSbt2;

                        // Carried as an opening bill, as clsDebtorPendingBillYT carries it. The
                        // total must be taken before F_PDAMT is zeroed. With paid 300, earlier
                        // 200 and discount 50, F_LASPDAMT becomes 550 and F_PDAMT 0. On a 1000
                        // bill the balance stays 450.
                        objSbt.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING;
                        objSbt.F_LASPDAMT = objSbt.F_PDAMT + objSbt.F_LASPDAMT + objSbt.F_DISC;

                        objSbt.F_PDAMT = 0;
                        objSbt.F_DISC = 0;

                        // SaveSBT takes a new connection through clsConMember.db while a year
                        // transfer is in process, so it writes to the next year's database
                        // (named in fillGrid, so a transfer needs the grid to have been shown).
                        clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                        clsStaticMember.IS_YT_INPROCESS = true;
                        objSbt.SaveSBT();
                        clsStaticMember.IS_YT_INPROCESS = false;
                        // Counts only the ticked rows that were saved, for the message below.
                        count++;
                    }
                }
                // The loop leaves the next year active after a save, so the current year is
                // restored before anything else reads the database.
                clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;

                MessageBox.Show(count + "--Invoice Transfered Sucssfully.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Refilling rereads the next year's opening bills, so the bills just carried now
                // match and drop out of the list.
                fillGrid();
            }
            else
            {
                MessageBox.Show("Please Select Invoice First.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


    }
}
