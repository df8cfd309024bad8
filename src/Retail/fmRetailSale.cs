/*
 * Runs a retail sale bill window: a header of date, party, doctor and account, a product grid
 * filled from a stock pop-up, and a chain of pop-up panels that takes the finished grid through
 * save, remark and print. Saving hands the grid to clsRetailSaleExtension, which returns a list of
 * bills, one entry per firm series. That shared list, objFinalTotalList, is then read in turn by
 * the bill-header, item-line and ledger writers, and later by every print and export button. The
 * writers must run in that order, because the item-line pass skips any bill without the ID the
 * header pass assigns. IsSave chooses between inserting new rows and modifying those of a bill
 * loaded through one of the bill-exists panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using GstBilling.MemoryTable;
using GstBilling.Printing;
using GstBilling.Printing.Retail;
using GstBilling.UserCustomControl;
using GstBilling.UcCommon;
using GstBilling.UcDisplay;
using GstBilling.CustomControl;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.DbClass;
using GstBilling.ErrorReporting;
using System.Windows.Forms;

namespace GstBilling.Retail
{
    public partial class fmRetailSale : Form, IMessageFilter
    {
        #region Members
        /// <summary>
        /// Bill type passed in by the caller. It is stored on every bill header and item line this
        /// form writes, and its IGST value turns on inter-state tax handling.
        /// </summary>
        private char F_BILLTYPE;
        /// <summary>
        /// Read once at load from clsStaticMember and passed unchanged to each product-list search.
        /// </summary>
        private char RETWHO;
        private bool IsIgst;
        /// <summary>
        /// True while entering a new bill. The bill-exists Correct buttons set it false, so the
        /// next save modifies the loaded bill's rows instead of inserting them and takes no new
        /// line serial.
        /// </summary>
        private bool IsSave = true;
        private bool IsBillDateCheck = true;
        private bool IsBillDateYes;
        private bool IsQuctionMarkMode;
        private bool IsPartyWiseQuestionMark;
        private bool IsSingleSeries;
        /// <summary>
        /// Set when a save starts and checked first in BtnSave_Click, so a repeated save key does
        /// nothing. pnlRemark_VisibleChanged also reads it to know that hiding the remark panel
        /// ends a save.
        /// </summary>
        private bool IsSaveInProccess;
        private bool IsPendingToListSecondFirmShown;
        private int MODIFY_AMS_ID;
        /// <summary>
        /// Line serial fetched once per new save and written onto every item line of every bill
        /// from that save. On modify, the value already held is reused.
        /// </summary>
        private int SPT_SERIAL;
        /// <summary>
        /// Holds one of the clsSaleStaticMember BILL_FORMAT_* values. It is taken from the combo's
        /// index, or forced to bill-only at load, and decides how the saved bills are handed to the
        /// remark panel.
        /// </summary>
        private int billFormat;
        private decimal dis1CellEnterValue;
        private decimal gstPercent;
        private DataGridViewCell currentCell;
        private Control currentCtrEsc;
        private List<string> modSttypeLst;
        /// <summary>
        /// Bills produced by the last save, one entry per bill. The save writers, the remark panel
        /// and all print and export buttons read it, so it has to stay as the save left it until
        /// the print choice is made.
        /// </summary>
        private List<clsSaleBillGenrateMember> objFinalTotalList;
        private clsRetailSaleExtension objSaleExt;

        /// <summary>
        /// Party selected for the bill. ID 0 means no party: the bill is then stored with a null
        /// AMS_ID, and credit type 'R' refuses to save.
        /// </summary>
        private AMS objAms;
        /// <summary>
        /// Second party picked in the account-of field; its ID is stored on the bill header as
        /// F_PCODE2.
        /// </summary>
        private AMS objAcc;
        /// <summary>
        /// Doctor picked from the list. objPaitent, of the same type, is filled from the
        /// add-patient panel instead, and is written to the bill only when its ID is not 0.
        /// </summary>
        private DOCT objDoc;
        private DOCT objPaitent;
        private PPT objPpt;
        private SBT objSbt;
        private SPT objSpt;
        private FAT objFat;
        /// <summary>
        /// Reused for every bill's extension row within one form. objSbtExt_Prv and objSbtEway only
        /// help fill it from the party's last bill.
        /// </summary>
        private SBTEXT objSbtExt = new SBTEXT();
        private SBTEXT objSbtExt_Prv = new SBTEXT();
        private SBT objSbtEway = new SBT();
        private Rectangle OldRect = Rectangle.Empty;

        private System.ComponentModel.IContainer components;
        private Label lblPaitentName = new Label();
        private ucFormHeaderPanel ucHeader;
        private ucPartyListSimple pnlPartyList;
        private ucPartyListSimple pnlAccountList;
        private ucDoctorList pnlDoctorList;
        private ucAddPatient pnlAddPaitent;
        private ucProductListStock ucProdLstStck;
        private ucCurrentStockPnl pnlStock;
        private ucRetailSaleRemark pnlRemark;
        private ucSaleBillAlreadyExitsPnl ucBillAlreadyExits;
        private ucSaleBillAlreadyExitsPnl ucBillExitsBillNo;
        private ucSaleProfitTotal pnlProfitTotal;
        private ucPartyMaster pnlPartyMaster;
        private ucProductPreviousSaleToPartList pnlPrviousSoldItemBatchToParty;
        private ucPartyBalanceDetail pnlPartyBalanceDetails;
        private ucBatchWiseStock pnlBatchWiseStock;
        private ucProductInBill pnlProductInBill;
        private ucSaleProductSoldToPartyOptions pnlPriviousSoldProductToPartyOptions;
        private ucSaleProductSoldToParty pnlPriviousSoldProductToParty;
        private ucPartyPendingBillSale pnlPendingBillList;
        private ucPurchaseDetailOfItemWhileSale pnlItemDetailForLanding;
        private ucLaderOptionBtn pnlLedgerOptonBtn;
        private ucLadgerBook pnlLadgerBook;
        private ucEscapeFromEnterModePnl pnlEsceEnterMode;
        private ucSaleBelowCostWarning pnlBelowCostWarning;
        private ucPrintPreview pnlPrintPreview;
        private ucLastItemDetailOfParty pnlLastItemDetail;
        private ucPaperSize pnlPaperSize;
        private ucPaperSize pnlPaperSizeQuestionGrid;
        private ucRetailSalePrintPnl ucPrintPnl;
        /// <summary>
        /// Copies chosen on the print panel, 1 or 2. It is kept because the paper-size buttons
        /// print later and need to know how many copies to send.
        /// </summary>
        private int noOfPrintCopy;
        #endregion

        /// <summary>
        /// Builds the header and every pop-up once; each pop-up is centred and hidden by addPopup,
        /// and only the event wiring differs between them. The two bill-exists panels share a type
        /// but get separate handlers: one acts on the row selected in gridQuestion, the other on
        /// the bill already held in objSbt.
        /// </summary>
        public fmRetailSale(char _BILL_TYPE)
        {
            InitializeComponent();
            F_BILLTYPE = _BILL_TYPE;
            // IsIgst is fixed for the form's life. It picks the grid's tax columns at load, and
            // the tax fields and ledger accounts written on save.
            IsIgst = _BILL_TYPE == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST;

            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = IsIgst ? "Retail Sale Bill (IGST)" : "Retail Sale Bill";

            pnlPartyList = new ucPartyListSimple();
            addPopup(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlAccountList = new ucPartyListSimple();
            addPopup(pnlAccountList);
            pnlAccountList.ctr = txtAcOf;
            pnlAccountList.onItemSelect += new EventHandler(pnlAccountList_onItemSelect);

            pnlDoctorList = new ucDoctorList();
            addPopup(pnlDoctorList);
            pnlDoctorList.ctr = txtDoctor;
            pnlDoctorList.onItemSelect += new EventHandler(pnlDoctorList_onItemSelect);

            pnlAddPaitent = new ucAddPatient();
            addPopup(pnlAddPaitent);
            pnlAddPaitent.onSave += new EventHandler(pnlAddPaitent_onSave);

            ucProdLstStck = new ucProductListStock();
            // The list is sized before addPopup so that centring uses its final width. For a form
            // 1000 wide, the list is 960 wide and sits at x = (1000 − 960) / 2 = 20.
            ucProdLstStck.Width = this.Width - 40;
            ucProdLstStck.Height = 250;
            addPopup(ucProdLstStck);
            ucProdLstStck.ctr = gridMain;
            // A product is picked by a key or a double-click on the list's inner grid, not on the
            // list control itself.
            ucProdLstStck.GridSaleItem.KeyDown += new KeyEventHandler(GridSaleItem_KeyDown);
            ucProdLstStck.GridSaleItem.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(GridSaleItem_CellMouseDoubleClick);

            pnlStock = new ucCurrentStockPnl();
            addPopup(pnlStock);

            pnlRemark = new ucRetailSaleRemark();
            addPopup(pnlRemark);
            pnlRemark.VisibleChanged += new EventHandler(pnlRemark_VisibleChanged);

            ucBillAlreadyExits = new ucSaleBillAlreadyExitsPnl();
            addPopup(ucBillAlreadyExits);
            ucBillAlreadyExits.BtnCorrect.Click += new EventHandler(ucBillAlreadyExitsBtnCorrect_Click);
            ucBillAlreadyExits.BtnClose.Click += new EventHandler(ucBillAlreadyExitsBtnClose_Click);
            ucBillAlreadyExits.BtnCancel.Click += new EventHandler(ucBillAlreadyExitsBtnCancel_Click);
            ucBillAlreadyExits.BtnDelete.Click += new EventHandler(ucBillAlreadyExitsBtnDelete_Click);

            ucBillExitsBillNo = new ucSaleBillAlreadyExitsPnl();
            addPopup(ucBillExitsBillNo);
            ucBillExitsBillNo.BtnCorrect.Click += new EventHandler(ucBillExitsBillNoBtnCorrect_Click);
            ucBillExitsBillNo.BtnClose.Click += new EventHandler(ucBillExitsBillNoBtnClose_Click);
            ucBillExitsBillNo.BtnCancel.Click += new EventHandler(ucBillExitsBillNoBtnCancel_Click);
            ucBillExitsBillNo.BtnDelete.Click += new EventHandler(ucBillExitsBillNoBtnDelete_Click);

            pnlProfitTotal = new ucSaleProfitTotal();
            addPopup(pnlProfitTotal);
            pnlPartyMaster = new ucPartyMaster();
            addPopup(pnlPartyMaster);
            pnlPrviousSoldItemBatchToParty = new ucProductPreviousSaleToPartList();
            addPopup(pnlPrviousSoldItemBatchToParty);
            pnlPartyBalanceDetails = new ucPartyBalanceDetail();
            addPopup(pnlPartyBalanceDetails);
            pnlBatchWiseStock = new ucBatchWiseStock();
            addPopup(pnlBatchWiseStock);
            pnlProductInBill = new ucProductInBill();
            addPopup(pnlProductInBill);
            pnlPriviousSoldProductToPartyOptions = new ucSaleProductSoldToPartyOptions();
            addPopup(pnlPriviousSoldProductToPartyOptions);
            pnlPriviousSoldProductToParty = new ucSaleProductSoldToParty();
            addPopup(pnlPriviousSoldProductToParty);
            pnlPendingBillList = new ucPartyPendingBillSale();
            addPopup(pnlPendingBillList);
            pnlPendingBillList.ctr = gridMain;
            pnlItemDetailForLanding = new ucPurchaseDetailOfItemWhileSale();
            addPopup(pnlItemDetailForLanding);
            pnlLedgerOptonBtn = new ucLaderOptionBtn();
            addPopup(pnlLedgerOptonBtn);
            pnlLadgerBook = new ucLadgerBook();
            addPopup(pnlLadgerBook);
            pnlEsceEnterMode = new ucEscapeFromEnterModePnl();
            addPopup(pnlEsceEnterMode);
            pnlBelowCostWarning = new ucSaleBelowCostWarning();
            addPopup(pnlBelowCostWarning);
            pnlBelowCostWarning.BtnBelowCastOK.Click += new EventHandler(BtnBelowCastOK_Click);
            pnlPrintPreview = new ucPrintPreview();
            addPopup(pnlPrintPreview);
            pnlLastItemDetail = new ucLastItemDetailOfParty();
            addPopup(pnlLastItemDetail);
            pnlPaperSize = new ucPaperSize();
            addPopup(pnlPaperSize);
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);
            pnlPaperSizeQuestionGrid = new ucPaperSize();
            addPopup(pnlPaperSizeQuestionGrid);
            ucPrintPnl = new ucRetailSalePrintPnl();
            addPopup(ucPrintPnl);
            ucPrintPnl.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            ucPrintPnl.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            ucPrintPnl.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            ucPrintPnl.BtnSeeScreen.Click += new EventHandler(BtnSeeScreen_Click);
            ucPrintPnl.BtnSaveToDrive.Click += new EventHandler(BtnSaveToDrive_Click);
        }

        /// <summary>
        /// A pop-up panel is centred on the form, added to it and hidden until called.
        /// </summary>
        private void addPopup(Control pnl)
        {
            // Centring uses the form's size at the moment of the call. For a 1000×700 form and a
            // 400×300 panel, the panel sits at (300, 200).
            pnl.Location = new Point((Width - pnl.Width) / 2, (Height - pnl.Height) / 2);
            this.Controls.Add(pnl);
            pnl.Hide();
        }

        /// <summary>
        /// Creates fresh data objects for this bill, prepares the grid columns for the tax scheme
        /// and chooses the first control to focus.
        /// </summary>
        private void fmSale_Load(object sender, EventArgs e)
        {
            objAms = new AMS();
            objAcc = new AMS();
            objDoc = new DOCT();
            objPaitent = new DOCT();
            objPpt = new PPT();
            objSbt = new SBT();
            objSpt = new SPT();
            objFat = new FAT();
            modSttypeLst = new List<string>();

            gridQuestion.Hide();
            cmbBillFormat.SelectedIndex = 0;
            // The combo is filled before its SelectedValue is set. Later code reads
            // SelectedValue.ToString()[0] as the bill's cash/credit type, which defaults here to
            // the first character of S_DV, or 'C' when S_DV is null.
            new CustomBindControl.clsBillTypeCombo().fillCombo(cmbInvType);
            objSaleExt = new clsRetailSaleExtension();
            objSaleExt.mainGridColumn(gridMain, IsIgst);
            cmbInvType.SelectedValue = (clsBsetStaticMember.S_DV == null) ? 'C' : clsBsetStaticMember.S_DV[0];
            RETWHO = clsStaticMember.getF_RETWHO_FIRST_COMP();

            // With one firm, or for a user who is not a manager, the bill-or-challan choice is
            // skipped and bills only are made.
            if (clsStaticMember.dtFirmMain.Rows.Count == 1 || !clsStaticMember.IsManager)
            {
                // Forcing bill-only here means sbtMemberValGet hands only the first saved bill to
                // the remark panel, and hands it over as a bill.
                billFormat = clsSaleStaticMember.BILL_FORMAT_BILL_ONLY;
                pnlBillOrChallanSelection.Hide();
                showLastBillDetail();
                dtInvDate.Focus();
            }
            else
            {
                // With several firms and a manager, the selection panel stays visible and a format
                // has to be picked first. Hiding that panel brings back the header, grid and
                // footer through pnlBillOrChallanSelection_VisibleChanged.
                cmbBillFormat.Focus();
            }
            // The filter is application-wide, so OnFormClosed removes it again; while registered
            // it sees key presses meant for any window of the application.
            Application.AddMessageFilter(this);
            pnlModifyPartyDateWise.Hide();
            pnlSingleAllSeries.Hide();
            clsDate.setCurrentDateToPicker(dtInvDate);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Inspects every message the application's message loop handles while the filter is
        /// registered. It returns false for every message, so nothing is consumed and the only
        /// effect is the focus move.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x100) //Keydown
            {
                Keys keyPressed = (Keys)(int)m.WParam & Keys.KeyCode;
                // While the product list is open, navigation keys from a grid row go to the list.
                if (gridMain.CurrentRow != null && ucProdLstStck.Visible)
                {
                    if (keyPressed == Keys.Down || keyPressed == Keys.Up || keyPressed == Keys.Enter || keyPressed == Keys.Left || keyPressed == Keys.Right || keyPressed == Keys.Tab)
                    {
                        ucProdLstStck.Focus();
                    }
                }
            }
            return false;
        }

        #region Header Events
        private void txtInvNo_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each typed change refills the party list with debtor parties filtered by the current
        /// cash/credit type. A blank box, or a change made while the box is not focused, only hides
        /// the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "" && txtPartyName.Focused)
            {
                pnlPartyList.SALE_CACR = cmbInvType.SelectedValue.ToString();
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
                // A list that stays hidden after fillList is taken as no match. The hint is
                // skipped once a party is already selected, that is when objAms.ID is not 0.
                if (!pnlPartyList.Visible && objAms.ID == 0)
                {
                    this.ShowMessage("No Party Found. Press F2 To Add New Party.");
                }
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// Down moves into the list, and Escape drops the party and returns to the date. The
        /// add-new-party shortcut from clsShortKeys opens the party master with its name box
        /// focused.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtPartyName.Clear();
                txtPartyName.IsRequired = false;
                pnlPartyList.Hide();
                dtInvDate.Focus();
            }
            else if (e.KeyCode == clsShortKeys.Sale_AddNewParty)
            {
                txtPartyName.IsRequired = false;
                pnlPartyMaster.Enable(true);
                pnlPartyMaster.Show();
                pnlPartyMaster.BringToFront();
                pnlPartyMaster.TxtName.Focus();
            }
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the ID comes from the list. The full party row is reloaded by that ID, so
            // objAms holds the fields the save reads later, such as the GSTIN and due date.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            // Name and address are joined and cut to 52 characters, so a 60-character
            // "name,address" keeps only its first 52.
            if (txtPartyName.Text.Length > 52)
            {
                txtPartyName.Text = txtPartyName.Text.Substring(0, 52);
            }
            pnlPartyList.Hide();
            // An invoice number of "?" means the user is looking up old bills. Choosing a party
            // then calls fillGridQustionMark with the party-wise flag set, instead of moving on to
            // the doctor.
            if (txtInvNo.Text == "?")
            {
                IsPartyWiseQuestionMark = true;
                fillGridQustionMark();
            }
            else
            {
                txtDoctor.Focus();
            }
        }

        private void pnlAccountList_onItemSelect(object sender, EventArgs e)
        {
            objAcc.ID = pnlAccountList.objAms.ID;
            objAcc.GetAMSDetailByID();
            txtAcOf.Text = objAcc.A_NAME + ", " + objAcc.A_ADR;
            pnlAccountList.Hide();
            // Picking the account-of party ends the header, and entry moves to the grid.
            continueToGrid();
        }

        private void pnlDoctorList_onItemSelect(object sender, EventArgs e)
        {
            objDoc.ID = pnlDoctorList.objDoct.ID;
            objDoc.GetDOCTDetailByID();
            txtDoctor.Text = objDoc.NAME;
            pnlDoctorList.Hide();
            // Cash bills ('C') skip the account-of field and go straight to the grid; any other
            // type goes to txtAcOf first.
            if (cmbInvType.SelectedValue.ToString()[0] == 'C')
            {
                continueToGrid();
            }
            else
            {
                txtAcOf.Focus();
            }
        }

        private void pnlAddPaitent_onSave(object sender, EventArgs e)
        {
            // The saved patient is reloaded by ID, so the mobile number and name come from the
            // stored row. The ID itself reaches the bill as F_NAME1.
            objPaitent.ID = pnlAddPaitent.ID;
            objPaitent.GetDOCTDetailByID();
            txtMobile.Text = objPaitent.MOB;
            DynPatientNameCtrl(objPaitent.NAME);
            pnlAddPaitent.Hide();
            txtDoctor.Focus();
        }
        #endregion

        #region Grid Events
        /// <summary>
        /// The grid reuses its editing TextBox across cells, so the handler is removed before it is
        /// added. Without the removal, each edit would attach one more copy, and the search would
        /// run several times per keystroke.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.TextChanged -= new EventHandler(txtProduct_TextChanged);
                tb.TextChanged += new EventHandler(txtProduct_TextChanged);
            }
        }

        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Any exception inside, for example from an nrf cell with no value, is swallowed, and
            // no list is filled for that keystroke.
            try
            {
                // Only typing in the product-name column searches. Other columns share the same
                // TextBox and are ignored here.
                if (gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    string sPname = ((TextBox)sender).Text.Trim();
                    if (sPname != "")
                    {
                        // The row's nrf value, upper-cased, and RETWHO narrow the stock search,
                        // which runs again on every non-blank change.
                        string sNrf = gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                        ucProdLstStck.fillList(sPname, sNrf, RETWHO, 0);
                    }
                }
            }
            catch { }
        }

        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
            // The stock pop-up appears only when quantity is edited on a row that already holds a
            // product, that is one whose recsto is set.
            if (gridMain.Columns[e.ColumnIndex].Name == "qnt" && gridMain.Rows[e.RowIndex].Cells["recsto"].Value != null)
            {
                // The stock shown is what is left plus what this line already holds.
                DataGridViewRow drv = gridMain.Rows[e.RowIndex];
                // objPpt is a shared field, so F_RECSTO is set just before each stock query.
                objPpt.F_RECSTO = Convert.ToInt32(drv.Cells["recsto"].Value);
                decimal lineQnt = drv.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(drv.Cells["qnt"].Value);
                // Example: 10 left in stock and 3 already on this line shows 13.0, both in the
                // pop-up and in the row's ostock cell.
                decimal curStock = objPpt.getCurrentStcokByRecsto() + lineQnt;
                drv.Cells["ostock"].Value = curStock;
                pnlStock.LblStock.Text = curStock.ToString("0.0");
                pnlStock.Show();
                pnlStock.BringToFront();
            }
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            pnlItemDetailForLanding.Hide();
            string headerText = gridMain.Columns[e.ColumnIndex].Name;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;
            if (headerText == "pname")
            {
                if (ucProdLstStck.Visible)
                {
                    ucProdLstStck.Focus();
                }
            }
            else if (headerText == "qnt" || headerText == "deal" || headerText == "saleRate" || headerText == "dis1" || headerText == "dis2" || headerText == "GST%")
            {
                pnlStock.Hide();
                // A change to a quantity, deal, rate, discount or GST cell passes the whole grid
                // to amtCalculation, then copies the edited row's details into the footer.
                objSaleExt.amtCalculation(gridMain, IsIgst);
                objSaleExt.getItemDetailToGrid(pnlFooter, gridMain.Rows[e.RowIndex], gridMain);
                // Editing an amount on the last row opens the next one.
                if (e.RowIndex == gridMain.Rows.Count - 1)
                {
                    gridMain.Rows.Add();
                }
            }
        }

        private void GridSaleItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled, so the list grid does not also move down a row before the
            // pick is applied.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                productSelectedFromList();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the list and leaves the current row as it was.
                ucProdLstStck.Hide();
                gridMain.Focus();
            }
        }

        private void GridSaleItem_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            productSelectedFromList();
        }

        /// <summary>
        /// The product line picked from the stock list fills the current row; entry goes on at the
        /// quantity.
        /// </summary>
        private void productSelectedFromList()
        {
            // Details are copied from the list's selected line into the current grid row before
            // the list is hidden.
            objSaleExt.setItemDetailToGrid(ucProdLstStck, gridMain, pnlStock, IsIgst);
            ucProdLstStck.Hide();
            // fillOk marks the row as filled from the stock list.
            gridMain.CurrentRow.Cells["fillOk"].Value = 1;
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["qnt"];
            gridMain.Focus();
            // BeginEdit(true) selects the quantity text, so typing replaces it.
            gridMain.BeginEdit(true);
        }

        private void BtnBelowCastOK_Click(object sender, EventArgs e)
        {
            // OK re-enables the grid and returns focus to it.
            gridMain.Enable(true);
            pnlBelowCostWarning.Hide();
            gridMain.Focus();
        }
        #endregion

        #region Save
        /// <summary>
        /// Splits the grid into one bill per firm series, numbers the bills, writes the bill rows,
        /// their lines and their ledger rows, then opens the remark panel of the saved bills.
        /// </summary>
        private void BtnSave_Click()
        {
            // A save already under way makes any later call return at once.
            if (IsSaveInProccess)
            {
                return;
            }
            // EndEdit commits the cell being typed in, so its CellEndEdit recalculation runs
            // before any total is read.
            gridMain.EndEdit();
            // Nothing is saved while the party master pop-up is open.
            if (pnlPartyMaster.Visible)
            {
                return;
            }
            if (billFormat != clsSaleStaticMember.BILL_FORMAT_BILL_AND_CHALLAN)
            {
                objSaleExt.setBillFormat(billFormat, gridMain);
            }
            // The grand total must exceed 0.5, so 0.50 is refused and 0.51 is accepted.
            if (objSaleExt.getGrandTotal(gridMain) <= Convert.ToDecimal(0.5))
            {
                this.ShowMessage("Invoice Amount Must Be Greater...");
                return;
            }
            // Credit bills ('R') need a party. Cash bills may have none, and are then stored with
            // a null party.
            if (cmbInvType.SelectedValue.ToString()[0] == 'R' && objAms.ID == 0)
            {
                this.ShowMessage("Please Enter Party Name...");
                txtPartyName.Focus();
                return;
            }
            // The flag is set before any write, so a second save cannot start. CellValidating is
            // unhooked for the rest of the save.
            IsSaveInProccess = true;
            gridMain.CellValidating -= gridMain_CellValidating;

            if (IsSave)
            {
                // A new line serial is taken only for a new bill.
                SPT_SERIAL = objSpt.getNextSerial();
            }
            // Each of these three calls takes the list and returns it, so their order matters.
            // Bills are first numbered from the party's GSTIN, the cash/credit type and the tax
            // scheme. Then they are totalled from the grid, and finally passed through
            // removeZeroTotal along with IsSave.
            objFinalTotalList = objSaleExt.genrateBillNo(objAms.A_GSTIN, gridMain, cmbInvType.SelectedValue.ToString()[0], IsIgst);
            objFinalTotalList = objSaleExt.getFinalTotal(gridMain, objFinalTotalList, IsIgst);
            objFinalTotalList = objSaleExt.removeZeroTotal(objFinalTotalList, IsSave);

            // The order matters. sbtMemberValGet saves the headers and gives the entries the
            // SBT_ID that sptMemberValSet needs to file lines. fatMemberValSet then posts the
            // ledger rows by bill number and series.
            sbtMemberValGet();
            sptMemberValSet();
            fatMemberValSet();

            // The grid is disabled while the remark panel is open, so the saved rows cannot be
            // edited underneath it.
            gridMain.Enable(false);
            pnlRemark.IsSave = IsSave;
            pnlRemark.objSaleMember = objFinalTotalList;
            pnlRemark.LoadCustom();
            // Re-centred here, after LoadCustom, using the form's size at save time rather than at
            // construction.
            pnlRemark.Location = new Point((Width - pnlRemark.Width) / 2, (Height - pnlRemark.Height) / 2);
            pnlRemark.Show();
            pnlRemark.BringToFront();
            pnlRemark.Enable(true);
        }

        /// <summary>
        /// VisibleChanged fires on both showing and hiding. Only a hide during a save leads on to
        /// the print panel.
        /// </summary>
        private void pnlRemark_VisibleChanged(object sender, EventArgs e)
        {
            // Closing the remark panel after a save offers the print of the saved bills; the
            // choice made there starts the next bill.
            if (!pnlRemark.Visible && IsSaveInProccess)
            {
                ucPrintPnl.Enable(true);
                ucPrintPnl.Show();
                ucPrintPnl.BringToFront();
                // Focus starts on Not Print, so pressing Enter alone skips printing.
                ucPrintPnl.BtnPrintPnlNotPrint.Focus();
            }
        }

        #region Print
        /// <summary>
        /// The retail bill's text, in the retail print style of the bill's firm.
        /// </summary>
        private StringBuilder genratePrnRetail(int SBT_ID, int pageSize)
        {
            // A fresh SBT is loaded by ID for each bill, so printing reads the stored row and not
            // the objSbt the save used. Its BNAME_ID picks the print style, and pageSize is 6, 8
            // or 12 from the paper-size choice, or PDF_SIZE for export.
            SBT objSbtPrint = new SBT();
            objSbtPrint.ID = SBT_ID;
            objSbtPrint.GetSBTDetailByID();
            return new clsSalePrintDetailsRetail().getDetails(objSbtPrint, clsStaticMember.getRetailSalePrintStyle(objSbtPrint.BNAME_ID), pageSize);
        }

        private void BtnSeeScreen_Click(object sender, EventArgs e)
        {
            // Each bill is loaded into the same preview in turn, so the last one stays showing.
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                // Show, focus and the crystal settings are repeated on each pass; only the
                // Document changes from bill to bill.
                pnlPrintPreview.Enable(true);
                pnlPrintPreview.Show();
                pnlPrintPreview.BringToFront();
                pnlPrintPreview.PrintDlgCrystal.Hide();
                pnlPrintPreview.IsCrystal = false;
                // The preview always uses page size 12 and the laser layout, whatever printer the
                // firm has.
                pnlPrintPreview.PrintDlg.Document = new laserPrint().PrintToLaser(genratePrnRetail(objFinalTotalList[i].SBT_ID, 12), false);
                pnlPrintPreview.PrintDlg.Focus();
            }
            ucPrintPnl.Hide();
            clearTxt();
        }

        private void BtnSaveToDrive_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                // One save dialog opens per bill. Cancelling it skips only that bill, and the
                // remaining bills still ask.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = clsFileFilter.PdfFile;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Written as a PRN text file first, then converted to PDF at the chosen path.
                    string path = Path.GetTempPath() + Guid.NewGuid().ToString() + ".PRN";
                    // The text is written in UTF-16 (Encoding.Unicode) to a temp file with a new
                    // GUID name, so each export gets its own file.
                    File.WriteAllText(path, genratePrnRetail(objFinalTotalList[i].SBT_ID, clsStaticMember.PDF_SIZE).ToString(), Encoding.Unicode);
                    new Converter.clsPrnToPdf().startConvert(path, saveFileDialog.FileName);
                }
            }
            // Once every bill has been handled, the print panel closes and clearTxt runs.
            ucPrintPnl.Hide();
            clearTxt();
        }

        /// <summary>
        /// Choosing not to print still ends the bill through clearTxt.
        /// </summary>
        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            ucPrintPnl.Hide();
            clearTxt();
        }

        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            printBillAllCopy(1);
        }

        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            printBillAllCopy(2);
        }

        /// <summary>
        /// A default paper size of 0 asks for the size; any other prints straight away.
        /// </summary>
        private void printBillAllCopy(int copy)
        {
            // When no printer is found, nothing is printed and the print panel stays open, so the
            // user can choose again.
            if (clsPrintingComponent.IsRpcAvilable())
            {
                noOfPrintCopy = copy;
                ucPrintPnl.Hide();
                // The paper-size panel is offered only when S_BS is 0; its buttons pass 6, 8 or 12
                // to printBill.
                if (clsBsetStaticMember.S_BS == 0)
                {
                    pnlPaperSize.Enable(true);
                    pnlPaperSize.Show();
                    pnlPaperSize.BringToFront();
                    pnlPaperSize.Btn6Inch.Focus();
                }
                else
                {
                    // Any other S_BS value is passed straight to printBill as the paper size.
                    printBill(clsBsetStaticMember.S_BS.Value);
                }
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            printBill(6);
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            printBill(8);
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            printBill(12);
        }

        /// <summary>
        /// Each saved bill goes to the firm's printer: raw to a dot-matrix one, drawn on a laser
        /// one (getDetails has read the firm's printer).
        /// </summary>
        private void printBill(int paperSize)
        {
            // Example: two bills at two copies send four raw jobs to a dot-matrix printer, or two
            // laser jobs of two copies each.
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                StringBuilder sb = genratePrnRetail(objFinalTotalList[i].SBT_ID, paperSize);
                if (clsPrinterStaticMember.F_PRINTER == 'D')
                {
                    for (int j = 0; j < noOfPrintCopy; j++)
                    {
                        // Raw jobs go to the default printer name from a new PrinterSettings, with
                        // Unicode characters stripped first. Copies are made by repeating the job.
                        RawPrinterHelper.Print(new PrinterSettings().PrinterName, clsStringFormating.removeUnicodeChar(sb));
                    }
                }
                else
                {
                    // For a laser printer the copy count is set on the PrintDocument, and one
                    // Print call sends all copies.
                    PrintDocument doc = new laserPrint().PrintToLaser(sb, false);
                    doc.PrinterSettings.Copies = (short)noOfPrintCopy;
                    doc.Print();
                }
            }
            // The paper-size panel is hidden even when printing went straight through S_BS, and
            // the form is then reset by clearTxt.
            pnlPaperSize.Hide();
            clearTxt();
        }
        #endregion

        /// <summary>
        /// Writes the item lines of each saved bill: a grid row goes under the bill of its firm
        /// series. Lines loaded for modify are changed in place, or deleted when their quantity is
        /// set to zero.
        /// </summary>
        private void sptMemberValSet()
        {
            // The outer loop runs over bills and the inner one over grid rows. Each row is written
            // under the bill whose F_STTYPE equals the row's sttype cell, and a bill without an
            // SBT_ID is skipped along with its rows.
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                if (objFinalTotalList[i].SBT_ID == 0)
                {
                    continue;
                }
                string F_STTYPE = objFinalTotalList[i].F_STTYPE;
                for (int j = 0; j < gridMain.Rows.Count; j++)
                {
                    DataGridViewRow row = gridMain.Rows[j];
                    // The grid's new row, and any row with no series or quantity, hold no line to
                    // store.
                    if (row.IsNewRow || row.Cells["sttype"].Value == null || row.Cells["qnt"].Value == null)
                    {
                        continue;
                    }
                    if (row.Cells["sttype"].Value.ToString() != F_STTYPE)
                    {
                        continue;
                    }
                    // objSpt is one shared object, and its fields are set again for each row. ID
                    // is assigned only on the modify path below.
                    objSpt.M_ID = clsStaticMember.M_ID;
                    // With no party the line gets a null AMS_ID, the same as the bill header.
                    objSpt.AMS_ID = objAms.ID == 0 ? (int?)null : objAms.ID;
                    objSpt.BILL_NO = objFinalTotalList[i].F_BILLNO;
                    objSpt.F_DATE = dtInvDate.Value.Date;
                    objSpt.SBT_ID = objFinalTotalList[i].SBT_ID;
                    objSpt.PMS_ID = Convert.ToInt32(row.Cells["pmsid"].Value);
                    objSpt.BAT_NO = row.Cells["batch"].Value == null ? "" : row.Cells["batch"].Value.ToString();
                    objSpt.S_QNT = Convert.ToDecimal(row.Cells["qnt"].Value);
                    // The deal column is stored as its formatted text, not its raw value.
                    objSpt.F_QNT = row.Cells["deal"].FormattedValue == null ? "" : row.Cells["deal"].FormattedValue.ToString();
                    objSpt.AMOUNT = Convert.ToDecimal(row.Cells["amt"].Value);
                    objSpt.F_DISC = row.Cells["dis1"].Value == null ? 0 : Convert.ToDecimal(row.Cells["dis1"].Value);
                    objSpt.F_DISC2 = row.Cells["dis2"].Value == null ? 0 : Convert.ToDecimal(row.Cells["dis2"].Value);
                    objSpt.F_DISC3 = 0;
                    objSpt.F_RATE = Convert.ToDecimal(row.Cells["saleRate"].Value);
                    objSpt.F_MRP = row.Cells["mrp"].Value == null ? 0 : Convert.ToDecimal(row.Cells["mrp"].Value);
                    objSpt.F_SERIAL = SPT_SERIAL;
                    objSpt.F_STTYPE = F_STTYPE[0];
                    objSpt.CASH_CRDT = cmbInvType.SelectedValue.ToString()[0];
                    objSpt.F_EXPDT = row.Cells["exp"].Value == null ? "" : row.Cells["exp"].Value.ToString();
                    objSpt.F_RECSTO = Convert.ToInt32(row.Cells["recsto"].Value);
                    // The nrf cell's first letter, upper-cased, becomes F_WHATTODO when it is R or
                    // F; anything else, including a blank cell, is stored as 'N'. So "f" gives 'F'
                    // and "x" gives 'N'.
                    char nrf = (row.Cells["nrf"].Value == null || row.Cells["nrf"].Value.ToString() == "") ? 'N' : row.Cells["nrf"].Value.ToString().ToUpper()[0];
                    objSpt.F_WHATTODO = (nrf == 'R' || nrf == 'F') ? nrf : 'N';
                    objSpt.F_NETP = row.Cells["profit"].Value == null ? 0 : Convert.ToDecimal(row.Cells["profit"].Value);
                    objSpt.F_BILLTYPE = F_BILLTYPE;
                    objSpt.F_BOX = "B";
                    objSpt.F_PTR = row.Cells["trade"].Value == null ? 0 : Convert.ToDecimal(row.Cells["trade"].Value);
                    objSpt.F_HSN = row.Cells["hsn"].Value == null ? "" : row.Cells["hsn"].Value.ToString();
                    // In both schemes the taxable value is the row's amount after the first
                    // discount.
                    decimal gst = row.Cells["GST%"].Value == null ? 0 : Convert.ToDecimal(row.Cells["GST%"].Value);
                    decimal taxable = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                    if (IsIgst)
                    {
                        // For IGST, the full GST% is the IGST rate on the taxable value, the tax
                        // is copied from amtIgst, and the CGST and SGST amounts are zero.
                        objSpt.F_CGSTRATE = objSpt.F_SGSTRATE = gst / 2;
                        objSpt.F_CGSTAMT = objSpt.F_CGST = objSpt.F_SGSTAMT = objSpt.F_SGST = 0;
                        objSpt.F_IGSTRATE = gst;
                        objSpt.F_IGSTAMT = taxable;
                        objSpt.F_IGST = Convert.ToDecimal(row.Cells["amtIgst"].Value);
                    }
                    else
                    {
                        // Example: an intra-state line at 12% with 1000 taxable gets CGST and SGST
                        // rates of 6 each and both bases of 1000. The two tax amounts come from
                        // the amtCgst and amtSgst cells.
                        objSpt.F_CGSTRATE = objSpt.F_SGSTRATE = gst / 2;
                        objSpt.F_CGSTAMT = objSpt.F_SGSTAMT = taxable;
                        objSpt.F_CGST = Convert.ToDecimal(row.Cells["amtCgst"].Value);
                        objSpt.F_SGST = Convert.ToDecimal(row.Cells["amtSgst"].Value);
                        objSpt.F_IGSTRATE = gst;
                        objSpt.F_IGSTAMT = objSpt.F_IGST = 0;
                    }
                    objSpt.IS_BILMK = false;
                    // An msptid of null or "0" marks a line new to this save. Such a line with a
                    // quantity of 0 or less is not stored at all. For a delete the change is
                    // logged before the row is removed, while save and modify are logged after the
                    // write.
                    if (row.Cells["msptid"].Value == null || row.Cells["msptid"].Value.ToString() == "0")
                    {
                        if (objSpt.S_QNT > 0)
                        {
                            clsDbChangesLog.sptModify(objSpt.SaveSPT(), "Save");
                        }
                    }
                    else
                    {
                        objSpt.ID = Convert.ToInt32(row.Cells["msptid"].Value);
                        if (objSpt.S_QNT > 0)
                        {
                            objSpt.ModifySPT();
                            clsDbChangesLog.sptModify(objSpt.ID, "Modify");
                        }
                        else
                        {
                            clsDbChangesLog.sptModify(objSpt.ID, "Delete");
                            objSpt.DeleteSPT();
                        }
                    }
                }
            }
        }
        #endregion

        #region Bill Already Exists
        private void ucBillAlreadyExitsBtnCorrect_Click(object sender, EventArgs e)
        {
            ucBillAlreadyExits.Hide();
            // The bill to correct is the row selected in gridQuestion. IsSave false makes the next
            // save modify that bill in place.
            objSbt.ID = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
            IsSave = false;
            gridQuestion.Hide();
            gridMain.Show();
            fillGridModifyMain();
        }

        private void ucBillAlreadyExitsBtnClose_Click(object sender, EventArgs e)
        {
            ucBillAlreadyExits.Hide();
            // Close returns to the question-mark grid without loading anything.
            gridQuestion.Focus();
        }

        private void ucBillAlreadyExitsBtnCancel_Click(object sender, EventArgs e)
        {
            // Without a selected row there is no bill to cancel.
            if (gridQuestion.CurrentRow == null)
            {
                return;
            }
            // Button2 makes No the default answer, so pressing Enter alone does not cancel the
            // bill.
            if (MessageBox.Show("Want To Cancel This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                objSaleExt.cancelBill(Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value));
                clearTxt();
            }
        }

        private void ucBillAlreadyExitsBtnDelete_Click(object sender, EventArgs e)
        {
            if (gridQuestion.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show("Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Works like cancel: confirmed with No as the default, and applied to the selected
                // row's ID.
                objSaleExt.deleteBill(Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value), true);
                clearTxt();
            }
        }

        private void ucBillExitsBillNoBtnCorrect_Click(object sender, EventArgs e)
        {
            ucBillExitsBillNo.Hide();
            // This panel works on the bill already held in objSbt, found by bill number, so no
            // grid row is read.
            IsSave = false;
            fillGridModifyMain();
        }

        private void ucBillExitsBillNoBtnClose_Click(object sender, EventArgs e)
        {
            ucBillExitsBillNo.Hide();
            // Close sends the user back to the invoice number to try another.
            txtInvNo.Focus();
        }

        private void ucBillExitsBillNoBtnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Want To Cancel This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Cancel and delete on this panel use objSbt.ID, the bill found by number.
                objSaleExt.cancelBill(objSbt.ID);
                clearTxt();
            }
        }

        private void ucBillExitsBillNoBtnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                objSaleExt.deleteBill(objSbt.ID, true);
                clearTxt();
            }
        }
        #endregion

        /// <summary>
        /// Fills and writes one bill header per list entry, then tells the remark panel which saved
        /// bill is the bill and which the estimate. objSbt is shared across entries. An entry with
        /// an SBT_ID is reloaded from storage first, so fields not assigned below keep their stored
        /// values when the bill is modified.
        /// </summary>
        private void sbtMemberValGet()
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                clsSaleBillGenrateMember billgenMem = objFinalTotalList[i];
                if (billgenMem.SBT_ID != 0)
                {
                    objSbt.ID = billgenMem.SBT_ID;
                    objSbt.GetSBTDetailByID();
                }

                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.BNAME_ID = billgenMem.BNAME_ID;
                objSbt.F_DATE = dtInvDate.Value.Date;
                objSbt.BILL_NO = billgenMem.F_BILLNO;
                objSbt.AMS_ID = objAms.ID == 0 ? (int?)null : objAms.ID;
                objSbt.CASH_CRDT = cmbInvType.SelectedValue.ToString()[0];
                objSbt.BIL_TOT_AM = billgenMem.Total;
                objSbt.F_PDAMT = 0;
                // An empty or null party GSTIN marks the bill '1'; a party with a GSTIN gives '0'.
                if (String.IsNullOrEmpty(objAms.A_GSTIN))
                {
                    objSbt.BIL_TAXABL = '1';
                }
                else
                {
                    objSbt.BIL_TAXABL = '0';
                }
                objSbt.F_CANCEL = false;
                // The first character of the entry's series type is stored as F_COMP. The ledger
                // rows carry the same value.
                objSbt.F_COMP = billgenMem.F_STTYPE[0];
                objSbt.F_TNETP = billgenMem.Profit;
                objSbt.F_BILLTYPE = F_BILLTYPE;
                objSbt.F_SPAMT = billgenMem.SpecialDiscAmt;
                objSbt.F_ROUND = billgenMem.RoundOff;
                objSbt.F_DUEDT = objAms.A_DUEDT;
                objSbt.F_SGSTAM0 = billgenMem.ExemputedSale;

                // Intra-state bills fill the CGST and SGST slot of each rate and zero every IGST
                // slot; inter-state bills do the reverse. The half rates feed the full slabs:
                // Cgst2 goes to the 5 slot, Cgst6 to 12, Cgst9 to 18 and Cgst14 to 28.
                if (!IsIgst)
                {
                    objSbt.F_CGST5 = billgenMem.Cgst2;
                    objSbt.F_CGST12 = billgenMem.Cgst6;
                    objSbt.F_CGST18 = billgenMem.Cgst9;
                    objSbt.F_CGST28 = billgenMem.Cgst14;

                    objSbt.F_SGST5 = billgenMem.Sgst2;
                    objSbt.F_SGST12 = billgenMem.Sgst6;
                    objSbt.F_SGST18 = billgenMem.Sgst9;
                    objSbt.F_SGST28 = billgenMem.Sgst14;

                    objSbt.F_TCSG5 = billgenMem.TaxVal5;
                    objSbt.F_TCSG12 = billgenMem.TaxVal12;
                    objSbt.F_TCSG18 = billgenMem.TaxVal18;
                    objSbt.F_TCSG28 = billgenMem.TaxVal28;
                    objSbt.F_IGSTAM5 = 0;
                    objSbt.F_IGST5 = 0;
                    objSbt.F_IGSTAM12 = 0;
                    objSbt.F_IGST12 = 0;
                    objSbt.F_IGSTAM18 = 0;
                    objSbt.F_IGST18 = 0;
                    objSbt.F_IGSTAM28 = 0;
                    objSbt.F_IGST28 = 0;
                }
                else
                {
                    objSbt.F_IGSTAM5 = billgenMem.TaxVal5;
                    objSbt.F_IGST5 = billgenMem.Igst5;
                    objSbt.F_IGSTAM12 = billgenMem.TaxVal12;
                    objSbt.F_IGST12 = billgenMem.Igst12;
                    objSbt.F_IGSTAM18 = billgenMem.TaxVal18;
                    objSbt.F_IGST18 = billgenMem.Igst18;
                    objSbt.F_IGSTAM28 = billgenMem.TaxVal28;
                    objSbt.F_IGST28 = billgenMem.Igst28;

                    objSbt.F_CGST5 = 0;
                    objSbt.F_CGST12 = 0;
                    objSbt.F_CGST18 = 0;
                    objSbt.F_CGST28 = 0;

                    objSbt.F_SGST5 = 0;
                    objSbt.F_SGST12 = 0;
                    objSbt.F_SGST18 = 0;
                    objSbt.F_SGST28 = 0;

                    objSbt.F_TCSG5 = 0;
                    objSbt.F_TCSG12 = 0;
                    objSbt.F_TCSG18 = 0;
                    objSbt.F_TCSG28 = 0;
                }
                // The save time is stamped on new and modified bills alike.
                objSbt.F_TIME = DateTime.Now;
                // A patient is written only when one was added. Otherwise F_NAME1 keeps what
                // objSbt already held.
                if (objPaitent.ID != 0)
                {
                    objSbt.F_NAME1 = objPaitent.ID;
                }
                objSbt.F_DOCT = objDoc.ID;
                objSbt.F_PCODE2 = objAcc.ID;
                objSbt.F_DIVISION = "";
                objSbt.PETNT_NAME = txtMobile.Text;


                // A new bill takes its ID from SaveSBT, and that ID is written back to the entry
                // for the item-line pass; a modified bill keeps its ID. Either way, the extension
                // row is created only if it is missing, and the change is logged.
                if (billgenMem.IsSave == true)
                {
                    billgenMem.SBT_ID = objSbt.SaveSBT();
                    memberSbtExt_SaveDefault(billgenMem.SBT_ID);
                    clsDbChangesLog.sbtModify(billgenMem.SBT_ID, "Save");
                }
                else
                {
                    objSbt.ID = billgenMem.SBT_ID;
                    objSbt.ModifySBT();
                    memberSbtExt_SaveDefault(billgenMem.SBT_ID);
                    clsDbChangesLog.sbtModify(objSbt.ID, "Modify");
                }
            }

            // The remark panel's flags and IDs are reset before being set for this save, so
            // nothing from an earlier save remains.
            pnlRemark.IsBill = false;
            pnlRemark.IsEstimate = false;
            pnlRemark.IsBillAndEstimate = false;
            pnlRemark.SBT_ID_F = 0;
            pnlRemark.SBT_ID_C = 0;
            pnlRemark.CACR = cmbInvType.SelectedValue.ToString()[0];

            // Expects at least one entry. Bill-only and challan-only hand the first entry over as
            // the bill or the estimate, with the amount before rounding: a Total of 1180.00 with a
            // RoundOff of 0.40 gives 1179.60.
            if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
            {
                pnlRemark.SBT_ID_F = objFinalTotalList[0].SBT_ID;
                pnlRemark.IsBill = true;
                pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
            }
            else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
            {
                pnlRemark.SBT_ID_C = objFinalTotalList[0].SBT_ID;
                pnlRemark.IsEstimate = true;
                pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
            }
            else
            {
                // For bill-and-challan, the first one or two entries are sorted by series type:
                // PAKKA_1 goes to the bill slot (F) and anything else to the estimate slot (C).
                // With two or more entries the panel is told both exist, and entries past the
                // second are not passed.
                if (objFinalTotalList.Count == 1)
                {
                    if (objFinalTotalList[0].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_PAKKA_1)
                    {
                        pnlRemark.SBT_ID_F = objFinalTotalList[0].SBT_ID;
                        pnlRemark.IsBill = true;
                        pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                    else
                    {
                        pnlRemark.SBT_ID_C = objFinalTotalList[0].SBT_ID;
                        pnlRemark.IsEstimate = true;
                        pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                }
                else
                {
                    pnlRemark.IsBillAndEstimate = true;
                    if (objFinalTotalList[0].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_PAKKA_1)
                    {
                        pnlRemark.SBT_ID_F = objFinalTotalList[0].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                    else
                    {
                        pnlRemark.SBT_ID_C = objFinalTotalList[0].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[0].Total - objFinalTotalList[0].RoundOff;
                    }
                    if (objFinalTotalList[1].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_PAKKA_1)
                    {
                        pnlRemark.SBT_ID_F = objFinalTotalList[1].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_F = objFinalTotalList[1].Total - objFinalTotalList[1].RoundOff;
                    }
                    else
                    {
                        pnlRemark.SBT_ID_C = objFinalTotalList[1].SBT_ID;
                        pnlRemark.AMT_WITHOUT_ROUND_C = objFinalTotalList[1].Total - objFinalTotalList[1].RoundOff;
                    }
                }
            }

        }


        /// <summary>
        /// Creates the extension row for a bill only when none exists, so modifying a bill keeps
        /// its stored extension values. A new row starts from the e-way fields of the party's
        /// latest bill that has an extension, when there is one.
        /// </summary>
        private void memberSbtExt_SaveDefault(int SBT_ID)
        {
            objSbtExt.SBT_ID = SBT_ID;
            bool sbtExtVal = objSbtExt.IsSbtExits();
            if (sbtExtVal == false)
            {
                objSbtEway.AMS_ID = objAms.ID;
                // The party ID is used as it stands, including 0 when no party is selected.
                int lastId = objSbtEway.getLastIdByPartyJoinSbtExt();
                if (lastId != 0)
                {
                    objSbtExt_Prv.SBT_ID = lastId;
                    objSbtExt_Prv.GetSBTEXTDetailBy_SBT_ID();
                    objSbtExt.EWB_SUB_TYPE = objSbtExt_Prv.EWB_SUB_TYPE;
                    objSbtExt.EWB_DOC_TYPE = objSbtExt_Prv.EWB_DOC_TYPE;
                    objSbtExt.EWB_TRNS_MODE = objSbtExt_Prv.EWB_TRNS_MODE;
                    objSbtExt.EWB_DISTANCE = objSbtExt_Prv.EWB_DISTANCE;
                    objSbtExt.EWB_TRNS_DOC_NO = objSbtExt_Prv.EWB_TRNS_DOC_NO;
                    objSbtExt.EWB_TRNS_DATE = objSbtExt_Prv.EWB_TRNS_DATE;
                    objSbtExt.EWB_TRNS_TXN_TYPE = objSbtExt_Prv.EWB_TRNS_TXN_TYPE;
                    objSbtExt.VEHICLE_NO = objSbtExt_Prv.VEHICLE_NO;
                    objSbtExt.EWB_VEHICLE_TYPE = objSbtExt_Prv.EWB_VEHICLE_TYPE;
                    objSbtExt.TRNSPORTER_ID = objSbtExt_Prv.TRNSPORTER_ID;
                }

                // Most reference fields then start blank, with today's date. VEHICLE_NO,
                // EWB_TRNS_DATE and TRNSPORTER_ID are reset here too. Of the copied values, only
                // sub type, document type, transport mode, distance, transport document number,
                // transaction type and vehicle type carry over.
                objSbtExt.SBT_ID = SBT_ID;

                objSbtExt.ACK_NO = "";
                objSbtExt.ACK_DATE = DateTime.Now.Date;
                objSbtExt.IRN = "";
                objSbtExt.EWAY_NO = "";
                objSbtExt.VEHICLE_NO = "";
                objSbtExt.GR_NO = "";

                objSbtExt.PO_NO = "";
                objSbtExt.PO_DT = DateTime.Now.Date;
                objSbtExt.EWB_TRNS_DATE = DateTime.Now.Date;
                objSbtExt.TRNSPORTER_ID = 0;
                objSbtExt.SHIP_TO_ID = 0;


                objSbtExt.SaveSBTEXT();
            }
        }

        /// <summary>
        /// Posts or updates each saved bill's ledger rows: a debit to the party for credit bills,
        /// credits to the sales and tax accounts of each rate, and a rounding row. For the sales,
        /// tax and rounding accounts, the code sets A_CODE, looks up this bill's existing row, and
        /// then saves when the found ID is 0 or modifies otherwise. When the amount is zero it
        /// deletes instead, so a re-save updates rows in place and removes those whose amount has
        /// become zero.
        /// </summary>
        private void fatMemberValSet()
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                clsSaleBillGenrateMember billgenMem = objFinalTotalList[i];
                objFat.F_DATE = dtInvDate.Value.Date;
                // Date, series and bill number are set once per bill, then stay on objFat through
                // every lookup below. Only A_CODE, the side, the amount and the particular text
                // change.
                objFat.V_NO = null;
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.PARTICULAR = "To Credit Sale Bill No. " + billgenMem.F_BILLNO;
                    // ENTRY marks the rows as credit-sale or cash-sale, matching the particular
                    // text.
                    objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                }
                else
                {
                    objFat.PARTICULAR = "To Cash Sale Bill No. " + billgenMem.F_BILLNO;
                    objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                }

                objFat.F_COMP = billgenMem.F_STTYPE[0];
                objFat.F_BDATE = dtInvDate.Value.Date;
                objFat.F_BILLNO = billgenMem.F_BILLNO;

                // Only credit bills post the party debit, and it is stored as a negative amount
                // with side 'D': a 1180.00 bill gives −1180.00.
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.A_CODE = objAms.ID;
                    // With A_CODE set to the party, the lookup finds this bill's party row, and a
                    // re-save modifies that row instead of adding another.
                    objFat.getIdFromFatSaleBasedRetail();
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -billgenMem.Total;
                    if (objFat.ID == 0)
                    {
                        objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ModifyFAT();
                    }
                }

                // The "By" particular set here is carried by every sales and tax credit row posted
                // below for this bill.
                if (cmbInvType.SelectedValue.ToString() == "R")
                {
                    objFat.PARTICULAR = "By Credit Sale Bill No. " + billgenMem.F_BILLNO;
                }
                else
                {
                    objFat.PARTICULAR = "By Cash Sale Bill No. " + billgenMem.F_BILLNO;
                }
                // GST-exempt sales are credited to the 0% sales account. A bill with none removes
                // any such row left from an earlier save.
                if (billgenMem.ExemputedSale != 0)
                {
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                    objFat.getIdFromFatSaleBasedRetail();
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = billgenMem.ExemputedSale;
                    if (objFat.ID == 0)
                    {
                        objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ModifyFAT();
                    }
                }
                else
                {
                    objFat.A_CODE = clsAmsStaticMember.GST_0_Percent_SALE_Ac;
                    objFat.getIdFromFatSaleBasedRetail();
                    if (objFat.ID != 0)
                    {
                        objFat.DeleteFAT();
                    }
                }
                // The intra-state branch posts three credit rows per slab: taxable value, CGST and
                // SGST. The inter-state branch posts two: taxable value and IGST. Each branch first
                // deletes any rows this bill has in the accounts of the other scheme.
                if (!IsIgst)
                {
                    deleteFatRow(clsAmsStaticMember.IGST_5Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_5Percent__Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_12Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_12Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_18Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_18Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_28Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.IGST_28Percent_Ac);

                    // Example: a 5% slab with 1000 taxable credits 1000 to the 5% sales account,
                    // and its Cgst2 and Sgst2 amounts, for instance 25 each, to the CGST and SGST
                    // 2.5% accounts.
                    if (billgenMem.TaxVal5 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal5;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst2;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst2;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        // A slab with no taxable value removes all three of its rows, so a slab
                        // that has dropped out of a modified bill leaves no rows behind.
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    // The 12% slab follows the same three-row pattern. For example, 500 taxable
                    // with Cgst6 and Sgst6 of 30 each gives credits of 500, 30 and 30.
                    if (billgenMem.TaxVal12 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal12;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst6;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst6;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_6Percent_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    // The 18% slab posts Cgst9 and Sgst9 to the 9% accounts, alongside the taxable
                    // value.
                    if (billgenMem.TaxVal18 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal18;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst9;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst9;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_9Percent_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    // The 28% slab posts Cgst14 and Sgst14 to the 14% accounts, alongside the
                    // taxable value.
                    if (billgenMem.TaxVal28 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal28;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Cgst14;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Sgst14;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.CGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.SGST_14Percent_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }
                }
                else
                {
                    // Every intra-state row this bill may hold is removed first; then each IGST
                    // slab is posted or cleared in turn.
                    deleteFatRow(clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_6Percent_12Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.SGST_6Percent_12Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_9Percent_18Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.SGST_9Percent_18Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac);
                    deleteFatRow(clsAmsStaticMember.CGST_14Percent_28Percent_Ac);
                    deleteFatRow(clsAmsStaticMember.SGST_14Percent_28Percent_Ac);

                    // Example: 1000 taxable at 5% with an Igst5 of 50 credits 1000 to the 5% IGST
                    // sales account and 50 to the 5% IGST account.
                    if (billgenMem.TaxVal5 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal5;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst5;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_5Percent__Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    // The 12% IGST slab pairs TaxVal12 with Igst12 in the same two-row pattern.
                    if (billgenMem.TaxVal12 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal12;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst12;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_12Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    // The 18% and 28% slabs repeat the pattern with their own TaxVal and Igst
                    // amounts, and are deleted when their taxable value is zero.
                    if (billgenMem.TaxVal18 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal18;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst18;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_18Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }

                    if (billgenMem.TaxVal28 != 0)
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.TaxVal28;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        objFat.DBT_CDT = 'C';
                        objFat.AMOUNT = billgenMem.Igst28;
                        if (objFat.ID == 0)
                        {
                            objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_SALE_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }

                        objFat.A_CODE = clsAmsStaticMember.IGST_28Percent_Ac;
                        objFat.getIdFromFatSaleBasedRetail();
                        if (objFat.ID != 0)
                        {
                            objFat.DeleteFAT();
                        }
                    }
                }

                //For RoundOff
                decimal roundOff = Convert.ToDecimal(billgenMem.RoundOff);
                // A positive round-off is posted as a credit and a negative one as a debit, with
                // the signed value stored as it is: 0.40 gives 'C' with 0.40, and −0.30 gives 'D'
                // with −0.30. The particular reads "By" for credit bills and "To" for cash. A zero
                // round-off deletes any rounding row left from an earlier save.
                if (roundOff != 0)
                {
                    if (cmbInvType.SelectedValue.ToString() == "R")
                    {
                        objFat.PARTICULAR = "By Rounding Off Bill No. " + billgenMem.F_BILLNO;
                    }
                    else
                    {
                        objFat.PARTICULAR = "To Rounding Off Bill No. " + billgenMem.F_BILLNO;
                    }
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    objFat.getIdFromFatSaleBasedRetail();

                    if (roundOff > 0)
                    {
                        objFat.DBT_CDT = 'C';
                    }
                    else
                    {
                        objFat.DBT_CDT = 'D';
                    }

                    objFat.AMOUNT = billgenMem.RoundOff;
                    if (objFat.ID == 0)
                    {
                        objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ModifyFAT();
                    }
                }
                else
                {
                    objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                    objFat.getIdFromFatSaleBasedRetail();
                    if (objFat.ID != 0)
                    {
                        objFat.DeleteFAT();
                    }
                }
            }

        }

        /// <summary>
        /// Deletes this bill's ledger row for the given account, if one exists.
        /// </summary>
        private void deleteFatRow(int aCode)
        {
            // Relies on the date, series and bill number already on objFat, so it may only be
            // called inside fatMemberValSet after those are set for the current bill.
            objFat.A_CODE = aCode;
            objFat.getIdFromFatSaleBasedRetail();
            if (objFat.ID != 0)
            {
                objFat.DeleteFAT();
            }
        }

        private void cmbBillFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo's index is taken directly as billFormat, so the combo's item order must
            // match the BILL_FORMAT_* values.
            billFormat = cmbBillFormat.SelectedIndex;
        }

        private void pnlBillOrChallanSelection_VisibleChanged(object sender, EventArgs e)
        {
            // While a format is being chosen, the header, grid and footer are hidden. Hiding the
            // selection panel shows them again and moves focus to the date.
            if (pnlBillOrChallanSelection.Visible)
            {
                pnlHeadLastBill.Hide();
                pnlHead.Hide();
                gridMain.Hide();
                pnlFooter.Hide();
                cmbBillFormat.Focus();
            }
            else
            {
                pnlHeadLastBill.Show();
                pnlHead.Show();
                gridMain.Show();
                pnlFooter.Show();
                dtInvDate.Focus();
            }
        }
    }
}
