/*
 * Carries pending credit notes and unsaleable goods returns from the current financial year into
 * the next one. The constructor either shows a firm picker, when more than one firm row exists, or
 * takes the single firm at once; the chosen firm id and state type are kept in fields. Load
 * records the current year id and shows both year ranges. The Transfer button checks that the next
 * year exists, asks for confirmation, then runs the credit note and unsaleable return transfers,
 * either in one database or by pointing clsConMember.db at the next year's database and restoring
 * it in a finally block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.AppClass;
namespace GstBilling.YearTransfer {
    public partial class fmBreakageExpiryTransfer : Form {
        GstBilling.UserCustomControl.ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Created only when more than one firm row exists; Load and Shown test it for null to tell
        /// the two modes apart.
        /// </summary>
        GstBilling.UserCustomControl.ucFirmSelectSingle pnlFirmList;
        #region ----------Constructor----------
        public fmBreakageExpiryTransfer() {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Balance Transfer To Next Year";
            if (clsStaticMember.dtFirmMain.Rows.Count > 1) {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                // The form has no border, so Width equals the client width of 1016; a picker 400
                // wide would sit at x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);                
            }
            else {
                // With one firm, the firm id and state type are resolved here, so no selection
                // event is needed.
                this.Enable(true);
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }            
        }
        #endregion
        #region ----------Form Event----------
        void pnlFirmList_onItemSelect(object sender, EventArgs e) {
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // An id of 0 clears the state type, so the two fields stay consistent.
            if (BNAME_ID == 0) {
                F_STTYPE = null;
            }
            this.Enable(true);
        }
        char? F_STTYPE = null;
        private void fmBalanceTransfer_Load(object sender, EventArgs e) {
            clsStaticMemberYT.M_ID_CURRENT = clsStaticMember.M_ID;
            setFromToYearOnLabel();        
            // While the picker is showing, the form is disabled apart from the picker;
            // pnlFirmList_onItemSelect re-enables it.
            if (pnlFirmList != null && pnlFirmList.Visible) {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else {
                this.Enable(true);
            }
        }
        private void fmBalanceTransfer_Shown(object sender, EventArgs e) {
            // Focus goes to the reply box only without a picker, so the picker keeps focus until a
            // firm is chosen.
            if (pnlFirmList == null) {
                txtTransfer.Focus();
            }            
        }
        /// <summary>
        /// M_MIC must hold two numbers joined by a hyphen, or Convert.ToInt32 throws; for example,
        /// "2019-2020" gives 2020 and 2021, so lblTo reads 01/04/2020 - 31/03/2021.
        /// </summary>
        private void setFromToYearOnLabel() {
            clsAcadmic clsMaster = new clsAcadmic();
            clsMaster.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            clsMaster.GetAcdmicById();
            string[] f = clsMaster.M_MIC.Split('-');
            int year1 = Convert.ToInt32(f[0]) + 1;
            int year2 = Convert.ToInt32(f[1]) + 1;
            lblFrom.Text = clsMaster.M_STDT.ToString("dd/MM/yyyy") + " - "
                        + clsMaster.M_ENDDT.ToString("dd/MM/yyyy");
            lblTo.Text = clsDate.getDateFormStr_British("01/04/" + year1).ToString("dd/MM/yyyy") + " - "
                         + clsDate.getDateFormStr_British("31/03/" + year2).ToString("dd/MM/yyyy");
        }
        int BNAME_ID = 0;
        private void btnYes_Click(object sender, System.EventArgs e) {
            // Published to the static holder so the transfer classes read the selected firm.
            clsStaticMemberYT.BNAME_ID = BNAME_ID;
            // A single-file database keeps every year together, so the check looks for a next-year
            // record; otherwise it looks for a separate next-year database.
            if (clsStaticMember.IsSingleFileDatabase) {
                clsAddAssesmentYearYT clsYear = new clsAddAssesmentYearYT();
                if (!clsYear.IsNextYearExits()) {
                    MessageBox.Show("Next Year Not Found.", "Breakage/Expiry Transfer",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else {
                clsCheckDatabaseExits clsCheck = new clsCheckDatabaseExits();
                if (!clsCheck.IsNextYearDbExitsOtherThanStkTrnsf()) {
                    MessageBox.Show("Next Year Not Found.", "Breakage/Expiry Transfer",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Answering No leaves the form open with nothing changed.
            DialogResult drs = MessageBox.Show("Are You Sure To Transfer Breakage/Expiry To Next Year?", "Confirm",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (drs == System.Windows.Forms.DialogResult.Yes) {
                if (clsStaticMember.IsSingleFileDatabase) {
                    clsAddAssesmentYearYT clsAddAssesmentYear = new clsAddAssesmentYearYT();
                    // The next-year record is added before the transfers run in the same file.
                    clsAddAssesmentYear.AddNextYear();

                    // Only "A" transfers all years; any other reply, including "T", transfers this
                    // year only. The reply is uppercased when the box is validated, so a typed "a"
                    // also counts as "A".
                    if (txtTransfer.Text == "A") {
                        clsCreditNoteYT clsDebtor = new clsCreditNoteYT();                    
                        clsDebtor.Transfer(true);
                    }
                    else {
                        clsCreditNoteYT clsDebtor = new clsCreditNoteYT();
                        clsDebtor.Transfer(false);                        
                    }
                    clsUnsalebleGoodsReutrnYT clsUnsalb = new clsUnsalebleGoodsReutrnYT();
                    clsUnsalb.Transfer();
                }
                else {
                    clsStaticMember.IS_YT_INPROCESS = true;
                    clsStaticMemberYT_Split.M_ID_CURRENT = clsStaticMember.M_ID;

                    clsStaticMember.IS_YT_INPROCESS = true;
                    clsStaticMemberYT_Split.BNAME_ID = BNAME_ID;
                    // The current database name is saved so the finally block can switch back to
                    // it.
                    clsStaticMemberYT_Split.DATA_BASE_CURRENT = clsConMember.db;
                    try {
                    clsAcadmic clsMaster = new clsAcadmic();
                    clsMaster.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
                    clsMaster.GetAcdmicById();
                    string[] f = clsMaster.M_MIC.Split('-');
                    int fYear1 = Convert.ToInt32(f[0]) + 1;
                    int fYear2 = Convert.ToInt32(f[1]) + 1;
                    // The name follows the year pair; "2019-2020" gives MAIN_2020_2021.
                    clsStaticMemberYT_Split.DATA_BASE_NEXT = "MAIN_" + fYear1 + "_" + fYear2;
                    // From here on, clsAcadmic and the transfer classes work against the next-year
                    // database.
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
#region ------
                    clsMaster = new clsAcadmic();
                    // Reads the highest-id year record in the next database, then overwrites its
                    // label and dates with the computed next-year values.
                    clsMaster.M_ID = clsMaster.getMaxId();
                    clsMaster.GetAcdmicById();
                    clsMaster.M_MIC = fYear1 + "-" + fYear2;
                    clsMaster.M_STDT = clsDate.getDateFormStr_British("01/04/" + fYear1);
                    clsMaster.M_ENDDT = clsDate.getDateFormStr_British("31/03/" + fYear2);

                    // These values are published for TransferSplit to read.
                    clsStaticMemberYT_Split.M_ID_NEXT = clsMaster.M_ID;
                    clsStaticMemberYT_Split.STDT_NEXT = clsMaster.M_STDT;
                    clsStaticMemberYT_Split.ENDDT_NEXT = clsMaster.M_ENDDT;                    
#endregion                    
                    if (txtTransfer.Text == "A") {
                        clsCreditNoteYT clsNote = new clsCreditNoteYT();
                        clsNote.TransferSplit(true);
                    }
                    else {
                        clsCreditNoteYT clsNote = new clsCreditNoteYT();
                        clsNote.TransferSplit(false);
                    }
                    clsUnsalebleGoodsReutrnYT clsUnsalb = new clsUnsalebleGoodsReutrnYT();
                    clsUnsalb.TransferSplit();
                    }
                    finally {
                        // Runs even if a transfer throws, so the in-process flag is cleared and
                        // the connection returns to the current year.
                        clsStaticMember.IS_YT_INPROCESS = false;
                        clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                    }
                }

                // Shown after either path completes; the form then closes.
                MessageBox.Show("Breakage/Expiry Transfer To Next Year Successfull.",
                    "Breakage/Expiry Transfer", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }
        private void btnNo_Click(object sender, System.EventArgs e) { this.Close(); }
        private void fmBalanceTransfer_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }
        #region ------------txtDebtor------------
        private void txtDebtor_Enter(object sender, EventArgs e) { txtTransfer.IsRequired = true; }
        private void txtDebtor_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                // The requirement is dropped before Close; txtDebtor_Enter sets it again whenever
                // the box gains focus.
                txtTransfer.IsRequired = false;
                this.Close();
            }
        }
        #endregion
        #region ------------txtTransfer------------
        private void txtTransfer_Validated(object sender, EventArgs e) {
            if (txtTransfer.Text != "") {
                txtTransfer.Text = txtTransfer.Text.ToUpper();
            }
        }
        /// <summary>
        /// Keystroke filtering for the A/T reply is handled by clsGridCellValidation.
        /// </summary>
        private void txtTransfer_KeyPress(object sender, KeyPressEventArgs e) {
            clsGridCellValidation.charValue_AT_KeyPress(sender, e);
        }
        #endregion        
        #endregion
    }
}
