/*
 * A Windows Forms entry screen that records a direct debit note against a creditor party, writing
 * its lines through the DPT object and its header through the DBT object. The constructor builds
 * hidden pop-up panels, and each stage shows the next one. A firm is picked (only when several
 * exist), then local or IGST mode, then date, note number, party and grid lines, helped by a
 * product list and an item detail panel. The Save button opens a transport panel, and leaving its
 * remark box writes the lines, then the header, then offers printing. Shared fields decide the
 * path: IsSave (new or modify), IsIgst (tax columns), IsSaveInProcess (write guard), and objAms,
 * objDbt and objDpt (party, header and line state).
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.CustomControl;

using GstBilling.EntryStaticMember;

namespace GstBilling.Entry
{
    /// <summary>
    /// Also acts as an application-wide message filter, added in the Load handler and removed in
    /// FormClosed, so that arrow and Tab keys can be redirected to the product list while it is
    /// open.
    /// </summary>
    public class fmDirectDebitNote : Form, IMessageFilter
    {
        /// <summary>
        /// Windows key-down message id; PreFilterMessage reacts only to messages with this value.
        /// </summary>
        private const uint WM_KEYDOWN = 0x0100;
        /// <summary>
        /// Helper that owns the grid work: column setup, row calculations, stock updates and
        /// reverts, and moving values between the item detail panel and a grid row.
        /// </summary>
        clsDirectDebitNoteExtension objExt = new clsDirectDebitNoteExtension();
        /// <summary>
        /// Holds the lines read back by fillDptModify when an existing note is opened for
        /// correction.
        /// </summary>
        DataTable dtModify = null;

        /// <summary>
        /// Selected party; ID 0 means no party is chosen, which BtnSave_Click and
        /// textBox_TextChanged both check.
        /// </summary>
        AMS objAms = new AMS();
        PMS objPms = new PMS();
        /// <summary>
        /// Reused for every grid line in memberValDpt, so each row overwrites the fields set by the
        /// row before it.
        /// </summary>
        DPT objDpt = new DPT();
        /// <summary>
        /// Header object whose ID, BILL_NO and F_BILLWHAT are set by many methods in turn; the
        /// print, cancel and delete handlers all act on whatever ID it holds at that moment.
        /// </summary>
        DBT objDbt = new DBT();
        PPT objPpt = new PPT();

        /// <summary>
        /// Set only by BtnExup_Click (true) and BtnLocal_Click (false). It picks IGST or CGST/SGST
        /// columns on save and load, and decides which parties pass the state code check.
        /// </summary>
        bool IsIgst = false;
        /// <summary>
        /// True while a new note is entered, false after Correct loads an existing one. It chooses
        /// SaveDBT or ModifyDBT and blocks refresh and close in modify mode.
        /// </summary>
        bool IsSave = true;
        /// <summary>
        /// Write guard: true from the first remark Leave until clearTxt resets it, so the Save
        /// button and later Leave events do nothing meanwhile.
        /// </summary>
        bool IsSaveInProcess = false;
        /// <summary>
        /// Firm id, taken from the firm list or the single-firm lookup; it is copied into header
        /// and line objects before queries.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// RETWHO is read from the first company on Load and passed to every product list search.
        /// </summary>
        char F_STTYPE, RETWHO;
        char F_BILLTYPE = 'U';
        /// <summary>
        /// Starts as 'U' and is replaced by the local or IGST constant once a state button is
        /// pressed; an existing note whose stored value differs is refused in txtDbNo_Validating.
        /// </summary>
        char F_EXUP_DBT = 'U';
        /// <summary>
        /// Kind marker written to every header query and save, so note numbers, serials and the "?"
        /// list only see notes of this kind.
        /// </summary>
        char F_BILLWHAT_DBT = EntryExupStaticMember.clsDbtEntryMember.F_BILLWHAT_DIRECT_DBNOTE;
        /// <summary>
        /// Set by the print copy buttons and read later when a paper size button calls printBill.
        /// </summary>
        int noOfPrintCopy = 1;

        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucInteraVsInterState pnlStateSelction;
        ucPartyListSimple pnlPartyList;
        ucDebitNoteItemDetail pnlItemDetail;
        ucProductListStock pnlProductList;
        ucDirectDebitNoteTransportDetails pnlTrnsportDetail;
        ucAlreadyExitsCommanPnl2 pnlAlreadyExits;
        ucSaleBillAlreadyExitsPnl ucBillExitsBillNo;
        ucPurchaseCurrentItemAmount pnlCurrentItemTotAmt;
        UcCommon.ucPaperSize pnlPaperSize;
        UserControlAlreadyExits.ucPrintAndPdfOnly ucPrintPnl;
        UcCommon.ucEscapeFromEnterModePnl pnlEsceEnterMode;

        private IContainer components = null;
        private Panel panel1;
        private ucSavePanel1 pnlSave;
        private ucTotalItemPnl pnlTotalItem;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private AlfaCharTxtBox txtDbNo;
        private AlfaCharTxtBox txtPartyName;
        private Label label6;
        private Label label1;
        private Label label3;
        private MaskedDate dtDate;
        private Label label5;
        private Label lblLastSerialNo;
        private ListView listQuestion;

        /// <summary>
        /// Each pop-up panel is created, centred on the form, added to Controls, hidden and wired.
        /// The firm or state panel is then shown first, and the Load handler disables everything
        /// else.
        /// </summary>
        public fmDirectDebitNote()
        {
            InitializeComponent();
            // Counts open instances of this screen; FormClosed decrements it.
            EntryStaticMember.clsMdiStatic.DIRECT_DEBIT_NOTE_OPEN_CNT++;
            pnlSave.BtnSave.Click += BtnSave_Click;
            pnlSave.BtnRefresh.Click += BtnRefresh_Click;
            pnlSave.BtnClose.Click += BtnClose_Click;

            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Direct Debit Note To Party";

            pnlStateSelction = new ucInteraVsInterState();
            // Centring formula: with the form 1016 wide and a panel 400 wide, X = (1016 - 400) / 2
            // = 308; Y is worked out the same way from heights.
            pnlStateSelction.Location = new Point((Width - pnlStateSelction.Width) / 2, (Height - pnlStateSelction.Height) / 2);
            Controls.Add(pnlStateSelction);
            pnlStateSelction.Hide();
            pnlStateSelction.VisibleChanged += pnlStateSelction_VisibleChanged;
            pnlStateSelction.BtnLocal.Click += BtnLocal_Click;
            pnlStateSelction.BtnExup.Click += BtnExup_Click;

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            pnlItemDetail = new ucDebitNoteItemDetail();
            // Only the width is fixed here; the location is set each time a qnt cell begins
            // editing.
            pnlItemDetail.Width = gridMain.Width;
            Controls.Add(pnlItemDetail);
            pnlItemDetail.VisibleChanged += pnlItemDetail_VisibleChanged;
            // Leaving the trade box is the last step of item entry and hands the panel's values to
            // the grid through onFooterComplete.
            pnlItemDetail.TxtTrade.Leave += TxtTrade_Leave;
            pnlItemDetail.Hide();

            pnlProductList = new ucProductListStock();
            // Almost full-form width: 1016 - 40 = 976 wide and 250 tall, then centred.
            // CellBeginEdit moves it beside the edited cell.
            pnlProductList.Width = Width - 40;
            pnlProductList.Height = 250;
            pnlProductList.Location = new Point((Width - pnlProductList.Width) / 2, (Height - pnlProductList.Height) / 2);
            Controls.Add(pnlProductList);
            pnlProductList.ctr = gridMain;
            pnlProductList.Hide();
            // Tab or double-click on a product row both end in onProductSelect.
            pnlProductList.GridSaleItem.KeyDown += GridSaleItem_KeyDown;
            pnlProductList.GridSaleItem.CellMouseDoubleClick += GridSaleItem_CellMouseDoubleClick;

            pnlTrnsportDetail = new ucDirectDebitNoteTransportDetails();
            pnlTrnsportDetail.Location = new Point((Width - pnlTrnsportDetail.Width) / 2, (Height - pnlTrnsportDetail.Height) / 2);
            Controls.Add(pnlTrnsportDetail);
            pnlTrnsportDetail.Hide();
            pnlTrnsportDetail.KeyDown += pnlTrnsportDetail_KeyDown;
            // This Leave handler is where the note is written; see TxtRemark_Leave.
            pnlTrnsportDetail.TxtRemark.Leave += TxtRemark_Leave;

            pnlAlreadyExits = new ucAlreadyExitsCommanPnl2();
            pnlAlreadyExits.Title = "Debit Note No. Already Exits.";
            pnlAlreadyExits.Location = new Point((Width - pnlAlreadyExits.Width) / 2, (Height - pnlAlreadyExits.Height) / 2);
            Controls.Add(pnlAlreadyExits);
            pnlAlreadyExits.BtnCorrect.Click += BtnCorrect_Click;
            pnlAlreadyExits.BtnCancel.Click += BtnCancel_Click;
            pnlAlreadyExits.BtnDelete.Click += BtnDelete_Click;
            pnlAlreadyExits.BtnClose.Click += AlreadyExitst_BtnClose_Click;

            // With more than one firm row the user must pick a firm first. Otherwise the single
            // firm's id and state type are read here and the local/IGST choice opens at once.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
                pnlStateSelction.Show();
                pnlStateSelction.BringToFront();
            }

            pnlCurrentItemTotAmt = new ucPurchaseCurrentItemAmount();
            Controls.Add(pnlCurrentItemTotAmt);
            pnlCurrentItemTotAmt.Hide();
            // Places the running item amount panel in the grid's bottom-right corner: grid at
            // (5,108) sized 1007x474 gives X = 1012 - panel width and Y = 582 - panel height.
            pnlCurrentItemTotAmt.Location = new Point(gridMain.Location.X + gridMain.Width - pnlCurrentItemTotAmt.Width, gridMain.Location.Y + gridMain.Height - pnlCurrentItemTotAmt.Height);
            pnlCurrentItemTotAmt.Location = new Point(gridMain.Location.X + gridMain.Width - pnlCurrentItemTotAmt.Width, gridMain.Location.Y + gridMain.Height - pnlCurrentItemTotAmt.Height);

            ucPrintPnl = new UserControlAlreadyExits.ucPrintAndPdfOnly();
            ucPrintPnl.Location = new Point((Width - ucPrintPnl.Width) / 2, (Height - ucPrintPnl.Height) / 2);
            Controls.Add(ucPrintPnl);
            ucPrintPnl.Hide();
            ucPrintPnl.BtnPrintPnlNotPrint.Click += BtnPrintPnlNotPrint_Click;
            ucPrintPnl.BtnPrintPnlPrintOne.Click += BtnPrintPnlPrintOne_Click;
            ucPrintPnl.BtnPrintPnlPrintTwo.Click += BtnPrintPnlPrintTwo_Click;
            ucPrintPnl.BtnPrintPnlPrintThree.Click += BtnPrintPnlPrintThree_Click;
            ucPrintPnl.BtnSaveToDrive.Click += BtnSaveToDrive_Click;

            pnlPaperSize = new UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            pnlPaperSize.Btn6Inch.Click += Btn6Inch_Click;
            pnlPaperSize.Btn8Inch.Click += Btn8Inch_Click;
            pnlPaperSize.Btn12Inch.Click += Btn12Inch_Click;

            ucBillExitsBillNo = new ucSaleBillAlreadyExitsPnl();
            ucBillExitsBillNo.Location = new Point((Width - ucBillExitsBillNo.Width) / 2, (Height - ucBillExitsBillNo.Height) / 2);
            Controls.Add(ucBillExitsBillNo);
            ucBillExitsBillNo.Hide();
            ucBillExitsBillNo.BtnClose.Click += AlreadyExitstBillNo_BtnClose_Click;
            ucBillExitsBillNo.BtnPrint.Click += BtnPrint_Click;

            pnlEsceEnterMode = new UcCommon.ucEscapeFromEnterModePnl();
            pnlEsceEnterMode.Location = new Point((Width - pnlEsceEnterMode.Width) / 2, (Height - pnlEsceEnterMode.Height) / 2);
            Controls.Add(pnlEsceEnterMode);
            pnlEsceEnterMode.Hide();
            pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += BtnNoEscpeFromEntering_Click;
            pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += BtnYesEscpeFromEntering_Click;

            clsAutoComplete acp = new clsAutoComplete();
            // Attaches transporter suggestions to the transport text box.
            acp.dbt_Transporter(pnlTrnsportDetail.TxtTransport);

            // The saved-note list stays hidden until "?" is typed in the note number box.
            listQuestion.Hide();

        }
        /// <summary>
        /// Confirmed exit from line entry: stock changes made by the grid rows are reverted before
        /// clearTxt empties the grid, because once the rows are gone there is nothing to revert.
        /// </summary>
        private void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            objExt.revertStockOnReferesh(gridMain);
            clearTxt();
            pnlEsceEnterMode.Hide();
        }
        /// <summary>
        /// Declined exit: the panel closes and entry continues in the grid.
        /// </summary>
        private void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            pnlEsceEnterMode.Hide();
            gridMain.Focus();
        }
        private void AlreadyExitstBillNo_BtnClose_Click(object sender, EventArgs e)
        {
            ucBillExitsBillNo.Hide();
            this.Enable(true);
            txtDbNo.Focus();
        }
        /// <summary>
        /// Print button of the cancelled-note panel. A cancelled note can only be reprinted: it
        /// fixes three copies and opens the paper size choice. With no printer it clears the
        /// screen.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            if (AppClass.clsPrintingComponent.IsRpcAvilable())
            {
                ucBillExitsBillNo.Hide();
                noOfPrintCopy = 3;
                ucPrintPnl.Hide();
                pnlPaperSize.Enable(true);
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clearTxt();
            }
        }
        /// <summary>
        /// Cancels the note whose ID was found during note number validation, then resets the
        /// screen after confirmation; No is the default button.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Are You Sure Want To Cancel?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                objExt.cancelInvoice(objDbt.ID);
                clearTxt();
            }
        }
        /// <summary>
        /// When the detail panel opens, the product list is hidden and a committed row ("ok" set)
        /// is copied into the panel for editing; a fresh row leaves the panel as it is.
        /// </summary>
        private void pnlItemDetail_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlItemDetail.Visible)
            {
                pnlProductList.Hide();
                DataGridViewRow r = gridMain.CurrentRow;
                if (r != null && r.Cells["ok"].Value != null)
                {
                    objExt.getItemDetailFromGrid(pnlItemDetail, r);
                }
            }
        }
        /// <summary>
        /// Deletes the note found during number validation, after the same confirmation as cancel.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Are You Sure Want To Delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (r == DialogResult.Yes)
            {
                objExt.deleteInvoice(objDbt.ID);
                clearTxt();
            }
        }
        /// <summary>
        /// Switches to modify mode: IsSave becomes false, the stored header and lines are loaded,
        /// and the number box is locked so the note being edited cannot change its number. The
        /// remaining areas are then enabled again.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            IsSave = false;
            fillGridModifyMain();
            pnlAlreadyExits.Hide();
            gridMain.PerformLayout();
            pnlHead2.Enable(true);
            dtDate.Focus();
            txtDbNo.Enable(false);
            pnlProductList.Enable(true);
            pnlItemDetail.Enable(true);
            panel1.Enable(true);
            ucHeader.Enable(true);
            pnlCurrentItemTotAmt.Enable(true);
        }
        /// <summary>
        /// Dismisses the already-exists panel without loading the note and returns to the number
        /// box.
        /// </summary>
        private void AlreadyExitst_BtnClose_Click(object sender, EventArgs e)
        {
            pnlAlreadyExits.Hide();
            this.Enable(true);
            txtDbNo.Focus();
        }
        /// <summary>
        /// Leaving the remark box is where the note is actually written. The transport panel
        /// closes, the lines are saved, then the header, then the print choice appears.
        /// IsSaveInProcess stops a second Leave from writing the same note twice, and after a write
        /// only clearTxt resets it. Moving back with Shift+Tab does not write.
        /// </summary>
        private void TxtRemark_Leave(object sender, EventArgs e)
        {
            if (!IsSaveInProcess && (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
            {
                IsSaveInProcess = true;
                pnlTrnsportDetail.Hide();
                memberValDpt();
                memberValDbt();
                showPrintPnl();
            }
        }
        /// <summary>
        /// Escape leaves the transport panel without saving. The flag is raised around Hide because
        /// hiding can move focus out of the remark box and raise its Leave, which would otherwise
        /// write the note.
        /// </summary>
        private void pnlTrnsportDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Enable(true);
                IsSaveInProcess = true;
                pnlTrnsportDetail.Hide();
                gridMain.Focus();
                IsSaveInProcess = false;
            }
        }
        /// <summary>
        /// Checks run in order: note number, chosen party (ID not 0), party text, at least one row,
        /// and a non-zero total quantity. Each failure focuses the field and returns. Passing all
        /// of them writes nothing yet; it only opens the transport panel, whose remark box starts
        /// the write.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!IsSaveInProcess)
            {
                if (string.IsNullOrEmpty(txtDbNo.Text))
                {
                    txtDbNo.Focus();
                    IsSaveInProcess = false;
                    return;
                }
                if (objAms.ID == 0)
                {
                    txtPartyName.Focus();
                    IsSaveInProcess = false;
                    return;
                }
                if (string.IsNullOrEmpty(txtPartyName.Text))
                {
                    txtPartyName.Focus();
                    IsSaveInProcess = false;
                    return;
                }
                if (gridMain.Rows.Count == 0)
                {
                    gridMain.Focus();
                    IsSaveInProcess = false;
                    return;
                }
                if (objExt.getQuantityTotal(gridMain) == 0)
                {
                    gridMain.Focus();
                    IsSaveInProcess = false;
                    return;
                }
                // Commits any cell still being edited so its value is in the grid before the rows
                // are read.
                gridMain.EndEdit();
                this.Enable(false);
                pnlTrnsportDetail.Show();
                pnlTrnsportDetail.BringToFront();
                pnlTrnsportDetail.Enable(true);
                pnlTrnsportDetail.TxtGrNo.Focus();
            }
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Allowed only for a new note: grid stock changes are reverted before clearing. In modify
        /// mode the user is told to save instead.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            if (IsSave)
            {
                objExt.revertStockOnReferesh(gridMain);
                clearTxt();
            }
            else
            {
                MessageBox.Show("You Are In Edit Mode. Please Save First.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void TxtRemark_Validating(object sender, CancelEventArgs e)
        {
        }
         

        #region PartyList
        /// <summary>
        /// Loads the chosen party and shows name and address. Its state is compared with the firm's
        /// state code. A same-state party is allowed only in local mode and a different-state party
        /// only in IGST mode; otherwise the choice is rejected. On success the grid opens with one
        /// empty row.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            pnlHead2.Enable(false);
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;

            if (clsStaticMember.getStateCodeById(objAms.STATE_CD) == AppClass.clsStaticMember.STATE_CODE)
            {
                if (IsIgst)
                {
                    statCodeNotMatched();
                    return;
                }
            }
            else
            {
                if (!IsIgst)
                {
                    statCodeNotMatched();
                    return;
                }
            }
            pnlHead2.Enable(false);
            gridMain.Enable(true);
            gridMain.Rows.Add();
        }
        /// <summary>
        /// Resets the party id to 0 so saving stays blocked until another party is chosen. Rows are
        /// cleared only for a new note, so lines loaded for correction are kept.
        /// </summary>
        private void statCodeNotMatched()
        {
            MessageBox.Show("State Code Not Matched. Select Party Again.", "Purchase", MessageBoxButtons.OK, MessageBoxIcon.Error);
            objAms.ID = 0;
            pnlHead2.Enable(true);
            gridMain.ClearSelection();
            if (IsSave)
            {
                gridMain.Rows.Clear();
            }
            txtPartyName.Clear();
            txtPartyName.Focus();
        }
        #endregion
        #region Exup

        /// <summary>
        /// IGST mode: stores the IGST marker, tells the item detail panel, copies firm ids into
        /// both header and line objects, and shows the last note number.
        /// </summary>
        private void BtnExup_Click(object sender, EventArgs e)
        {
            F_EXUP_DBT = EntryExupStaticMember.clsDbtEntryMember.F_EXUP_IGST;
            IsIgst = true;
            pnlStateSelction.Hide();
            this.Enable(true);
            dtDate.Focus();
            pnlItemDetail.IsIgst = IsIgst;
            DefaultMemberSet();
            showLastDebitNote();
        }
        /// <summary>
        /// Copies company and firm ids into the header and line objects; both are needed before any
        /// serial or line query.
        /// </summary>
        private void DefaultMemberSet()
        {
            objDbt.M_ID = AppClass.clsStaticMember.M_ID;
            objDbt.BNAME_ID = BNAME_ID;
            objDpt.M_ID = AppClass.clsStaticMember.M_ID;
            objDpt.BNAME_ID = BNAME_ID;
        }
        /// <summary>
        /// Local mode, the same steps as BtnExup_Click with the local marker and IsIgst false.
        /// </summary>
        private void BtnLocal_Click(object sender, EventArgs e)
        {
            F_EXUP_DBT = EntryExupStaticMember.clsDbtEntryMember.F_EXUP_LOCAL;
            IsIgst = false;
            pnlStateSelction.Hide();
            this.Enable(true);
            dtDate.Focus();
            pnlItemDetail.IsIgst = IsIgst;
            DefaultMemberSet();
            showLastDebitNote();
        }
        void pnlStateSelction_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlStateSelction.Visible)
            {
                pnlStateSelction.BtnLocal.Focus();
            }
        }
        /// <summary>
        /// Sets the header keys, then, unless no note of this kind exists yet, loads the serial
        /// into BILL_NO and shows the highest note number in the label. On a first entry the label
        /// keeps its previous text.
        /// </summary>
        private void showLastDebitNote()
        {
            objDbt.BNAME_ID = BNAME_ID;
            objDbt.M_ID = AppClass.clsStaticMember.M_ID;
            objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
            if (!objDbt.IsDirectDebitNoteFirstEntry())
            {
                objDbt.BILL_NO = objDbt.getDirectDebitNoteSerial();
                lblLastSerialNo.Text = objDbt.getMaxBillNo();
            }
        }
        /// <summary>
        /// Adds the firm name to the title and keeps its id and state type, then shows the
        /// local/IGST choice with only that panel enabled.
        /// </summary>
        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            pnlStateSelction.Show();
            pnlStateSelction.BringToFront();
            this.Enable(false);
            pnlStateSelction.Enable(true);
            pnlStateSelction.BtnLocal.Focus();
        }
        #endregion
        #region Print
        /// <summary>
        /// Opens after a write with "not print" focused; every choice on it ends in clearTxt.
        /// </summary>
        private void showPrintPnl()
        {
            ucPrintPnl.Enable(true);
            ucPrintPnl.Show();
            ucPrintPnl.BringToFront();
            ucPrintPnl.BtnPrintPnlNotPrint.Focus();
        }
        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            ucPrintPnl.Hide();
            clearTxt();
        }
        /// <summary>
        /// Three copies; the printer check runs before the paper size panel opens. If it fails, a
        /// message is shown and the print panel stays open.
        /// </summary>
        private void BtnPrintPnlPrintThree_Click(object sender, EventArgs e)
        {
            if (AppClass.clsPrintingComponent.IsRpcAvilable())
            {
                noOfPrintCopy = 3;
                ucPrintPnl.Hide();
                pnlPaperSize.Enable(true);
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Two copies, with the same printer check as the three-copy button.
        /// </summary>
        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            if (AppClass.clsPrintingComponent.IsRpcAvilable())
            {
                noOfPrintCopy = 2;
                ucPrintPnl.Hide();
                pnlPaperSize.Enable(true);
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// One copy; goes straight to the paper size panel.
        /// </summary>
        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            noOfPrintCopy = 1;
            pnlPaperSize.Enable(true);
            ucPrintPnl.Hide();
            pnlPaperSize.Show();
            pnlPaperSize.BringToFront();
            pnlPaperSize.Btn6Inch.Focus();
        }
        /// <summary>
        /// Builds the note's print output at size 12 and saves it to the chosen PDF file. The
        /// screen is cleared whether the dialog was confirmed or cancelled.
        /// </summary>
        private void BtnSaveToDrive_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveJioCsv = new SaveFileDialog();
            saveJioCsv.Filter = clsFileFilter.PdfFile;
            if (saveJioCsv.ShowDialog() == DialogResult.OK)
            {
                AppClass.clsSaveFiles.savePdf(new Printing.Entry.clsDirectDebitNotePrint().genratePrn(objDbt.ID,12),saveJioCsv.FileName);
            }
            clearTxt();
        }
        private void BtnSeeScreen_Click(object sender, EventArgs e)
        {
            ucPrintPnl.Hide();
            clearTxt();
        }
        /// <summary>
        /// Prints the saved note at size 12 with the chosen copy count, then clears for the next
        /// note.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12, noOfPrintCopy);
            clearTxt();
        }
        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8, noOfPrintCopy);
            clearTxt();
        }
        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6, noOfPrintCopy);
            clearTxt();
        }
        /// <summary>
        /// Prints by note ID, so objDbt.ID must still hold the note just written or found.
        /// </summary>
        private void printBill(int paperSize, int noOfCopy)
        {
            new Printing.Entry.clsDirectDebitNotePrint().printToPrinter(objDbt.ID,paperSize, noOfCopy);
        }
        #endregion
        /// <summary>
        /// Five columns matching the fields added in txtDbNo_Validating: serial, number, date,
        /// party address and amount.
        /// </summary>
        private void listCol()
        {
            listQuestion.Columns.Add("Sl.", 60, HorizontalAlignment.Right);
            listQuestion.Columns.Add("Db.No.", 110);
            listQuestion.Columns.Add("Date", 150);
            listQuestion.Columns.Add("Party Name/Address", 490);
            listQuestion.Columns.Add("Amount", 130,HorizontalAlignment.Right);
        }
        /// <summary>
        /// Order matters: list columns, product search setting, message filter, then grid columns.
        /// Afterwards the form is disabled and only the pop-up showing first is enabled. Any error
        /// is shown in a message box.
        /// </summary>
        private void fmDirectDebitNote_Load(object sender, EventArgs e)
        {
            try
            {
                listCol();
                RETWHO = clsStaticMember.getF_RETWHO_FIRST_COMP();
                Application.AddMessageFilter(this);
                objExt.gridColumn(gridMain);
                if (pnlFirmList != null && pnlFirmList.Visible)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                }
                else
                {
                    this.Enable(false);
                    pnlStateSelction.Enable(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Each change searches all creditors for the typed text; clearing the box hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_CREDTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }
        /// <summary>
        /// Down moves into the list. Escape first closes an open list; a second Escape lifts the
        /// required flag and goes back to the date so the box can be left empty.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
                else
                {
                    txtPartyName.IsRequired = false;
                    dtDate.Focus();
                }
            }
        }
        /// <summary>
        /// Colours the cell being edited. For pname the product list is moved next to the cell; for
        /// qnt the item detail panel is placed at the grid's left edge. Example: cell Y 100 and
        /// panel height 250 give 350, under 434, so the panel goes to Y 100 + 134 = 234. Larger
        /// values place it above the cell instead.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
            string columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "pname")
            {
                Rectangle cellRectangle = gridMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                if (cellRectangle.Y + pnlProductList.Height < 434)
                {
                    pnlProductList.Location = new Point(cellRectangle.Location.X + 5, cellRectangle.Location.Y + 134);
                }
                else
                {
                    pnlProductList.Location = new Point(cellRectangle.Location.X + 5, cellRectangle.Y - (pnlProductList.Height) + 108);
                }
                pnlItemDetail.Hide();
            }
            else if (columnName == "qnt")
            {
                Rectangle cellRectangle = gridMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                if (cellRectangle.Y + pnlItemDetail.Height < 434)
                {
                    pnlItemDetail.Location = new Point(gridMain.Location.X, cellRectangle.Location.Y + 134);
                }
                else
                {
                    pnlItemDetail.Location = new Point(gridMain.Location.X, cellRectangle.Y - pnlItemDetail.Height + 108);
                }
                pnlItemDetail.Show();
                pnlItemDetail.BringToFront();
            }
        }
        /// <summary>
        /// Changes to aqnt, pdeal, dis1 or dis2 recalculate every row and refresh the item count.
        /// Ending an edit in the first column while the list is open moves focus to the list.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = gridMain.CurrentRow;
            string nameOfCell = gridMain.Columns[e.ColumnIndex].Name;
            row.Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            row.Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;
            if (e.ColumnIndex == 0 && pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
            if (nameOfCell == "aqnt" || nameOfCell == "pdeal" || nameOfCell == "dis1" || nameOfCell == "dis2")
            {
                objExt.gridCalculation(gridMain, IsIgst);
                showGrandTotal();
            }
        }
        /// <summary>
        /// Until a product is chosen (pmsid empty), the quantity, deal, discount and MRP cells are
        /// read-only, so only the name can be typed. Editable cells in the listed columns start
        /// editing on entry. Read-only rows switch to whole-row selection.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = gridMain.Columns[e.ColumnIndex].Name;
            DataGridViewRow row = gridMain.Rows[e.RowIndex];
            if (!row.ReadOnly)
            {
                if (row.Cells["pmsid"].Value == null)
                {
                    row.Cells["qnt"].ReadOnly = true;
                    row.Cells["pdeal"].ReadOnly = true;
                    row.Cells["dis1"].ReadOnly = true;
                    row.Cells["dis2"].ReadOnly = true;
                    row.Cells["mrp"].ReadOnly = true;
                }
                else
                {
                    row.Cells["qnt"].ReadOnly = false;
                    row.Cells["pdeal"].ReadOnly = false;
                    row.Cells["dis1"].ReadOnly = false;
                    row.Cells["dis2"].ReadOnly = false;
                    row.Cells["mrp"].ReadOnly = false;
                }
            }
            try
            {
                if (!gridMain.Rows[e.RowIndex].ReadOnly)
                {
                    if (columnName == "pname" || columnName == "qnt" || columnName == "aqnt" || columnName == "pdeal" || columnName == "dis1" || columnName == "dis2" || columnName == "mrp")
                    {
                        if (!gridMain.CurrentCell.ReadOnly)
                        {
                            gridMain.BeginEdit(true);
                        }
                    }
                }
            }
            catch { }

            if (gridMain.Rows[e.RowIndex].ReadOnly)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }
        /// <summary>
        /// For pname, qnt and aqnt an empty value keeps the user in the cell. A qnt value on a row
        /// that has recsto updates stock. A name with no visible product list means no product
        /// matched, so the cell is refused with a message.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            DataGridViewRow row = gridMain.CurrentRow;
            if (colName == "pname" || colName == "qnt" || colName == "aqnt")
            {
                if (gridMain.IsCurrentCellInEditMode && !gridMain.CurrentCell.ReadOnly)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                    }
                    else
                    {
                        if (colName == "qnt")
                        {
                            if (row.Cells["recsto"].Value != null)
                            {
                                objExt.updateStock(gridMain, e);
                            }
                        }
                        else if (colName == "pname")
                        {
                            if (!pnlProductList.Visible)
                            {
                                gridMain.BeginEdit(true);
                                e.Cancel = true;
                                this.ShowMessage("No Item Found By Given Name.");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The grid reuses its editing TextBox, so each handler is removed before it is added,
        /// keeping one subscription instead of one per edit.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.TextChanged -= new EventHandler(textBox_TextChanged);
                tb.TextChanged += new EventHandler(textBox_TextChanged);
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }
        /// <summary>
        /// Live product search while typing in the first column, allowed only after a party is
        /// chosen. An empty name hides the list. Exceptions here are ignored.
        /// </summary>
        void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if ( gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    if (objAms.ID != 0)
                    {
                        if (gridMain.CurrentCell.ColumnIndex == 0)
                        {
                            var name = ((TextBox)sender).Text.Trim();
                            if (name != "")
                            {
                                pnlProductList.fillList(name, "N",RETWHO,0);
                                pnlProductList.BringToFront();
                            }
                            else
                            {
                                pnlProductList.Hide();
                            }
                        }
                    }
                    else
                    {
                        this.ShowMessage("Please Fill Party First.");
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Numeric-only typing for quantity, aqnt, discounts and MRP; pdeal is not in the list, so
        /// free text can be typed there.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "qnt" || colName == "aqnt" || colName == "dis1" || colName == "dis2" || colName == "mrp")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }
        /// <summary>
        /// Shows the item count from the helper; it is called after edits and each added row.
        /// </summary>
        private void showGrandTotal()
        {
            pnlTotalItem.LblTotalItem.Text = objExt.getItemCount(gridMain).ToString();
            pnlTotalItem.Enable(true);
        }
        /// <summary>
        /// Escape closes the item detail panel first; with it closed, a new note not in cell edit
        /// asks whether to abandon entry. Tab on a row with a product opens item detail. In pname,
        /// arrows and Enter move into an open product list. Exceptions, such as a missing current
        /// row, are ignored.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (pnlItemDetail.Visible)
                    {
                        pnlItemDetail.Hide();
                    }
                    else
                    {
                        if (IsSave)
                        {
                            if (!gridMain.CurrentCell.IsInEditMode)
                            {
                                pnlEsceEnterMode.Enable(true);
                                pnlEsceEnterMode.Show();
                                pnlEsceEnterMode.BringToFront();
                                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
                            }
                        }
                    }
                }
                if (gridMain.CurrentRow.Cells["pmsid"].Value != null)
                {
                    if (e.KeyCode == Keys.Tab && !pnlItemDetail.Visible)
                    {
                        pnlItemDetail.Show();
                        pnlItemDetail.BringToFront();
                    }
                }

                if (gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        if (pnlProductList.Visible)
                        {
                            pnlProductList.Focus();
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (pnlProductList.Visible)
                        {
                            pnlProductList.Focus();
                        }
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        if (pnlProductList.Visible)
                        {
                            pnlProductList.Focus();
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        if (pnlProductList.Visible)
                        {
                            pnlProductList.Focus();
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        if (pnlProductList.Visible)
                        {
                            pnlProductList.Focus();
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        if (pnlProductList.Visible)
                        {
                            pnlProductList.Hide();
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// While item detail is open, focus is pulled back to its batch box.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (pnlItemDetail.Visible)
            {
                pnlItemDetail.TxtBatch.Focus();
                gridMain.ClearSelection();
            }
        }
        /// <summary>
        /// Grid handlers are detached while stored rows are added, so edit, validation and key
        /// logic do not run on rows filled by code. The header is filled before the lines because
        /// the line query reads the number, date and party it sets.
        /// </summary>
        void fillGridModifyMain()
        {
            removeGridMainEvents();
            objDbt.GetDBTDetailByID();
            fillDbtModify();
            fillDptModify();
            addGridMainEvents();
        }
        /// <summary>
        /// Copies stored header values into the screen. A GR number or case count of 0 is left
        /// blank, and the GR date is set only when stored.
        /// </summary>
        void fillDbtModify()
        {
            dtDate.Value = objDbt.F_DATE;
            txtDbNo.Text = objDbt.BILL_NO;
            objAms.ID = objDbt.AMS_ID.Value;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            if (objDbt.F_GRNO.HasValue && objDbt.F_GRNO.Value > 0)
            {
                pnlTrnsportDetail.TxtGrNo.Text = objDbt.F_GRNO.ToString();
            }
            if (objDbt.F_GRDT.HasValue)
            {
                pnlTrnsportDetail.DtGrDate.Value = objDbt.F_GRDT.Value;
            }
            if (objDbt.F_NOOFCASE.HasValue && objDbt.F_NOOFCASE.Value > 0)
            {
                pnlTrnsportDetail.TxtNoOfCase.Text = objDbt.F_NOOFCASE.ToString();
            }
            pnlTrnsportDetail.TxtTransport.Text = objDbt.F_TRANSP;
            pnlTrnsportDetail.TxtRemark.Text =  objDbt.F_REMARK;
        }
        /// <summary>
        /// Reloads the lines by company, firm, number, date and party. Each becomes a locked row
        /// marked "ok" with its dptId, so a later save modifies it instead of inserting. One empty
        /// row is added after them for new lines.
        /// </summary>
        void fillDptModify()
        {
            gridMain.Rows.Clear();
            objDpt.M_ID = AppClass.clsStaticMember.M_ID;
            objDpt.BNAME_ID = BNAME_ID;
            objDpt.BILL_NO = txtDbNo.Text;
            objDpt.F_DATE = dtDate.Value.Date;
            objDpt.AMS_ID = objAms.ID;
            dtModify = objDpt.SelectAllDPTByBillNo();
            if (dtModify.Rows.Count > 0)
            {
                DataRow r;
                for (int i = 0; i < dtModify.Rows.Count; i++)
                {
                    r = dtModify.Rows[i];
                    gridMain.Rows.Add();
                    DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                    row.Cells["pname"].Value = r["P_NAME"];
                    row.Cells["pack"].Value = r["P_PACKING"];
                    row.Cells["pmsid"].Value = r["PMS_ID"];
                    row.Cells["mrp"].Value = r["F_MRP"];
                    row.Cells["trade"].Value = r["F_TRADE"];
                    row.Cells["exp"].Value = r["F_EXPDT"];
                    row.Cells["nr"].Value = r["F_NORMAL"];
                    row.Cells["qnt"].Value = r["P_QNT"];
                    row.Cells["stRate"].Value = r["F_STRATE"];
                    row.Cells["pdeal"].Value = r["F_PDEAL"];
                    row.Cells["batNo"].Value = r["BAT_NO"];
                    row.Cells["dis1"].Value = r["F_DIS_BEF"];
                    row.Cells["dis2"].Value = r["F_DIS_AFT"];
                    row.Cells["amt"].Value = r["AMOUNT"];
                    row.Cells["aqnt"].Value = r["F_CSTRATE"];
                    row.Cells["recsto"].Value = r["F_RECSTO"];
                    row.Cells["invNo"].Value = r["F_INVOICE"];
                    // Stored invoice dates are parsed in American order and shown as dd/MM/yyyy,
                    // the form memberValDpt later reads back in British order.
                    row.Cells["invDt"].Value = AppClass.clsDate.getDateFormStr_American(r["F_INVDT"].ToString()).ToString("dd/MM/yyyy");
                    row.Cells["nr"].Value = r["F_NORMAL"] == DBNull.Value ? "N" : r["F_NORMAL"];
                    row.Cells["cgst"].Value = r["F_CGSTRATE"];
                    row.Cells["sgst"].Value = r["F_SGSTRATE"];
                    row.Cells["amtAfterDis1"].Value = r["F_CGSTAMT"];
                    row.Cells["amtCgst"].Value = r["F_CGST"];
                    row.Cells["amtSgst"].Value = r["F_SGST"];
                    // In IGST mode amtAfterDis1 is overwritten with the IGST taxable amount;
                    // otherwise it keeps the CGST one.
                    if (IsIgst)
                    {
                        row.Cells["igst"].Value = r["F_IGSTRATE"];
                        row.Cells["amtAfterDis1"].Value = r["F_IGSTAMT"];
                        row.Cells["amtIgst"].Value = r["F_IGST"];
                    }
                    row.Cells["ok"].Value = "1";
                    row.Cells["dptId"].Value = r["ID"];
                    // lqnt keeps the quantity as loaded, next to the editable qnt.
                    row.Cells["lqnt"].Value = r["P_QNT"];
                    row.Cells["hsn"].Value = r["F_HSN"];
                    row.ReadOnly = true;
                }
                gridMain.PerformLayout();
                gridMain.Rows.Add();
            }
        }
        void removeGridMainEvents()
        {
            gridMain.CellBeginEdit -= new DataGridViewCellCancelEventHandler(gridMain_CellBeginEdit);
            gridMain.CellEndEdit -= new DataGridViewCellEventHandler(gridMain_CellEndEdit);
            gridMain.CellEnter -= new DataGridViewCellEventHandler(gridMain_CellEnter);
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            gridMain.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(gridMain_EditingControlShowing);
            gridMain.KeyDown -= new KeyEventHandler(gridMain_KeyDown);
        }
        void addGridMainEvents()
        {
            gridMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(gridMain_CellBeginEdit);
            gridMain.CellEndEdit += new DataGridViewCellEventHandler(gridMain_CellEndEdit);
            gridMain.CellEnter += new DataGridViewCellEventHandler(gridMain_CellEnter);
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            gridMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(gridMain_EditingControlShowing);
            gridMain.KeyDown += new KeyEventHandler(gridMain_KeyDown);
        }
        /// <summary>
        /// Rows without "ok" or qnt, such as the trailing empty row, are skipped. A stored line
        /// (has dptId) whose quantity is 0 or less is deleted. Every other row is copied into
        /// objDpt and saved if new or modified if stored.
        /// </summary>
        void memberValDpt()
        {
            DataGridViewRow r;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                r = gridMain.Rows[i];
                if (r.Cells["ok"].Value != null && r.Cells["qnt"].Value != null)
                {
                    objDpt.F_DATE = dtDate.Value.Date;

                    objDpt.BILL_NO = txtDbNo.Text;
                    objDpt.PMS_ID = Convert.ToInt32(r.Cells["pmsid"].Value);
                    objDpt.F_MRP = r.Cells["mrp"].Value == null ? 0 : Convert.ToDecimal(r.Cells["mrp"].Value);
                    objDpt.F_TRADE = r.Cells["trade"].Value == null ? 0 : Convert.ToDecimal(r.Cells["trade"].Value);
                    objDpt.F_EXPDT = r.Cells["exp"].Value == null ? "" : Convert.ToString(r.Cells["exp"].Value);
                    objDpt.P_QNT = r.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(r.Cells["qnt"].Value);

                    if (objDpt.P_QNT <= 0 && r.Cells["dptId"].Value != null)
                    {
                        objDpt.ID = Convert.ToInt32(r.Cells["dptId"].Value);
                        objDpt.DeleteDPT();
                    }
                    else
                    {
                        objDpt.F_STRATE = r.Cells["stRate"].Value == null ? 0 : Convert.ToDecimal(r.Cells["stRate"].Value);
                        objDpt.F_PDEAL = (r.Cells["pdeal"].Value == DBNull.Value) ? "" : Convert.ToString(r.Cells["pdeal"].Value);
                        objDpt.BAT_NO = r.Cells["batNo"].Value == null ? "" : Convert.ToString(r.Cells["batNo"].Value);
                        objDpt.AMS_ID = objAms.ID;
                        objDpt.F_DIS_BEF = r.Cells["dis1"].Value == null ? 0 : Convert.ToDecimal(r.Cells["dis1"].Value);
                        objDpt.F_DIS_AFT = r.Cells["dis2"].Value == null ? 0 : Convert.ToDecimal(r.Cells["dis2"].Value);
                        objDpt.AMOUNT = r.Cells["amt"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amt"].Value);
                        objDpt.F_CANCEL = false;
                        objDpt.F_CSTRATE = r.Cells["aqnt"].Value == null ? 0 : Convert.ToDecimal(r.Cells["aqnt"].Value);
                        // Per-unit value from amount and quantity: amount 500 with quantity 4
                        // gives 125. A zero quantity stores 0 instead of dividing.
                        if (objDpt.P_QNT != 0)
                        {
                            objDpt.F_QNT = objDpt.AMOUNT / objDpt.P_QNT;
                        }
                        else
                        {
                            objDpt.F_QNT = 0;
                        }
                        objDpt.F_RECSTO = Convert.ToInt32(r.Cells["recsto"].Value);
                        objDpt.F_INVOICE = r.Cells["invNo"].Value.ToString();
                        objDpt.F_INVDT = AppClass.clsDate.getDateFormStr_British(r.Cells["invDt"].Value.ToString()).Date;
                        // Lines are saved with the literal 'F', not the header's F_BILLWHAT_DBT.
                        objDpt.F_BILLWHAT = 'F';
                        objDpt.F_BILLTYPE = F_BILLTYPE;

                        objDpt.F_NORMAL = r.Cells["nr"].Value == null ? 'N' : Convert.ToChar(r.Cells["nr"].Value);
                        // IGST lines zero the CGST and SGST amounts but record each rate as half
                        // the IGST rate: IGST 18 stores CGST and SGST rates of 9.
                        if (IsIgst)
                        {
                            objDpt.F_CGSTRATE = 0;
                            objDpt.F_CGSTAMT = 0;
                            objDpt.F_CGST = 0;
                            objDpt.F_SGSTRATE = 0;
                            objDpt.F_SGSTAMT = 0;
                            objDpt.F_SGST = 0;

                            objDpt.F_IGSTRATE = r.Cells["igst"].Value == null ? 0 : Convert.ToDecimal(r.Cells["igst"].Value);
                            objDpt.F_IGSTAMT = r.Cells["amtAfterDis1"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amtAfterDis1"].Value);
                            objDpt.F_IGST = r.Cells["amtIgst"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amtIgst"].Value);

                            if (objDpt.F_IGSTRATE != 0)
                            {
                                objDpt.F_CGSTRATE = objDpt.F_IGSTRATE / 2;
                                objDpt.F_SGSTRATE = objDpt.F_IGSTRATE / 2;
                            }
                        }
                        else
                        {
                            objDpt.F_IGSTRATE = 0;
                            objDpt.F_IGSTAMT = 0;
                            objDpt.F_IGST = 0;

                            // Local lines zero IGST amounts and take both taxable amounts from the
                            // one amtAfterDis1 cell. The IGST rate stored is twice CGST: CGST 9
                            // gives 18.
                            objDpt.F_CGSTRATE = r.Cells["cgst"].Value == null ? 0 : Convert.ToDecimal(r.Cells["cgst"].Value);
                            objDpt.F_SGSTRATE = r.Cells["sgst"].Value == null ? 0 : Convert.ToDecimal(r.Cells["sgst"].Value);
                            objDpt.F_CGSTAMT = r.Cells["amtAfterDis1"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amtAfterDis1"].Value);
                            objDpt.F_SGSTAMT = r.Cells["amtAfterDis1"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amtAfterDis1"].Value);
                            objDpt.F_CGST = r.Cells["amtCgst"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amtCgst"].Value);
                            objDpt.F_SGST = r.Cells["amtSgst"].Value == null ? 0 : Convert.ToDecimal(r.Cells["amtSgst"].Value);

                            if (objDpt.F_CGSTRATE != 0)
                            {
                                objDpt.F_IGSTRATE = objDpt.F_CGSTRATE * 2;
                            }
                        }
                        objDpt.F_HSN = r.Cells["hsn"].Value == null ? "" : r.Cells["hsn"].Value.ToString();
                        // A dptId cell marks a line already stored, so it is modified by ID
                        // instead of inserted.
                        if (r.Cells["dptId"].Value == null)
                        {
                            objDpt.SaveDPT();
                        }
                        else
                        {
                            objDpt.ID = Convert.ToInt32(r.Cells["dptId"].Value);
                            objDpt.ModifyDPT();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the header from the screen and the transport panel, then totals the grid by slab
        /// through clsGstGrandTotal. The slab columns of the other tax mode are zeroed, and the
        /// header is saved or modified according to IsSave.
        /// </summary>
        void memberValDbt()
        {
            objDbt.F_DATE = dtDate.Value.Date;
            objDbt.BILL_NO = txtDbNo.Text;
            objDbt.AMS_ID = objAms.ID;
            objDbt.F_EXUP = F_EXUP_DBT;
            objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
            objDbt.F_GRNO = string.IsNullOrEmpty(pnlTrnsportDetail.TxtGrNo.Text) ? (int?)null : Convert.ToInt32(pnlTrnsportDetail.TxtGrNo.Text);
            // The GR date is always stored from the picker, even when no GR number was entered.
            objDbt.F_GRDT = pnlTrnsportDetail.DtGrDate.Value.Date;
            objDbt.F_NOOFCASE = string.IsNullOrEmpty(pnlTrnsportDetail.TxtNoOfCase.Text) ? (int?)null : Convert.ToInt32(pnlTrnsportDetail.TxtNoOfCase.Text);
            objDbt.F_TRANSP = pnlTrnsportDetail.TxtTransport.Text;
            objDbt.F_REMARK = pnlTrnsportDetail.TxtRemark.Text;
            objDbt.F_CANCEL = false;
            objDbt.F_EXUP = F_EXUP_DBT;
            // Computes static totals from the grid in the current mode; the properties read below
            // hold this call's results.
            Calculations.clsGstGrandTotal.getGrandTotal(gridMain, IsIgst);
            objDbt.INV_TOT_AM = Calculations.clsGstGrandTotal.Total;
            objDbt.F_SGSTAM0 = Calculations.clsGstGrandTotal.ExemputedTaxVal;
            if (IsIgst)
            {
                objDbt.F_CGST5 = objDbt.F_CGST12 = objDbt.F_CGST18 = objDbt.F_CGST28 = 0;
                objDbt.F_SGST5 = objDbt.F_SGST12 = objDbt.F_SGST18 = objDbt.F_SGST28 = 0;
                objDbt.F_TCSG5 = objDbt.F_TCSG12 = objDbt.F_TCSG18 = objDbt.F_TCSG28 = 0;

                objDbt.F_IGSTAM5 = Calculations.clsGstGrandTotal.TaxVal5;
                objDbt.F_IGST5 = Calculations.clsGstGrandTotal.Igst5;

                objDbt.F_IGSTAM12 = Calculations.clsGstGrandTotal.TaxVal12;
                objDbt.F_IGST12 = Calculations.clsGstGrandTotal.Igst12;

                objDbt.F_IGSTAM18 = Calculations.clsGstGrandTotal.TaxVal18;
                objDbt.F_IGST18 = Calculations.clsGstGrandTotal.Igst18;

                objDbt.F_IGSTAM28 = Calculations.clsGstGrandTotal.TaxVal28;
                objDbt.F_IGST28 = Calculations.clsGstGrandTotal.Igst28;
            }
            else
            {
                objDbt.F_IGSTAM5 = objDbt.F_IGST5 = objDbt.F_IGSTAM12 = 0;
                objDbt.F_IGST12 = objDbt.F_IGSTAM18 = objDbt.F_IGST18 = 0;
                objDbt.F_IGSTAM28 = objDbt.F_IGST28 = 0;

                // The four CGST and SGST totals go into the 5, 12, 18 and 28 slab fields in that
                // order, and the taxable value per slab goes into the F_TCSG fields.
                objDbt.F_CGST5 = Calculations.clsGstGrandTotal.Cgst2;
                objDbt.F_CGST12 = Calculations.clsGstGrandTotal.Cgst6;
                objDbt.F_CGST18 = Calculations.clsGstGrandTotal.Cgst9;
                objDbt.F_CGST28 = Calculations.clsGstGrandTotal.Cgst14;

                objDbt.F_SGST5 = Calculations.clsGstGrandTotal.Sgst2;
                objDbt.F_SGST12 = Calculations.clsGstGrandTotal.Sgst6;
                objDbt.F_SGST18 = Calculations.clsGstGrandTotal.Sgst9;
                objDbt.F_SGST28 = Calculations.clsGstGrandTotal.Sgst14;

                objDbt.F_TCSG5 = Calculations.clsGstGrandTotal.TaxVal5;
                objDbt.F_TCSG12 = Calculations.clsGstGrandTotal.TaxVal12;
                objDbt.F_TCSG18 = Calculations.clsGstGrandTotal.TaxVal18;
                objDbt.F_TCSG28 = Calculations.clsGstGrandTotal.TaxVal28;
            }
            
            if (IsSave)
            {
                objDbt.SaveDBT();
            }
            else
            {
                objDbt.ModifyDBT();
            }
        }
        private string getNewBillNo(char rptNo) //rptNo = A,B,C
        {
            objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
            objDbt.BILL_NO = rptNo.ToString();
            return AppClass.clsBillGenrate.getNextBillNo_StartinCharInt(objDbt.getMaxBillNo(), rptNo.ToString());
        }
        /// <summary>
        /// "?" lists saved notes of this kind, state mode and firm. An empty box gets the next
        /// number unless this is the first entry. One character must be a letter or digit: on a
        /// first entry it becomes the serial, otherwise it must equal the stored serial. Six
        /// characters must match the pattern and the serial's first character. Other lengths cancel
        /// validation.
        /// </summary>
        private void txtDbNo_Validating(object sender, CancelEventArgs e)
        {
            if (txtDbNo.Text.Trim() == "?")
            {
                objDbt.F_EXUP = F_EXUP_DBT;
                objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
                objDbt.M_ID = AppClass.clsStaticMember.M_ID;
                objDbt.BNAME_ID = BNAME_ID;
                DataTable dt = objDbt.getAllQuestion();
                if (dt.Rows.Count > 0)
                {
                    listQuestion.Items.Clear();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow r = dt.Rows[i];
                        ListViewItem lst = new ListViewItem((i + 1).ToString());
                        lst.SubItems.Add(r["BILL_NO"].ToString());
                        lst.SubItems.Add(r["F_DATE"].ToString());
                        lst.SubItems.Add(r["ADR"].ToString());
                        lst.SubItems.Add(r["INV_TOT_AM"].ToString());
                        listQuestion.Items.Add(lst);
                    }
                    this.Enable(false);
                    listQuestion.Enable(true);
                    listQuestion.Show();
                    listQuestion.BringToFront();
                    listQuestion.Focus();
                    // The first row is preselected so Enter picks it without moving.
                    listQuestion.Items[0].Selected = true;
                }
                else
                {
                    MessageBox.Show("No Data Found.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDbNo.Clear();
                    txtDbNo.Focus();
                }
            }
            else
            {
                objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
                if (string.IsNullOrEmpty(txtDbNo.Text))
                {
                    if (!objDbt.IsDirectDebitNoteFirstEntry())
                    {
                        // The next number is generated from the first character of the stored
                        // serial.
                        txtDbNo.Text = getNewRptNo(objDbt.getDirectDebitNoteSerial()[0]);
                    }
                }
                else
                {
                    txtDbNo.Text = txtDbNo.Text.ToUpper();
                    if (txtDbNo.Text.Length == 1)
                    {
                        if (!AppClass.clsRegex.IsSingleCharOrInt(txtDbNo.Text))
                        {
                            MessageBox.Show("Must Start With Single Char (A-Z/1-9).", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtDbNo.Focus();
                        }
                        else if (objDbt.IsDirectDebitNoteFirstEntry())
                        {
                            txtDbNo.Text = getNewRptNo(txtDbNo.Text[0]);
                        }
                        else
                        {
                            if (txtDbNo.Text == objDbt.getDirectDebitNoteSerial())
                            {
                                txtDbNo.Text = getNewRptNo(txtDbNo.Text[0]);
                            }
                            else
                            {
                                MessageBox.Show("First Entry Will Defined Serial.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtDbNo.Focus();
                            }
                        }
                    }
                    else if (txtDbNo.Text.Length == 6)
                    {
                        if (!AppClass.clsRegex.IsBillNumberMatchedFirstCharIntOrString(txtDbNo.Text))
                        {
                            txtDbNo.Focus();
                        }
                        else if (objDbt.IsDirectDebitNoteFirstEntry())
                        {
                            // On a first entry the typed six characters are replaced by the
                            // generated number for that start character.
                            txtDbNo.Text = getNewRptNo(txtDbNo.Text[0]);
                        }
                        else
                        {
                            if (txtDbNo.Text[0] == objDbt.getDirectDebitNoteSerial()[0])
                            {
                                // Typing exactly the next number means a new note and nothing more
                                // happens. Any other number is looked up, and objDbt.ID greater
                                // than 0 means it was found.
                                if (txtDbNo.Text != getNewRptNo(txtDbNo.Text[0]))
                                {
                                    IsDebitNoteExits();
                                    if (objDbt.ID > 0)
                                    {
                                        objDbt.GetDBTDetailByID();
                                        // Only a note saved in the same mode can be opened:
                                        // cancelled ones get the print-only panel, others get the
                                        // correct/cancel/delete panel.
                                        if (objDbt.F_EXUP == F_EXUP_DBT)
                                        {
                                            if (objDbt.F_CANCEL)//cancel invoice
                                            {
                                                ucBillExitsBillNo.Enable(true);
                                                ucBillExitsBillNo.Show();
                                                ucBillExitsBillNo.BringToFront();
                                                ucBillExitsBillNo.LblTitle.Text = "Debit Note Cancelled, Print Only..";
                                                ucBillExitsBillNo.BtnCorrect.Enabled = false;
                                                ucBillExitsBillNo.BtnCancel.Enabled = false;
                                                ucBillExitsBillNo.BtnDelete.Enabled = false;
                                                ucBillExitsBillNo.BtnPrint.Focus();
                                            }
                                            else
                                            {
                                                this.Enable(false);
                                                pnlAlreadyExits.Show();
                                                pnlAlreadyExits.Enable(true);
                                                pnlAlreadyExits.BringToFront();
                                                pnlAlreadyExits.BtnCorrect.Focus();
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Debit Note Already Exits With Different State.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            dtDate.Focus();
                                        }
                                    }
                                    else
                                    {
                                        // A number that is neither the next one nor a saved note
                                        // is refused and cleared.
                                        MessageBox.Show("Next Debit Note No. Not Matching.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        txtDbNo.Clear();
                                        dtDate.Focus();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("First Entry Will Defined Serial.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtDbNo.Focus();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Wrong Serial No., Length Should Be 6 Characters.", "Direct Debit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the lookup keys on objDbt and calls getIdOfDebitNote; the caller then reads the
        /// result from objDbt.ID.
        /// </summary>
        private void IsDebitNoteExits()
        {
            objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
            objDbt.M_ID = AppClass.clsStaticMember.M_ID;
            objDbt.BNAME_ID = BNAME_ID;
            objDbt.BILL_NO = txtDbNo.Text;
            objDbt.getIdOfDebitNote();
        }
        /// <summary>
        /// A digit start character uses the char-int generator and a letter uses the plain one;
        /// both work from the highest stored number for that start.
        /// </summary>
        private string getNewRptNo(char rptNo) //rptNo = A,B,C
        {
            objDbt.BILL_NO = rptNo.ToString();
            objDbt.F_BILLWHAT = F_BILLWHAT_DBT;
            int a;
            if (int.TryParse(rptNo.ToString(), out a))
            {
                return AppClass.clsBillGenrate.getNextBillNo_StartinCharInt(objDbt.getMaxBillNo(), rptNo.ToString());
            }
            else
            {
                return AppClass.clsBillGenrate.getNextBillNo(objDbt.getMaxBillNo(), rptNo.ToString());
            }
        }
        /// <summary>
        /// KeyPreview lets these shortcuts fire from any control: Ctrl with the save key or End
        /// saves, and Ctrl with the reset or close key refreshes or closes.
        /// </summary>
        private void fmDirectDebitNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    BtnSave_Click(sender, e);
                    return;
                }
            }
            if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                BtnRefresh_Click(sender, e);
                return;
            }
            if (e.Control && e.KeyCode == clsShortKeys.CloseKey)
            {
                BtnClose_Click(sender, e);
            }
        }
        /// <summary>
        /// Returns to a blank new note: pop-ups hidden, last number refreshed, write guard reset,
        /// form enabled, IsSave true, party id 0, grid and transport fields emptied, date set to
        /// today and focused. It does not revert stock; callers that need that do it first.
        /// </summary>
        private void clearTxt()
        {
            ucBillExitsBillNo.Hide();
            pnlAlreadyExits.Hide();
            ucPrintPnl.Hide();
            showLastDebitNote();
            IsSaveInProcess = false;
            this.Enable(true);
            IsSave = true;
            txtDbNo.Clear();
            txtPartyName.Clear();
            objAms.ID = 0;
            gridMain.Rows.Clear();
            gridMain.ClearSelection();
            pnlTrnsportDetail.TxtGrNo.Clear();
            pnlTrnsportDetail.TxtNoOfCase.Clear();
            pnlTrnsportDetail.TxtTransport.Clear();
            pnlTrnsportDetail.TxtRemark.Clear();
            pnlTotalItem.LblTotalItem.Text = "0";
            pnlCurrentItemTotAmt.Hide();
            
            clsDate.setCurrentMasked(dtDate);
            dtDate.Focus();
        }
        private void TxtTrade_Leave(object sender, EventArgs e)
        {
            onFooterComplete();
        }
        /// <summary>
        /// Copies the panel into the current row, resets the panel and recalculates all rows before
        /// closing it. When the edited row is the last one, a new row is added and the cursor goes
        /// to its name cell so entry can continue.
        /// </summary>
        void onFooterComplete()
        {
            DataGridViewRow row = gridMain.CurrentRow;
            if (row == null)
            {
                return;
            }
            objExt.setItemDetailToGrid(pnlItemDetail, row);
            objExt.resetItemDetail(pnlItemDetail);
            objExt.gridCalculation(gridMain, IsIgst);

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pnlItemDetail.Hide();
            gridMain.Focus();
            if (gridMain.CurrentRow != null)
            {
                if (gridMain.CurrentRow.Index == gridMain.Rows.Count - 1)
                {
                    gridMain.Rows.Add();
                    gridMain.CurrentCell = gridMain["pname", gridMain.Rows.Count - 1];
                }
            }
        }
        /// <summary>
        /// Tab picks the highlighted product; Escape closes the list and returns to the grid.
        /// </summary>
        void GridSaleItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                onProductSelect();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pnlProductList.Hide();
                gridMain.Focus();
            }
        }
        void GridSaleItem_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            onProductSelect();
        }
        /// <summary>
        /// The product is written into the grid row first, so item detail can then read it from
        /// that row.
        /// </summary>
        void onProductSelect()
        {
            objExt.productSelectedFromList(pnlProductList, gridMain);
            objExt.getItemDetailFromGrid(pnlItemDetail, gridMain.CurrentRow);
        }
        /// <summary>
        /// Escape on the date closes the screen; validation is switched off so the date check
        /// cannot hold focus. FormClosing can still refuse.
        /// </summary>
        private void dtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtDate.CausesValidation = false;
                this.Close();
            }
        }
        /// <summary>
        /// Lifting the required flag lets focus leave an empty number box while the form closes.
        /// </summary>
        private void txtDbNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtDbNo.IsRequired = false;
                this.Close();
            }
        }
        /// <summary>
        /// Re-arms the required flag each time the box is entered, since Escape may have lifted it.
        /// </summary>
        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }
        /// <summary>
        /// With the list open focus goes to it; with a chosen party and text, entry moves to the
        /// last row's name cell and the header is locked.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
            else
            {
                if (objAms.ID != 0)
                {
                    if (!string.IsNullOrEmpty(txtPartyName.Text))
                    {
                        gridMain.Enable(true);
                        gridMain.Focus();
                        DataGridViewRow r = gridMain.Rows[gridMain.Rows.Count - 1];
                        gridMain.CurrentCell = r.Cells["pname"];
                        pnlHead2.Enable(false);
                    }
                }
            }
        }
        private void gridMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            showGrandTotal();
        }
        /// <summary>
        /// Shows the running amount for the row entered, but not while the product list or item
        /// detail is open.
        /// </summary>
        private void gridMain_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow r = gridMain.Rows[e.RowIndex];
            if (r == null) { return; }
            if (pnlItemDetail.Visible || pnlProductList.Visible)
            {
                pnlCurrentItemTotAmt.Hide();
                return;
            }
            objExt.setCurrentItemTotalAmount(pnlCurrentItemTotAmt, r, gridMain);
        }
        /// <summary>
        /// Tab in the last visible column moves to item detail's batch box if open. Tab on another
        /// cell of a locked row unlocks it and restarts editing at pname, which is how a committed
        /// line is changed.
        /// </summary>
        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                if (gridMain.CurrentRow != null)
                {
                    string currentCellName = gridMain.CurrentCell.OwningColumn.Name;
                    string lastColumnName = gridMain.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name;
                    if (currentCellName == lastColumnName)
                    {
                        if (pnlItemDetail.Visible)
                        {
                            pnlItemDetail.TxtBatch.Focus();
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (gridMain.CurrentRow.ReadOnly)
                        {
                            if (currentCellName != lastColumnName)
                            {
                                gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
                                gridMain.CurrentRow.ReadOnly = false;
                                gridMain.CurrentCell.ReadOnly = false;
                                gridMain.BeginEdit(true);
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Locks a committed row when leaving it, unless a pop-up is still open for it.
        /// </summary>
        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gridMain.Rows[e.RowIndex].Cells["ok"].Value != null)//bec of when pnlProductList Visible row gone add
                {
                    if (!pnlProductList.Visible && !pnlItemDetail.Visible)
                    {
                        gridMain.Rows[e.RowIndex].ReadOnly = true;
                    }
                }
            }
            catch { }
        }
        private void txtDbNo_Enter(object sender, EventArgs e)
        {
            txtDbNo.IsRequired = true;
        }
        /// <summary>
        /// A new note may close only with at most one row, such as the single empty row left after
        /// clearTxt; with lines entered the user must refresh first. Modify mode always refuses.
        /// </summary>
        void fmDirectDebitNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsSave)
            {
                if (gridMain.Rows.Count > 1)
                {
                    MessageBox.Show("Please Refresh To Close.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("You Are In Modify Mode. Please Save First.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow r = gridMain.CurrentRow;
            if (r == null) { return; }
            if (pnlItemDetail.Visible || pnlProductList.Visible)
            {
                pnlCurrentItemTotAmt.Hide();
                return;
            }
            objExt.setCurrentItemTotalAmount(pnlCurrentItemTotAmt, r, gridMain);
        }
        /// <summary>
        /// For a new note only, a date other than today needs confirmation, and No keeps focus on
        /// the date.
        /// </summary>
        private void dtDate_Validating(object sender, CancelEventArgs e)
        {
            if (IsSave)
            {
                DialogResult r;
                if (DateTime.Now.Date != dtDate.Value.Date)
                {
                    r = MessageBox.Show("System Date Not Matching, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (r == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        private void listQuestion_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// Escape closes the list and returns to the number box; Enter copies the focused note
        /// number.
        /// </summary>
        private void listQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Enable(true);
                txtDbNo.Focus();
                listQuestion.Hide();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.Enable(true);
                listQuestionSelect();
                listQuestion.Hide();
            }
        }
        /// <summary>
        /// Copies the number column into the box and focuses it, so leaving the box validates the
        /// chosen number like a typed one.
        /// </summary>
        void listQuestionSelect()
        {
            txtDbNo.Text = listQuestion.Items[listQuestion.FocusedItem.Index].SubItems[1].Text;
            txtDbNo.Focus();
        }
        private void listQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Enable(true);
            listQuestionSelect();
            listQuestion.Hide();
        }
        /// <summary>
        /// Runs for key-down messages anywhere in the application: arrow and Tab keys move focus to
        /// the product list while it is open. The key code comes from WParam masked with
        /// Keys.KeyCode, and every path returns false, so the key is still delivered normally.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                Keys keyCode = (Keys)((int)m.WParam & (int)Keys.KeyCode);
                if (keyCode == Keys.Down || keyCode == Keys.Tab || keyCode == Keys.Up || keyCode == Keys.Left  || keyCode == Keys.Right)
                {
                    if (pnlProductList.Visible)
                    {
                        pnlProductList.Focus();
                        return false;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Undoes the constructor's counter increment and the Load handler's filter registration.
        /// </summary>
        private void fmDirectDebitNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            EntryStaticMember.clsMdiStatic.DIRECT_DEBIT_NOTE_OPEN_CNT--;
            Application.RemoveMessageFilter(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the header, grid and footer. The grid handlers wired here are the
        /// ones fillGridModifyMain detaches and re-attaches, and the number box's maximum length of
        /// 6 matches the longest length accepted in txtDbNo_Validating.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pnlSave = new ucSavePanel1();
            this.pnlTotalItem = new ucTotalItemPnl();
            this.gridMain = new DataGridView();
            this.pnlHead2 = new Panel();
            this.lblLastSerialNo = new Label();
            this.txtDbNo = new AlfaCharTxtBox();
            this.txtPartyName = new AlfaCharTxtBox();
            this.label6 = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.dtDate = new MaskedDate();
            this.label5 = new Label();
            this.listQuestion = new ListView();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlSave);
            this.panel1.Controls.Add(this.pnlTotalItem);
            this.panel1.Location = new Point(1, 588);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1015, 40);
            this.panel1.TabIndex = 2;
            // 
            // pnlSave
            // 
            this.pnlSave.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlSave.BackColor = Color.WhiteSmoke;
            this.pnlSave.Font = new Font("Verdana", 10.5F);
            this.pnlSave.Location = new Point(325, 5);
            this.pnlSave.Name = "pnlSave";
            this.pnlSave.Size = new Size(364, 34);
            this.pnlSave.TabIndex = 0;
            // 
            // pnlTotalItem
            // 
            this.pnlTotalItem.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pnlTotalItem.Location = new Point(5, 7);
            this.pnlTotalItem.Margin = new Padding(5, 4, 5, 4);
            this.pnlTotalItem.Name = "pnlTotalItem";
            this.pnlTotalItem.Size = new Size(187, 27);
            this.pnlTotalItem.TabIndex = 30;
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(5, 108);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(1007, 474);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowEnter += new DataGridViewCellEventHandler(this.gridMain_RowEnter);
            this.gridMain.RowValidating += new DataGridViewCellCancelEventHandler(this.gridMain_RowValidating);
            this.gridMain.RowLeave += new DataGridViewCellEventHandler(this.gridMain_RowLeave);
            this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridMain_RowsAdded);
            this.gridMain.CellEndEdit += new DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.SelectionChanged += new EventHandler(this.gridMain_SelectionChanged);
            this.gridMain.KeyUp += new KeyEventHandler(this.gridMain_KeyUp);
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = Color.Gainsboro;
            this.pnlHead2.Controls.Add(this.lblLastSerialNo);
            this.pnlHead2.Controls.Add(this.txtDbNo);
            this.pnlHead2.Controls.Add(this.txtPartyName);
            this.pnlHead2.Controls.Add(this.label6);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Font = new Font("Verdana", 10.5F);
            this.pnlHead2.Location = new Point(4, 34);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new Size(1008, 73);
            this.pnlHead2.TabIndex = 0;
            // 
            // lblLastSerialNo
            // 
            this.lblLastSerialNo.AutoSize = true;
            this.lblLastSerialNo.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLastSerialNo.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblLastSerialNo.Location = new Point(920, 9);
            this.lblLastSerialNo.Name = "lblLastSerialNo";
            this.lblLastSerialNo.Size = new Size(50, 18);
            this.lblLastSerialNo.TabIndex = 37;
            this.lblLastSerialNo.Text = ".......";
            // 
            // txtDbNo
            // 
            this.txtDbNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDbNo.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDbNo.IsRequired = true;
            this.txtDbNo.Location = new Point(364, 5);
            this.txtDbNo.MaxLength = 6;
            this.txtDbNo.Name = "txtDbNo";
            this.txtDbNo.Size = new Size(112, 26);
            this.txtDbNo.TabIndex = 1;
            this.txtDbNo.KeyDown += new KeyEventHandler(this.txtDbNo_KeyDown);
            this.txtDbNo.Enter += new EventHandler(this.txtDbNo_Enter);
            this.txtDbNo.Validating += new CancelEventHandler(this.txtDbNo_Validating);
            // 
            // txtPartyName
            // 
            this.txtPartyName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPartyName.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new Point(72, 39);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new Size(742, 26);
            this.txtPartyName.TabIndex = 2;
            this.txtPartyName.TextChanged += new EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Enter += new EventHandler(this.txtPartyName_Enter);
            this.txtPartyName.Validating += new CancelEventHandler(this.txtPartyName_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(8, 43);
            this.label6.Name = "label6";
            this.label6.Size = new Size(63, 18);
            this.label6.TabIndex = 21;
            this.label6.Text = "Party :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(192, 0, 0);
            this.label1.Location = new Point(729, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(185, 18);
            this.label1.TabIndex = 18;
            this.label1.Text = "Last Debit Note No. :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(223, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(138, 18);
            this.label3.TabIndex = 17;
            this.label3.Text = "Debit Note No.:";
            // 
            // dtDate
            // 
            this.dtDate.BorderStyle = BorderStyle.FixedSingle;
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new Font("Verdana", 11.25F, FontStyle.Bold);
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new Point(72, 5);
            this.dtDate.Mask = "00/00/0000";
            this.dtDate.MaxDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(130, 26);
            this.dtDate.TabIndex = 0;
            this.dtDate.Text = "04042024";
            this.dtDate.Value = new DateTime(2024, 4, 4, 0, 0, 0, 0);
            this.dtDate.KeyDown += new KeyEventHandler(this.dtDate_KeyDown);
            this.dtDate.Validating += new CancelEventHandler(this.dtDate_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(11, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 18);
            this.label5.TabIndex = 1;
            this.label5.Text = "Date :";
            // 
            // listQuestion
            // 
            this.listQuestion.BackColor = SystemColors.ControlLightLight;
            this.listQuestion.BorderStyle = BorderStyle.FixedSingle;
            this.listQuestion.Font = new Font("Courier New", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listQuestion.FullRowSelect = true;
            this.listQuestion.Location = new Point(14, 163);
            this.listQuestion.MultiSelect = false;
            this.listQuestion.Name = "listQuestion";
            this.listQuestion.Size = new Size(988, 315);
            this.listQuestion.TabIndex = 32;
            this.listQuestion.UseCompatibleStateImageBehavior = false;
            this.listQuestion.View = View.Details;
            this.listQuestion.MouseDoubleClick += new MouseEventHandler(this.listQuestion_MouseDoubleClick);
            this.listQuestion.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listQuestion_ItemSelectionChanged);
            this.listQuestion.KeyDown += new KeyEventHandler(this.listQuestion_KeyDown);
            // 
            // fmDirectDebitNote
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listQuestion);
            this.Controls.Add(this.pnlHead2);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmDirectDebitNote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Direct Debit Note";
            this.Load += new EventHandler(this.fmDirectDebitNote_Load);
            this.FormClosed += new FormClosedEventHandler(this.fmDirectDebitNote_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.fmDirectDebitNote_FormClosing);
            this.KeyDown += new KeyEventHandler(this.fmDirectDebitNote_KeyDown);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
