/*
 * Builds the sale-bill entry form and the pop-up panels it works with. After the designer controls
 * exist, the constructor turns on double buffering and prefills the invoice number when one is
 * passed in. It then uses the bill-type character to set the header title and the IsIgst and
 * IsDistributionSale flags. Next it creates each overlay panel, centres most of them from the
 * form's Width and Height at that moment, adds them to Controls, hides most of them, and wires
 * their buttons, grids and visibility events to the form's handlers. Order matters: IsIgst is
 * copied into the party-master panel after the bill-type branch has set it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.EntryStaticMember;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Xml.Linq;
using GstBilling.AppClass;
using System.Management;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        /// <summary>
        /// Holds the bill number handed to the constructor; an empty string means no number is
        /// prefilled into txtInvNo.
        /// </summary>
        private String DirectBillNoOpen = "";
        private String ORD_NO = "";
        /// <summary>
        /// Both flags start true on every new form; nothing in the constructor changes them.
        /// </summary>
        private bool IsBillDateCheck = true;
        private bool IsSave = true;
        private String MODIFY_PARTY_NAME_ADR = "";
        private bool IsStateCodeMatchedOnModify = true;

        /// <summary>
        /// Each form instance gets its own set of these data objects, created as field initialisers
        /// before the constructor body runs. SBTEXT has two separate instances here, objSbtExt and
        /// objSbtExt_Prv, so they never share state.
        /// </summary>
        private GstBilling.DbClass.SBT objSbtPd = new GstBilling.DbClass.SBT();
        private GstBilling.DbClass.SBTEXT objSbtExt = new GstBilling.DbClass.SBTEXT();
        private GstBilling.DbClass.SBTEXT objSbtExt_Prv = new GstBilling.DbClass.SBTEXT();
        private GstBilling.DbClass.SBT objSbtEway = new GstBilling.DbClass.SBT();
        private GstBilling.Entry.clsSaleExtOrder objExtOrder = new clsSaleExtOrder();
        private String spsFile = "";
        /// <summary>
        /// Starts as Rectangle.Empty and is not assigned during construction.
        /// </summary>
        private Rectangle OldRect = Rectangle.Empty;

        /// <summary>
        /// _BILL_TYPE is matched against the four bill-type constants in clsSbtEntryMember.
        /// _directBillNoOpen may be empty, and then the invoice box keeps its designer text.
        /// </summary>
        public fmSale(char _BILL_TYPE, String _directBillNoOpen)
        {
            InitializeComponent();

            // The shared open-form counter goes up once per constructed form. It comes after
            // InitializeComponent, so it is counted even if a later step in this constructor
            // throws.
            clsMdiStatic.SALE_OPEN_CNT++;

            try
            {
                // A failure while setting the painting styles is reported in a message box with
                // the full exception text, and construction carries on, so the form still opens
                // without those styles.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                this.UpdateStyles();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            DirectBillNoOpen = _directBillNoOpen;
            // DoubleBuffered is not a public property, so it is set by reflection with NonPublic
            // and Instance binding. This cuts flicker when the large grids redraw.
            typeof(Panel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, gridMain, new object[] { true });

            typeof(Panel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, gridQuestion, new object[] { true });

            // Sets the same paint flags again and adds ResizeRedraw, so the whole form is
            // repainted when it changes size instead of only the newly exposed strip.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);


            // Only a non-empty bill number is copied into the invoice box. With "" the box keeps
            // whatever InitializeComponent put there.
            if (DirectBillNoOpen != "")
            {
                txtInvNo.Text = DirectBillNoOpen;
            }

            // The header panel is built in code rather than by the designer, so it must exist
            // before the bill-type branch below writes its title.
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);

            F_BILLTYPE = _BILL_TYPE;

            // The four branches are checked in order and at most one matches. For any other
            // character the title keeps the panel's default text, and IsIgst and
            // IsDistributionSale are not assigned here at all.
            if (_BILL_TYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL)
            {
                ucHeader.LblTitle.Text = "Sale Bill (Local)";
                IsIgst = false;
            }
            else if (_BILL_TYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST)
            {
                ucHeader.LblTitle.Text = "Sale Bill (IGST)";
                IsIgst = true;
            }
            else if (_BILL_TYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST)
            {
                // The distribution variants also set IsDistributionSale. The plain wholesale
                // variants never touch it, so it keeps its field value for those.
                IsDistributionSale = true;
                ucHeader.LblTitle.Text = "Distribution Sale Bill (IGST)";
                IsIgst = true;
            }
            else if (_BILL_TYPE == GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL)
            {
                IsDistributionSale = true;
                ucHeader.LblTitle.Text = "Distribution Sale Bill (Local)";
                IsIgst = false;
            }

            ucPartyList = new UserCustomControl.ucPartyListSimple();
            // Centring uses the form size left by InitializeComponent. For example, a 1000-wide
            // form and a 400-wide list give x = (1000 - 400) / 2 = 300. These positions are not
            // recalculated in the constructor if the form is resized later.
            ucPartyList.Location = new Point((Width - ucPartyList.Width) / 2, (Height - ucPartyList.Height) / 2);
            this.Controls.Add(ucPartyList);
            // The party list is given txtPartyName as its ctr and starts hidden. Selecting an item
            // raises onItemSelect, which goes to ucPartyList_onItemSelect.
            ucPartyList.ctr = txtPartyName;
            ucPartyList.Hide();
            ucPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);

            // Uses the same simple list control as the party list, tied to txtSalesman with its
            // own selection handler.
            pnlSalesmanList = new UserCustomControl.ucPartyListSimple();
            pnlSalesmanList.Location = new Point((Width - pnlSalesmanList.Width) / 2, (Height - pnlSalesmanList.Height) / 2);
            this.Controls.Add(pnlSalesmanList);
            pnlSalesmanList.ctr = txtSalesman;
            pnlSalesmanList.Hide();
            pnlSalesmanList.onItemSelect += new EventHandler(pnlSalesmanList_onItemSelect);

            ucProdLstStck = new UserCustomControl.ucProductListStock();
            // The product list is sized from the form: it is 40 narrower than the form and fixed
            // at 250 high. A 1000-wide form gives width 960 and x = (1000 - 960) / 2 = 20, leaving
            // a 20-pixel margin on each side.
            ucProdLstStck.Width = this.Width - 40;
            ucProdLstStck.Height = 250;
            ucProdLstStck.Location = new Point((Width - ucProdLstStck.Width) / 2, (Height - ucProdLstStck.Height) / 2);
            this.Controls.Add(ucProdLstStck);
            ucProdLstStck.ctr = gridMain;
            ucProdLstStck.Hide();
            // Keys and double-clicks in the product list's inner grid go to the form's handlers,
            // so picking a product is handled here rather than inside the list control.
            ucProdLstStck.GridSaleItem.KeyDown += new KeyEventHandler(GridSaleItem_KeyDown);
            ucProdLstStck.GridSaleItem.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(GridSaleItem_CellMouseDoubleClick);

            // ucSavePnl is not created in this constructor; only its three buttons are wired here.
            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);

            ucGstinFill = new UserCustomControl.ucSaleGstinFill();
            ucGstinFill.Location = new Point((Width - ucGstinFill.Width) / 2, (Height - ucGstinFill.Height) / 2);
            this.Controls.Add(ucGstinFill);
            ucGstinFill.Hide();
            ucGstinFill.VisibleChanged += new EventHandler(ucGstinFill_VisibleChanged);

            // ---------- For Old Bill ----------
            ucBillAlreadyExits = new UserCustomControl.ucSaleBillAlreadyExitsPnl();
            ucBillAlreadyExits.Location = new Point((Width - ucBillAlreadyExits.Width) / 2, (Height - ucBillAlreadyExits.Height) / 2);
            this.Controls.Add(ucBillAlreadyExits);
            ucBillAlreadyExits.Hide();
            ucBillAlreadyExits.BtnCorrect.Click += new EventHandler(ucBillAreadyExitsBtnCorrect_Click);
            ucBillAlreadyExits.BtnClose.Click += new EventHandler(ucBillAreadyExitsBtnClose_Click);
            ucBillAlreadyExits.BtnCancel.Click += new EventHandler(BtnCancel_Click);
            ucBillAlreadyExits.BtnDelete.Click += new EventHandler(BtnDelete_Click);
            ucBillAlreadyExits.BtnPrint.Click += new EventHandler(BtnPrint_Click);

            ucBillExitsBillNo = new UserCustomControl.ucSaleBillAlreadyExitsPnl();
            ucBillExitsBillNo.Location = new Point((Width - ucBillExitsBillNo.Width) / 2, (Height - ucBillExitsBillNo.Height) / 2);
            this.Controls.Add(ucBillExitsBillNo);
            ucBillExitsBillNo.Hide();
            ucBillExitsBillNo.BtnCorrect.Click += new EventHandler(ucBillExitsBillNoBtnCorrect_Click);
            ucBillExitsBillNo.BtnClose.Click += new EventHandler(ucBillExitsBillNoBtnClose_Click);
            ucBillExitsBillNo.BtnCancel.Click += new EventHandler(ucBillExitsBillNoBtnCancel_Click);
            ucBillExitsBillNo.BtnDelete.Click += new EventHandler(ucBillExitsBillNoBtnDelete_Click);
            ucBillExitsBillNo.BtnPrint.Click += new EventHandler(ucBillExitsBillNoBtnPrint_Click);

            // One print panel offers every output choice: not print, one, two or three copies,
            // save to drive, screen, CSV, e-way and WhatsApp. Each button has its own handler, and
            // the not-print button also listens for keys.
            ucPrintPnl = new UserCustomControl.ucSalePrintPnlEway();
            ucPrintPnl.Location = new Point((Width - ucPrintPnl.Width) / 2, (Height - ucPrintPnl.Height) / 2);
            this.Controls.Add(ucPrintPnl);
            ucPrintPnl.Hide();
            ucPrintPnl.BtnPrintPnlNotPrint.Click += new EventHandler(BtnPrintPnlNotPrint_Click);
            ucPrintPnl.BtnPrintPnlNotPrint.KeyDown += new KeyEventHandler(BtnPrintPnlNotPrint_KeyDown);
            ucPrintPnl.BtnPrintPnlPrintOne.Click += new EventHandler(BtnPrintPnlPrintOne_Click);
            ucPrintPnl.BtnPrintPnlPrintTwo.Click += new EventHandler(BtnPrintPnlPrintTwo_Click);
            ucPrintPnl.BtnPrintPnlPrintThree.Click += new EventHandler(BtnPrintPnlPrintThree_Click);
            ucPrintPnl.BtnSaveToDrive.Click += new EventHandler(BtnSaveToDrive_Click);
            ucPrintPnl.BtnSeeScreen.Click += new EventHandler(BtnSeeScreen_Click);
            ucPrintPnl.BtnSaveToCSV.Click += new EventHandler(BtnSaveToCSV_Click);
            ucPrintPnl.BtnEway.Click += new EventHandler(BtnEway_Click);
            ucPrintPnl.BtnWhatsApp.Click += new EventHandler(BtnWhatsApp_Click);

            // This panel is positioned and added but not hidden in the constructor. Only its
            // grid's KeyDown is wired.
            pnlProductInBill = new UserCustomControl.ucProductInBill();
            pnlProductInBill.Location = new Point((Width - pnlProductInBill.Width) / 2, (Height - pnlProductInBill.Height) / 2);
            this.Controls.Add(pnlProductInBill);
            pnlProductInBill.Grid.KeyDown += new KeyEventHandler(Grid_KeyDown);

            // Both outstanding-bill panels are tied to gridMain through ctr and react to their own
            // visibility changes.
            pnlPendingBillList = new UserCustomControl.ucPartyPendingBillSale();
            pnlPendingBillList.Location = new Point((Width - pnlPendingBillList.Width) / 2, (Height - pnlPendingBillList.Height) / 2);
            this.Controls.Add(pnlPendingBillList);
            pnlPendingBillList.ctr = gridMain;
            pnlPendingBillList.Hide();
            pnlPendingBillList.VisibleChanged += new EventHandler(pnlPendingBillList_VisibleChanged);

            pnlSalementOutsandingPnl = new UcDisplay.ucPendingBillSalesmen();
            pnlSalementOutsandingPnl.Location = new Point((Width - pnlSalementOutsandingPnl.Width) / 2, (Height - pnlSalementOutsandingPnl.Height) / 2);
            this.Controls.Add(pnlSalementOutsandingPnl);
            pnlSalementOutsandingPnl.ctr = gridMain;
            pnlSalementOutsandingPnl.Hide();
            pnlSalementOutsandingPnl.VisibleChanged += new EventHandler(pnlSalementOutsandingPnl_VisibleChanged);

            pnlLedgerOptonBtn = new UserCustomControl.ucLaderOptionBtn();
            pnlLedgerOptonBtn.Location = new Point((Width - pnlLedgerOptonBtn.Width) / 2, (Height - pnlLedgerOptonBtn.Height) / 2);
            this.Controls.Add(pnlLedgerOptonBtn);
            pnlLedgerOptonBtn.Hide();
            // The ledger options panel has three period buttons: this month only, up to this
            // month, and the whole year.
            pnlLedgerOptonBtn.BtnThisMonthOnly.Click += new EventHandler(BtnThisMonthOnly_Click);
            pnlLedgerOptonBtn.BtnUptoThisMonth.Click += new EventHandler(BtnUptoThisMonth_Click);
            pnlLedgerOptonBtn.BtnWholeYear.Click += new EventHandler(BtnWholeYear_Click);

            pnlLadgerBook = new UserCustomControl.ucLadgerBook();
            pnlLadgerBook.Location = new Point((Width - pnlLadgerBook.Width) / 2, (Height - pnlLadgerBook.Height) / 2);
            this.Controls.Add(pnlLadgerBook);
            pnlLadgerBook.Hide();
            pnlLadgerBook.GridLedger.KeyDown += new KeyEventHandler(GridLedger_KeyDown);

            // The stock panel is added and hidden without a Location, so it keeps the position set
            // by its own control.
            pnlStock = new UserCustomControl.ucCurrentStockPnl();
            this.Controls.Add(pnlStock);
            pnlStock.Hide();

            pnlBatchWiseStock = new UserCustomControl.ucBatchWiseStock();
            pnlBatchWiseStock.Location = new Point((Width - pnlBatchWiseStock.Width) / 2, (Height - pnlBatchWiseStock.Height) / 2);
            this.Controls.Add(pnlBatchWiseStock);
            pnlBatchWiseStock.Hide();
            pnlBatchWiseStock.KeyDown += new KeyEventHandler(pnlBatchWiseStock_KeyDown);

            pnlLastItemDetail = new GstBilling.UserCustomControl.ucLastItemDetailOfParty();
            this.Controls.Add(pnlLastItemDetail);
            pnlLastItemDetail.Hide();
            // The width follows gridMain's designer width at construction time; the panel is not
            // positioned here.
            pnlLastItemDetail.Width = gridMain.Width;
            pnlLastItemDetail.VisibleChanged += new EventHandler(pnlLastItemDetail_VisibleChanged);

            pnlPartyBalanceDetails = new UserCustomControl.ucPartyBalanceDetail();
            pnlPartyBalanceDetails.Location = new Point((Width - pnlPartyBalanceDetails.Width) / 2, (Height - pnlPartyBalanceDetails.Height) / 2);
            this.Controls.Add(pnlPartyBalanceDetails);
            pnlPartyBalanceDetails.Hide();

            pnlEsceEnterMode = new GstBilling.UcCommon.ucEscapeFromEnterModePnl();
            pnlEsceEnterMode.Location = new Point((Width - pnlEsceEnterMode.Width) / 2, (Height - pnlEsceEnterMode.Height) / 2);
            this.Controls.Add(pnlEsceEnterMode);
            pnlEsceEnterMode.Hide();
            pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += new EventHandler(BtnNoEscpeFromEntering_Click);
            pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += new EventHandler(BtnYesEscpeFromEntering_Click);

            pnlItemDetailForLanding = new GstBilling.UcDisplay.ucPurchaseDetailOfItemWhileSale();
            pnlItemDetailForLanding.Width = gridMain.Width;
            // This panel is bottom-aligned inside the main grid: y = grid top + grid height -
            // panel height. For example, a grid at y 100 that is 400 high and a 120-high panel
            // give y = 380, so both bottoms sit at 500. The width is set first, although only the
            // height enters the formula.
            pnlItemDetailForLanding.Location = new Point(gridMain.Location.X, gridMain.Location.Y + gridMain.Height - pnlItemDetailForLanding.Height);
            this.Controls.Add(pnlItemDetailForLanding);
            pnlItemDetailForLanding.Hide();

            // The add/less amount and discount-difference panels are both centred and hidden, and
            // each is watched through VisibleChanged.
            pnlAddLessAmt = new UserCustomControl.ucSaleAddLessAmtOnBill();
            pnlAddLessAmt.Location = new Point((Width - pnlAddLessAmt.Width) / 2, (Height - pnlAddLessAmt.Height) / 2);
            this.Controls.Add(pnlAddLessAmt);
            pnlAddLessAmt.Hide();

            pnlAddLessAmt.VisibleChanged += new EventHandler(pnlAddLessAmt_VisibleChanged);

            pnlDiscountDiff = new UserCustomControl.ucSaleDiscountDiffPnl();
            pnlDiscountDiff.Location = new Point((Width - pnlDiscountDiff.Width) / 2, (Height - pnlDiscountDiff.Height) / 2);
            this.Controls.Add(pnlDiscountDiff);
            pnlDiscountDiff.Hide();

            pnlDiscountDiff.VisibleChanged += new EventHandler(pnlDiscountDiff_VisibleChanged);

            pnlBelowCostWarning = new UcDisplay.ucSaleBelowCostWarning();
            pnlBelowCostWarning.Location = new Point((Width - pnlBelowCostWarning.Width) / 2, (Height - pnlBelowCostWarning.Height) / 2);
            this.Controls.Add(pnlBelowCostWarning);
            // The OK button reacts to both click and key press, so the warning can be dismissed
            // from the keyboard.
            pnlBelowCostWarning.BtnBelowCastOK.Click += new EventHandler(BtnBelowCastOK_Click);
            pnlBelowCostWarning.BtnBelowCastOK.KeyDown += new KeyEventHandler(BtnBelowCastOK_KeyDown);
            pnlBelowCostWarning.Hide();

            pnlPaperSize = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSize.Location = new Point((Width - pnlPaperSize.Width) / 2, (Height - pnlPaperSize.Height) / 2);
            this.Controls.Add(pnlPaperSize);
            pnlPaperSize.Hide();
            // This is the first of three paper-size panels of the same type. Each has its own 6, 8
            // and 12 inch handlers: this one for normal printing, pnlPaperSizeQuestionGrid for the
            // modify flow, and pnlPaperSizeEway for e-way printing.
            pnlPaperSize.Btn6Inch.Click += new EventHandler(Btn6Inch_Click);
            pnlPaperSize.Btn8Inch.Click += new EventHandler(Btn8Inch_Click);
            pnlPaperSize.Btn12Inch.Click += new EventHandler(Btn12Inch_Click);

            // Called between panel creations. All the panels that follow it are added to Controls
            // afterwards.
            createPrintPrivewControl();

            pnlPartyMaster = new UcCommon.ucPartyMaster();
            pnlPartyMaster.Location = new Point((Width - pnlPartyMaster.Width) / 2, (Height - pnlPartyMaster.Height) / 2);
            this.Controls.Add(pnlPartyMaster);
            pnlPartyMaster.Hide();
            // The party master is given the sundry debtor schedule. IsIgst is copied at this
            // point, after the bill-type branch has set it; moving this line above that branch
            // would hand over the wrong value. Because it is a bool copy, later changes to the
            // form's IsIgst do not reach the panel.
            pnlPartyMaster.F_SHEDULE = GstBilling.AppClass.clsBalStaticMember.SUNDRY_DEBTOR_AC;
            pnlPartyMaster.IsIgst = IsIgst;
            pnlPartyMaster.VisibleChanged += new EventHandler(pnlPartyMaster_VisibleChanged);

            pnlPaperSizeQuestionGrid = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSizeQuestionGrid.Location = new Point((Width - pnlPaperSizeQuestionGrid.Width) / 2, (Height - pnlPaperSizeQuestionGrid.Height) / 2);
            this.Controls.Add(pnlPaperSizeQuestionGrid);
            pnlPaperSizeQuestionGrid.Hide();
            pnlPaperSizeQuestionGrid.Btn6Inch.Click += new EventHandler(Btn6Inch_ClickModify);
            pnlPaperSizeQuestionGrid.Btn8Inch.Click += new EventHandler(Btn8Inch_ClickModify);
            pnlPaperSizeQuestionGrid.Btn12Inch.Click += new EventHandler(Btn12Inch_ClickModify);

            pnlDistributionCourier = new UserCustomControl.ucDistributionSaleCourior();
            pnlDistributionCourier.Location = new Point((Width - pnlDistributionCourier.Width) / 2, (Height - pnlDistributionCourier.Height) / 2);
            this.Controls.Add(pnlDistributionCourier);
            pnlDistributionCourier.Hide();
            pnlDistributionCourier.VisibleChanged += new EventHandler(pnlDistributionCourier_VisibleChanged);

            pnlNoYesGstChange = new GstBilling.UcCommon.ucNoYes();
            pnlNoYesGstChange.Location = new Point((Width - pnlNoYesGstChange.Width) / 2, (Height - pnlNoYesGstChange.Height) / 2);
            this.Controls.Add(pnlNoYesGstChange);
            // The yes/no panel is generic, so the question text is set here. Yes and No each have
            // their own GST-change handler.
            pnlNoYesGstChange.Title = "Do You Really Want To Change GST Rate?";
            pnlNoYesGstChange.BtnNo.Click += new EventHandler(BtnNo_GstChange_Click);
            pnlNoYesGstChange.BtnYes.Click += new EventHandler(BtnYes_GstChange_Click);
            pnlNoYesGstChange.Hide();
            pnlNoYesGstChange.VisibleChanged += new EventHandler(pnlNoYesGstChange_VisibleChanged);

            pnlPaymentToList = new UserCustomControl.ucCashBillPaymentToList();
            pnlPaymentToList.Location = new Point((Width - pnlPaymentToList.Width) / 2, (Height - pnlPaymentToList.Height) / 2);
            this.Controls.Add(pnlPaymentToList);
            pnlPaymentToList.Hide();
            pnlPaymentToList.VisibleChanged += new EventHandler(pnlPendingToList_VisibleChanged);

            // Besides its visibility handler, the credit note panel's grid KeyDown is wired to
            // GridCr_KeyDown.
            pnlCreditNote = new UserCustomControl.ucCreditNoteAdjustOnSale();
            pnlCreditNote.Location = new Point((Width - pnlCreditNote.Width) / 2, (Height - pnlCreditNote.Height) / 2);
            this.Controls.Add(pnlCreditNote);
            pnlCreditNote.Hide();
            pnlCreditNote.VisibleChanged += new EventHandler(pnlCreditNote_VisibleChanged);
            pnlCreditNote.GridCr.KeyDown += new KeyEventHandler(GridCr_KeyDown);

            pnlPrviousSoldItemBatchToParty = new GstBilling.UcDisplay.ucProductPreviousSaleToPartList();
            pnlPrviousSoldItemBatchToParty.Location = new Point((Width - pnlPrviousSoldItemBatchToParty.Width) / 2, (Height - pnlPrviousSoldItemBatchToParty.Height) / 2);
            this.Controls.Add(pnlPrviousSoldItemBatchToParty);
            // Like the product list, this panel is tied to gridMain through ctr. Selections arrive
            // both through its grid's KeyDown and through onItemSelect.
            pnlPrviousSoldItemBatchToParty.ctr = gridMain;
            
            
            pnlPrviousSoldItemBatchToParty.Hide();
            pnlPrviousSoldItemBatchToParty.GridList.KeyDown += new KeyEventHandler(GridList_KeyDown);
            pnlPrviousSoldItemBatchToParty.onItemSelect += new EventHandler(pnlPrviousSoldItemBatchToParty_onItemSelect);

            pnlHoliday = new GstBilling.UcCommon.ucHolidayYesNo();
            pnlHoliday.Location = new Point((Width - pnlHoliday.Width) / 2, (Height - pnlHoliday.Height) / 2);
            this.Controls.Add(pnlHoliday);
            pnlHoliday.Hide();

            pnlProfitTotal = new GstBilling.UserCustomControl.ucSaleProfitTotal();
            // Placed at the main grid's top-left corner instead of being centred, so when shown it
            // covers the start of the grid.
            pnlProfitTotal.Location = new System.Drawing.Point(gridMain.Location.X, gridMain.Location.Y);
            this.Controls.Add(pnlProfitTotal);
            pnlProfitTotal.Hide();

            // The options panel offers two choices, balance only or all products. The sold-product
            // panel created after it is laid over gridMain's top-left corner, like the profit
            // total.
            pnlPriviousSoldProductToPartyOptions = new GstBilling.UserCustomControl.ucSaleProductSoldToPartyOptions();
            pnlPriviousSoldProductToPartyOptions.Location = new System.Drawing.Point((this.Width - pnlPriviousSoldProductToPartyOptions.Width) / 2,
                (this.Height - pnlPriviousSoldProductToPartyOptions.Height) / 2);
            this.Controls.Add(pnlPriviousSoldProductToPartyOptions);
            pnlPriviousSoldProductToPartyOptions.BtnBalanceOnly.Click += new System.EventHandler(BtnBalanceOnly_Click);
            pnlPriviousSoldProductToPartyOptions.BtnAllProducct.Click += new System.EventHandler(BtnAllProducct_Click);
            pnlPriviousSoldProductToPartyOptions.Hide();


            pnlPriviousSoldProductToParty = new GstBilling.UserCustomControl.ucSaleProductSoldToParty();
            pnlPriviousSoldProductToParty.Location = new System.Drawing.Point(gridMain.Location.X, gridMain.Location.Y);
            this.Controls.Add(pnlPriviousSoldProductToParty);
            pnlPriviousSoldProductToParty.gridSoldProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(gridSoldProduct_KeyDown);
            pnlPriviousSoldProductToParty.Hide();
            
            // The order list is centred and added with its grid's KeyDown wired, but the
            // constructor does not hide it.
            pnlOrder = new GstBilling.UserCustomControl.ucOrderList();
            pnlOrder.Location = new System.Drawing.Point((Width - pnlOrder.Width) / 2, (Height - pnlOrder.Height) / 2);
            this.Controls.Add(pnlOrder);
            pnlOrder.GridOrd.KeyDown += new System.Windows.Forms.KeyEventHandler(GridOrd_KeyDown);

            // The packing-slip panel chooses between a normal print and a packing slip.
            pnlPackingSlip = new GstBilling.UserCustomControl.ucPackingSlipPrint();
            pnlPackingSlip.Location = new System.Drawing.Point((Width - pnlPackingSlip.Width) / 2, (Height - pnlPackingSlip.Height) / 2);
            this.Controls.Add(pnlPackingSlip);
            pnlPackingSlip.Hide();
            pnlPackingSlip.BtnNormal.Click += new EventHandler(BtnNormal_Click);
            pnlPackingSlip.BtnPackingSlip.Click += new EventHandler(BtnPackingSlip_Click);

            // After an e-way step, this panel lets the user choose no print, print, PDF or Excel,
            // each with its own _ClickEway handler.
            pnlWantToPrintEway = new GstBilling.UcCommon.ucWantPrintPdfExcel();
            pnlWantToPrintEway.Location = new Point((Width - pnlWantToPrintEway.Width) / 2, (Height - pnlWantToPrintEway.Height) / 2);
            this.Controls.Add(pnlWantToPrintEway);
            pnlWantToPrintEway.Hide();
            pnlWantToPrintEway.BtnNotPrint.Click += new EventHandler(BtnPrintNo_ClickEway);
            pnlWantToPrintEway.BtnPrint.Click += new EventHandler(BtnPrintYes_ClickEway);
            pnlWantToPrintEway.BtnPdf.Click += new EventHandler(BtnPdf_ClickEway);
            pnlWantToPrintEway.BtnExcl.Click += new EventHandler(BtnExcel_ClickEway);

            pnlPaperSizeEway = new GstBilling.UcCommon.ucPaperSize();
            pnlPaperSizeEway.Location = new Point((Width - pnlPaperSizeEway.Width) / 2, (Height - pnlPaperSizeEway.Height) / 2);
            this.Controls.Add(pnlPaperSizeEway);
            pnlPaperSizeEway.Hide();
            pnlPaperSizeEway.Btn6Inch.Click += new EventHandler(Btn6Inch_ClickEway);
            pnlPaperSizeEway.Btn8Inch.Click += new EventHandler(Btn8Inch_ClickEway);
            pnlPaperSizeEway.Btn12Inch.Click += new EventHandler(Btn12Inch_ClickEway);


            // Only the shipping panel's save button is wired. Reading its fields is left to
            // BtnSaveShipp_Click.
            pnlShippingDet = new UserCustomControl.ucSaleShippingDetail();
            pnlShippingDet.Location = new Point((Width - pnlShippingDet.Width) / 2, (Height - pnlShippingDet.Height) / 2);
            this.Controls.Add(pnlShippingDet);
            pnlShippingDet.Hide();
            pnlShippingDet.BtnSaveShipp.Click += new EventHandler(BtnSaveShipp_Click);

            // The rate list is centred and added but not hidden here; a chosen rate comes back
            // through onItemSelect.
            pnlSaleRateList = new UserCustomControl.ucSaleRateList();
            pnlSaleRateList.Location = new Point((Width - pnlSaleRateList.Width) / 2, (Height - pnlSaleRateList.Height) / 2);
            this.Controls.Add(pnlSaleRateList);
            pnlSaleRateList.onItemSelect += new EventHandler(pnlSaleRateList_onItemSelect);

            // Three password panels share the same control type, and each is wired at three
            // points: the Continue click, Enter-style keys in the password box, and keys on the
            // Continue button. This one uses the CashSaleLimt handlers; pnlPassEdit1 and
            // pnlPassEdit2 use their PE1_ and PE2_ handlers.
            pnlPass_CashSaleLimt = new UcCommon.ucPassword();
            pnlPass_CashSaleLimt.Location = new Point((Width - pnlPass_CashSaleLimt.Width) / 2, (Height - pnlPass_CashSaleLimt.Height) / 2);
            this.Controls.Add(pnlPass_CashSaleLimt);
            pnlPass_CashSaleLimt.Hide();
            pnlPass_CashSaleLimt.BtnContinue.Click += new EventHandler(BtnContinue_Click);
            pnlPass_CashSaleLimt.TxtPassword.KeyDown += new KeyEventHandler(TxtPassword_KeyDown);
            pnlPass_CashSaleLimt.BtnContinue.KeyDown += new KeyEventHandler(BtnContinue_KeyDown);

            // In full-window mode, only the nine controls listed here are anchored Left and Right,
            // so they widen with the form. Panels created after this block, such as
            // pnlShipWithGst, keep their default anchoring.
            if (clsStaticMember.IS_FULL_WINDOW_MODE)
            {
                ucHeader.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                pnlHeadLastBill.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                pnlHead.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                gridMain.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                gridQuestion.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                pnlFooter.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                ucSavePnl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                pnlLastItemDetail.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                ucProdLstStck.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            }


            pnlShipWithGst = new GstBilling.UserCustomControl.ucSaleShipWithGst();
            pnlShipWithGst.Location = new System.Drawing.Point((Width - pnlShipWithGst.Width) / 2, (Height - pnlShipWithGst.Height) / 2);
            this.Controls.Add(pnlShipWithGst);
            // Like the other gridMain-bound lists, this panel is given the main grid as its ctr.
            pnlShipWithGst.ctr = gridMain;
            
            pnlShipWithGst.Hide();
            pnlShipWithGst.VisibleChanged += new EventHandler(pnlShipWithGst_VisibleChanged);

            pnlPassEdit1 = new UcCommon.ucPassword();
            pnlPassEdit1.Location = new Point((Width - pnlPassEdit1.Width) / 2, (Height - pnlPassEdit1.Height) / 2);
            this.Controls.Add(pnlPassEdit1);
            pnlPassEdit1.Hide();
            pnlPassEdit1.BtnContinue.Click += new EventHandler(PE1_BtnContinue_Click);
            pnlPassEdit1.TxtPassword.KeyDown += new KeyEventHandler(PE1_TxtPassword_KeyDown);
            pnlPassEdit1.BtnContinue.KeyDown += new KeyEventHandler(PE1_BtnContinue_KeyDown);

            pnlPassEdit2 = new UcCommon.ucPassword();
            pnlPassEdit2.Location = new Point((Width - pnlPassEdit2.Width) / 2, (Height - pnlPassEdit2.Height) / 2);
            this.Controls.Add(pnlPassEdit2);
            pnlPassEdit2.Hide();
            pnlPassEdit2.BtnContinue.Click += new EventHandler(PE2_BtnContinue_Click);
            pnlPassEdit2.TxtPassword.KeyDown += new KeyEventHandler(PE2_TxtPassword_KeyDown);
            pnlPassEdit2.BtnContinue.KeyDown += new KeyEventHandler(PE2_BtnContinue_KeyDown);

            pnlDiscountRepl = new UcCommon.ucDiscountReplace();
            // The discount-replace panel gets the main grid and two column names as plain strings.
            // The constructor does not check them against gridMain's columns, so a renamed column
            // has to be changed here too.
            pnlDiscountRepl.mainGrid = gridMain;
            pnlDiscountRepl.DiscColName_1 = "dis1";
            pnlDiscountRepl.DiscColName_2 = "dis2";
            pnlDiscountRepl.Location = new Point((Width - pnlDiscountRepl.Width) / 2, (Height - pnlDiscountRepl.Height) / 2);
            // The visibility handler is attached before the panel is added and hidden, unlike most
            // panels above.
            pnlDiscountRepl.VisibleChanged += new EventHandler(pnlDiscountRepl_VisibleChanged);
            this.Controls.Add(pnlDiscountRepl);
            pnlDiscountRepl.Hide();

            // The last panel follows the same pattern: centred from the form size, hidden, and
            // watched through VisibleChanged.
            pnlFivePurchase = new UserCustomControl.ucFivePurchase();
            pnlFivePurchase.Location = new Point((Width - pnlFivePurchase.Width) / 2, (Height - pnlFivePurchase.Height) / 2);
            this.Controls.Add(pnlFivePurchase);
            pnlFivePurchase.Hide();
            pnlFivePurchase.VisibleChanged += new EventHandler(pnlFivePurchase_VisibleChanged);
        }
    }
}
