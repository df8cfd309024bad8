/*
 * Moves debtor and creditor balances from the current financial year into the next one for a
 * single firm. The constructor adds a header panel and, when more than one firm row exists, a firm
 * picker whose selection sets BNAME_ID; otherwise the lone firm is read at once. Load fills both
 * yes/no combos, stores the current year id in clsStaticMemberYT and shows the current and next
 * date ranges. The Transfer button checks that the next year exists, asks for confirmation, then
 * either runs the in-place transfer classes or switches clsConMember.db to the next year's
 * database, fills the shared clsStaticMemberYT_Split fields, runs the split transfers and restores
 * the database in a finally block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.UcCommon;

namespace GstBilling.YearTransfer
{
    public partial class fmBalanceTransfer : Form
    {
        /// <summary>
        /// Header panel created in the constructor; its title gets the chosen firm's name appended
        /// when the picker fires.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Created only when dtFirmMain has more than one row and null otherwise; Load and Shown
        /// test for null to tell single-firm from multi-firm mode.
        /// </summary>
        private ucFirmSelectSingle pnlFirmList;
        /// <summary>
        /// Hidden until the not-found link is clicked after a transfer that left unmatched parties.
        /// </summary>
        private ucPartyListNotFoundNextYear pnlPartyNotFound;
        /// <summary>
        /// Nullable so that a picker selection with firm id 0 can leave it empty.
        /// </summary>
        private char? F_STTYPE;
        /// <summary>
        /// Firm id copied into the static BNAME_ID of clsStaticMemberYT or clsStaticMemberYT_Split
        /// before any transfer runs.
        /// </summary>
        private int BNAME_ID;

        public fmBalanceTransfer()
        {
            InitializeComponent();

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);

            pnlTitle.LblTitle.Text = "Balance Transfer To Next Year";

            // With several firms the form waits for a picker choice; with one firm the id and type
            // are taken directly and the form is enabled.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                // Centres the panel on the form: (form width − panel width) / 2 horizontally, and
                // likewise vertically.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                this.Enable(true);
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // Built once up front so the link handler only has to fill and show it.
            pnlPartyNotFound = new ucPartyListNotFoundNextYear();
            pnlPartyNotFound.Location = new Point((this.Width - pnlPartyNotFound.Width) / 2, (this.Height - pnlPartyNotFound.Height) / 2);
            this.Controls.Add(pnlPartyNotFound);
            pnlPartyNotFound.Hide();
        }

        /// <summary>
        /// Runs when the picker reports a choice; the title grows by " (firm name)" each time this
        /// fires.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;

            // A firm id of 0 clears the type back to null; the form is enabled either way.
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
        }

        /// <summary>
        /// Runs before Shown; the not-found link stays hidden until a transfer reports missing
        /// parties.
        /// </summary>
        private void fmBalanceTransfer_Load(object sender, EventArgs e)
        {
            lnkListOfPartyNotFound.Hide();
            new clsYesNoCombo().fillYesNoCombo(cmbBillYesNo);
            new clsYesNoCombo().fillYesNoCombo(cmbInvoceYesNO);
            cmbBillYesNo.SelectedIndex = 0;
            cmbInvoceYesNO.SelectedIndex = 0;
            // Must precede setFromToYearOnLabel, which reads M_ID_CURRENT to load the current
            // year.
            clsStaticMemberYT.M_ID_CURRENT = clsStaticMember.M_ID;
            setFromToYearOnLabel();

            // While the picker is showing, the rest of the form is disabled so the firm must be
            // chosen first.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else
            {
                this.Enable(true);
            }
        }

        /// <summary>
        /// Focus goes to the first question only in single-firm mode; in multi-firm mode the picker
        /// holds the user first.
        /// </summary>
        private void fmBalanceTransfer_Shown(object sender, EventArgs e)
        {
            if (pnlFirmList == null)
            {
                cmbBillYesNo.Focus();
            }
        }

        /// <summary>
        /// Loads the current year record and shows its stored dates on the left and the computed
        /// next year on the right.
        /// </summary>
        private void setFromToYearOnLabel()
        {
            clsAcadmic objClsAcadmic = new clsAcadmic();

            objClsAcadmic.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            objClsAcadmic.GetAcdmicById();

            // M_MIC must be two integers joined by '-'; with no dash the [1] index throws, and
            // non-digits throw FormatException. Example: "2019-2020" gives 2020 and 2021, so the
            // right label reads 01/04/2020 - 31/03/2021.
            string[] lblYear = objClsAcadmic.M_MIC.Split('-');
            int lblFrom = Convert.ToInt32(lblYear[0]) + 1;
            int lblTo = Convert.ToInt32(lblYear[1]) + 1;

            this.lblFrom.Text = objClsAcadmic.M_STDT.ToString("dd/MM/yyyy") + " - " + objClsAcadmic.M_ENDDT.ToString("dd/MM/yyyy");
            this.lblTo.Text = clsDate.getDateFormStr_British("01/04/" + lblFrom).ToString("dd/MM/yyyy") + " - " + clsDate.getDateFormStr_British("31/03/" + lblTo).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Each group still enabled is transferred; a group is disabled once its combo was left
        /// with a false value.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            // Both answers false leaves nothing to transfer.
            if (!grpDebotr.Enabled && !grpCreditor.Enabled)
            {
                MessageBox.Show("Invalid Input.", "Balance Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Existence of the next year is checked differently for a single-file database and for
            // a database per year.
            if (clsStaticMember.IsSingleFileDatabase)
            {
                if (!new clsAddAssesmentYearYT().IsNextYearExits())
                {
                    MessageBox.Show("Next Year Not Found.", "Balance Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                if (!new clsCheckDatabaseExits().IsNextYearDbExitsOtherThanStkTrnsf())
                {
                    MessageBox.Show("Next Year Not Found.", "Balance Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Button2 makes No the default, so pressing Enter does not start the transfer.
            DialogResult result = MessageBox.Show("Are You Sure To Transfer Balance To Next Year?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                if (clsStaticMember.IsSingleFileDatabase)
                {
                    // BNAME_ID is set before AddNextYear and the transfers, which run after it.
                    clsStaticMemberYT.BNAME_ID = BNAME_ID;
                    new clsAddAssesmentYearYT().AddNextYear();
                    // Pending bills are moved first, then the balance; "D" picks the bill balance
                    // and any other text, "B" or empty, picks the book balance.
                    if (grpDebotr.Enabled)
                    {
                        clsDebtorPendingBillYT objClsDebtorPendingBillYT = new clsDebtorPendingBillYT();
                        objClsDebtorPendingBillYT.transfer();

                        if (txtDebtor.Text == "D")
                        {
                            clsDebtorBalanceYT objClsDebtorBalanceYT = new clsDebtorBalanceYT();
                            objClsDebtorBalanceYT.BillBal();
                        }
                        else
                        {
                            clsDebtorBalanceYT objClsDebtorBalanceYT = new clsDebtorBalanceYT();
                            objClsDebtorBalanceYT.BookBal();
                        }
                    }
                    // Same sequence for creditors, with "D" choosing the invoice balance.
                    if (grpCreditor.Enabled)
                    {
                        clsCreditorPendingBillYT objClsCreditorPendingBillYT = new clsCreditorPendingBillYT();
                        objClsCreditorPendingBillYT.transfer();

                        if (txtCreditor.Text == "D")
                        {
                            clsCreditorBalanceYT objClsCreditorBalanceYT = new clsCreditorBalanceYT();
                            objClsCreditorBalanceYT.InvoiceBal();
                        }
                        else
                        {
                            clsCreditorBalanceYT objClsCreditorBalanceYT = new clsCreditorBalanceYT();
                            objClsCreditorBalanceYT.BookBal();
                        }
                    }
                }
                else
                {                    
                    // Split path: the current year id, the firm and the current database name are
                    // stored in shared statics so the transfer classes can reach both databases.
                    clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;
                    // Marks a year transfer in progress; the finally block clears it again.
                    clsStaticMember.IS_YT_INPROCESS = true;
                                        
                    clsStaticMemberYT_Split.BNAME_ID = BNAME_ID;
                    
                    //bForCurrent
                    clsStaticMemberYT_Split.DATA_BASE_CURRENT = clsConMember.db;
                    try
                    {

                    //bForNext
                    clsAcadmic objClsAcadmic = new clsAcadmic();
                    objClsAcadmic.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
                    objClsAcadmic.GetAcdmicById();

                    string[] lblYear = objClsAcadmic.M_MIC.Split('-');
                    int lblFrom = Convert.ToInt32(lblYear[0]) + 1;
                    int lblTo = Convert.ToInt32(lblYear[1]) + 1;
                    // Next database name follows the shifted years, e.g. current 2019-2020 gives
                    // MAIN_2020_2021.
                    clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + lblFrom + "_" + lblTo;

                    //mconfigure
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;//mDataBase IS SWITCHING   
                    objClsAcadmic = new clsAcadmic();
                    // The highest year id in the next database is loaded; its label and dates are
                    // then set from the computed years, and only the id and dates are copied into
                    // the statics.
                    objClsAcadmic.M_ID = objClsAcadmic.getMaxId();
                    objClsAcadmic.GetAcdmicById();
                    objClsAcadmic.M_MIC = lblFrom + "-" + lblTo;
                    objClsAcadmic.M_STDT = clsDate.getDateFormStr_British("01/04/" + lblFrom);
                    objClsAcadmic.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + lblTo);
                    clsStaticMemberYT_Split.M_ID_NEXT = objClsAcadmic.M_ID;
                    clsStaticMemberYT_Split.STDT_NEXT = objClsAcadmic.M_STDT;
                    clsStaticMemberYT_Split.ENDDT_NEXT = objClsAcadmic.M_ENDDT;
                                               
                    // Same order as the single-file path, but through the Split methods that use
                    // the two database names.
                    if (grpDebotr.Enabled)
                    {
                        clsDebtorPendingBillYT objClsDebtorPendingBillYT = new clsDebtorPendingBillYT();
                        objClsDebtorPendingBillYT.transferSplit();

                        if (txtDebtor.Text == "D")
                        {
                            clsDebtorBalanceYT objClsDebtorBalanceYT = new clsDebtorBalanceYT();
                            objClsDebtorBalanceYT.BillBalSplit();
                        }
                        else
                        {
                            clsDebtorBalanceYT objClsDebtorBalanceYT = new clsDebtorBalanceYT();
                            objClsDebtorBalanceYT.BookBalSplit();
                        }
                    }
                    if (grpCreditor.Enabled)
                    {
                        clsCreditorPendingBillYT objClsCreditorPendingBillYT = new clsCreditorPendingBillYT();
                        objClsCreditorPendingBillYT.transferSplit();

                        if (txtCreditor.Text == "D")
                        {
                            clsCreditorBalanceYT objClsCreditorBalanceYT = new clsCreditorBalanceYT();
                            objClsCreditorBalanceYT.InvoiceBalSplit();
                        }
                        else
                        {
                            clsCreditorBalanceYT objClsCreditorBalanceYT = new clsCreditorBalanceYT();
                            objClsCreditorBalanceYT.BookBalSplit();
                        }
                    }

                    }
                    finally
                    {
                        //mconfigure
                        clsStaticMember.IS_YT_INPROCESS = false;
                        // Restores the original database even if a transfer throws, so later
                        // screens do not keep working on the next year.
                        clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                    }
                }

                // The list is filled by the transfer classes; with no unmatched parties the form
                // closes, otherwise the link appears so the list can be viewed.
                MessageBox.Show("Balance Transfer To Next Year Successfull.", "Balance Transfer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (clsStaticMemberYT_Split.lstPartyNotFoundNextYear == null || clsStaticMemberYT_Split.lstPartyNotFoundNextYear.Count == 0)
                {
                    Close();
                }
                else
                {
                    lnkListOfPartyNotFound.Show();
                }
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A false answer disables the whole debtor group and skips to the creditor question; no
        /// code here re-enables the group.
        /// </summary>
        private void cmbBillYesNo_Validating(object sender, CancelEventArgs e)
        {
            if (!Convert.ToBoolean(cmbBillYesNo.SelectedValue))
            {
                grpDebotr.Enabled = false;
                cmbInvoceYesNO.Focus();
            }
        }

        /// <summary>
        /// A false answer disables the creditor group and jumps straight to the Transfer button.
        /// </summary>
        private void cmbInvoceYesNO_Validating(object sender, CancelEventArgs e)
        {
            if (!Convert.ToBoolean(cmbInvoceYesNO.SelectedValue))
            {
                grpCreditor.Enabled = false;
                btnYes.Focus();
            }
        }

        /// <summary>
        /// Key filtering for the one-character answer box is delegated to
        /// clsGridCellValidation.charValue_BD_KeyPress.
        /// </summary>
        private void txtDebtor_KeyPress(object sender, KeyPressEventArgs e)
        {
            clsGridCellValidation.charValue_BD_KeyPress(sender, e);
        }

        private void txtCreditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            clsGridCellValidation.charValue_BD_KeyPress(sender, e);
        }

        /// <summary>
        /// Uppercasing lets a typed "d" match the "D" comparisons in the transfer handlers.
        /// </summary>
        private void txtDebtor_Validated(object sender, EventArgs e)
        {
            if (txtDebtor.Text != "")
            {
                txtDebtor.Text = txtDebtor.Text.ToUpper();
            }
        }

        private void txtCreditor_Validated(object sender, EventArgs e)
        {
            if (txtCreditor.Text != "")
            {
                txtCreditor.Text = txtCreditor.Text.ToUpper();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form from any control.
        /// </summary>
        private void fmBalanceTransfer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Entering the box turns the required flag back on after an Escape may have cleared it.
        /// </summary>
        private void txtDebtor_Enter(object sender, EventArgs e)
        {
            txtDebtor.IsRequired = true;
        }

        private void txtCreditor_Enter(object sender, EventArgs e)
        {
            txtCreditor.IsRequired = true;
        }

        /// <summary>
        /// The required flag is cleared before closing, so the box's required setting is off while
        /// the form closes.
        /// </summary>
        private void txtDebtor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtDebtor.IsRequired = false;
                this.Close();
            }
        }

        private void txtCreditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtCreditor.IsRequired = false;
                this.Close();
            }
        }

        /// <summary>
        /// Duplicate entries are removed and the deduplicated list is written back to the static
        /// field before it is handed to the panel.
        /// </summary>
        private void lnkListOfPartyNotFound_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (clsStaticMemberYT_Split.lstPartyNotFoundNextYear != null)
            {
                clsStaticMemberYT_Split.lstPartyNotFoundNextYear = clsStaticMemberYT_Split.lstPartyNotFoundNextYear.Distinct().ToList();
                if (clsStaticMemberYT_Split.lstPartyNotFoundNextYear.Count > 0)
                {
                    pnlPartyNotFound.lstParty = clsStaticMemberYT_Split.lstPartyNotFoundNextYear;
                    pnlPartyNotFound.fillData();
                    pnlPartyNotFound.Show();
                    pnlPartyNotFound.Enable(true);
                    pnlPartyNotFound.BringToFront();
                }
            }
        }

        /// <summary>
        /// This link always takes the separate-database route, whatever IsSingleFileDatabase says.
        /// It moves only debtor data, through transferSplit_LastPaidUpdateRaldeTec.
        /// </summary>
        private void lnkLastPaidTrnfer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the per-year database check is made here, matching the split route this link
            // always takes.
            if (!new clsCheckDatabaseExits().IsNextYearDbExitsOtherThanStkTrnsf())
            {
                MessageBox.Show("Next Year Not Found.", "Balance Transfer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult result = MessageBox.Show("Are You Sure To Transfer Balance To Next Year?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // Same setup as the split path of the Transfer button: the current year, firm and
                // database are stored in the shared statics before switching.
                clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;
                clsStaticMember.IS_YT_INPROCESS = true;

                clsStaticMemberYT_Split.BNAME_ID = BNAME_ID;

                //bForCurrent
                clsStaticMemberYT_Split.DATA_BASE_CURRENT = clsConMember.db;
                try
                {

                //bForNext
                clsAcadmic objClsAcadmic = new clsAcadmic();
                objClsAcadmic.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
                objClsAcadmic.GetAcdmicById();

                string[] lblYear = objClsAcadmic.M_MIC.Split('-');
                int lblFrom = Convert.ToInt32(lblYear[0]) + 1;
                int lblTo = Convert.ToInt32(lblYear[1]) + 1;
                // Example: current 2019-2020 gives DATA_BASE_NEXT "MAIN_2020_2021".
                clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + lblFrom + "_" + lblTo;

                //mconfigure
                clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;//mDataBase IS SWITCHING   
                objClsAcadmic = new clsAcadmic();
                objClsAcadmic.M_ID = objClsAcadmic.getMaxId();
                objClsAcadmic.GetAcdmicById();
                objClsAcadmic.M_MIC = lblFrom + "-" + lblTo;
                objClsAcadmic.M_STDT = clsDate.getDateFormStr_British("01/04/" + lblFrom);
                objClsAcadmic.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + lblTo);
                clsStaticMemberYT_Split.M_ID_NEXT = objClsAcadmic.M_ID;
                clsStaticMemberYT_Split.STDT_NEXT = objClsAcadmic.M_STDT;
                clsStaticMemberYT_Split.ENDDT_NEXT = objClsAcadmic.M_ENDDT;

                clsDebtorPendingBillYT objClsDebtorPendingBillYT = new clsDebtorPendingBillYT();
                objClsDebtorPendingBillYT.transferSplit_LastPaidUpdateRaldeTec();

                }
                finally
                {
                    //mconfigure
                    clsStaticMember.IS_YT_INPROCESS = false;
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                }

                // Closes after the transfer without checking the not-found list.
                this.Close();
            }
        }
    }
}
