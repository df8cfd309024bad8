/*
 * Walks the logged-in main window's menus and checks that each item shows the screen or message
 * Walk names for it. The constructor starts a 50 ms WinForms timer before logging in through
 * StartTests. The timer answers modal message boxes with Yes and keeps their text, and closes
 * every other modal dialog and keeps its type name. An error raised on the message loop is added
 * to a list rather than shown. The test gathers every menu item by name and runs each Walk entry
 * through click. click takes a snapshot of the open forms, clicks, pumps messages and compares the
 * open forms with the snapshot, asserts that nothing failed, then closes the new screens. Dispose
 * undoes the timer, the handler and the message filter and disposes every open form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GstBilling.Tests
{
    // The main window's menus walked from a logged-in fmMdi: each item that opens a screen,
    // clicked, shows the screen Walk names for it (a child of the main window, or a dialog),
    // and each action item here shows its message. Items that open the same screen with another
    // argument are walked once; the Help actions, the calculator and the year label's menu are
    // MdiActionTests'; the PIN code, HSN and salt imports (a file to pick) are the import tests'.
    [Collection("Database")]
    public class MenuWalkTests : IDisposable
    {
        // Item name less "ToolStripMenuItem" : the form type it shows, or the start of its message.
        private static readonly string[] Walk =
        {
            // Master
            "addUpdateProductMaster:fmProductMaster", "partyMaster:fmPartyMaster", "gSTMaster:fmGstMaster",
            "doctorMaster:fmDoctorMaster", "changeProductFieldWise:fmChangeProductFieldWise",
            "changePartyFiedlWise:fmChangePartyFieldWise", "opeingStock1:fmOpeingStock",
            "fillOpeingBalance:fmOpeningBalance",
            "fillBillWiseOutstandingOfDebtor1:fmBillWiseOutstandingDebtor",
            "fillBillWiseOutstandingOfCreditor1:fmBillWiseOutstandingCreditor",
            "toolStripMenuItem5:fmAddModifyBalanceSheetHead", "saltMaster:fmSaltMaster",
            "barcodeManagment:fmBarcodeManagment", "hSNCodeList:fmHsnCodeList", "gSTStructure:fmGstStructure",
            "defineBillSerialForDistribution:fmDefineBillSerialDistribution",
            "defineBillSerialForDivision:fmDefineBillSerialDivision", "deletePartyMaster:fmDeletePartyMaster",
            "deleteProductMaster:fmDeleteProductMaster",
            // Voucher
            "wholeSaleLocal:fmSale", "retailSale:fmRetailSale", "purchaseLocal:fmPurchase",
            "cashBook:fmCashBook", "journalBook:fmJournalBook", "cashRealisation:fmBlankCaller",
            "normal:fmCashRealisation", "partyWise:fmCashRealisationPartyWise",
            "billWise:fmCashRealisationBillWise", "normal1:fmChequeRealisation",
            "partyWise1:fmChequeRealisationPartyWise", "chequeDepositInBank:fmChequeDipositInBank",
            "paymentRecivedThroughRTGSNEFT:fmPaymentRecivedThroughRtgs",
            "cashPaidToSupplier:fmCashPaidToSupplier", "chequeIssueToParty:fmChequeIssueToParty",
            "selfBreakage:fmSelfBreakage", "inwardServicesOthers:fmInwardServices",
            "outwardServicesOthers:fmOutwardServices", "manufacturingFormula:fmManufacturingFormula",
            "toolStripMenuItem7:fmContingentBill",
            "unSalableGoodsRetrunFromPartySaleBase:fmUnsableGoodReturnFromPartySaleBase",
            "creditNoteIssue:fmCreditNoteIssue", "creditNoteAdjustmentOnBill:fmCreditNoteAdjustOnBill",
            "goodsReturnToSupplier:fmGoodsReturnToSupplier", "directDebitNoteToParty:fmDirectDebitNote",
            "creditNoteOfPurchaseReturn:fmCreditNotePurchaseReturn", "palinPurchaseSaleEntry:fmPlainPurchase",
            "plainSaleEntry:fmPlainSale", "advancePlainSale:fmAdvancePlainSale",
            "plainCreditNoteToDebtor:fmPlainCreditNote", "toDebtor:fmPlainDebitNote",
            "toCreditor:fmPlainDebitNoteToCreditor", "plainCreditNoteHSNWise:fmPlainCreditNoteHsn",
            "transferToBranch:fmTransferToBranch", "receiptFromBranch:fmReceiptFromBranch",
            // Day Book
            "saleRegister:fmSaleRegister", "purchaseRegister:fmPurchaseRegister",
            "purchaseReturnRegister:fmPurchaseReturnRegister",
            "cashRealisationRegister:fmCashRealisationRegister",
            "chequeRealisationRegister:fmChequeRealisationRegister", "rTGSRegister:fmRtgsRegister",
            "printCollectionStatement:fmPrintCollectionStatement",
            "toolStripMenuItem14:fmSinglePartyOutstanding",
            "toolStripMenuItem3:fmDetailAgeingAnalysisOfDebtors", "partyWise3:fmDailyBillPartyWise",
            "dateBase:fmDailyBill", "printBillDetailWithPayment:fmPrintBillDetail",
            "listOfChequesAtHand:fmListOfChequeAtHand", "paymentRegister:fmPaymentRegister",
            "creditNoteDetail:fmCreditNoteDetail", "creditNoteDetail2:fmCreditNoteDetail2",
            "debitNoteDetail:fmDebitNoteDetail", "freshGoodsDebitNoteRegister:fmFreshGoodsDebitNoteRegister",
            "monthlySale:fmMonthlySale", "saleCumPurchaseChart:fmSaleCumPurchaseChart",
            "goodsReturnRegister:fmGoodsReturnRegister", "cashBookNormal:fmCashBookNormal",
            "cashBalances:fmCashBalances", "listOfCancelBills:fmListOfCancelBill",
            "toolStripMenuItem1:fmUnclearedBillsOfCreditor",
            // Reports
            "ladgerBookDetails:fmLadgerBookDetails",
            "ledgerBookDetailsBetweenDate:fmLadgerBookDetailsBetweenDate",
            "allLadgerBookDetailsPrint:fmAllLadgerPrint", "trialBalanceAsOnDate:fmTrialBalanceAsOnDate",
            "trialBalanceBetweenDate:fmTrailBalanceBetweenDate", "sundryDebitorList:fmSundryDebitorList",
            "sundryCreditorList:fmSundryCreditorList",
            "sundryDebtorsListDateWise:fmSundryDebitorListDateWise",
            "sundryDebtor:fmSundryDebitorCreditorList", "ledgerReconcilation:fmLadgerReconcilation",
            "ladgerNonReconcilation:fmLadgerNonReconcilation",
            "partyProductWiseProfitAnalysis:fmPartyProductWiseProfitAnalysis",
            "partyWiseProfitAnalysis:fmPartyWiseProfitAnalysis", "summryOfBillWiseGP:fmSummaryOfDateWiseGP",
            "partyProductWiseSaleWithGP:fmProductWiseSaleWithGP",
            "companyWiseSaleWithGP:fmCompanyWiseGPSummry", "monthWiseGP:fmMonthWiseGP",
            "balanceSheet:fmBalanceSheet", "totalSaleSummary:fmTotalSaleSummry",
            "monthWisePurchase:fmMonthWisePurchase",
            // Listing
            "listOfAccount:fmListOfAccount", "productListing:fmProductListing",
            "productListSaltWise:fmProductListingSaltWise", "outstandingList:fmOutStandingList",
            "list1:fmMessageList",
            // Inventory
            "productLedger:fmProductLedger", "toolStripMenuItem6:fmProductLedgerBatchWise",
            "uptoDateStockPosition:fmUptoDateStockPosition",
            "uptoMonthlyStockPosition:fmUptoDateStockPositionMonthly",
            "stockStatementNormal:fmStockStatement", "stockStatementForBank1:fmStockStatementForBank",
            "stockStatementSpecial:fmStockStatementSpecial", "openingValuation1:fmOpeingValuation",
            "valuationAsOnDate1:fmValuationAsOnDate", "specialValuation:fmSpecialValuation",
            "valuationCompanyWiseSummary:fmValuationCompanyWiseSummary",
            "batchWiseStockPosition:fmBatchWiseStockPosition", "batchWiseStockStatement:Under Development.",
            "dealLedger:fmDealLedger", "dd:fmProductPartyWiseSaleWithValue",
            "partyProductWiseSaleWithValue1:fmPartyProductWiseSaleWithValue",
            "partyProductWiseSaleWithValueBySupplier1:fmPartyProductWiseSaleWithValueBySupplier",
            "productPartyWiseSaleWithValueBySupplier:fmProductPartyWiseSaleWithValueBySpplier",
            "partyProductWiseSaleWithValueCustom1:fmPartyProductWiseSaleWithValue_Custom_1",
            "partyCompanyWiseSaleWithValue1:fmPartyComanyWiseSaleWithValue",
            "soldDealDetail1:fmSoldDealDetail",
            "soldDealDetailWithPurchaseDeal1:fmSoldDealDetailWithPurchase",
            "soldDiscountDetail1:fmSoldDiscountDetail", "orderMaking1:fmOrderMaking",
            "orderMakingDivision:fmOrderMakingDevision", "orderRegister1:fmOrderRegister",
            "shortListII1:fmShortListII", "sortListPrintF10:fmShortListF10",
            "saleReturnItemList:fmSaleReturnItemList", "monthWiseSaleStatement1:fmMonthWiseSaleStatement",
            "listOfExpiryItem:fmExpiryItems", "listOfExpirtyNearExpiryProducts:fmListOfExpirtyNearExpiry",
            "listOfNonSaleableProduct:fmListOfNonSalalbleProd", "productTypeWiseSale:fmProductTypeWiseSale",
            // Special Management
            "otherEnvironmentSetting1:fmOtherEnvironmentSetting",
            "otherEnvironmentSetting2:fmOtherEnvironmentSetting_2",
            "saleBillEntrySettings1:fmSaleBillEntrySetting", "salePrintingSetting1:fmSalePrintingSetting",
            "applicationSettings2:fmApplicationSetting", "serverSetting1:fmServer",
            "saleProductList1:fmSaleProductListScrollSett", "whatsAppSettings:fmWhatsAppSettings",
            "serverSettingsPurchaseFromOtherServer:fmServerPurchaseFromOthSrvr",
            "eInvoiceEWBSetup:fmEinvSetup", "serverSettingsSaleFromOtherServer:fmServerSaleFromOthSrvr",
            "employeeMaster1:fmEmployee", "passwordManagment:fmPasswordManagment",
            "userWiseMenu:fmUserMenuConfiguration", "changePassword:fmChangePassword",
            "dBaseImport:fmDbaseImport", "stockCorrectionManual:fmStockCorrectionManual",
            "opeingStockCorrection:fmOpeingStockCorrection", "aIOCD:fmAiocdMtd", "beltaNor:fmBeltaNor",
            "applicationSetting:fmRetailioApplicationSett", "orderList:fmOrderList",
            "orderStatusUpdate:fmOrderStatusRetailio", "blockRetailer:fmBlockParty",
            "blockProduct:fmBlockProduct", "salesmanAs:fmSalesmanAssignRetailio",
            "applicationSettings1:fmPharmaRackAppSetting", "purchaseImportSettings1:fmPuchaseImportSettings",
            "invoiceAginstYouOnNet:LstOnlineBillAgainstMe",
            "debtorCreditorBillVsBookBalanceDiff:fmPartyBillVsBookBalanceDiff",
            "balanceTransferToNextYear:fmBalanceTransfer",
            "debtorsBreakageExpiryTransfer1:fmBreakageExpiryTransfer",
            "pendingPurchaseTransfer:fmPptPendingTransferYT",
            "creditorPendingInvoiceTransfer:fmCreditorPendingInvoiceTransferYT",
            "debtorPendingInvoiceTransfer:fmDebtorPendingInvoiceTransferYT",
            "defineFunctionKey:fmFunctionKey", "marg:fmMargDataImport", "vyapar:fmVyaparDataImport",
            "cPSVB:fmRendarenVbDataImport", "eCommarce:fmExcelView", "other:fmThirdPartyDataImport",
            "exportToTally:Under Updation", "alterProductCompany:fmPptMfdUpdate",
            "alterProductCompanyByOldCode:fmMfdUpdateByOldCode", "stockCorrection:fmStockCorrection",
            "partyMasterReplace:fmPartyMasterReplace", "hSNReplace1:fmHsnReplace",
            "purchaseHSNUpdate1:fmPptHsnUpdate", "saleHSNUpdate1:fmSptHsnUpdate",
            "saleBlankHSNListUpdate1:fmBlankHsnListSale", "goodsReturnHSNUpdate:fmRptHsnUpdate",
            "purchaseDistributionRateUpdate1:fmPptDistbutionRateUpdate",
            "updateBlankProductCompanyInPurchaseFile1:Blank Product Company Updated",
            "purchaseWrongExpiryCorrecton1:fmPurchaseWrongExpiryCorrection",
            "purchaseFirmChange1:There Are Only On Firm", "purchasePackingUpdate1:fmPptPackingUpdate",
            "purchaseVsProductMasterCompanyMismatch:fmPurchaseVsProudctMasterMfdDiff",
            "purch:fmPurchaseWrongCompany",
            "updateBlankProductCompanyInProductMasterFile1:Blank Product Company Updated",
            "unsalebleGoodsReturnPartyUpdate:fmUnsalebleGoodsReturnPartyUpdate",
            // GST Reports
            "newVersion322:fmGstr1V322", "oldVersion321:fmGstr1", "gSTR2:fmGstr2",
            "inputRegister:fmInputRegister", "hSNWiseSummarySale:fmHsnSaleSummary",
            "gSTRateHSNSaleSummary:fmGstRateHsnSaleSummary", "eInvoice:fmEinvoice",
            "eWayBill:fmEwayBillSummaryPrint", "eWayBill1:fmEwayBill",
            "gSTR2BMachingPurchaseRegister:fmGstr2bMatchingPurchaseRegister",
            // List
            "ledgerBookDetails:fmListLadgerBookDetails", "writeToLedger:fmWriteToLedger",
            "partyOutstandingList:fmPartyOutstandingList", "sundryDebtorCreditorList:fmListSundryDebitorList",
            // Help
            "databaseBackup:fmDatabaseBackup", "toolStripMenuItem9:fmDatabaseBackupCloud",
            "fTPBackupListDownload:fmFtpDbBackupList", "dBTools:fmDbTool",
        };

        /// <summary>
        /// The timer fires only while messages are pumped, by a modal dialog's own loop or by
        /// Application.DoEvents, so a box a click opens is answered from inside that box's
        /// ShowDialog.
        /// </summary>
        private readonly System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Text of the message boxes seen since the last click; the test looks in it for an
        /// expected message start, and click looks in it for "Exception".
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Type names of the non-message-box dialogs the timer closed; click appends them to what
        /// it returns, so an item that opens a dialog counts as showing it.
        /// </summary>
        private readonly List<string> dialogs = new List<string>();
        /// <summary>
        /// Errors of the message loop since the last click; click fails if any is here.
        /// </summary>
        private readonly List<Exception> thrown = new List<Exception>();
        /// <summary>
        /// Every screen a click opens must have this form as its MdiParent, and Dispose removes it
        /// as a message filter.
        /// </summary>
        private readonly fmMdi mdi;

        public MenuWalkTests()
        {
            // Message boxes are answered Yes and kept; other dialogs are kept by type and closed.
            watch.Tick += (s, e) =>
            {
                // ToList copies the modal forms first, because closing one changes
                // Application.OpenForms while the loop goes through it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // A box is recognised only by its type name containing "MessageBox", whatever
                    // class the platform uses for it.
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // The box's text is read from its private string fields by reflection and
                        // joined with spaces, so caption and message share one string; null fields
                        // join as empty.
                        messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f) as string)));
                        // Setting DialogResult on a modal form ends its ShowDialog with Yes, so a
                        // question the program asks takes its Yes path.
                        f.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        // The type name is recorded before the dialog is closed, because click
                        // reads the list only after the dialog has gone.
                        dialogs.Add(f.GetType().Name);
                        f.Close();
                    }
                }
            };
            // The timer starts before LogIn, so any box or dialog shown during login is also
            // answered and does not block the test.
            watch.Start();
            // As Program's handler does, an error of the message loop is kept, not shown.
            Application.ThreadException += onThrown;
            // Login runs only after the timer and the handler are in place.
            mdi = StartTests.LogIn();
        }

        private void onThrown(object sender, ThreadExceptionEventArgs e)
        {
            // The exception is only recorded and goes no further, so the test goes on and click
            // reports it for the item that caused it.
            thrown.Add(e.Exception);
        }

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so this runs once
        /// per test.
        /// </summary>
        public void Dispose()
        {
            watch.Dispose();
            // The handler is unhooked so a later test in the process does not add to this
            // instance's list.
            Application.ThreadException -= onThrown;
            // fmMdi is an IMessageFilter; it is removed so it sees no messages in later tests.
            Application.RemoveMessageFilter(mdi);
            // The open forms are copied before disposing, because each disposal shrinks
            // Application.OpenForms; mdi is among them.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        [Fact]
        public void EachMenuItemOpensItsScreen()
        {
            // Dictionary.Add throws on a duplicate key, so two items whose names shorten to the
            // same key fail the test before any click.
            var items = new Dictionary<string, ToolStripMenuItem>();
            // The delegate is declared as null first so the lambda can call itself for each
            // submenu.
            Action<ToolStripItemCollection> add = null;
            add = c =>
            {
                // OfType skips separators and other items that are not menu items; their
                // drop-downs are never searched.
                foreach (ToolStripMenuItem i in c.OfType<ToolStripMenuItem>())
                {
                    items.Add(i.Name.Replace("ToolStripMenuItem", ""), i);
                    add(i.DropDownItems);
                }
            };
            // Starts from the top of the main window's menu strip; each nested level is reached
            // through DropDownItems.
            add(mdi.MdiMenuStrip.Items);

            // Each entry splits at ':' into the item key and the expected name; a key not found
            // among the menus throws at the items lookup.
            foreach (string[] entry in Walk.Select(w => w.Split(':')))
            {
                // click fails the test first if the item raised an error or showed an error box.
                string shown = click(items[entry[0]]);
                // Passes if the expected name is one of the space-separated names click returned,
                // or if a kept message starts with it; for example "batchWiseStockStatement:Under
                // Development." passes through the message list.
                Assert.True(shown.Split(' ').Contains(entry[1]) || messages.Any(m => m.StartsWith(entry[1])), entry[0] + " shows " + shown + string.Join(" ", messages));
            }

            // The year switch opens beside exactly one open screen.
            items["partyMaster"].PerformClick();
            // The party master screen was opened without click, so it is not among the forms click
            // closes and stays open until Dispose.
            Assert.Equal("fmAssesmentYearSwitch", click(items["changeAssmentYear"]));
        }

        // Clicks the item and returns the type names of the forms it showed, once no error of the
        // click or of the shown screens' start and no error message box came; the screens are
        // then closed.
        private string click(ToolStripMenuItem item)
        {
            // The three lists are cleared so each item is judged only by what its own click
            // caused.
            messages.Clear();
            dialogs.Clear();
            thrown.Clear();
            // Forms already open are remembered; the click's screens are found afterwards with
            // Except.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // PerformClick runs the item's handler at once; a modal dialog it shows is dealt with
            // by the timer inside that dialog's loop.
            item.PerformClick();
            // DoEvents lets the messages the new screens queued be handled, so errors from them
            // reach onThrown before the checks.
            Application.DoEvents();
            List<Form> opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
            // On failure every kept exception is listed, one to a line.
            Assert.True(thrown.Count == 0, item.Name + ": " + string.Join("\n", thrown));
            // A message box whose text holds "Exception" counts as an error of the item.
            Assert.True(!messages.Any(m => m.Contains("Exception")), item.Name + ": " + string.Join("\n", messages));
            // Each new form must be an MDI child of the logged-in main window.
            Assert.All(opened, f => Assert.Same(mdi, f.MdiParent));
            // Names are taken before closing, the forms first and then the dialogs, for example
            // "fmSale" or "fmBlankCaller" followed by any dialog names.
            string shown = string.Join(" ", opened.Select(f => f.GetType().Name).Concat(dialogs));
            // Mono validates every box of a closing form (.NET only the one with the focus), so
            // the screens close with validation off; one that Mono still leaves open goes with the
            // tab fmMdi gave it.
            foreach (Form f in opened)
            {
                // Turned off on the form and every control inside it, so closing is not held back
                // by a box that fails validation.
                noValidation(f);
                // DoEvents right after Close lets the closing finish, so IsDisposed shows whether
                // the form really went.
                f.Close();
                Application.DoEvents();
                // A form that is still undisposed after Close has its TabPage, kept in Tag,
                // disposed first and then the form itself.
                if (!f.IsDisposed)
                {
                    (f.Tag as TabPage)?.Dispose();
                    f.Dispose();
                }
            }
            // The names gathered before closing are returned, because by now those forms are
            // disposed.
            return shown;
        }

        /// <summary>
        /// Turns CausesValidation off on the control and, recursively, on every control under it.
        /// </summary>
        private static void noValidation(Control c)
        {
            c.CausesValidation = false;
            foreach (Control child in c.Controls)
                noValidation(child);
        }
    }
}
