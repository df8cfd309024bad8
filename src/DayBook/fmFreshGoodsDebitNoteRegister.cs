/*
 * Builds a register of fresh goods debit notes for a chosen date range, state type and optional
 * creditor, listed date by date with day totals and a grand total. The constructor adds a firm
 * picker only when more than one firm exists, so BNAME_ID comes either from that picker or from
 * the single firm. The Show button checks the dates, then getDataFromDb builds and runs the query
 * and hands the rows to fillGrid. fillGrid and dayTotal share the running amtDayTotal, which
 * dayTotal resets after it writes each total row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;

namespace GstBilling.DayBook
{
    public partial class fmFreshGoodsDebitNoteRegister : Form
    {
        /// <summary>
        /// Holds the creditor picked from the party list; getDataFromDb reads its ID to filter by
        /// party.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// Used for both the date heading rows and the day total rows, so the two stand out from
        /// the note rows.
        /// </summary>
        Font dateAndTotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        public fmFreshGoodsDebitNoteRegister()
        {
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Fresh Goods Debit Note Detail";

            // With one firm there is nothing to choose, so its id and state type are read straight
            // away and no picker is shown.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Links the list to the party box so a pick from the list fills that box.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so the same day in both boxes passes.
            if (dtEndDt.Value.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            getDataFromDb();
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // The name and address go into the box, which changes its text and so also fires
            // txtPartyName_TextChanged.
            this.txtPartyName.Text = this.objAms.A_NAME + "," + this.objAms.A_ADR;
            cmbLocalExup.Focus();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            this.pnlTitle.LblTitle.Text = this.pnlTitle.LblTitle.Text + " (" + this.pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = this.pnlFirmList.F_STTYPE;
            this.BNAME_ID = pnlFirmList.BNAME_ID;

            // A firm id of zero clears the state type, and getDataFromDb then adds no firm filter.
            if (this.BNAME_ID == 0)
                this.F_STTYPE = null;

            // Turns the form back on after the Load handler turned it off for the firm picker.
            this.Enable(true);
            this.dtStdt.Focus();
        }

        private void gridColumn()
        {
            gridMain.Columns.Add("dbno", "Db.No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("remark", "Remark");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.Columns["dbno"].Width = 120;
            gridMain.Columns["pname"].Width = 650;
            gridMain.Columns["amt"].Width = 120;
            gridMain.Columns["remark"].Width = 100;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Remark cells wrap and rows size to fit, so a long remark makes its row taller.
            gridMain.Columns["remark"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Each change refills the list from the typed text, and only creditors are listed; an
            // empty or all-space box hides it.
            if (txtPartyName.Text.Trim() != "")
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_CREDTOR);
            else
                pnlPartyList.Hide();
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                pnlPartyList.Focus();
            else if (e.KeyCode == Keys.Escape)
                pnlPartyList.Hide();
        }

        private void fmCreditNoteDetail_Load(object sender, EventArgs e)
        {
            dtStdt.Value = clsStaticMember.STDT;
            cmbLocalExup.SelectedIndex = 0;
            gridColumn();
            // While the firm picker is up, only the picker stays enabled, so a firm must be chosen
            // before any other input.
            if (this.pnlFirmList != null && this.pnlFirmList.Visible)
            {
                this.Enable(false);
                this.pnlFirmList.Enable(true);
            }
            else
                this.dtStdt.Focus();
        }

        private void getDataFromDb()
        {
            gridMain.Rows.Clear();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT CONVERT(VARCHAR(10),DBT.F_DATE,103) AS F_DATE, DBT.BILL_NO,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR," +
                " DBT.INV_TOT_AM FROM AMS INNER JOIN DBT ON AMS.ID = DBT.AMS_ID ");
            sb.Append(" WHERE ");
            // Both ends of the BETWEEN are included, so notes on the start and end dates are
            // listed.
            sb.Append(" DBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            // Index 0 keeps intra state notes and index 1 keeps inter state notes; index 2 adds no
            // filter, so both kinds are listed.
            if (cmbLocalExup.SelectedIndex == 0)
            {
                sb.Append(" AND DBT.F_EXUP='" + clsDbtEntryMember.F_EXUP_LOCAL + "' ");
            }
            else if (cmbLocalExup.SelectedIndex == 1)
            {
                sb.Append(" AND DBT.F_EXUP='" + clsDbtEntryMember.F_EXUP_IGST + "' ");
            }
            // Clearing the party box drops the party filter even though objAms still holds the
            // last pick.
            if (this.objAms.ID != 0 && !String.IsNullOrEmpty(this.txtPartyName.Text))
            {
                sb.Append(" AND DBT.AMS_ID='" + objAms.ID + "'");
            }
            sb.Append(" AND DBT.M_ID='" + clsStaticMember.M_ID + "'");
            // A zero BNAME_ID leaves out the firm filter, so notes of every firm are listed.
            if (BNAME_ID != 0)
                sb.Append(" AND DBT.BNAME_ID='" + BNAME_ID + "'");
            // Sorting by date keeps each day's notes together, which fillGrid needs to add one
            // heading and one total per day.
            sb.Append(" AND DBT.F_CANCEL=" + 0 + " ORDER BY DBT.F_DATE");
            DataTable dt = clsQueryClass.getDataTable(sb.ToString());
            if (dt.Rows.Count > 0)
                fillGrid(dt);
            else
                this.ShowMessage("No Data Found.");
        }

        decimal amtDayTotal;
        decimal amtGrandTotal;

        private void fillGrid(DataTable dt)
        {
            amtGrandTotal = 0;
            string fdate = "";
            // For example, notes of 100 and 50 on one date and 30 on the next give a heading, two
            // rows and a Day Total of 150, then a heading, one row and a Day Total of 30, with 180
            // as the grand total.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                // Dates are compared as dd/MM/yyyy text, and a new date first closes the previous
                // day with its total row.
                if (dr["F_DATE"].ToString() != fdate)
                {
                    // On the first row amtDayTotal is still zero, so no total row is added before
                    // the first heading.
                    this.dayTotal();
                    gridMain.Rows.Add();
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["dbno"].Value = dr["F_DATE"];
                    fdate = dr["F_DATE"].ToString();
                    row.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    row.DefaultCellStyle.Font = dateAndTotalFont;
                }
                gridMain.Rows.Add();
                DataGridViewRow row1 = gridMain.Rows[gridMain.Rows.Count - 1];
                row1.Cells["dbno"].Value = dr["BILL_NO"];
                row1.Cells["pname"].Value = dr["ADR"];
                row1.Cells["amt"].Value = dr["INV_TOT_AM"];
                // Convert.ToDecimal fails on a null amount, which would stop the grid part way.
                amtDayTotal += Convert.ToDecimal(dr["INV_TOT_AM"]);
                amtGrandTotal += Convert.ToDecimal(dr["INV_TOT_AM"]);
            }
            // Closes the last day, whose total the loop never writes.
            dayTotal();
            gridMain.PerformLayout();
            lblGrandTotal.Text = amtGrandTotal.ToString();
        }

        private void dayTotal()
        {
            // A day whose notes sum to zero gets no total row, and the zero carried over does no
            // harm.
            if (amtDayTotal != 0)
            {
                this.gridMain.Rows.Add();
                DataGridViewRow row2 = gridMain.Rows[gridMain.Rows.Count - 1];
                row2.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                row2.DefaultCellStyle.Font = dateAndTotalFont;
                row2.Cells["pname"].Value = "Day Total";
                DataGridViewCell cell = gridMain["pname", row2.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                row2.Cells["amt"].Value = amtDayTotal;
                // The reset keeps this day's sum out of the next day's total.
                amtDayTotal = 0;
            }
        }

        private string getRemarkForAdjest(int crNo, DateTime date)
        {
            string partRemark = "Adjusted On ";
            DataTable dtFatInner = clsQueryClass.getDataTable("SELECT F_BILLNO,CONVERT(VARCHAR(10),F_BDATE,103) AS " +
                "F_BDATE FROM FAT WHERE DBT_CDT='D' AND M_ID='" +
                        clsStaticMember.M_ID + "' AND ENTRY='" + clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL +
                        "' AND REF_NO='" + crNo + "' AND F_DATE='" + date.Date + "'");
            if (dtFatInner.Rows.Count > 0)
            {
                for (int j = 0; j < dtFatInner.Rows.Count; j++)
                {
                    DataRow drFatInner = dtFatInner.Rows[j];
                    partRemark = partRemark + " Bill No." + drFatInner["F_BILLNO"] + " Date." + drFatInner["F_BDATE"];
                }
            }
            return partRemark;
        }

        private void fmFreshGoodsDebitNoteRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview passes Escape to the form first; while the party list is showing the
                // form stays open, and the party box then hides the list.
                if (pnlPartyList.Visible)
                    return;
                this.Close();
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // Keeps the list in use after leaving the box, so a party can still be picked from it.
            if (pnlPartyList.Visible == true)
                pnlPartyList.Focus();
        }

        private void fmFreshGoodsDebitNoteRegister_Shown(object sender, EventArgs e)
        {
            this.dtStdt.Focus();
        }
    }
}
