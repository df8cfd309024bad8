/*
 * Runs the keyboard-driven entry screen that records a transfer bill to a branch: a header for
 * date, bill number and party, `gridMain` for item rows, a totals footer and many overlay panels
 * that stay hidden until a key or button brings them forward. The constructor builds and wires
 * every overlay, `fmSale_Load` creates the AMS/PPT/TBT/TPT objects and the column layout, and the
 * user then moves from firm (when several exist) to date, bill number, party and item rows. Typing
 * an existing bill number or "?" switches to modify mode through `fillGridModifyMain` or to the
 * invoice list in `gridQuestion`. Quantity edits are validated through `objTrfToBrnchExt`, which
 * also groups the rows into bills at save time. The results sit in `objFinalTotalList` for the
 * print, preview, PDF and CSV handlers. `IsSave` (new versus modify), `IsQuctionMarkMode` and the
 * reused `objTbt` are shared by most handlers, and `clearTxt` returns all of them to the new-bill
 * state.
 */
namespace GstBilling.Entry
{
    using GstBilling.AppClass;
    using GstBilling.CSV.Entry;
    using GstBilling.Converter;
    using GstBilling.CustomControl;
    using GstBilling.DbClass;
    using GstBilling.EntryStaticMember;
    using GstBilling.GridClass;
    using GstBilling.MemoryTable;
    using GstBilling.Printing;
    using GstBilling.UcCommon;
    using GstBilling.UcDisplay;
    using GstBilling.UserCustomControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Form for a transfer bill; it also registers itself as an application message filter in
    /// `fmSale_Load` so `PreFilterMessage` sees key-down messages before the focused control does.
    /// </summary>
    public class fmTransferToBranch : Form, IMessageFilter
    {
        /// <summary>
        /// Windows message id for a key press, compared against `Message.Msg` in
        /// `PreFilterMessage`.
        /// </summary>
        private const uint WM_KEYDOWN = 256;
        /// <summary>
        /// Copy count chosen on the print panel or forced to 1 for a reprint; `printBillModify`
        /// sends it to the printer and then stores it on the bill through `noOfPrintUpdate`.
        /// </summary>
        private int noOfPrintCopy;
        private bool IsPartyWiseQuestionMark;
        /// <summary>
        /// True while `gridQuestion` lists saved invoices; `gridMain_RowsAdded` checks it so rows
        /// added in that state get no default "N" in the nrf column, and `fillTbtModify` and
        /// `clearTxt` set it back to false.
        /// </summary>
        private bool IsQuctionMarkMode;
        /// <summary>
        /// True for a new bill, false once `fillTbtModify` loads a saved one; it decides whether
        /// refresh, Escape-to-abandon, closing the form and the extra blank row in
        /// `pnlPartyMaster_VisibleChanged` are allowed, and it is passed to `removeZeroTotal` at
        /// save.
        /// </summary>
        private bool IsSave = true;
        /// <summary>
        /// Party id of the bill loaded for modification; `fillTbtModify` records it and `clearTxt`
        /// resets it to 0.
        /// </summary>
        private int MODIFY_AMS_ID;
        /// <summary>
        /// Bill type copied from `clsTbtEntryMember` at load; it is stamped on every TBT header and
        /// TPT row written, and it filters the "?" invoice list.
        /// </summary>
        private char F_BILLTYPE;
        private decimal dis1CellEnterValue;
        /// <summary>
        /// Value of the cgst or sgst cell when the cursor entered it; `gridMain_CellEndEdit`
        /// compares the edited cgst with it to decide whether to ask for confirmation, and
        /// `BtnNo_GstChange_Click` writes it back into both tax columns.
        /// </summary>
        private decimal cgstCellEnterValue;
        private decimal igstCellEnterValue;
        /// <summary>
        /// Id of the saved bill picked for reprint, held between the print button and the
        /// paper-size buttons of `pnlPaperSizeQuestionGrid`, which read it when the size is chosen.
        /// </summary>
        private int SBT_ID_QUESTION_GRD;
        /// <summary>
        /// Guards `BtnSave_Click`: once a save has gone through it stays true and further save
        /// presses are ignored until `clearTxt` resets it after the print panel is dismissed.
        /// </summary>
        private bool IsSaveInProccess;
        private char F_STTYPE;
        /// <summary>
        /// Value looked up for the chosen firm and passed to every `ucProdLstStck.fillList` call.
        /// </summary>
        private char RETWHO;
        /// <summary>
        /// Id of the firm the bill belongs to; set from the single firm in the constructor or from
        /// the firm panel, and used for the last-bill label and the "?" list.
        /// </summary>
        private int BNAME_ID;
        private AMS objAms;
        private PPT objPpt;
        private TBT objTbt;
        private TPT objTpt;
        /// <summary>
        /// Control that had focus when the abandon-entry panel opened;
        /// `BtnNoEscpeFromEntering_Click` returns focus to it.
        /// </summary>
        private Control currentCtrEsc;
        /// <summary>
        /// Grid cell remembered when a key was pressed; the previous-batch panel handlers put the
        /// cursor back on it after the panel closes.
        /// </summary>
        private DataGridViewCell currentCell;
        private clsTransferToBranchExtension objTrfToBrnchExt;
        /// <summary>
        /// One entry per bill produced by `genrateBillNo` at save time; the header, line, print,
        /// preview, PDF and CSV steps all loop over it, reading each entry's TBT_ID and F_BILLNO.
        /// </summary>
        private List<clsTransferToBranchExtension.clsSaleBillGenrateMember> objFinalTotalList;
        /// <summary>
        /// Created only when more than one firm exists, so it stays null for a single firm;
        /// `fmSale_Load` checks for null before reading `Visible`.
        /// </summary>
        private ucFirmSelectSingle pnlFirmList;
        private ucLastItemDetailOfParty pnlLastItemDetail;
        private ucBatchWiseStock pnlBatchWiseStock;
        private ucCurrentStockPnl pnlStock;
        private ucLadgerBook pnlLadgerBook;
        private ucLaderOptionBtn pnlLedgerOptonBtn;
        private ucPartyPendingBillSale pnlPendingBillList;
        private ucPendingBillSalesmen pnlSalementOutsandingPnl;
        private ucProductInBill pnlProductInBill;
        private ucFormHeaderPanel ucHeader;
        private ucPartyListSimple ucPartyList;
        private ucProductListStock ucProdLstStck;
        private ucSaleBillAlreadyExitsPnl ucBillAlreadyExits;
        private ucSaleBillAlreadyExitsPnl ucBillExitsBillNo;
        private ucSalePrintPnl ucPrintPnl;
        private ucEscapeFromEnterModePnl pnlEsceEnterMode;
        private ucPurchaseDetailOfItemWhileSale pnlItemDetailForLanding;
        private ucPaperSize pnlPaperSize;
        private ucPaperSize pnlPaperSizeQuestionGrid;
        private ucPrintPreview pnlPrintPreview;
        private ucPartyMaster pnlPartyMaster;
        private ucNoYes pnlNoYesGstChange;
        private ucProductPreviousSaleToPartList pnlPrviousSoldItemBatchToParty;
        private ucHolidayYesNo pnlHoliday;
        private ucSaleProductSoldToPartyOptions pnlPriviousSoldProductToPartyOptions;
        private ucSaleProductSoldToParty pnlPriviousSoldProductToParty;
        private IContainer components;
        private ucSavePanel1 ucSavePnl;
        private DataGridView gridMain;
        private Panel pnlHead;
        private AlfaCharTxtBox txtPartyName;
        private MaskedDate dtInvDate;
        private AlfaCharTxtBox txtInvNo;
        private Label label6;
        private Label label2;
        private Label label1;
        private Label lblDate;
        private Label label7;
        private ucSaleFooterPnl pnlFooter;
        private DataGridView gridQuestion;
        private Label lblSecondFirmLastCreditTax;
        private Label lblLastTransfer;

        /// <summary>
        /// Builds the form and all of its hidden overlay panels, then wires their buttons and keys
        /// back to handlers in this form. `InitializeComponent` must run first because the panels
        /// are centred from the form size and attached to `gridMain` and `txtPartyName`, which it
        /// creates.
        /// </summary>
        public fmTransferToBranch()
        {
            this.InitializeComponent();
            this.ucHeader = new ucFormHeaderPanel();
            base.Controls.Add(this.ucHeader);
            this.ucHeader.LblTitle.Text = "Transfer To Branch";
            // With several firms the header and grid stay disabled until the firm panel is closed;
            // `ucFirmList_VisibleChanged` then copies the choice and re-enables the form.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlHead.Enabled = false;
                this.gridMain.Enabled = false;
                this.pnlFirmList = new ucFirmSelectSingle();
                // Centring pattern used for most overlays: X = (form width - panel width) / 2.
                // With the designer client width of 1016 and a 400-wide panel, X = (1016 - 400) /
                // 2 = 308.
                this.pnlFirmList.Location = new Point((base.Width - this.pnlFirmList.Width) / 2, (base.Height - this.pnlFirmList.Height) / 2);
                base.Controls.Add(this.pnlFirmList);
                this.pnlFirmList.Show();
                this.pnlFirmList.BringToFront();
                this.pnlFirmList.VisibleChanged += new EventHandler(this.ucFirmList_VisibleChanged);
            }
            else
            {
                // With one firm there is nothing to pick, so its id, F_STTYPE, RETWHO and printer
                // settings are read straight away and the cursor starts on the date.
                this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
                this.RETWHO = clsStaticMember.getF_RETWHO(this.BNAME_ID);
                clsPrinterStaticMember.getDetailByBnameId(this.BNAME_ID);
                this.dtInvDate.Focus();
            }
            this.ucPartyList = new ucPartyListSimple();
            this.ucPartyList.Location = new Point((base.Width - this.ucPartyList.Width) / 2, (base.Height - this.ucPartyList.Height) / 2);
            base.Controls.Add(this.ucPartyList);
            // The party list is tied to `txtPartyName`; `ucPartyList_onItemSelect` reads the
            // chosen party from the list's own AMS object.
            this.ucPartyList.ctr = this.txtPartyName;
            this.ucPartyList.Hide();
            this.ucPartyList.onItemSelect += new EventHandler(this.ucPartyList_onItemSelect);
            this.ucProdLstStck = new ucProductListStock();
            // The product list is made nearly as wide as the form; `gridMain_CellBeginEdit` later
            // moves it next to the pname cell being edited.
            this.ucProdLstStck.Width = base.Width - 40;
            this.ucProdLstStck.Height = 250;
            this.ucProdLstStck.Location = new Point((base.Width - this.ucProdLstStck.Width) / 2, (base.Height - this.ucProdLstStck.Height) / 2);
            base.Controls.Add(this.ucProdLstStck);
            this.ucProdLstStck.ctr = this.gridMain;
            this.ucProdLstStck.Hide();
            // Tab, Escape and double-click on the product list all run through
            // `productSelectedFromList` or close the list, so selection does not depend on the
            // list's own buttons.
            this.ucProdLstStck.GridSaleItem.KeyDown += new KeyEventHandler(this.GridSaleItem_KeyDown);
            this.ucProdLstStck.GridSaleItem.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.GridSaleItem_CellMouseDoubleClick);
            this.ucSavePnl.BtnSave.Click += new EventHandler(this.BtnSave_Click);
            this.ucSavePnl.BtnRefresh.Click += new EventHandler(this.BtnRefresh_Click);
            this.ucSavePnl.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // Panel for a bill picked from `gridQuestion`; its handlers read the bill id from the
            // current row of that grid.
            this.ucBillAlreadyExits = new ucSaleBillAlreadyExitsPnl();
            this.ucBillAlreadyExits.Location = new Point((base.Width - this.ucBillAlreadyExits.Width) / 2, (base.Height - this.ucBillAlreadyExits.Height) / 2);
            base.Controls.Add(this.ucBillAlreadyExits);
            this.ucBillAlreadyExits.Hide();
            this.ucBillAlreadyExits.BtnCorrect.Click += new EventHandler(this.ucBillAreadyExitsBtnCorrect_Click);
            this.ucBillAlreadyExits.BtnClose.Click += new EventHandler(this.ucBillAreadyExitsBtnClose_Click);
            this.ucBillAlreadyExits.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.ucBillAlreadyExits.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            this.ucBillAlreadyExits.BtnPrint.Click += new EventHandler(this.BtnPrint_Click);
            // Second instance of the same panel type for a bill number typed in `txtInvNo`; its
            // handlers use `objTbt.ID`, which `txtInvNo_Validating` has already filled, instead of
            // the question grid.
            this.ucBillExitsBillNo = new ucSaleBillAlreadyExitsPnl();
            this.ucBillExitsBillNo.Location = new Point((base.Width - this.ucBillExitsBillNo.Width) / 2, (base.Height - this.ucBillExitsBillNo.Height) / 2);
            base.Controls.Add(this.ucBillExitsBillNo);
            this.ucBillExitsBillNo.Hide();
            this.ucBillExitsBillNo.BtnCorrect.Click += new EventHandler(this.ucBillExitsBillNoBtnCorrect_Click);
            this.ucBillExitsBillNo.BtnClose.Click += new EventHandler(this.ucBillExitsBillNoBtnClose_Click);
            this.ucBillExitsBillNo.BtnCancel.Click += new EventHandler(this.ucBillExitsBillNoBtnCancel_Click);
            this.ucBillExitsBillNo.BtnDelete.Click += new EventHandler(this.ucBillExitsBillNoBtnDelete_Click);
            this.ucBillExitsBillNo.BtnPrint.Click += new EventHandler(this.ucBillExitsBillNoBtnPrint_Click);
            // Print panel shown after a save; every button on it works on the bills in
            // `objFinalTotalList` and ends with `clearTxt`.
            this.ucPrintPnl = new ucSalePrintPnl();
            this.ucPrintPnl.Location = new Point((base.Width - this.ucPrintPnl.Width) / 2, (base.Height - this.ucPrintPnl.Height) / 2);
            base.Controls.Add(this.ucPrintPnl);
            this.ucPrintPnl.Hide();
            this.ucPrintPnl.BtnPrintPnlNotPrint.Click += new EventHandler(this.BtnPrintPnlNotPrint_Click);
            this.ucPrintPnl.BtnPrintPnlPrintOne.Click += new EventHandler(this.BtnPrintPnlPrintOne_Click);
            this.ucPrintPnl.BtnPrintPnlPrintTwo.Click += new EventHandler(this.BtnPrintPnlPrintTwo_Click);
            this.ucPrintPnl.BtnPrintPnlPrintThree.Click += new EventHandler(this.BtnPrintPnlPrintThree_Click);
            this.ucPrintPnl.BtnSaveToDrive.Click += new EventHandler(this.BtnSaveToDrive_Click);
            this.ucPrintPnl.BtnSeeScreen.Click += new EventHandler(this.BtnSeeScreen_Click);
            this.ucPrintPnl.BtnSaveToCSV.Click += new EventHandler(this.BtnSaveToCSV_Click);
            this.pnlProductInBill = new ucProductInBill();
            this.pnlProductInBill.Location = new Point((base.Width - this.pnlProductInBill.Width) / 2, (base.Height - this.pnlProductInBill.Height) / 2);
            base.Controls.Add(this.pnlProductInBill);
            // Escape in the bill-products grid returns to the invoice list, see `Grid_KeyDown`.
            this.pnlProductInBill.Grid.KeyDown += new KeyEventHandler(this.Grid_KeyDown);
            this.pnlPendingBillList = new ucPartyPendingBillSale();
            this.pnlPendingBillList.Location = new Point((base.Width - this.pnlPendingBillList.Width) / 2, (base.Height - this.pnlPendingBillList.Height) / 2);
            base.Controls.Add(this.pnlPendingBillList);
            this.pnlPendingBillList.ctr = this.gridMain;
            this.pnlPendingBillList.Hide();
            this.pnlPendingBillList.VisibleChanged += new EventHandler(this.pnlPendingBillList_VisibleChanged);
            this.pnlSalementOutsandingPnl = new ucPendingBillSalesmen();
            this.pnlSalementOutsandingPnl.Location = new Point((base.Width - this.pnlSalementOutsandingPnl.Width) / 2, (base.Height - this.pnlSalementOutsandingPnl.Height) / 2);
            base.Controls.Add(this.pnlSalementOutsandingPnl);
            this.pnlSalementOutsandingPnl.ctr = this.gridMain;
            this.pnlSalementOutsandingPnl.Hide();
            this.pnlSalementOutsandingPnl.VisibleChanged += new EventHandler(this.pnlSalementOutsandingPnl_VisibleChanged);
            this.pnlLedgerOptonBtn = new ucLaderOptionBtn();
            this.pnlLedgerOptonBtn.Location = new Point((base.Width - this.pnlLedgerOptonBtn.Width) / 2, (base.Height - this.pnlLedgerOptonBtn.Height) / 2);
            base.Controls.Add(this.pnlLedgerOptonBtn);
            this.pnlLedgerOptonBtn.Hide();
            this.pnlLedgerOptonBtn.BtnThisMonthOnly.Click += new EventHandler(this.BtnThisMonthOnly_Click);
            this.pnlLedgerOptonBtn.BtnUptoThisMonth.Click += new EventHandler(this.BtnUptoThisMonth_Click);
            this.pnlLedgerOptonBtn.BtnWholeYear.Click += new EventHandler(this.BtnWholeYear_Click);
            this.pnlLadgerBook = new ucLadgerBook();
            this.pnlLadgerBook.Location = new Point((base.Width - this.pnlLadgerBook.Width) / 2, (base.Height - this.pnlLadgerBook.Height) / 2);
            base.Controls.Add(this.pnlLadgerBook);
            this.pnlLadgerBook.Hide();
            this.pnlLadgerBook.GridLedger.KeyDown += new KeyEventHandler(this.GridLedger_KeyDown);
            this.pnlStock = new ucCurrentStockPnl();
            base.Controls.Add(this.pnlStock);
            this.pnlStock.Hide();
            this.pnlBatchWiseStock = new ucBatchWiseStock();
            this.pnlBatchWiseStock.Location = new Point((base.Width - this.pnlBatchWiseStock.Width) / 2, (base.Height - this.pnlBatchWiseStock.Height) / 2);
            base.Controls.Add(this.pnlBatchWiseStock);
            this.pnlBatchWiseStock.Hide();
            this.pnlBatchWiseStock.KeyDown += new KeyEventHandler(this.pnlBatchWiseStock_KeyDown);
            this.pnlLastItemDetail = new ucLastItemDetailOfParty();
            base.Controls.Add(this.pnlLastItemDetail);
            this.pnlLastItemDetail.Hide();
            // Width matches the grid so the panel can sit directly under it;
            // `pnlLastItemDetail_VisibleChanged` shrinks the grid to make room.
            this.pnlLastItemDetail.Width = this.gridMain.Width;
            this.pnlLastItemDetail.VisibleChanged += new EventHandler(this.pnlLastItemDetail_VisibleChanged);
            this.pnlEsceEnterMode = new ucEscapeFromEnterModePnl();
            this.pnlEsceEnterMode.Location = new Point((base.Width - this.pnlEsceEnterMode.Width) / 2, (base.Height - this.pnlEsceEnterMode.Height) / 2);
            base.Controls.Add(this.pnlEsceEnterMode);
            this.pnlEsceEnterMode.Hide();
            this.pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += new EventHandler(this.BtnNoEscpeFromEntering_Click);
            this.pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += new EventHandler(this.BtnYesEscpeFromEntering_Click);
            this.pnlItemDetailForLanding = new ucPurchaseDetailOfItemWhileSale();
            this.pnlItemDetailForLanding.Width = this.gridMain.Width;
            // Placed over the bottom edge of the grid: Y = grid top + grid height - panel height,
            // so the panel covers the last rows instead of extending below the grid.
            this.pnlItemDetailForLanding.Location = new Point(this.gridMain.Location.X, (this.gridMain.Location.Y + this.gridMain.Height) - this.pnlItemDetailForLanding.Height);
            base.Controls.Add(this.pnlItemDetailForLanding);
            this.pnlItemDetailForLanding.Hide();
            // Paper-size choice after a fresh save; the second instance further down is used for
            // reprinting a saved bill and calls the `..._ClickModify` handlers.
            this.pnlPaperSize = new ucPaperSize();
            this.pnlPaperSize.Location = new Point((base.Width - this.pnlPaperSize.Width) / 2, (base.Height - this.pnlPaperSize.Height) / 2);
            base.Controls.Add(this.pnlPaperSize);
            this.pnlPaperSize.Hide();
            this.pnlPaperSize.Btn6Inch.Click += new EventHandler(this.Btn6Inch_Click);
            this.pnlPaperSize.Btn8Inch.Click += new EventHandler(this.Btn8Inch_Click);
            this.pnlPaperSize.Btn12Inch.Click += new EventHandler(this.Btn12Inch_Click);
            this.createPrintPrivewControl();
            this.pnlPartyMaster = new ucPartyMaster();
            this.pnlPartyMaster.Location = new Point((base.Width - this.pnlPartyMaster.Width) / 2, (base.Height - this.pnlPartyMaster.Height) / 2);
            base.Controls.Add(this.pnlPartyMaster);
            this.pnlPartyMaster.Hide();
            this.pnlPartyMaster.VisibleChanged += new EventHandler(this.pnlPartyMaster_VisibleChanged);
            this.pnlPaperSizeQuestionGrid = new ucPaperSize();
            this.pnlPaperSizeQuestionGrid.Location = new Point((base.Width - this.pnlPaperSizeQuestionGrid.Width) / 2, (base.Height - this.pnlPaperSizeQuestionGrid.Height) / 2);
            base.Controls.Add(this.pnlPaperSizeQuestionGrid);
            this.pnlPaperSizeQuestionGrid.Hide();
            this.pnlPaperSizeQuestionGrid.Btn6Inch.Click += new EventHandler(this.Btn6Inch_ClickModify);
            this.pnlPaperSizeQuestionGrid.Btn8Inch.Click += new EventHandler(this.Btn8Inch_ClickModify);
            this.pnlPaperSizeQuestionGrid.Btn12Inch.Click += new EventHandler(this.Btn12Inch_ClickModify);
            // Confirmation shown by `gridMain_CellEndEdit` when a CGST rate is changed; whichever
            // button is pressed hides it, and `pnlNoYesGstChange_VisibleChanged` returns the user
            // to the grid.
            this.pnlNoYesGstChange = new ucNoYes();
            this.pnlNoYesGstChange.Location = new Point((base.Width - this.pnlNoYesGstChange.Width) / 2, (base.Height - this.pnlNoYesGstChange.Height) / 2);
            base.Controls.Add(this.pnlNoYesGstChange);
            this.pnlNoYesGstChange.Title = "Do You Really Want To Change GST Rate?";
            this.pnlNoYesGstChange.BtnNo.Click += new EventHandler(this.BtnNo_GstChange_Click);
            this.pnlNoYesGstChange.BtnYes.Click += new EventHandler(this.BtnYes_GstChange_Click);
            this.pnlNoYesGstChange.Hide();
            this.pnlNoYesGstChange.VisibleChanged += new EventHandler(this.pnlNoYesGstChange_VisibleChanged);
            this.pnlPrviousSoldItemBatchToParty = new ucProductPreviousSaleToPartList();
            this.pnlPrviousSoldItemBatchToParty.Location = new Point((base.Width - this.pnlPrviousSoldItemBatchToParty.Width) / 2, (base.Height - this.pnlPrviousSoldItemBatchToParty.Height) / 2);
            base.Controls.Add(this.pnlPrviousSoldItemBatchToParty);
            this.pnlPrviousSoldItemBatchToParty.ctr = this.gridMain;
            this.pnlPrviousSoldItemBatchToParty.Hide();
            this.pnlPrviousSoldItemBatchToParty.GridList.KeyDown += new KeyEventHandler(this.GridList_KeyDown);
            this.pnlPrviousSoldItemBatchToParty.onItemSelect += new EventHandler(this.pnlPrviousSoldItemBatchToParty_onItemSelect);
            this.pnlHoliday = new ucHolidayYesNo();
            this.pnlHoliday.Location = new Point((base.Width - this.pnlHoliday.Width) / 2, (base.Height - this.pnlHoliday.Height) / 2);
            base.Controls.Add(this.pnlHoliday);
            this.pnlHoliday.Hide();
            this.pnlPriviousSoldProductToPartyOptions = new ucSaleProductSoldToPartyOptions();
            this.pnlPriviousSoldProductToPartyOptions.Location = new Point((base.Width - this.pnlPriviousSoldProductToPartyOptions.Width) / 2, (base.Height - this.pnlPriviousSoldProductToPartyOptions.Height) / 2);
            base.Controls.Add(this.pnlPriviousSoldProductToPartyOptions);
            this.pnlPriviousSoldProductToPartyOptions.BtnBalanceOnly.Click += new EventHandler(this.BtnBalanceOnly_Click);
            this.pnlPriviousSoldProductToPartyOptions.BtnAllProducct.Click += new EventHandler(this.BtnAllProducct_Click);
            this.pnlPriviousSoldProductToPartyOptions.Hide();
            this.pnlPriviousSoldProductToParty = new ucSaleProductSoldToParty();
            // This panel is placed at the grid's top-left corner so it overlays the item grid
            // rather than the form centre.
            this.pnlPriviousSoldProductToParty.Location = new Point(this.gridMain.Location.X, this.gridMain.Location.Y);
            base.Controls.Add(this.pnlPriviousSoldProductToParty);
            this.pnlPriviousSoldProductToParty.gridSoldProduct.KeyDown += new KeyEventHandler(this.gridSoldProduct_KeyDown);
            this.pnlPriviousSoldProductToParty.Hide();
        }

        /// <summary>
        /// Runs when the firm panel hides: the chosen firm is appended to the title, its id,
        /// F_STTYPE and RETWHO are taken over, the form is re-enabled with the footer left
        /// disabled, and the last transfer number for that firm is shown.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.pnlFirmList.Visible)
            {
                this.ucHeader.LblTitle.Text = this.ucHeader.LblTitle.Text + " (" + this.pnlFirmList.FIRM_NAME + ")";
                this.F_STTYPE = this.pnlFirmList.F_STTYPE;
                this.BNAME_ID = this.pnlFirmList.BNAME_ID;
                this.RETWHO = clsStaticMember.getF_RETWHO(this.BNAME_ID);
                this.Enable(true);
                this.pnlFooter.Enable(false);
                this.dtInvDate.Focus();
                this.showLastBillDetail();
            }
        }

        /// <summary>
        /// `clsBsetStaticMember.S_BS` equal to 0 means the paper size must be asked for; any other
        /// value is used directly as the size.
        /// </summary>
        private void printBillNormlPackingSlip()
        {
            if (clsBsetStaticMember.S_BS == 0)
            {
                this.pnlPaperSize.Enable(true);
                this.ucPrintPnl.Hide();
                this.pnlPaperSize.Show();
                this.pnlPaperSize.BringToFront();
                this.pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                this.printBill(clsBsetStaticMember.S_BS.Value);
                this.ucPrintPnl.Hide();
                this.clearTxt();
            }
        }

        /// <summary>
        /// Tab copies the highlighted product name into the pname cell of the current bill row and
        /// opens that cell for editing; rows whose Stock is 0 or less are refused with a message.
        /// </summary>
        private void gridSoldProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Tab) && (this.pnlPriviousSoldProductToParty.gridSoldProduct.CurrentRow != null))
            {
                DataGridViewRow currentRow = this.pnlPriviousSoldProductToParty.gridSoldProduct.CurrentRow;
                if ((currentRow != null) && (this.gridMain.CurrentRow != null))
                {
                    if (Convert.ToDecimal(currentRow.Cells["Stock"].Value) > 0M)
                    {
                        this.gridMain.Enable(true);
                        this.gridMain.CurrentRow.Cells["pname"].Value = currentRow.Cells["Product Name"].Value;
                        this.gridMain.CurrentCell = this.gridMain.CurrentRow.Cells["pname"];
                        this.gridMain.BeginEdit(false);
                        this.pnlPriviousSoldProductToParty.Hide();
                    }
                    else
                    {
                        this.ShowMessage("Zero Sotck, Unable To Select.");
                    }
                }
            }
        }

        private void BtnAllProducct_Click(object sender, EventArgs e)
        {
            this.showPartySoldProduct(true);
        }

        private void BtnBalanceOnly_Click(object sender, EventArgs e)
        {
            this.showPartySoldProduct(false);
        }

        /// <summary>
        /// Fills the party's previously sold products for the current party, with IsAll true from
        /// the "all products" button and false from the "balance only" button. With rows it focuses
        /// the first cell; with none it hides the panel, shows a message and returns to the grid.
        /// </summary>
        private void showPartySoldProduct(bool IsAll)
        {
            this.pnlPriviousSoldProductToPartyOptions.Hide();
            this.pnlPriviousSoldProductToParty.IsAll = IsAll;
            this.pnlPriviousSoldProductToParty.AMS_ID = this.objAms.ID;
            this.pnlPriviousSoldProductToParty.fillDetails();
            if (this.pnlPriviousSoldProductToParty.gridSoldProduct.Rows.Count > 0)
            {
                this.pnlPriviousSoldProductToParty.Show();
                this.pnlPriviousSoldProductToParty.Enable(true);
                this.pnlPriviousSoldProductToParty.BringToFront();
                this.pnlPriviousSoldProductToParty.gridSoldProduct.Focus();
                this.pnlPriviousSoldProductToParty.gridSoldProduct.CurrentCell = this.pnlPriviousSoldProductToParty.gridSoldProduct.Rows[0].Cells[0];
            }
            else
            {
                this.pnlPriviousSoldProductToParty.Hide();
                MessageBox.Show("There Are No Product Found.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.gridMain.Focus();
            }
        }

        /// <summary>
        /// Copies the rate picked from the previous-batch list into saleRate, then unlocks the row
        /// and resumes editing on the cell saved in `currentCell`.
        /// </summary>
        private void pnlPrviousSoldItemBatchToParty_onItemSelect(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = this.gridMain.CurrentRow;
            if (currentRow != null)
            {
                currentRow.Cells["saleRate"].Value = this.pnlPrviousSoldItemBatchToParty.RATE;
                this.pnlPrviousSoldItemBatchToParty.Hide();
                this.gridMain.Enable(true);
                this.gridMain.Focus();
                this.gridMain.CurrentRow.ReadOnly = false;
                this.gridMain.CurrentCell = this.currentCell;
                this.gridMain.BeginEdit(true);
            }
        }

        /// <summary>
        /// Escape leaves the previous-batch list without taking a rate and puts the cursor back on
        /// the remembered cell in edit mode.
        /// </summary>
        private void GridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.pnlPrviousSoldItemBatchToParty.Hide();
                this.gridMain.Enable(true);
                this.gridMain.Focus();
                this.gridMain.CurrentRow.ReadOnly = false;
                this.gridMain.CurrentCell = this.currentCell;
                this.gridMain.BeginEdit(true);
            }
        }

        /// <summary>
        /// Opens the typed bill for modification; `objTbt.ID` was set by `txtInvNo_Validating`.
        /// </summary>
        private void ucBillExitsBillNoBtnCorrect_Click(object sender, EventArgs e)
        {
            this.ucBillExitsBillNo.Hide();
            this.fillGridModifyMain();
        }

        private void ucBillExitsBillNoBtnClose_Click(object sender, EventArgs e)
        {
            this.ucBillExitsBillNo.Hide();
            this.txtInvNo.Focus();
        }

        /// <summary>
        /// Deletes the bill whose id `txtInvNo_Validating` stored in `objTbt`, after a Yes/No
        /// confirmation, then resets the screen.
        /// </summary>
        private void ucBillExitsBillNoBtnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.objTrfToBrnchExt.deleteBill(this.objTbt.ID, true);
                this.clearTxt();
            }
        }

        /// <summary>
        /// Cancelling reloads the stored header into `objTbt` before setting F_CANCEL and calling
        /// `CancelBill`, then hands the bill id to both stock-revert methods, one for the ordinary
        /// quantities and one for the free-deal quantities.
        /// </summary>
        private void ucBillExitsBillNoBtnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure Want To Cancel This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.objTbt.GetTBTDetailByID();
                this.objTbt.F_CANCEL = true;
                this.objTbt.CancelBill();
                this.objTrfToBrnchExt.revertStockOnBillCancel(this.objTbt.ID);
                this.objTrfToBrnchExt.revertStockOnBillCancel_FreeDeal(this.objTbt.ID);
                this.clearTxt();
            }
        }

        /// <summary>
        /// Reprint of the typed bill: the id is kept in `SBT_ID_QUESTION_GRD` so the paper-size
        /// buttons can find it; one copy is printed, and nothing happens beyond a message when no
        /// printer is available.
        /// </summary>
        private void ucBillExitsBillNoBtnPrint_Click(object sender, EventArgs e)
        {
            this.ucBillExitsBillNo.Hide();
            this.SBT_ID_QUESTION_GRD = this.objTbt.ID;
            if (clsPrintingComponent.IsRpcAvilable())
            {
                if (clsBsetStaticMember.S_BS == 0)
                {
                    this.noOfPrintCopy = 1;
                    this.pnlPaperSizeQuestionGrid.Enable(true);
                    this.pnlPaperSizeQuestionGrid.Show();
                    this.pnlPaperSizeQuestionGrid.BringToFront();
                    this.pnlPaperSizeQuestionGrid.Btn6Inch.Focus();
                }
                else
                {
                    this.printBillModify(clsBsetStaticMember.S_BS.Value, this.SBT_ID_QUESTION_GRD);
                    this.clearTxt();
                }
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// When the salesman outstanding panel closes, focus goes back to the item grid, but only
        /// if the grid is on screen.
        /// </summary>
        private void pnlSalementOutsandingPnl_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.pnlSalementOutsandingPnl.Visible && this.gridMain.Visible)
            {
                this.gridMain.Focus();
            }
        }

        /// <summary>
        /// Creates a fresh preview control each call and adds it to the form; `BtnSeeScreen_Click`
        /// calls it once per bill so every bill gets its own preview.
        /// </summary>
        private void createPrintPrivewControl()
        {
            this.pnlPrintPreview = new ucPrintPreview();
            this.pnlPrintPreview.Location = new Point((base.Width - this.pnlPrintPreview.Width) / 2, (base.Height - this.pnlPrintPreview.Height) / 2);
            base.Controls.Add(this.pnlPrintPreview);
            this.pnlPrintPreview.Hide();
        }

        private void showPrintPnl()
        {
            this.ucPrintPnl.Enable(true);
            this.ucPrintPnl.Show();
            this.ucPrintPnl.BringToFront();
            this.ucPrintPnl.BtnPrintPnlNotPrint.Focus();
        }

        /// <summary>
        /// Runs after either GST answer hides the panel: the grid is re-enabled, the current row
        /// unlocked, and editing resumes only if the current cell itself is writable.
        /// </summary>
        private void pnlNoYesGstChange_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.pnlNoYesGstChange.Visible)
            {
                this.gridMain.Enable(true);
                this.gridMain.Focus();
                this.gridMain.CurrentRow.ReadOnly = false;
                if (!this.gridMain.CurrentCell.ReadOnly)
                {
                    this.gridMain.BeginEdit(true);
                }
            }
        }

        private void BtnYes_GstChange_Click(object sender, EventArgs e)
        {
            this.pnlNoYesGstChange.Hide();
        }

        /// <summary>
        /// Rejects the rate change by writing the value captured on cell entry back into both cgst
        /// and sgst, since `gridMain_CellEndEdit` had already copied the new cgst into sgst.
        /// </summary>
        private void BtnNo_GstChange_Click(object sender, EventArgs e)
        {
            this.gridMain.CurrentRow.Cells["cgst"].Value = this.cgstCellEnterValue;
            this.gridMain.CurrentRow.Cells["sgst"].Value = this.cgstCellEnterValue;
            this.pnlNoYesGstChange.Hide();
        }

        /// <summary>
        /// After the party-master panel closes, a newly created party (not a modification, non-zero
        /// id) is loaded into `objAms` and the party box, the shared party list is reloaded through
        /// `clsMdiLoad`, and in new-bill mode a grid row is added.
        /// </summary>
        private void pnlPartyMaster_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.pnlPartyMaster.Visible)
            {
                this.txtPartyName.Focus();
                if (!this.pnlPartyMaster.IsPartyModified && (this.pnlPartyMaster.AMS_ID != 0))
                {
                    this.objAms.ID = this.pnlPartyMaster.AMS_ID;
                    this.objAms.GetAMSDetailByID();
                    this.txtPartyName.Text = this.pnlPartyMaster.NAME_ADR;
                    new clsMdiLoad().fillAmsList();
                    if (this.IsSave)
                    {
                        this.gridMain.Rows.Add();
                    }
                }
            }
        }

        /// <summary>
        /// Abandoning entry hands the current grid rows to both stock-revert methods before
        /// `clearTxt` empties the grid; reversing the order would leave them nothing to revert.
        /// </summary>
        private void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            this.objTrfToBrnchExt.revertStockOnReferesh(this.gridMain);
            this.objTrfToBrnchExt.revertStockOnReferesh_FreeDeal(this.gridMain);
            this.clearTxt();
            this.pnlEsceEnterMode.Hide();
        }

        private void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            this.pnlEsceEnterMode.Hide();
            this.currentCtrEsc.Focus();
        }

        /// <summary>
        /// Delete from the invoice list: the bill id comes from the current `gridQuestion` row, and
        /// nothing happens when no row is current.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (this.gridQuestion.CurrentRow == null)
            {
                return;
            }
            this.objTbt.ID = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
            if (MessageBox.Show("Are You Sure Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.objTrfToBrnchExt.deleteBill(this.objTbt.ID, true);
                this.clearTxt();
            }
        }

        /// <summary>
        /// Cancel from the invoice list, with the same steps as the typed-bill cancel: reload
        /// header, flag cancelled, revert ordinary and free-deal stock, reset.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (this.gridQuestion.CurrentRow == null)
            {
                return;
            }
            this.objTbt.ID = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
            if (MessageBox.Show("Are You Sure Want To Cancel This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.objTbt.GetTBTDetailByID();
                this.objTbt.F_CANCEL = true;
                this.objTbt.CancelBill();
                this.objTrfToBrnchExt.revertStockOnBillCancel(this.objTbt.ID);
                this.objTrfToBrnchExt.revertStockOnBillCancel_FreeDeal(this.objTbt.ID);
                this.clearTxt();
            }
        }

        /// <summary>
        /// Showing the last-item panel shrinks the grid by the panel's height and puts the panel
        /// right below it; hiding it restores 0x1a8, the height given in `InitializeComponent`.
        /// With a 424-high grid and an 80-high panel the grid becomes 344 and the panel sits at
        /// grid top + 344.
        /// </summary>
        private void pnlLastItemDetail_VisibleChanged(object sender, EventArgs e)
        {
            if (this.pnlLastItemDetail.Visible)
            {
                this.gridMain.Height -= this.pnlLastItemDetail.Height;
                this.pnlLastItemDetail.Location = new Point(6, this.gridMain.Location.Y + this.gridMain.Height);
            }
            else
            {
                this.gridMain.Height = 0x1a8;
            }
        }

        /// <summary>
        /// Loads the party's last purchase details for the product just picked, for the current
        /// party and `clsStaticMember.M_ID`, and shows them under the grid.
        /// </summary>
        private void showLastItemDetail(int PMS_ID)
        {
            this.pnlLastItemDetail.M_ID = clsStaticMember.M_ID;
            this.pnlLastItemDetail.AMS_ID = this.objAms.ID;
            this.pnlLastItemDetail.PMS_ID = PMS_ID;
            this.pnlLastItemDetail.setDetails();
            this.pnlLastItemDetail.Enable(true);
            this.pnlLastItemDetail.Show();
            this.pnlLastItemDetail.BringToFront();
        }

        /// <summary>
        /// Escape closes the batch-wise stock panel and re-enables the form.
        /// </summary>
        private void pnlBatchWiseStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Enable(true);
                this.pnlBatchWiseStock.Hide();
                this.gridMain.Focus();
            }
        }

        private void GridLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.pnlLadgerBook.Hide();
                this.Enable(true);
                this.gridMain.Focus();
            }
        }

        /// <summary>
        /// Ledger for the whole period from `clsStaticMember.STDT` to `ENDDT`; the form is disabled
        /// while the ledger is open and `GridLedger_KeyDown` re-enables it on Escape.
        /// </summary>
        private void BtnWholeYear_Click(object sender, EventArgs e)
        {
            this.pnlLedgerOptonBtn.Hide();
            this.pnlLadgerBook.STDT = clsStaticMember.STDT;
            this.pnlLadgerBook.ENDDT = clsStaticMember.ENDDT;
            this.pnlLadgerBook.fillGrid();
            this.Enable(false);
            this.pnlLadgerBook.Enable(true);
            this.pnlLadgerBook.Show();
            this.pnlLadgerBook.BringToFront();
            this.pnlLadgerBook.GridLedger.Focus();
        }

        /// <summary>
        /// Ledger from the period start to the last day of the current calendar month, with the
        /// month name from `DateTime.Now` and the year taken from `ASSESMENT_YEAR` by
        /// `getMaxDateOfMonth`.
        /// </summary>
        private void BtnUptoThisMonth_Click(object sender, EventArgs e)
        {
            this.pnlLedgerOptonBtn.Hide();
            this.pnlLadgerBook.STDT = clsStaticMember.STDT;
            this.pnlLadgerBook.ENDDT = clsDate.getMaxDateOfMonth(DateTime.Now.ToString("MMMM"), clsStaticMember.ASSESMENT_YEAR);
            this.pnlLadgerBook.fillGrid();
            this.Enable(false);
            this.pnlLadgerBook.Enable(true);
            this.pnlLadgerBook.Show();
            this.pnlLadgerBook.BringToFront();
            this.pnlLadgerBook.GridLedger.Focus();
        }

        /// <summary>
        /// Start date is built as "01/month/year" from today and parsed day-first, so for month 3
        /// of year Y the string is "01/3/Y"; the end date is computed as in the up-to-this-month
        /// option.
        /// </summary>
        private void BtnThisMonthOnly_Click(object sender, EventArgs e)
        {
            this.pnlLedgerOptonBtn.Hide();
            this.pnlLadgerBook.STDT = clsDate.getDateFormStr_British("01/" + DateTime.Now.Month + "/" + DateTime.Now.Year);
            this.pnlLadgerBook.ENDDT = clsDate.getMaxDateOfMonth(DateTime.Now.ToString("MMMM"), clsStaticMember.ASSESMENT_YEAR);
            this.pnlLadgerBook.fillGrid();
            this.Enable(false);
            this.pnlLadgerBook.Enable(true);
            this.pnlLadgerBook.Show();
            this.pnlLadgerBook.BringToFront();
            this.pnlLadgerBook.GridLedger.Focus();
        }

        private void pnlPendingBillList_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.pnlPendingBillList.Visible && this.gridMain.Visible)
            {
                this.gridMain.Focus();
            }
        }

        /// <summary>
        /// Escape in the bill-products grid re-enables the save panel and invoice list and returns
        /// focus to the list.
        /// </summary>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.ucSavePnl.Enable(true);
                this.gridQuestion.Enable(true);
                this.pnlProductInBill.Hide();
                this.gridQuestion.Focus();
            }
        }

        /// <summary>
        /// Opens one preview per saved bill; each pass creates a new preview control, so with two
        /// bills two controls are added and the second ends up in front.
        /// </summary>
        private void BtnSeeScreen_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.objFinalTotalList.Count; i++)
            {
                this.createPrintPrivewControl();
                this.pnlPrintPreview.PrintDlg.Document = new clsSalePrint().getPrintDocument(this.objFinalTotalList[i].TBT_ID);
                this.pnlPrintPreview.Enable(true);
                this.pnlPrintPreview.Show();
                this.pnlPrintPreview.BringToFront();
                this.pnlPrintPreview.PrintDlg.Focus();
            }
            this.ucPrintPnl.Hide();
            this.clearTxt();
        }

        /// <summary>
        /// Asks for a PDF file name once per bill; a cancelled dialog skips only that bill. The
        /// bill is first rendered as text via `genratePrnSale` with 12 as the size argument,
        /// written in Unicode to a temp file with a GUID name so runs never collide, and then
        /// converted to the chosen PDF path.
        /// </summary>
        private void BtnSaveToDrive_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.objFinalTotalList.Count; i++)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = clsFileFilter.PdfFile;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder builder = new clsSalePrint().genratePrnSale(this.objFinalTotalList[i].TBT_ID, 12, 0);
                    string path = Path.GetTempPath() + Guid.NewGuid().ToString() + ".PRN";
                    File.WriteAllText(path, builder.ToString(), Encoding.Unicode);
                    new clsPrnToPdf().startConvert(path, dialog.FileName);
                }
            }
            this.ucPrintPnl.Hide();
            this.clearTxt();
        }

        /// <summary>
        /// Writes one CSV per bill into the chosen folder, named after the bill number; two entries
        /// with the same F_BILLNO would write to the same file. Cancelling the folder dialog writes
        /// nothing but still closes the panel and clears the form.
        /// </summary>
        private void BtnSaveToCSV_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                clsSaleExportCsv csv = new clsSaleExportCsv();
                for (int i = 0; i < this.objFinalTotalList.Count; i++)
                {
                    StringBuilder builder = csv.genrateCsv(this.objFinalTotalList[i].TBT_ID);
                    File.WriteAllText(dialog.SelectedPath + @"\" + this.objFinalTotalList[i].F_BILLNO + ".CSV", builder.ToString());
                }
            }
            this.ucPrintPnl.Hide();
            this.clearTxt();
        }

        private void BtnPrintPnlPrintThree_Click(object sender, EventArgs e)
        {
            this.printBillAllCopy(3);
        }

        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            this.printBillAllCopy(2);
        }

        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            this.printBillAllCopy(1);
        }

        /// <summary>
        /// Prints after a fresh save with the given copy count, asking for the paper size first
        /// when S_BS is 0; without an available printer only a message is shown and the print panel
        /// stays open.
        /// </summary>
        private void printBillAllCopy(int copy)
        {
            if (clsPrintingComponent.IsRpcAvilable())
            {
                this.noOfPrintCopy = copy;
                if (clsBsetStaticMember.S_BS == 0)
                {
                    this.pnlPaperSize.Enable(true);
                    this.ucPrintPnl.Hide();
                    this.pnlPaperSize.Show();
                    this.pnlPaperSize.BringToFront();
                    this.pnlPaperSize.Btn6Inch.Focus();
                }
                else
                {
                    this.printBill(clsBsetStaticMember.S_BS.Value);
                    this.ucPrintPnl.Hide();
                    this.clearTxt();
                }
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void printBill(int paperSize)
        {
        }

        /// <summary>
        /// Skip printing: the bills are already stored, so only the panel is closed and the form
        /// reset.
        /// </summary>
        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            this.ucPrintPnl.Hide();
            this.clearTxt();
        }

        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(12);
            this.clearTxt();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(8);
            this.clearTxt();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBill(6);
            this.clearTxt();
        }

        /// <summary>
        /// Reprint from the invoice list: takes the id of the current row, prints one copy and
        /// either asks for the paper size or uses the configured one; does nothing when no row is
        /// current.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            if (this.gridQuestion.CurrentRow != null)
            {
                this.ucBillAlreadyExits.Hide();
                this.SBT_ID_QUESTION_GRD = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
                if (clsPrintingComponent.IsRpcAvilable())
                {
                    this.noOfPrintCopy = 1;
                    if (clsBsetStaticMember.S_BS == 0)
                    {
                        this.pnlPaperSizeQuestionGrid.Enable(true);
                        this.pnlPaperSizeQuestionGrid.Show();
                        this.pnlPaperSizeQuestionGrid.BringToFront();
                        this.pnlPaperSizeQuestionGrid.Btn6Inch.Focus();
                    }
                    else
                    {
                        this.printBillModify(clsBsetStaticMember.S_BS.Value, this.SBT_ID_QUESTION_GRD);
                        this.clearTxt();
                    }
                }
                else
                {
                    MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Prints the saved bill with the chosen size and `noOfPrintCopy`, then records that copy
        /// count on the bill's header.
        /// </summary>
        private void printBillModify(int paperSize, int SBT_ID)
        {
            new clsSalePrint().printToPrinter(SBT_ID, paperSize, this.noOfPrintCopy, 0);
            this.noOfPrintUpdate(SBT_ID, this.noOfPrintCopy);
        }

        /// <summary>
        /// Paper-size buttons of the reprint panel: each hides the panel, reprints the bill held in
        /// `SBT_ID_QUESTION_GRD` at that size and resets the form.
        /// </summary>
        private void Btn12Inch_ClickModify(object sender, EventArgs e)
        {
            this.pnlPaperSizeQuestionGrid.Hide();
            this.printBillModify(12, this.SBT_ID_QUESTION_GRD);
            this.clearTxt();
        }

        private void Btn8Inch_ClickModify(object sender, EventArgs e)
        {
            this.pnlPaperSizeQuestionGrid.Hide();
            this.printBillModify(8, this.SBT_ID_QUESTION_GRD);
            this.clearTxt();
        }

        private void Btn6Inch_ClickModify(object sender, EventArgs e)
        {
            this.pnlPaperSize.Hide();
            this.printBillModify(6, this.SBT_ID_QUESTION_GRD);
            this.clearTxt();
        }

        /// <summary>
        /// Refresh is only allowed for a new bill; the rows are handed to both stock-revert methods
        /// before being cleared. In modify mode the user must save first.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            if (this.IsSave)
            {
                this.objTrfToBrnchExt.revertStockOnReferesh(this.gridMain);
                this.objTrfToBrnchExt.revertStockOnReferesh_FreeDeal(this.gridMain);
                this.clearTxt();
            }
            else
            {
                MessageBox.Show("You Are In Edit Mode. Please Save First.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void GridSaleItem_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.productSelectedFromList();
        }

        /// <summary>
        /// Opens the bill of the current invoice-list row for modification, taking its id from the
        /// row's ID cell.
        /// </summary>
        private void ucBillAreadyExitsBtnCorrect_Click(object sender, EventArgs e)
        {
            this.objTbt.ID = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
            this.ucBillAlreadyExits.Hide();
            this.fillGridModifyMain();
        }

        private void ucBillAreadyExitsBtnClose_Click(object sender, EventArgs e)
        {
            this.ucBillAlreadyExits.Hide();
            this.gridQuestion.Focus();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Acts only when the current cell of the product list is read-only. Expiry must be exactly
        /// five characters as "MM/YY" and is compared with today's month and two-digit year: expiry
        /// month 4 year 26 against current month 5 year 26 is refused as expired, month 5 year 26
        /// only warns. A product already in the bill gives a warning but is still added.
        /// </summary>
        private void productSelectedFromList()
        {
            if (this.ucProdLstStck.GridSaleItem.CurrentCell.ReadOnly)
            {
                string expiry = this.ucProdLstStck.GridSaleItem.CurrentRow.Cells["Expiry"].Value as string;
                int expiryMonth = 0;
                int expiryYear = 0;
                int currentMonth = DateTime.Now.Month;
                // Keeps the last two digits of the four-digit year so it can be compared with the
                // two-digit year in the expiry text.
                int currentYear = Convert.ToInt32(DateTime.Now.Year.ToString().Substring(2, 2));
                if (!string.IsNullOrEmpty(expiry) && (expiry.Length == 5))
                {
                    expiryMonth = Convert.ToInt32(expiry.Substring(0, 2));
                    expiryYear = Convert.ToInt32(expiry.Substring(3, 2));
                    if ((expiryYear < currentYear) || ((expiryYear == currentYear) && (expiryMonth < currentMonth)))
                    {
                        MessageBox.Show("Select Item Is Expired, Unable To Sale.", "Expiry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.ucProdLstStck.Hide();
                        this.gridMain.Focus();
                        return;
                    }
                    if ((expiryMonth == currentMonth) && (expiryYear == currentYear))
                    {
                        MessageBox.Show("Select Item Is Going To Expire On " + clsDate.getMonthName(expiryMonth) + ".", "Expiry", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                int pmsId = Convert.ToInt32(this.ucProdLstStck.GridSaleItem.CurrentRow.Cells["PMS_ID"].Value);
                if (this.objTrfToBrnchExt.getProductCountByPmsId(this.gridMain, pmsId) > 0)
                {
                    this.ShowMessage("Selected Product Already Exits In Bill...");
                }
                this.OnItemSelectFinal();
            }
        }

        /// <summary>
        /// Copies the picked product into the current row, shows and applies the party's last
        /// purchase details, then applies the extension's discount for this party, which runs after
        /// the last-purchase discounts and may replace them. If any step throws, the rest is
        /// skipped and the product list stays open.
        /// </summary>
        private void OnItemSelectFinal()
        {
            try
            {
                this.objTrfToBrnchExt.setItemDetailToGrid(this.ucProdLstStck, this.gridMain, this.pnlStock);
                this.showLastItemDetail(Convert.ToInt32(this.gridMain.CurrentRow.Cells["pmsid"].Value));
                this.setLastItemDetailOfPartyToGrid(Convert.ToInt32(this.gridMain.CurrentRow.Cells["pmsid"].Value));
                this.objTrfToBrnchExt.setDiscountToGrid(this.gridMain, this.objAms.ID);
                this.ucProdLstStck.Hide();
                this.gridMain.CurrentCell = this.gridMain.CurrentRow.Cells["qnt"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prefills dis1 and dis2 from the first row returned for this party and product; with no
        /// earlier purchase the cells keep their current values.
        /// </summary>
        private void setLastItemDetailOfPartyToGrid(int PMS_ID)
        {
            this.objTpt.M_ID = clsStaticMember.M_ID;
            this.objTpt.PMS_ID = new int?(PMS_ID);
            this.objTpt.AMS_ID = this.objAms.ID;
            DataTable lastProductDetail_OfParty = this.objTpt.getLastProductDetail_OfParty();
            if (lastProductDetail_OfParty.Rows.Count > 0)
            {
                DataRow row = lastProductDetail_OfParty.Rows[0];
                this.gridMain.CurrentRow.Cells["dis1"].Value = row["F_DISC"].ToString();
                this.gridMain.CurrentRow.Cells["dis2"].Value = row["F_DISC_2"].ToString();
            }
        }

        /// <summary>
        /// Tab selects the highlighted product; Escape closes the list and the stock box and
        /// returns to the grid without selecting.
        /// </summary>
        private void GridSaleItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.productSelectedFromList();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.pnlStock.Hide();
                this.ucProdLstStck.Hide();
                this.gridMain.Focus();
            }
        }

        /// <summary>
        /// Saves the bill. Cell validation is detached first so that disabling the grid does not
        /// trigger quantity and stock checks; `clearTxt` attaches it again. Rows are grouped into
        /// bills, zero-total groups are dropped, headers are written before lines because
        /// `sptMemberValSet` needs the TBT_ID values that `tbtMemberValGet` fills in, and the print
        /// panel is opened.
        /// </summary>
        private void SaveClick()
        {
            this.gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.objTrfToBrnchExt.genrateBillNo(this.objAms, this.gridMain);
            this.objFinalTotalList = this.objTrfToBrnchExt.genrateBillNo(this.objAms, this.gridMain);
            this.objFinalTotalList = this.objTrfToBrnchExt.removeZeroTotal(this.objFinalTotalList, this.IsSave);
            this.tbtMemberValGet();
            this.sptMemberValSet();
            this.gridMain.Enable(false);
            this.ucSavePnl.Enable(false);
            this.showPrintPnl();
        }

        /// <summary>
        /// Ignored while a save has gone through and `clearTxt` has not run yet. If a qnt or deal
        /// cell is still being edited the press is dropped, so those values pass through cell
        /// validation first. Then the grand total must exceed 0.5, a party must be chosen, the
        /// product list must be closed and no stock may have gone negative, in that order.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!this.IsSaveInProccess)
            {
                DataGridViewRow currentRow = this.gridMain.CurrentRow;
                if ((currentRow != null) && this.gridMain.IsCurrentCellInEditMode)
                {
                    string name = this.gridMain.CurrentCell.OwningColumn.Name;
                    if ((name == "qnt") || (name == "deal"))
                    {
                        return;
                    }
                }
                this.gridMain.EndEdit();
                if (this.pnlFooter.GradTotal <= 0.5M)
                {
                    this.IsSaveInProccess = false;
                    this.ShowMessage("Invoice Amt Must Be Greater...");
                }
                else if ((this.objAms.ID == 0) || string.IsNullOrEmpty(this.txtPartyName.Text))
                {
                    this.IsSaveInProccess = false;
                    this.txtPartyName.Focus();
                }
                else if (this.ucProdLstStck.Visible)
                {
                    this.ucProdLstStck.Focus();
                    this.IsSaveInProccess = false;
                }
                else if (!this.IsStockRecheckLanOK())
                {
                    this.IsSaveInProccess = false;
                    this.ShowMessage("Low Stock...");
                }
                else
                {
                    this.SaveClick();
                    this.IsSaveInProccess = true;
                }
            }
        }

        /// <summary>
        /// Prepares the grid once a party is set. A row is added when the grid is empty or its last
        /// row is already filled (fillOk set). For a new bill the first row is then locked; for a
        /// modified bill the cursor goes to nrf of the last row, that row is unlocked and the party
        /// box is disabled.
        /// </summary>
        private void showGstinPnl()
        {
            this.pnlHead.Enable(false);
            if (this.IsSave)
            {
                if (this.gridMain.Rows.Count == 0)
                {
                    this.gridMain.Rows.Add();
                }
                else if (this.gridMain["fillOk", this.gridMain.Rows.Count - 1].Value != null)
                {
                    this.gridMain.Rows.Add();
                }
                this.gridMain.Enable(true);
                this.gridMain.Rows[0].ReadOnly = true;
            }
            else
            {
                if (this.gridMain.Rows.Count == 0)
                {
                    this.gridMain.Rows.Add();
                }
                else if (this.gridMain["fillOk", this.gridMain.Rows.Count - 1].Value != null)
                {
                    this.gridMain.Rows.Add();
                }
                this.gridMain.CurrentCell = this.gridMain["nrf", this.gridMain.Rows.Count - 1];
                this.gridMain.Rows[this.gridMain.Rows.Count - 1].ReadOnly = false;
                this.gridMain.Enable(true);
                this.gridMain.Focus();
                this.txtPartyName.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the party chosen in the list into `objAms`, shows "name,address" in the party box
        /// and opens the grid for item entry.
        /// </summary>
        private void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            this.objAms.ID = this.ucPartyList.objAms.ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = this.objAms.A_NAME + "," + this.objAms.A_ADR;
            this.showGstinPnl();
        }

        /// <summary>
        /// `F_BILLTYPE` and the four data objects must exist before any handler uses them, and
        /// `mainGridColumn` must define the grid's columns before rows are added. The message
        /// filter added here is removed in `OnFormClosed`. While the firm panel is still open only
        /// the header and that panel are enabled.
        /// </summary>
        private void fmSale_Load(object sender, EventArgs e)
        {
            this.F_BILLTYPE = clsTbtEntryMember.F_BILLTYPE;
            this.gridQuestion.Hide();
            this.objAms = new AMS();
            this.objPpt = new PPT();
            this.objTbt = new TBT();
            this.objTpt = new TPT();
            this.objTrfToBrnchExt = new clsTransferToBranchExtension();
            this.objTrfToBrnchExt.mainGridColumn(this.gridMain);
            Application.AddMessageFilter(this);
            if ((this.pnlFirmList != null) && this.pnlFirmList.Visible)
            {
                this.Enable(false);
                this.ucHeader.Enable(true);
                this.pnlFirmList.Enable(true);
            }
            else
            {
                this.dtInvDate.Focus();
                this.showLastBillDetail();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Never consumes a message: it returns false in every path. Its only effect is to move
        /// focus to the product list when Down or Tab is pressed while the list is visible, so the
        /// key then acts on the list.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                // Masking with `Keys.KeyCode` drops the modifier bits, so Shift+Tab is matched as
                // Tab as well.
                Keys keys = ((Keys)((int)m.WParam)) & Keys.KeyCode;
                if (((keys == Keys.Down) || (keys == Keys.Tab)) && this.ucProdLstStck.Visible)
                {
                    this.ucProdLstStck.Focus();
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// While a qnt or deal cell of a row that has a stock record (recsto) is being edited,
        /// Escape is swallowed unless the typed text is empty or a zero such as "0" or "0.00", so a
        /// real quantity cannot be dropped by Escape. PageDown is swallowed on writable rows.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((this.gridMain.CurrentRow != null) && (this.gridMain.CurrentCell != null))
            {
                if (keyData == Keys.Escape)
                {
                    if (this.gridMain.CurrentCell.IsInEditMode)
                    {
                        DataGridViewRow currentRow = this.gridMain.CurrentRow;
                        if (currentRow != null)
                        {
                            string name = this.gridMain.CurrentCell.OwningColumn.Name;
                            if (((name == "qnt") || (name == "deal")) && (currentRow.Cells["recsto"].Value != null))
                            {
                                string editedText = this.gridMain.CurrentCell.EditedFormattedValue.ToString();
                                if (((editedText == "") || (editedText == "0")) || ((editedText == "0.0") || (editedText == "0.00")))
                                {
                                    return false;
                                }
                                return true;
                            }
                        }
                    }
                }
                else if ((keyData == Keys.Next) && ((this.gridMain.CurrentRow != null) && !this.gridMain.CurrentRow.ReadOnly))
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtInvNo_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each non-blank change refills the party list; if the list stays hidden and no party is
        /// chosen yet, a hint about adding a new party is shown. Clearing the box hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (this.txtPartyName.Text.Trim() != "")
            {
                this.ucPartyList.fillList(this.txtPartyName.Text, PARTY_TYPE.ALL_PARTY);
                if (!this.ucPartyList.Visible && (this.objAms.ID == 0))
                {
                    this.ShowMessage("No Party Found. Press F2 To Add New Party.");
                }
            }
            else
            {
                this.ucPartyList.Hide();
            }
        }

        /// <summary>
        /// Down moves into the party list; Escape and the add-party shortcut first turn off
        /// `IsRequired` so the empty box does not hold the cursor when it leaves.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ucPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.txtPartyName.IsRequired = false;
                this.ucPartyList.Hide();
                this.dtInvDate.Focus();
            }
            else if (e.KeyCode == clsShortKeys.Sale_AddNewParty)
            {
                this.txtPartyName.IsRequired = false;
                this.pnlPartyMaster.Enable(true);
                this.pnlPartyMaster.Show();
                this.pnlPartyMaster.BringToFront();
                this.pnlPartyMaster.TxtName.Focus();
            }
        }

        /// <summary>
        /// The grid reuses the same editing TextBox across cells, so both handlers are removed
        /// before being added to keep exactly one subscription each.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox control = e.Control as TextBox;
            if (control != null)
            {
                control.TextChanged -= new EventHandler(this.txtProduct_TextChanged);
                control.TextChanged += new EventHandler(this.txtProduct_TextChanged);
                control.KeyPress -= new KeyPressEventHandler(this.txtBox_KeyPress);
                control.KeyPress += new KeyPressEventHandler(this.txtBox_KeyPress);
            }
        }

        /// <summary>
        /// In qnt, typing B multiplies the number typed so far by the row's PPT_F_BOX and C by
        /// PPT_F_CASE: "2" then B with a box of 12 gives "24". The regex then checks the text with
        /// the new key inserted plus a trailing "1", so "5." is accepted as "5.1" while letters
        /// fail and are blocked, including the B or C itself. Discount, rate and tax columns accept
        /// decimal keys only, and nrf its own set.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string name = this.gridMain.CurrentCell.OwningColumn.Name;
            if (name == "qnt")
            {
                Regex regex = new Regex(@"^\d+[.]?\d*$");
                TextBox box = (TextBox)sender;
                if (!char.IsControl(e.KeyChar))
                {
                    char keyChar = e.KeyChar;
                    decimal typed = 0M;
                    if ((keyChar.ToString().ToUpper() == "B") && decimal.TryParse(box.Text, out typed))
                    {
                        decimal boxSize = Convert.ToDecimal(this.gridMain.CurrentRow.Cells["PPT_F_BOX"].Value);
                        box.Text = (typed * boxSize).ToString();
                    }
                    keyChar = e.KeyChar;
                    if ((keyChar.ToString().ToUpper() == "C") && decimal.TryParse(box.Text, out typed))
                    {
                        decimal caseSize = Convert.ToDecimal(this.gridMain.CurrentRow.Cells["PPT_F_CASE"].Value);
                        box.Text = (typed * caseSize).ToString();
                    }
                    // The appended "1" lets a number ending in a dot pass the pattern while the
                    // user is still typing the decimals.
                    if (!regex.IsMatch(box.Text.Insert(box.SelectionStart, e.KeyChar.ToString()) + "1"))
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (((name == "dis1") || (name == "dis2")) || ((name == "saleRate") || (name == "cgst") || (name == "sgst")))
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
            else if (name == "nrf")
            {
                clsGridCellValidation.NFKeyPress(sender, e);
            }
        }

        /// <summary>
        /// While the product name is typed, the list is refilled with the text and the row's nrf
        /// letter; an exception, for example when nrf is empty, is swallowed and the list is left
        /// as it was.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    string searchText = ((TextBox)sender).Text.Trim();
                    if (searchText != "")
                    {
                        string nrf = this.gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                        this.ucProdLstStck.fillList(searchText, nrf, this.RETWHO, 0M);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours the cell for editing. For pname it places the product list below the cell when
        /// cell top plus list height is under 400, otherwise above it. For qnt it reads the live
        /// stock of the row's recsto, stores it in ostock and shows it in a box under the cell.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
            string name = this.gridMain.Columns[e.ColumnIndex].Name;
            if (name == "pname")
            {
                Rectangle cellDisplayRectangle = this.gridMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                if ((cellDisplayRectangle.Y + this.ucProdLstStck.Height) < 400)
                {
                    this.ucProdLstStck.Location = new Point(cellDisplayRectangle.Location.X + 5, cellDisplayRectangle.Location.Y + 0x8f);
                }
                else
                {
                    this.ucProdLstStck.Location = new Point(cellDisplayRectangle.Location.X + 5, (cellDisplayRectangle.Y - this.ucProdLstStck.Height) + 0x73);
                }
            }
            else if (name == "qnt")
            {
                decimal stock = 0M;
                this.objPpt.F_RECSTO = Convert.ToInt32(this.gridMain.CurrentRow.Cells["recsto"].Value);
                stock = this.objPpt.getCurrentStcokByRecsto();
                this.gridMain.CurrentRow.Cells["ostock"].Value = stock;
                this.pnlStock.LblStock.Text = stock.ToString("0.0");
                clsGridCellFormating.setControlLocationBelowCell(this.gridMain, this.pnlStock);
                this.pnlStock.Show();
                this.pnlStock.BringToFront();
                this.pnlStock.Enable(true);
            }
        }

        /// <summary>
        /// Restores the normal colours. For pname it sends focus to the product list if it is open.
        /// For amount-related columns a cgst value is copied into sgst, the totals are
        /// recalculated, and a new row is added when the last row was edited. Afterwards, if the
        /// edited cgst differs from its value on entry, the grid is disabled and the GST
        /// confirmation is shown.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.pnlItemDetailForLanding.Hide();
            string name = this.gridMain.Columns[e.ColumnIndex].Name;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;
            DataGridViewRow row = this.gridMain.Rows[e.RowIndex];
            if (name == "pname")
            {
                if (this.ucProdLstStck.Visible)
                {
                    this.ucProdLstStck.Focus();
                }
            }
            else if (((name == "qnt") || (name == "deal")) || ((name == "saleRate") || (((name == "dis1") || (name == "dis2")) || ((name == "cgst") || (name == "sgst")))) || (name == "igst"))
            {
                if (name == "cgst")
                {
                    row.Cells["sgst"].Value = row.Cells["cgst"].Value;
                }
                this.pnlStock.Hide();
                this.objTrfToBrnchExt.amtCalculation(this.gridMain);
                if (this.gridMain.CurrentRow.Index == (this.gridMain.Rows.Count - 1))
                {
                    this.gridMain.Rows.Add();
                }
            }
            if ((name == "cgst") || (name == "sgst"))
            {
                // A DBNull cell counts as 0, so clearing a rate that was 5 registers as a change
                // from 5 to 0.
                decimal cgstValue = (this.gridMain.Rows[e.RowIndex].Cells["cgst"].Value == DBNull.Value) ? 0M : Convert.ToDecimal(this.gridMain.Rows[e.RowIndex].Cells["cgst"].Value);
                if (this.cgstCellEnterValue != cgstValue)
                {
                    this.gridMain.Enable(false);
                    this.pnlNoYesGstChange.Enable(true);
                    this.pnlNoYesGstChange.Show();
                    this.pnlNoYesGstChange.BringToFront();
                    this.pnlNoYesGstChange.BtnNo.Focus();
                }
            }
        }

        /// <summary>
        /// Writes the line items. For every bill with a TBT_ID, it walks all rows except the last
        /// blank one and takes those whose sttype matches the bill's F_STTYPE and that have a
        /// quantity. A row without msptid is inserted only when its quantity is above 0; a row with
        /// msptid is updated, or deleted when its quantity is now 0.
        /// </summary>
        private void sptMemberValSet()
        {
            for (int i = 0; i < this.objFinalTotalList.Count; i++)
            {
                if (this.objFinalTotalList[i].TBT_ID != 0)
                {
                    int tBT_ID = this.objFinalTotalList[i].TBT_ID;
                    string f_STTYPE = this.objFinalTotalList[i].F_STTYPE;
                    for (int j = 0; j < (this.gridMain.Rows.Count - 1); j++)
                    {
                        DataGridViewRow row = this.gridMain.Rows[j];
                        if (((row.Cells["sttype"].Value != null) && (row.Cells["sttype"].Value.ToString() == f_STTYPE)) && (row.Cells["qnt"].Value != null))
                        {
                            this.objTpt.BILL_NO = this.objFinalTotalList[i].F_BILLNO;
                            this.objTpt.AMS_ID = this.objAms.ID;
                            this.objTpt.F_DATE = new DateTime?(this.dtInvDate.Value.Date);
                            this.objTpt.TBT_ID = new int?(tBT_ID);
                            this.objTpt.PMS_ID = new int?(Convert.ToInt32(row.Cells["pmsid"].Value));
                            this.objTpt.BAT_NO = (row.Cells["batch"].Value == null) ? "" : row.Cells["batch"].Value.ToString();
                            this.objTpt.S_QNT = Convert.ToDecimal(row.Cells["qnt"].Value);
                            this.objTpt.F_QNT = (row.Cells["deal"].Value == null) ? "" : row.Cells["deal"].Value.ToString();
                            this.objTpt.AMOUNT = Convert.ToDecimal(row.Cells["amt"].Value);
                            this.objTpt.F_DISC = (row.Cells["dis1"].Value == null) ? 0M : Convert.ToDecimal(row.Cells["dis1"].Value);
                            this.objTpt.F_DISC_2 = (row.Cells["dis2"].Value == null) ? 0M : Convert.ToDecimal(row.Cells["dis2"].Value);
                            this.objTpt.F_RATE = Convert.ToDecimal(row.Cells["saleRate"].Value);
                            this.objTpt.F_MRP = (row.Cells["mrp"].Value == null) ? 0M : Convert.ToDecimal(row.Cells["mrp"].Value);
                            this.objTpt.F_STTYPE = f_STTYPE[0];
                            this.objTpt.F_EXPDT = (row.Cells["exp"].Value == null) ? "" : row.Cells["exp"].Value.ToString();
                            this.objTpt.F_RECSTO = Convert.ToInt32(row.Cells["recsto"].Value);
                            // An empty or missing nrf is stored as 'N', otherwise the first letter
                            // in upper case.
                            this.objTpt.F_WHATTODO = (row.Cells["nrf"].Value == null || row.Cells["nrf"].Value.ToString() == "") ? 'N' : row.Cells["nrf"].Value.ToString().ToUpper()[0];
                            this.objTpt.F_BILLTYPE = this.F_BILLTYPE;
                            this.objTpt.F_HSN = (row.Cells["hsn"].Value == null) ? "" : row.Cells["hsn"].Value.ToString();
                            this.objTpt.F_PDEAL = "";
                            this.objTpt.P_DEAL = "";
                            this.objTpt.F_CGSTRATE = Convert.ToDecimal(row.Cells["cgst"].Value);
                            // Both the CGST and SGST base amounts are taken from amtAfterDis1, so
                            // the two taxes share one taxable amount per row.
                            this.objTpt.F_CGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            this.objTpt.F_CGST = Convert.ToDecimal(row.Cells["amtCgst"].Value);
                            this.objTpt.F_SGSTRATE = Convert.ToDecimal(row.Cells["sgst"].Value);
                            this.objTpt.F_SGSTAMT = Convert.ToDecimal(row.Cells["amtAfterDis1"].Value);
                            this.objTpt.F_SGST = Convert.ToDecimal(row.Cells["amtSgst"].Value);
                            if (row.Cells["msptid"].Value == null)
                            {
                                if (Convert.ToDecimal(row.Cells["qnt"].Value) > 0M)
                                {
                                    this.objTpt.SaveTPT();
                                }
                            }
                            else
                            {
                                this.objTpt.ID = Convert.ToInt32(row.Cells["msptid"].Value);
                                if (Convert.ToDecimal(row.Cells["qnt"].Value) > 0M)
                                {
                                    this.objTpt.ModifyTPT();
                                }
                                else
                                {
                                    this.objTpt.DeleteTPT();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one header per bill group whose Total is above 0. For a new group `SaveTBT`
        /// returns the id, which is stored in the group's TBT_ID for the line step; an existing
        /// group is updated using the TBT_ID it already carries.
        /// </summary>
        private void tbtMemberValGet()
        {
            for (int i = 0; i < this.objFinalTotalList.Count; i++)
            {
                clsTransferToBranchExtension.clsSaleBillGenrateMember member = this.objFinalTotalList[i];
                if (member.Total > 0M)
                {
                    this.objTbt.M_ID = clsStaticMember.M_ID;
                    this.objTbt.BNAME_ID = member.BNAME_ID;
                    this.objTbt.F_DATE = this.dtInvDate.Value.Date;
                    this.objTbt.BILL_NO = member.F_BILLNO;
                    this.objTbt.AMS_ID = this.objAms.ID;
                    this.objTbt.BIL_TOT_AM = member.Total;
                    this.objTbt.F_CANCEL = false;
                    this.objTbt.F_BILLTYPE = this.F_BILLTYPE;
                    if (member.IsSave)
                    {
                        member.TBT_ID = this.objTbt.SaveTBT();
                    }
                    else
                    {
                        this.objTbt.ID = member.TBT_ID;
                        this.objTbt.ModifyTBT();
                    }
                }
            }
        }

        private void noOfPrintUpdate(int TBT_ID, int NOPR)
        {
            this.objTbt.ID = TBT_ID;
            this.objTbt.F_NOPR = NOPR;
            this.objTbt.updateNoOfPrint();
        }

        /// <summary>
        /// Rechecks current stock for every row that has a recsto instead of stopping at the first
        /// failure, so every row now below zero is painted pink before false is returned.
        /// </summary>
        private bool IsStockRecheckLanOK()
        {
            bool allStockOk = true;
            for (int i = 0; i < this.gridMain.Rows.Count; i++)
            {
                DataGridViewRow row = this.gridMain.Rows[i];
                int recsto = 0;
                if (row.Cells["recsto"].Value != null)
                {
                    recsto = Convert.ToInt32(row.Cells["recsto"].Value);
                    this.objPpt.F_RECSTO = recsto;
                    if (this.objPpt.getCurrentStcokByRecsto() < 0M)
                    {
                        allStockOk = false;
                        row.DefaultCellStyle.BackColor = Color.Pink;
                    }
                }
            }
            return allStockOk;
        }

        /// <summary>
        /// Updates the footer for the newly selected row. For a filled row, an empty nrf becomes
        /// "N", while "F" and "R" get their own highlight colours. Exceptions are swallowed so a
        /// half-built row cannot break navigation.
        /// </summary>
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.gridMain.CurrentRow != null)
                {
                    this.objTrfToBrnchExt.getItemDetailToGrid(this.pnlFooter, this.gridMain.CurrentRow, this.gridMain);
                    if (this.gridMain.CurrentRow.Cells["fillOk"].Value != null)
                    {
                        if (this.gridMain.CurrentRow.Cells["nrf"].Value == null)
                        {
                            this.gridMain.CurrentRow.Cells["nrf"].Value = "N";
                        }
                        else if (this.gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper() == "F")
                        {
                            this.gridMain.CurrentRow.Cells["nrf"].Style.BackColor = Color.LightGreen;
                        }
                        else if (this.gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper() == "R")
                        {
                            this.gridMain.CurrentRow.Cells["nrf"].Style.BackColor = Color.LightPink;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Blank input is accepted. "?" opens the invoice list. Any other text is looked up as a
        /// bill number for the current `M_ID`; if it exists the bill-exists panel opens, and for a
        /// cancelled bill only Close stays available.
        /// </summary>
        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtInvNo.Text.Trim()))
            {
                if (this.txtInvNo.Text == "?")
                {
                    this.fillGridQustionMark();
                    return;
                }
                this.objTbt.BILL_NO = this.txtInvNo.Text;
                this.objTbt.M_ID = clsStaticMember.M_ID;
                this.objTbt.getTbtIdByBillNo();
                if (this.objTbt.ID > 0)
                {
                    this.ucBillExitsBillNo.Enable(true);
                    this.ucBillExitsBillNo.Show();
                    this.ucBillExitsBillNo.BringToFront();
                    this.objTbt.GetTBTDetailByID();
                    if (this.objTbt.F_CANCEL)
                    {
                        this.ucBillExitsBillNo.BtnCorrect.Enabled = false;
                        this.ucBillExitsBillNo.BtnCancel.Enabled = false;
                        this.ucBillExitsBillNo.BtnDelete.Enabled = false;
                        this.ucBillExitsBillNo.BtnClose.Focus();
                    }
                    else
                    {
                        this.ucBillExitsBillNo.BtnCorrect.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Lists the invoices from `STDT` for this firm and bill type in `gridQuestion`, which
        /// takes the place of the item grid and footer. With no invoices a message is shown and the
        /// cursor returns to the bill number.
        /// </summary>
        private void fillGridQustionMark()
        {
            this.objTbt.M_ID = clsStaticMember.M_ID;
            this.objTbt.F_BILLTYPE = this.F_BILLTYPE;
            this.objTbt.F_DATE = clsStaticMember.STDT;
            this.objTbt.BNAME_ID = this.BNAME_ID;
            DataTable allInvoice = this.objTbt.getAllInvoice();
            if (allInvoice.Rows.Count > 0)
            {
                this.pnlHead.Enable(false);
                this.pnlLastItemDetail.Hide();
                this.pnlFooter.Hide();
                this.IsQuctionMarkMode = true;
                this.gridQuestion.DataSource = allInvoice;
                this.gridQuestion.PerformLayout();
                this.objTrfToBrnchExt.questionMarkGrid(this.gridQuestion);
                this.gridMain.Hide();
                this.gridQuestion.Show();
                this.gridQuestion.Focus();
            }
            else
            {
                MessageBox.Show("No Record Found.", "Transfer To Branch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtInvNo.Focus();
            }
        }

        /// <summary>
        /// Remembers the current cell for the previous-batch panel. In pname, Down or Enter moves
        /// into the product list when it is open. Escape outside edit mode on a new bill asks
        /// whether to abandon the entry.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow currentRow = this.gridMain.CurrentRow;
            if (currentRow != null)
            {
                this.currentCell = this.gridMain.CurrentCell;
                string name = this.currentCell.OwningColumn.Name;
                if (name == "pname")
                {
                    if ((e.KeyCode == Keys.Down) && this.ucProdLstStck.Visible)
                    {
                        this.ucProdLstStck.Focus();
                    }
                    else if ((e.KeyCode == Keys.Return) && this.ucProdLstStck.Visible)
                    {
                        this.ucProdLstStck.Focus();
                    }
                }
                if (((e.KeyCode == Keys.Escape) && this.IsSave) && !this.gridMain.CurrentCell.IsInEditMode)
                {
                    this.currentCtrEsc = this.gridMain;
                    this.pnlEsceEnterMode.Enable(true);
                    this.pnlEsceEnterMode.Show();
                    this.pnlEsceEnterMode.BringToFront();
                    this.pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
                }
            }
        }

        /// <summary>
        /// Switches to modify mode and fills the header from the loaded TBT; the party id is also
        /// kept in `MODIFY_AMS_ID`.
        /// </summary>
        private void fillTbtModify()
        {
            this.IsSave = false;
            this.IsQuctionMarkMode = false;
            this.txtInvNo.Text = this.objTbt.BILL_NO;
            this.dtInvDate.Value = this.objTbt.F_DATE;
            this.objAms.ID = Convert.ToInt32(this.objTbt.AMS_ID);
            this.MODIFY_AMS_ID = this.objAms.ID;
            this.objAms.GetAMSDetailByID();
            this.txtPartyName.Text = this.objAms.A_NAME + ", " + this.objAms.A_ADR;
        }

        /// <summary>
        /// Rebuilds the grid from the saved TPT rows. Each row is marked filled, locked, and given
        /// its saved ids so a later save updates instead of inserting. ostock is current stock plus
        /// the saved quantity plus the saved free quantity: stock 10, S_QNT 5 and F_QNT "2" give
        /// 17. A free quantity that is not an integer is counted as 0.
        /// </summary>
        private void fillTptModify()
        {
            DataTable dt = this.objTpt.SelectAllTPT_by_TbtId();
            this.gridMain.EndEdit();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.gridMain.Rows.Add();
                DataRow row = dt.Rows[i];
                this.gridMain.Rows[i].Cells["pname"].Value = row["P_NAME"];
                this.gridMain.Rows[i].Cells["pck"].Value = row["P_PACKING"];
                this.gridMain.Rows[i].Cells["pmsid"].Value = row["PMS_ID"];
                this.gridMain.Rows[i].Cells["batch"].Value = row["BAT_NO"];
                this.gridMain.Rows[i].Cells["qnt"].Value = row["S_QNT"];
                this.gridMain.Rows[i].Cells["deal"].Value = row["F_QNT"];
                this.gridMain.Rows[i].Cells["amt"].Value = row["AMOUNT"];
                this.gridMain.Rows[i].Cells["dis1"].Value = row["F_DISC"];
                this.gridMain.Rows[i].Cells["dis2"].Value = row["F_DISC_2"];
                this.gridMain.Rows[i].Cells["saleRate"].Value = row["F_RATE"];
                this.gridMain.Rows[i].Cells["mrp"].Value = row["F_MRP"];
                this.gridMain.Rows[i].Cells["exp"].Value = row["F_EXPDT"];
                this.gridMain.Rows[i].Cells["recsto"].Value = row["F_RECSTO"];
                this.gridMain.Rows[i].Cells["nrf"].Value = row["F_WHATTODO"];
                this.gridMain.Rows[i].Cells["hsn"].Value = row["F_HSN"];
                this.gridMain.Rows[i].Cells["sttype"].Value = row["F_STTYPE"];
                this.gridMain.Rows[i].Cells["cgst"].Value = row["F_CGSTRATE"];
                this.gridMain.Rows[i].Cells["amtAfterDis1"].Value = row["F_CGSTAMT"];
                this.gridMain.Rows[i].Cells["amtCgst"].Value = row["F_CGST"];
                this.gridMain.Rows[i].Cells["sgst"].Value = row["F_SGSTRATE"];
                this.gridMain.Rows[i].Cells["amtAfterDis1"].Value = row["F_SGSTAMT"];
                this.gridMain.Rows[i].Cells["amtSgst"].Value = row["F_SGST"];
                this.gridMain.Rows[i].Cells["msttype"].Value = row["F_STTYPE"];
                this.gridMain.Rows[i].Cells["msptid"].Value = row["ID"];
                this.gridMain.Rows[i].Cells["mbillno"].Value = row["BILL_NO"];
                this.gridMain.Rows[i].Cells["msbtid"].Value = row["TBT_ID"];
                this.gridMain.Rows[i].Cells["fillOk"].Value = "1";
                this.gridMain.Rows[i].Cells["PPT_F_QNT"].Value = row["PPT_F_QNT"];
                this.gridMain.Rows[i].Cells["mfd"].Value = row["F_MFD"];
                string freeQnt = (row["F_QNT"] == DBNull.Value) ? "" : row["F_QNT"].ToString();
                int result = 0;
                if (int.TryParse(freeQnt, out result))
                {
                    this.gridMain.Rows[i].Cells["lfree"].Value = result;
                }
                else
                {
                    this.gridMain.Rows[i].Cells["lfree"].Value = "0";
                }
                this.gridMain.Rows[i].Cells["lqnt"].Value = row["S_QNT"];
                this.gridMain.Rows[i].Cells["ostock"].Value = (Convert.ToDecimal(row["Stock"]) + Convert.ToDecimal(row["S_QNT"])) + Convert.ToDecimal(this.gridMain.Rows[i].Cells["lfree"].Value);
                this.gridMain.Rows[i].ReadOnly = true;
            }
            this.gridMain.PerformLayout();
            this.objTrfToBrnchExt.getItemDetailToGrid(this.pnlFooter, null, this.gridMain);
            this.gridQuestion.Hide();
            this.gridMain.Show();
            this.gridMain.Enable(false);
            this.pnlHead.Enable(true);
            this.dtInvDate.Enabled = false;
            this.txtInvNo.Enabled = false;
            this.pnlFooter.Enable(true);
            this.ucProdLstStck.Enable(true);
            this.txtPartyName.Focus();
        }

        /// <summary>
        /// Needs `objTbt.ID` to be set. The header is loaded first so that `IsQuctionMarkMode` is
        /// already false when rows are added, which gives each row the default nrf before the saved
        /// value overwrites it.
        /// </summary>
        private void fillGridModifyMain()
        {
            this.objTbt.GetTBTDetailByID();
            this.objTpt.TBT_ID = new int?(this.objTbt.ID);
            this.fillTbtModify();
            this.fillTptModify();
            this.pnlFooter.Show();
        }

        /// <summary>
        /// Resets the form to an empty new bill: flags, fields, grid, footer and overlays.
        /// `IsSaveInProccess` is cleared so save works again, and the validation handler is removed
        /// before being added so it is attached once whether or not `SaveClick` had detached it.
        /// </summary>
        private void clearTxt()
        {
            this.MODIFY_AMS_ID = 0;
            this.ucBillExitsBillNo.Hide();
            this.IsSaveInProccess = false;
            this.pnlPaperSize.Hide();
            this.pnlPaperSizeQuestionGrid.Hide();
            this.dtInvDate.Enabled = true;
            this.pnlStock.Hide();
            this.pnlBatchWiseStock.Hide();
            this.Enable(true);
            this.IsSave = true;
            this.IsQuctionMarkMode = false;
            this.txtInvNo.Clear();
            this.gridMain.Rows.Clear();
            this.txtPartyName.Clear();
            this.objAms.ID = 0;
            this.gridQuestion.Hide();
            this.gridMain.Show();
            this.pnlFooter.Show();
            this.pnlLastItemDetail.Hide();
            this.showLastBillDetail();
            this.ucBillAlreadyExits.Hide();
            this.ucProdLstStck.Hide();
            this.objTrfToBrnchExt.clearFooterPanel(this.pnlFooter);
            this.dtInvDate.Enabled = true;
            this.dtInvDate.Focus();
            this.gridMain.Enable(true);
            this.pnlPartyMaster.Hide();
            this.gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            clsDate.setCurrentMasked(this.dtInvDate);
        }

        /// <summary>
        /// For "?" opens the invoice list; otherwise an invoice date earlier than the latest stored
        /// bill date shows a warning and focus returns to the date.
        /// </summary>
        private void cmbInvType_Validating(object sender, CancelEventArgs e)
        {
            if (this.txtInvNo.Text == "?")
            {
                this.fillGridQustionMark();
            }
            else
            {
                this.objTbt.M_ID = clsStaticMember.M_ID;
                DateTime? maxBillDate = this.objTbt.getMaxBillDate();
                if (maxBillDate.HasValue)
                {
                    DateTime date = this.dtInvDate.Value.Date;
                    if (date < maxBillDate)
                    {
                        MessageBox.Show("Wrong Date Selected.", "Transfer To Branch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.dtInvDate.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the bill-exists panel for the current invoice-list row; when the row's Cancel
        /// column is true only Print and Close remain enabled.
        /// </summary>
        private void modifyGridRowSelect()
        {
            bool cancelled = Convert.ToBoolean(this.gridQuestion.CurrentRow.Cells["Cancel"].Value);
            this.ucBillAlreadyExits.Enable(true);
            this.ucBillAlreadyExits.Show();
            this.ucBillAlreadyExits.BringToFront();
            this.ucBillAlreadyExits.BtnCorrect.Focus();
            if (cancelled)
            {
                this.ucBillAlreadyExits.BtnCorrect.Enabled = false;
                this.ucBillAlreadyExits.BtnCancel.Enabled = false;
                this.ucBillAlreadyExits.BtnDelete.Enabled = false;
            }
        }

        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// The form gets keys first because `KeyPreview` is on. Escape closes the first open
        /// overlay among bill-exists, sold-product options and sold-product list. Ctrl+save key or
        /// Ctrl+End saves unless the party box has focus. Other shortcuts open batch stock (grid
        /// not editing), item purchase detail (while editing a stocked row), previous batches sold
        /// to this party (in qnt, with party and product set) or the party's previously sold
        /// products (in pname).
        /// </summary>
        private void fmSale_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow currentRow = this.gridMain.CurrentRow;
            if (e.KeyCode == Keys.Escape)
            {
                if (this.ucBillAlreadyExits.Visible)
                {
                    if (this.gridMain.Visible)
                    {
                        this.ucBillAlreadyExits.Hide();
                        this.gridMain.Focus();
                    }
                    else
                    {
                        this.ucBillAlreadyExits.Hide();
                        this.gridQuestion.Focus();
                    }
                }
                else if (this.pnlPriviousSoldProductToPartyOptions.Visible)
                {
                    this.pnlPriviousSoldProductToPartyOptions.Hide();
                    this.gridMain.Enable(true);
                    this.gridMain.Focus();
                }
                else if (this.pnlPriviousSoldProductToParty.Visible)
                {
                    this.pnlPriviousSoldProductToParty.Hide();
                    this.gridMain.Enable(true);
                    this.gridMain.Focus();
                }
            }
            else if (e.Control && ((e.KeyCode == clsShortKeys.SaveKey) || (e.KeyCode == Keys.End)))
            {
                if (!this.txtPartyName.Focused)
                {
                    this.BtnSave_Click(sender, e);
                }
            }
            else if (e.Control && (e.KeyCode == clsShortKeys.Sale_BatchWiseStock))
            {
                if (this.gridMain.Visible && !this.gridMain.IsCurrentCellInEditMode)
                {
                    this.pnlBatchWiseStock.Enable(true);
                    this.pnlBatchWiseStock.Show();
                    this.pnlBatchWiseStock.BringToFront();
                    this.pnlBatchWiseStock.TxtProductName.Focus();
                }
            }
            else if (e.KeyCode == clsShortKeys.Sale_ProductLandingDetail)
            {
                if (this.gridMain.IsCurrentCellInEditMode && (this.gridMain.CurrentRow.Cells["recsto"].Value != null))
                {
                    this.pnlItemDetailForLanding.RECSTO = Convert.ToInt32(this.gridMain.CurrentRow.Cells["recsto"].Value);
                    this.pnlItemDetailForLanding.showDetail();
                    this.pnlItemDetailForLanding.Enable(true);
                    this.pnlItemDetailForLanding.Show();
                    this.pnlItemDetailForLanding.BringToFront();
                }
            }
            else if (e.KeyCode == clsShortKeys.Sale_PreviousBatchSoldToParty)
            {
                if (currentRow != null)
                {
                    this.currentCell = this.gridMain.CurrentCell;
                    if (this.currentCell.OwningColumn.Name == "qnt")
                    {
                        if ((currentRow.Cells["pmsid"].Value != null) && (this.objAms.ID != 0))
                        {
                            this.pnlPrviousSoldItemBatchToParty.PMS_ID = Convert.ToInt32(currentRow.Cells["pmsid"].Value);
                            this.pnlPrviousSoldItemBatchToParty.AMS_ID = this.objAms.ID;
                            this.pnlPrviousSoldItemBatchToParty.fillList();
                            if (this.pnlPrviousSoldItemBatchToParty.GridList.Rows.Count > 0)
                            {
                                this.gridMain.EndEdit();
                                this.pnlPrviousSoldItemBatchToParty.Show();
                                this.pnlPrviousSoldItemBatchToParty.Enable(true);
                                this.pnlPrviousSoldItemBatchToParty.BringToFront();
                                this.pnlPrviousSoldItemBatchToParty.GridList.Focus();
                            }
                            else
                            {
                                this.ShowMessage("Current Item Never Sold To This Party...");
                                this.gridMain.Focus();
                                this.gridMain.CurrentCell = this.gridMain.CurrentRow.Cells["qnt"];
                                this.gridMain.BeginEdit(true);
                            }
                        }
                        else
                        {
                            this.ShowMessage("Please Fill Party && Product...");
                        }
                    }
                }
            }
            else if (((e.Control && (e.KeyCode == clsShortKeys.Sale_PreviousSoldProduct)) && (this.gridMain.Visible && this.gridMain.Focused)) && (currentRow != null))
            {
                if (this.gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    this.gridMain.Enable(false);
                    this.pnlPriviousSoldProductToPartyOptions.Show();
                    this.pnlPriviousSoldProductToPartyOptions.Enable(true);
                    this.pnlPriviousSoldProductToPartyOptions.BringToFront();
                    this.pnlPriviousSoldProductToPartyOptions.BtnAllProducct.Focus();
                }
            }
        }

        /// <summary>
        /// Per-column checks before leaving a cell. nrf may not be empty. An empty qnt or pname
        /// keeps the cell in edit mode while an empty deal is allowed. A filled qnt or deal goes to
        /// the extension's stock update. A filled pname with the product list closed is kept open
        /// and the list is refilled. Tax rates must parse and pass `IsGstValid` for their type. For
        /// an "N" row, saleRate must be a non-zero number.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow currentRow = this.gridMain.CurrentRow;
            if (currentRow != null)
            {
                string name = this.gridMain.Columns[e.ColumnIndex].Name;
                if (name == "nrf")
                {
                    if (string.IsNullOrEmpty(e.FormattedValue as string))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter N/R/F.");
                    }
                }
                else if (((name == "qnt") || (name == "deal")) || (name == "pname"))
                {
                    if (this.gridMain.IsCurrentCellInEditMode && !this.gridMain.CurrentCell.ReadOnly)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            if (name != "deal")
                            {
                                this.gridMain.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            if (name == "qnt")
                            {
                                this.objTrfToBrnchExt.updateStockQantity(this.gridMain, e, this.pnlStock);
                                return;
                            }
                            if (name == "deal")
                            {
                                this.objTrfToBrnchExt.updateStockFreeDeal(this.gridMain, e, this.pnlStock);
                                return;
                            }
                            if ((name == "pname") && !this.ucProdLstStck.Visible)
                            {
                                this.gridMain.BeginEdit(true);
                                e.Cancel = true;
                                try
                                {
                                    string itemNameLike = this.gridMain.CurrentRow.Cells["pname"].Value.ToString();
                                    string nrfBit = this.gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                                    decimal qnt = (this.gridMain.CurrentRow.Cells["qnt"].Value == null) ? 0M : Convert.ToDecimal(this.gridMain.CurrentRow.Cells["qnt"].Value);
                                    this.ucProdLstStck.fillList(itemNameLike, nrfBit, this.RETWHO, qnt);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                else if ((name == "cgst") || (name == "sgst") || (name == "igst"))
                {
                    if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        decimal gstValue;
                        if (!decimal.TryParse(e.FormattedValue.ToString(), out gstValue))
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong " + name.ToUpper() + ".");
                            return;
                        }
                        if (name == "cgst")
                        {
                            if (!clsStaticMember.IsGstValid(gstValue, Tax_Type.CGST))
                            {
                                e.Cancel = true;
                                this.ShowMessage("Wrong CGST.");
                            }
                        }
                        else if (name == "sgst")
                        {
                            if (!clsStaticMember.IsGstValid(gstValue, Tax_Type.SGST))
                            {
                                e.Cancel = true;
                                this.ShowMessage("Wrong SGST.");
                            }
                        }
                        else if (!clsStaticMember.IsGstValid(gstValue, Tax_Type.IGST))
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong IGST.");
                        }
                    }
                }
                else if (name == "saleRate")
                {
                    if (!this.gridMain.CurrentCell.IsInEditMode)
                    {
                        return;
                    }
                    if (currentRow.Cells["nrf"].Value.ToString().ToUpper() == "N")
                    {
                        if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            decimal saleRateValue;
                            if (!decimal.TryParse(e.FormattedValue.ToString(), out saleRateValue) || (saleRateValue == 0M))
                            {
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// New rows default to nrf "N" outside list mode; exceptions are swallowed so adding rows
        /// before the columns exist does nothing.
        /// </summary>
        private void gridMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (!this.IsQuctionMarkMode)
                {
                    this.gridMain.Rows[e.RowIndex].Cells["nrf"].Value = "N";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// F2 shows the products of the highlighted invoice, Tab opens the bill-exists panel for
        /// it, and Escape leaves list mode through `clearTxt`.
        /// </summary>
        private void gridQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                this.pnlProductInBill.SBT_ID = Convert.ToInt32(this.gridQuestion.CurrentRow.Cells["ID"].Value);
                this.pnlProductInBill.fillList();
                this.Enable(false);
                this.pnlProductInBill.Enable(true);
                this.pnlProductInBill.Show();
                this.pnlProductInBill.Grid.Focus();
            }
            else if (e.KeyCode == Keys.Tab)
            {
                this.modifyGridRowSelect();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.clearTxt();
            }
        }

        private void gridQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.modifyGridRowSelect();
        }

        /// <summary>
        /// A row without a stock record (recsto) is locked as soon as the cursor enters any column
        /// other than nrf or pname, so a product must be chosen first; on a stocked, unlocked row
        /// every column except pck and profit becomes editable. Writable cells start editing on
        /// entry, locked rows switch to full-row selection, and dis1 and tax values are captured
        /// for later comparison.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string name = this.gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            if (this.gridMain.Rows[e.RowIndex].Cells["recsto"].Value == null)
            {
                if ((name != "nrf") && (name != "pname"))
                {
                    this.gridMain.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            else if ((!this.gridMain.Rows[e.RowIndex].ReadOnly && (name != "pck")) && (name != "profit"))
            {
                this.gridMain.CurrentCell.ReadOnly = false;
            }
            if (!this.gridMain.Rows[e.RowIndex].ReadOnly && !this.gridMain[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                this.gridMain.BeginEdit(true);
            }
            if (this.gridMain.Rows[e.RowIndex].ReadOnly)
            {
                this.gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                this.gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
            if (name == "dis1")
            {
                this.dis1CellEnterValue = (this.gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value) ? 0M : Convert.ToDecimal(this.gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
            else if ((name == "cgst") || (name == "sgst"))
            {
                this.cgstCellEnterValue = (this.gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value) ? 0M : Convert.ToDecimal(this.gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
        }

        /// <summary>
        /// In new-bill mode every change to qnt or deal stores the grid through
        /// `saveSpsInLocalXml`.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = this.gridMain.Rows[e.RowIndex];
            if (row != null)
            {
                string name = this.gridMain.Columns[e.ColumnIndex].Name;
                if (this.IsSave && ((name == "qnt") || (name == "deal")))
                {
                    this.objTrfToBrnchExt.saveSpsInLocalXml(this.gridMain);
                }
            }
        }

        /// <summary>
        /// Shows the latest transfer number for this firm from the period start, and the current
        /// date and time as text.
        /// </summary>
        private void showLastBillDetail()
        {
            this.objTbt.F_DATE = clsStaticMember.STDT;
            this.objTbt.M_ID = clsStaticMember.M_ID;
            this.objTbt.BNAME_ID = this.BNAME_ID;
            this.lblLastTransfer.Text = this.objTbt.getLastBillNo();
            this.lblDate.Text = DateTime.Now.ToString();
        }

        /// <summary>
        /// Closing is refused in modify mode, and in new-bill mode when the grid has more than one
        /// row, which means items beyond the blank row have been entered.
        /// </summary>
        private void fmSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.IsSave)
            {
                if (this.gridMain.Rows.Count > 1)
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

        /// <summary>
        /// Passes the nrf column index to the shared formatter that capitalises that column's
        /// values.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            clsGridCellFormating.gridCellValueCaptilize(sender, e, this.gridMain.Columns["nrf"].Index);
        }

        private void txtPartyName_Leave(object sender, EventArgs e)
        {
            if (this.ucPartyList.Visible)
            {
                this.ucPartyList.Focus();
            }
        }

        /// <summary>
        /// A filled row is locked when the cursor leaves it, unless the product list is still open.
        /// </summary>
        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((this.gridMain.Rows[e.RowIndex].Cells["fillOk"].Value != null) && !this.ucProdLstStck.Visible)
                {
                    this.gridMain.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Escape on the date closes an open print preview first, and closes the form only when no
        /// preview is showing.
        /// </summary>
        private void dtInvDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.pnlPrintPreview.Visible)
                {
                    this.pnlPrintPreview.Hide();
                }
                else
                {
                    this.Close();
                }
            }
        }

        private void txtInvNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Keeps the cursor in the party box when text was typed but no party was chosen. For a
        /// modified bill a valid party opens the grid through `showGstinPnl`; for a new bill that
        /// happens in `ucPartyList_onItemSelect`.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (this.pnlPartyMaster.Visible)
            {
                this.pnlPartyMaster.Focus();
            }
            else if (this.ucPartyList.Visible)
            {
                this.ucPartyList.Focus();
            }
            else if (((this.objAms.ID == 0) && !string.IsNullOrEmpty(this.txtPartyName.Text)) && !this.ucPartyList.Visible)
            {
                e.Cancel = true;
            }
            else if (!this.IsSave)
            {
                if ((this.objAms.ID == 0) || string.IsNullOrEmpty(this.txtPartyName.Text))
                {
                    this.txtPartyName.Focus();
                    e.Cancel = true;
                }
                else
                {
                    this.showGstinPnl();
                }
            }
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            this.txtPartyName.IsRequired = true;
        }

        /// <summary>
        /// Tab on a locked row reopens it: from any column except nrf the cursor moves to pname,
        /// the row and cell are unlocked and editing starts; from nrf it jumps to nrf of the last
        /// row.
        /// </summary>
        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Tab) && (this.gridMain.CurrentRow != null))
            {
                DataGridViewRow currentRow = this.gridMain.CurrentRow;
                string name = this.gridMain[this.gridMain.CurrentCell.ColumnIndex, this.gridMain.CurrentRow.Index].OwningColumn.Name;
                if (currentRow.ReadOnly)
                {
                    if (name != "nrf")
                    {
                        this.gridMain.CurrentCell = this.gridMain.CurrentRow.Cells["pname"];
                        this.gridMain.CurrentRow.ReadOnly = false;
                        this.gridMain.CurrentCell.ReadOnly = false;
                        this.gridMain.BeginEdit(true);
                        e.Handled = true;
                    }
                    else
                    {
                        this.gridMain.CurrentCell = this.gridMain["nrf", this.gridMain.Rows.Count - 1];
                    }
                }
            }
        }

        private void fmSale_Shown(object sender, EventArgs e)
        {
            this.dtInvDate.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. `gridQuestion` has the same location and size as `gridMain`, so the two
        /// take turns filling that area, and `KeyPreview` is set so `fmSale_KeyDown` sees keys
        /// before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead = new Panel();
            this.txtPartyName = new AlfaCharTxtBox();
            this.dtInvDate = new MaskedDate();
            this.txtInvNo = new AlfaCharTxtBox();
            this.label6 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.lblDate = new Label();
            this.label7 = new Label();
            this.lblSecondFirmLastCreditTax = new Label();
            this.lblLastTransfer = new Label();
            this.gridQuestion = new DataGridView();
            this.pnlFooter = new ucSaleFooterPnl();
            this.ucSavePnl = new ucSavePanel1();
            ((ISupportInitialize)this.gridMain).BeginInit();
            this.pnlHead.SuspendLayout();
            ((ISupportInitialize)this.gridQuestion).BeginInit();
            base.SuspendLayout();
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(6, 0x7d);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(0x3ec, 0x1a8);
            this.gridMain.TabIndex = 0x63;
            this.gridMain.CellValueChanged += new DataGridViewCellEventHandler(this.gridMain_CellValueChanged);
            this.gridMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridMain_CellFormatting);
            this.gridMain.RowLeave += new DataGridViewCellEventHandler(this.gridMain_RowLeave);
            this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridMain_RowsAdded);
            this.gridMain.CellEndEdit += new DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gridMain_CellMouseDoubleClick);
            this.gridMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.SelectionChanged += new EventHandler(this.gridMain_SelectionChanged);
            this.gridMain.KeyUp += new KeyEventHandler(this.gridMain_KeyUp);
            this.pnlHead.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.pnlHead.Controls.Add(this.txtPartyName);
            this.pnlHead.Controls.Add(this.dtInvDate);
            this.pnlHead.Controls.Add(this.txtInvNo);
            this.pnlHead.Controls.Add(this.label6);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Font = new Font("Verdana", 10.5f);
            this.pnlHead.Location = new Point(6, 0x4c);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new Size(0x3ec, 0x2d);
            this.pnlHead.TabIndex = 0x62;
            this.txtPartyName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPartyName.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.txtPartyName.IsRequired = true;
            this.txtPartyName.Location = new Point(0x219, 10);
            this.txtPartyName.MaxLength = 100;
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new Size(0x1ad, 0x1a);
            this.txtPartyName.TabIndex = 4;
            this.txtPartyName.TextChanged += new EventHandler(this.txtPartyName_TextChanged);
            this.txtPartyName.KeyDown += new KeyEventHandler(this.txtPartyName_KeyDown);
            this.txtPartyName.Leave += new EventHandler(this.txtPartyName_Leave);
            this.txtPartyName.Enter += new EventHandler(this.txtPartyName_Enter);
            this.txtPartyName.Validating += new CancelEventHandler(this.txtPartyName_Validating);
            this.dtInvDate.CustomFormat = "dd/MM/yyyy";
            this.dtInvDate.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.dtInvDate.IsMaxMin = true;
            this.dtInvDate.Location = new Point(0x66, 10);
            this.dtInvDate.MaxDate = new DateTime(0x802, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.MinDate = new DateTime(0x7e4, 1, 1, 0, 0, 0, 0);
            this.dtInvDate.Name = "dtInvDate";
            this.dtInvDate.Size = new Size(0x7d, 0x1a);
            this.dtInvDate.TabIndex = 0;
            this.dtInvDate.KeyDown += new KeyEventHandler(this.dtInvDate_KeyDown);
            this.txtInvNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtInvNo.Font = new Font("Verdana", 11.25f, FontStyle.Bold);
            this.txtInvNo.IsRequired = false;
            this.txtInvNo.Location = new Point(340, 10);
            this.txtInvNo.MaxLength = 6;
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Size = new Size(0x61, 0x1a);
            this.txtInvNo.TabIndex = 1;
            this.txtInvNo.TextChanged += new EventHandler(this.txtInvNo_TextChanged);
            this.txtInvNo.KeyDown += new KeyEventHandler(this.txtInvNo_KeyDown);
            this.txtInvNo.Validating += new CancelEventHandler(this.txtInvNo_Validating);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(0x1d6, 13);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3f, 0x12);
            this.label6.TabIndex = 5;
            this.label6.Text = "Party :";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x27, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 0x12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Date :";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x100, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x51, 0x12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bill No. :";
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDate.ForeColor = Color.Black;
            this.lblDate.Location = new Point(0x4b, 0x33);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(0x26, 0x12);
            this.lblDate.TabIndex = 0x12;
            this.lblDate.Text = "......";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(12, 0x33);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x3a, 0x12);
            this.label7.TabIndex = 0x11;
            this.label7.Text = "Date :";
            this.lblSecondFirmLastCreditTax.AutoSize = true;
            this.lblSecondFirmLastCreditTax.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSecondFirmLastCreditTax.ForeColor = Color.Black;
            this.lblSecondFirmLastCreditTax.Location = new Point(0x2fc, 50);
            this.lblSecondFirmLastCreditTax.Name = "lblSecondFirmLastCreditTax";
            this.lblSecondFirmLastCreditTax.Size = new Size(0x81, 0x12);
            this.lblSecondFirmLastCreditTax.TabIndex = 0x17;
            this.lblSecondFirmLastCreditTax.Text = "Last Transfer :";
            this.lblLastTransfer.AutoSize = true;
            this.lblLastTransfer.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblLastTransfer.ForeColor = Color.Black;
            this.lblLastTransfer.Location = new Point(0x385, 50);
            this.lblLastTransfer.Name = "lblLastTransfer";
            this.lblLastTransfer.Size = new Size(0x26, 0x12);
            this.lblLastTransfer.TabIndex = 0x18;
            this.lblLastTransfer.Text = "......";
            this.gridQuestion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridQuestion.Location = new Point(6, 0x7d);
            this.gridQuestion.Name = "gridQuestion";
            this.gridQuestion.Size = new Size(0x3ec, 0x1a8);
            this.gridQuestion.TabIndex = 0x6a;
            this.gridQuestion.MouseDoubleClick += new MouseEventHandler(this.gridQuestion_MouseDoubleClick);
            this.gridQuestion.KeyDown += new KeyEventHandler(this.gridQuestion_KeyDown);
            this.pnlFooter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlFooter.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.pnlFooter.Batch = "00000";
            this.pnlFooter.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFooter.CurrentTotal = 0.00M;
            this.pnlFooter.Expiry = "00/00";
            this.pnlFooter.Font = new Font("Verdana", 10.5f);
            this.pnlFooter.GradTotal = 0.00M;
            this.pnlFooter.Location = new Point(6, 0x227);
            this.pnlFooter.Mrp = 0.00M;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.SingleQtyAmt = 0.00M;
            this.pnlFooter.Size = new Size(0x3ec, 50);
            this.pnlFooter.TabIndex = 0x65;
            this.pnlFooter.TotalItems = 0;
            this.ucSavePnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucSavePnl.BackColor = Color.WhiteSmoke;
            this.ucSavePnl.Font = new Font("Verdana", 10.5f);
            this.ucSavePnl.Location = new Point(0xb6, 0x255);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new Size(0x28c, 0x29);
            this.ucSavePnl.TabIndex = 100;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            base.ClientSize = new Size(0x3f8, 640);
            base.ControlBox = false;
            base.Controls.Add(this.lblSecondFirmLastCreditTax);
            base.Controls.Add(this.lblLastTransfer);
            base.Controls.Add(this.pnlFooter);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.ucSavePnl);
            base.Controls.Add(this.lblDate);
            base.Controls.Add(this.pnlHead);
            base.Controls.Add(this.gridMain);
            base.Controls.Add(this.gridQuestion);
            this.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.None;
            base.KeyPreview = true;
            base.Name = "fmTransferToBranch";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sale";
            base.Load += new EventHandler(this.fmSale_Load);
            base.Shown += new EventHandler(this.fmSale_Shown);
            base.FormClosing += new FormClosingEventHandler(this.fmSale_FormClosing);
            base.KeyDown += new KeyEventHandler(this.fmSale_KeyDown);
            ((ISupportInitialize)this.gridMain).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((ISupportInitialize)this.gridQuestion).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
