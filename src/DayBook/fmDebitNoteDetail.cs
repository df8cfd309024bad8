/*
 * Shows a date-grouped report of debit note entries with a day total after each date and a grand
 * total at the bottom. The header filters (dates, intra or inter state, adjusted state, party,
 * area) feed getDataFromDb when Show is clicked. getDataFromDb builds one query, and fillGrid
 * walks the result in date order, calling dayTotal on each date change. The selected firm and
 * party are held in fields and read by every later query. When several firms exist, the form stays
 * disabled until one is picked from the firm panel.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.DayBook
{
    public partial class fmDebitNoteDetail : Form
    {
        #region FORM_CONTROL:

        UserCustomControl.ucFormHeaderPanel pnlTitle;
        UserCustomControl.ucFirmSelectSingle pnlFirmList;
        UserCustomControl.ucPartyListSimple pnlPartyList;

        #endregion

        /// <summary>
        /// Null when no single firm is chosen; pnlFirmList_onItemSelect clears it again if the
        /// picked firm id is 0.
        /// </summary>
        char? F_STTYPE = null;
        /// <summary>
        /// Firm filter for the query; 0 means the BNAME_ID condition is left out, so rows of every
        /// firm are listed.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// Party chosen from the party list; its ID is kept until another party is picked, even if
        /// the text box is cleared.
        /// </summary>
        DbClass.AMS objAms = new DbClass.AMS();
        /// <summary>
        /// amtDayTotal is a running sum shared by fillGrid and dayTotal and is reset by dayTotal
        /// each time a day-total row is written.
        /// </summary>
        decimal amtDayTotal = 0, amtGrandTotal = 0;

        Font dateAndTotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);
        #region STARTUP_METHOD:
        public fmDebitNoteDetail()
        {
            InitializeComponent();
            AppClass.clsAutoComplete ac = new AppClass.clsAutoComplete();
            ac.PartyArea(txtArea);
            #region TitlePanel:
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Debit Note Detail";
            #endregion

            // With more than one firm the user must pick one first; Load disables the form while
            // this panel is visible.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                #region ucFirmSelectedSingle:
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show(); pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
                #endregion
            }
            else
            {
                // A single firm is taken directly, so BNAME_ID and F_STTYPE are already set before
                // Load runs.
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
            }
            #region ControlDesign
            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Links the list to the party text box.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);
            #endregion

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }
        #endregion

        #region OTHER EVENT

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime inputEndDate = dtEndDt.Value;
            // Only the date parts are compared, so equal start and end days are accepted and the
            // time of day is ignored.
            if (inputEndDate.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            getDataFromDb();
        }
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Copies just the ID and reloads the full record, so A_NAME and A_ADR come from the
            // stored party.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // Setting the text raises TextChanged, which calls fillList again with the new name
            // and address text.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            txtArea.Focus();
        }
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // An id of 0 also clears the state type, keeping the two fields consistent.
            if (BNAME_ID == 0) { F_STTYPE = null; }
            // Re-enables the form disabled in Load once a firm has been chosen.
            this.Enable(true);
            dtStdt.Focus();
        }
        #endregion

        #region METHOD

        private void gridColumn()
        {
            gridMain.Columns.Add("dbno", "Db.No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("remark", "Remark");
            // Shared styling is applied before the widths below, so these widths are the final
            // values.
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, true);
            gridMain.ReadOnly = true;
            gridMain.Columns["dbno"].Width = 120;
            gridMain.Columns["pname"].Width = 650;
            gridMain.Columns["amt"].Width = 120;
            gridMain.Columns["remark"].Width = 100;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["remark"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Rows grow in height to fit wrapped Remark text.
            gridMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                // Any non-blank text refreshes the list of matching creditors; blank text hides
                // the list.
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
            }
            else { pnlPartyList.Hide(); }
        }
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down) { pnlPartyList.Focus(); }
            else if (e.KeyCode == Keys.Escape) { pnlPartyList.Hide(); }
        }
        private void fmCreditNoteDetail_Load(object sender, EventArgs e)
        {
            dtStdt.Value = AppClass.clsStaticMember.STDT;
            cmbAdjusted.SelectedIndex = 0;
            cmbLocalExup.SelectedIndex = 0;
            gridColumn();
            // The firm panel is visible only in the multi-firm case, so all other controls stay
            // disabled until pnlFirmList_onItemSelect runs.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false); pnlFirmList.Enable(true);
            }
            else
            {
                dtStdt.Focus();
            }
        }

        private void getDataFromDb()
        {
            // Clears old rows so repeated Show clicks don't stack results.
            gridMain.Rows.Clear();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // F_DATE is converted with style 103, giving a dd/mm/yyyy string that fillGrid
            // compares to detect day changes.
            sb.Append("SELECT RBT.ID, RBT.F_DBNOTE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RBT.F_TOTAMT, RBT.F_ACRNOTE,CONVERT(VARCHAR(10),RBT.F_DATE,103) AS F_DATE, RBT.F_ADJBILL, RBT.F_ADJDATE FROM AMS INNER JOIN RBT ON AMS.ID = RBT.AMS_ID ");
            sb.Append(" WHERE ");
            sb.Append(" RBT.F_DATE BETWEEN '"+dtStdt.Value.Date+"' AND '"+dtEndDt.Value.Date+"'");
            // Index 0 filters intra-state and 1 inter-state; index 2 (Both) adds no condition.
            if (cmbLocalExup.SelectedIndex == 0)
            {
                sb.Append(" AND RBT.F_EXUP='" + clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL + "' ");
            }
            else if (cmbLocalExup.SelectedIndex == 1)
            {
                sb.Append(" AND RBT.F_EXUP='" + clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST + "' ");
            }
            // Index 0 keeps rows with an F_ACRNOTE value, 1 keeps rows without one, and 2 (Both)
            // adds no condition.
            if (cmbAdjusted.SelectedIndex == 0)
            {
                sb.Append(" AND RBT.F_ACRNOTE IS NOT NULL");
            }
            else if (cmbAdjusted.SelectedIndex == 1)
            {
                sb.Append(" AND RBT.F_ACRNOTE IS NULL");
            }
            // The party filter needs both a loaded ID and non-empty text, so clearing the text box
            // drops the filter even though objAms.ID stays set.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                sb.Append(" AND RBT.AMS_ID='" + objAms.ID + "'"); 
            }
            if (!string.IsNullOrEmpty(txtArea.Text))
            {
                // Single quotes are doubled so an area name containing an apostrophe stays inside
                // the string literal.
                sb.Append(" AND AMS.A_AREA='" + txtArea.Text.Replace("'", "''") + "'");
            }
            sb.Append(" AND RBT.M_ID='" + AppClass.clsStaticMember.M_ID + "'");
            if (BNAME_ID != 0) { sb.Append(" AND RBT.BNAME_ID='" + BNAME_ID + "'"); }
            // Ordering by date makes all rows of one day consecutive, which fillGrid's grouping
            // depends on.
            sb.Append(" AND RBT.F_CANCEL=0 AND RBT.F_ENTRY='" + clsRbtEntryMember.F_ENTRY_GOODS_RETURN_TO_SUPPLIER + "' ORDER BY RBT.F_DATE,RBT.F_CRNOTE");
            DataTable dt = clsQueryClass.getDataTable(sb.ToString());
            if (dt.Rows.Count > 0)
            {
                fillGrid(dt);
            }
            else
            {
                this.ShowMessage("No Data Found.");
            }
        }
        private void fillGrid(DataTable dt)
        {
            // Only the grand total is reset here; amtDayTotal is already 0 because the last
            // dayTotal call of the previous run reset it.
            amtGrandTotal = 0;
            DataRow dr;
            DataGridViewRow gr;
            string date = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // Example: notes of 100 and 50 on one date and 30 on the next give a date row, two
                // notes, Day Total 150, a second date row, one note, Day Total 30, and a grand
                // total of 180.
                if (dr["F_DATE"].ToString() != date)
                {
                    // On the first row amtDayTotal is 0, so no total row appears before the first
                    // date heading.
                    dayTotal();
                    gridMain.Rows.Add(); gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["dbno"].Value = dr["F_DATE"]; date = dr["F_DATE"].ToString();
                    gr.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                    gr.DefaultCellStyle.Font = dateAndTotalFont;
                }
                gridMain.Rows.Add(); gr = gridMain.Rows[gridMain.Rows.Count - 1];
                gr.Cells["dbno"].Value = dr["F_DBNOTE"];
                gr.Cells["pname"].Value = dr["ADR"];
                gr.Cells["amt"].Value = dr["F_TOTAMT"];
                amtDayTotal += Convert.ToDecimal(dr["F_TOTAMT"]);
                amtGrandTotal += Convert.ToDecimal(dr["F_TOTAMT"]);
            }

            // Writes the total row for the last date, which no date change in the loop triggers.
            dayTotal();
            gridMain.PerformLayout();
            lblGrandTotal.Text = amtGrandTotal.ToString();
        }

        private void dayTotal()
        {
            // A day whose amounts sum to exactly 0 gets no Day Total row, and its zero sum needs
            // no reset.
            if (amtDayTotal != 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow gr = gridMain.Rows[gridMain.Rows.Count - 1];
                gr.DefaultCellStyle.BackColor = Color.FromArgb(232, 255, 245);
                gr.DefaultCellStyle.Font = dateAndTotalFont;
                gr.Cells["pname"].Value = "Day Total";
                // Right-aligns "Day Total" so it sits next to the amount column.
                DataGridViewCell cell = gridMain["pname", gr.Index];
                cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                gr.Cells["amt"].Value = amtDayTotal;
                amtDayTotal = 0;
            }
        }

        private string getRemarkForAdjest(int crNo, DateTime date)
        {
            string rem = "Adjusted On ";
            DataTable dt = clsQueryClass.getDataTable("SELECT F_BILLNO,CONVERT(VARCHAR(10),F_BDATE,103) AS F_BDATE FROM FAT WHERE DBT_CDT='D' AND M_ID='" + AppClass.clsStaticMember.M_ID + "' AND ENTRY='" + clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL + "' AND REF_NO='" + crNo + "' AND F_DATE='"+date.Date+"'");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    rem += " Bill No." + dr["F_BILLNO"] + " Date." + dr["F_BDATE"];
                }
            }
            return rem;
        }
        #endregion

        private void fmDebitNoteDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before txtPartyName_KeyDown, so while the party
            // list is still visible the first Escape only hides the list and a second one closes
            // the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (!pnlPartyList.Visible)
                {
                    this.Close();
                }
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the party box with the list open moves focus into the list so a match can be
            // picked.
            if(pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        private void fmDebitNoteDetail_Shown(object sender, EventArgs e)
        {
            // Focus is set again here because a Focus call made in Load, before the form is
            // visible, may not take effect.
            dtStdt.Focus();
        }
    }
}
