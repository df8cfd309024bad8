/*
 * Lists the sundry debtors whose balance on the chosen date is a debit, and queues a WhatsApp
 * ledger message for each party left ticked. When more than one firm exists, the constructor shows
 * a firm picker and Load disables the form until pnlFirmList_onItemSelect stores BNAME_ID and
 * F_STTYPE. With a single firm, both values are read at once. Show calls fillGrid, which sets
 * objFat's filters and adds one pre-ticked row per debtor to gridMain, with the party id in a
 * hidden column. The send button walks those rows and passes each ticked id to the queue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;

namespace GstBilling.Listing.PayMe
{
    /// <summary>
    /// The sundry debtors who owe on a date; for the ticked ones a ledger message is queued for
    /// WhatsApp (Listing > PayMe > Start WhatsApp Messaging sends the queue).
    /// </summary>
    public partial class fmOutStandingList : Form
    {
        /// <summary>
        /// Reused by every fillGrid call, which overwrites all the filter properties it reads
        /// before each query.
        /// </summary>
        DbClass.FAT objFat = new DbClass.FAT();
        /// <summary>
        /// Passed to objFat.F_COMP. It stays null when the picker returns firm id 0.
        /// </summary>
        private char? F_STTYPE;
        int BNAME_ID = 0;

        public fmOutStandingList()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "PayMe Outstanding List";

            // More than one firm row means the user must pick one before anything can be shown.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the picker: half of the form's spare width and height on each side.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                // A single firm needs no picker, so both filter values are known before the form
                // opens.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            // Only Show and Close are offered here; sending is done through btnSendMessage
            // instead.
            pnlReportBtn.BtnPrint.Hide();
            pnlReportBtn.BtnExport.Hide();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // A zero id leaves no firm type, so fillGrid passes a null F_COMP.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            // Undoes the Enable(false) set in Load, letting the date and buttons be used.
            this.Enable(true);
            dtDate.Focus();
        }

        void gridColumn()
        {
            gridMain.Columns.Add(new DataGridViewCheckBoxColumn { Name = "chk", HeaderText = "" });
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("particular", "Party");
            gridMain.Columns.Add("bal", "Outstanding");
            gridMain.Columns.Add("id", "ID");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["particular"].Width = 700;
            gridMain.Columns["bal"].Width = 170;
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The grid stays editable only so the tick column can change; the loop below locks
            // every other column.
            gridMain.ReadOnly = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
            {
                col.ReadOnly = col.Name != "chk";
            }
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        private void fmOutStandingList_Load(object sender, EventArgs e)
        {
            gridColumn();
            // The form is switched off while the picker is up, and the picker alone is re-enabled,
            // so a firm must be chosen first.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
        }

        internal void fillGrid()
        {
            gridMain.Rows.Clear();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = F_STTYPE;
            objFat.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
            // Builds a comma-separated, single-quoted pair of the two entry codes for the query.
            objFat.ENTRY = "'" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_PURCHASE + "'";
            objFat.F_DATE = dtDate.Value.Date;
            DataTable dt = objFat.getSundryDebtorsList_AsOnDate();
            foreach (DataRow dr in dt.Rows)
            {
                decimal amount = Convert.ToDecimal(dr["AMOUNT"]);
                // A debit balance (negative) is what the party owes.
                if (amount < 0)
                {
                    gridMain.Rows.Add();
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["chk"].Value = true;
                    // Rows.Count right after Rows.Add is this row's 1-based position, which serves
                    // as the serial.
                    row.Cells["sl"].Value = gridMain.Rows.Count;
                    row.Cells["particular"].Value = dr["ADR"];
                    // The sign is flipped for display, e.g. an AMOUNT of -1250.5 shows as 1250.50.
                    row.Cells["bal"].Value = (-amount).ToString("0.00");
                    row.Cells["id"].Value = dr["ID"];
                }
            }
            lblTotal.Text = clsGridCalculation.ColumnValue(gridMain, "bal").ToString("0.00");
            if (gridMain.Rows.Count == 0)
            {
                this.ShowMessage("No Record Found...");
            }
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // Commits a checkbox click still being edited; otherwise the last tick or untick would
            // not yet be in the cell value.
            gridMain.EndEdit();
            int count = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                // Rows start ticked in fillGrid, so every debtor is queued unless the user unticks
                // it.
                if (Convert.ToBoolean(row.Cells["chk"].Value))
                {
                    WhatsApp.clsWpaStaticMember.partyLegerMessageCreate(Convert.ToInt32(row.Cells["id"].Value));
                    count++;
                }
            }
            this.ShowMessage(count + " Party Ledger Message(s) Queued.");
        }

        private void fmOutStandingList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void fmOutStandingList_Shown(object sender, EventArgs e)
        {
            dtDate.Focus();
        }
    }
}
