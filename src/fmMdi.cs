/*
 * Holds the state of the application's main window, a partial Windows Forms form that also
 * declares IMessageFilter. Its fields include a menu strip with its items and separators, a
 * context menu, a tab control, side panels, header labels, picture boxes and one background
 * worker. A WM_KEYDOWN constant and two user32 imports, GetFocus and keybd_event, let code find
 * the native window that holds keyboard focus and inject synthetic keystrokes. Each instance
 * creates its own DbClass.EMP object, while the static currentFormName is shared by every
 * instance. No control is constructed by these declarations, so each control field is null until
 * something assigns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Web;
using System.Web.Script.Serialization;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Ionic.Zip;
using Microsoft.VisualBasic.FileIO;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using System.Windows;

namespace GstBilling
{
    public partial class fmMdi : Form,IMessageFilter
    {
        /// <summary>
        /// Win32 message id 0x0100, which is 256 in decimal. Windows posts it to the focused window
        /// when a nonsystem key goes down. Alt combinations and F10 arrive as WM_SYSKEYDOWN
        /// (0x0104) instead, so a test against this value alone misses them. Because the class
        /// declares IMessageFilter, it must provide PreFilterMessage(ref Message m), where m.Msg
        /// can be compared with this constant. A filter registered with
        /// Application.AddMessageFilter sees messages for every window on the UI thread before they
        /// are dispatched. Returning true from it discards the message, so no control receives that
        /// key.
        /// </summary>
        private const uint WM_KEYDOWN = 0x0100;
        /// <summary>
        /// Returns the handle of the window with keyboard focus only when that window is attached
        /// to the calling thread's message queue. If focus is in another application or on another
        /// thread, it returns IntPtr.Zero. Control.FromHandle turns the handle into the managed
        /// control, or null when the handle belongs to a native child window that has no Control
        /// behind it. Control.FromChildHandle walks up to the owning control in that case.
        /// CharSet.Auto has no effect here because the signature passes no strings.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        /// <summary>
        /// Synthesizes one key transition at the system input level. The keystroke goes to
        /// whichever window has focus when Windows processes it, which need not be this form. bVk
        /// is the virtual-key code and bScan the hardware scan code. dwFlags 0 means key down and
        /// KEYEVENTF_KEYUP (0x0002) means key up, so every down call needs a matching up call or
        /// the key stays logically held. For example, keybd_event(0x09, 0, 0, UIntPtr.Zero)
        /// followed by keybd_event(0x09, 0, 2, UIntPtr.Zero) acts like one press of Tab. The call
        /// returns no result or error.
        /// </summary>
        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// Runs as a field initializer, so the object exists before the constructor body starts and
        /// is available to any code the constructor calls. Each fmMdi instance gets its own object,
        /// unlike the static currentFormName.
        /// </summary>
        DbClass.EMP objEmp = new DbClass.EMP();
        /// <summary>
        /// Static, so one value is shared by all fmMdi instances and by any code that reads or
        /// writes fmMdi.currentFormName without a form reference. It is null until first assigned,
        /// so calling an instance method such as Equals on it before then throws
        /// NullReferenceException. The == operator on strings handles null and simply returns false
        /// against a non-null name.
        /// </summary>
        public static string currentFormName;
        /// <summary>
        /// When this holds a System.ComponentModel.Container, disposing it disposes every component
        /// added to it. A component created with this container as its owner is therefore released
        /// together with it and needs no separate Dispose call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Declaring a ToolStripMenuItem field puts nothing on screen. An item appears only once it
        /// is added to this strip's Items collection or to another item's DropDownItems. Its
        /// position in that collection, not the order of these field declarations, sets where it is
        /// drawn.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addUpdateProductMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeProductFieldWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePartyFiedlWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specialManagementToolStripMenuItem;
        /// <summary>
        /// Separate object from employeeMasterToolStripMenuItem1 further down. Text, Enabled or a
        /// Click handler set on one does not change the other, so each needs its own setup.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem employeeMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doctorMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashPaidToSupplierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chequeIssueToPartyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashRealisationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chequeRealisationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dBaseImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel mdiLeftPnl;
        private System.Windows.Forms.Panel mdiRighPnl;
        private System.Windows.Forms.ToolStripMenuItem defineBillSerialForDistributionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chequeDepositInBankToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inwardServicesOthersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outwardServicesOthersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wholeSaleLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wholeSaleIGSTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseIGSTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retailSaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem journalBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selfBreakageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditNoteIssueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditNoteAdjustmentOnBillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goodsReturnToSupplierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem directDebitNoteToPartyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditNoteOfPurchaseReturnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem palinPurchaseSaleEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ladgerBookDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trialBalanceAsOnDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sundryDebitorListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sundryCreditorListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ledgerReconcilationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productListingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashRealisationRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chequeRealisationRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseReturnRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printCollectionStatementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfChequesAtHandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printBillDetailWithPaymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paymentRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditNoteDetailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debitNoteDetailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem freshGoodsDebitNoteRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlySaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleCumPurchaseChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goodsReturnRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ladgerNonReconcilationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyProductWiseProfitAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyWiseProfitAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summryOfBillWiseGPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyProductWiseSaleWithGPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashBookNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashBalancesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uptoDateStockPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockStatementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchWiseStockPositionToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRendarenName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAssessment;
        private System.Windows.Forms.Label lblFirm;
        private System.Windows.Forms.ToolStripMenuItem gSTReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTR1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTR2ToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip opens only when it is assigned to a control's ContextMenuStrip
        /// property or shown explicitly with Show. Right-clicking a control that lacks the
        /// assignment opens nothing. Items on this menu are separate objects from the items on
        /// mainMenuStrip.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contxtMdi;
        private System.Windows.Forms.ToolStripMenuItem leftRightPanelThemeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theme1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theme2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseRestoreToolStripMenuItem;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblRendarenMobile;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// A PictureBox is not selectable, so it never takes keyboard focus. Any action wired to
        /// the Click event of picCloose or picMinze can therefore be reached by mouse only, not by
        /// Enter, Space or Tab.
        /// </summary>
        private System.Windows.Forms.PictureBox picCloose;
        private System.Windows.Forms.PictureBox picMinze;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem distributionPurchaseInvoiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distributionPurchaseInvoiceInterStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distributionPurchaseInvoiceIntraStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distributionSaleInvoiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distributionSaleInvoiceIntraStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distributionSaleInvoiceinterStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paymentRecivedThroughRTGSNEFTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dealLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plainSaleEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfExpirtyNearExpiryProductsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plainCreditNoteToDebtorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plainDebitNoteToDebtorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ledgerBookDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyOutstandingListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem partyWiseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dBToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saltMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thirdPartyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aIOCDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfCancelBillsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beltaNorToolStripMenuItem;
        /// <summary>
        /// Distinct from purchaseImportSettingsToolStripMenuItem1. Changing or subscribing to one
        /// of the two leaves the other unchanged.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseImportSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem balanceSheetToolStripMenuItem;
        /// <summary>
        /// DoWork runs on a thread-pool thread, so its handler must not read or set properties of
        /// any control on this form directly. ProgressChanged and RunWorkerCompleted are raised on
        /// the thread that called RunWorkerAsync when that thread has a Windows Forms
        /// synchronization context, which makes them the place for UI updates. Calling
        /// RunWorkerAsync while IsBusy is true throws InvalidOperationException, so a second
        /// request during a running job has to check IsBusy first. ReportProgress also throws
        /// unless WorkerReportsProgress is true. An exception in DoWork is not thrown to the
        /// caller; it appears as e.Error in RunWorkerCompleted, and reading e.Result while e.Error
        /// is set throws.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgDatabaseBackup;
        private System.Windows.Forms.ToolStripMenuItem creditNoteDetail2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rTGSRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uptoMonthlyStockPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debtorCreditorBillVsBookBalanceDiffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opeingStockCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem barcodeManagmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfExpiryItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defineFunctionKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sundryDebtorCreditorListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trialBalanceBetweenDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem retailioToolStripMenuItem;
        /// <summary>
        /// One of three separate application-setting item objects, alongside
        /// applicationSettingsToolStripMenuItem1 and applicationSettingsToolStripMenuItem2. Each
        /// has its own Click subscription and state, and any one may sit in a different menu from
        /// the others.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem applicationSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allLadgerBookDetailsPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderStatusUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blockRetailerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blockProductToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesmanAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thirdPartyDataImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferToBranchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToTallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receiptFromBranchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hSNWiseSummarySaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hSNCodeListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleReturnItemListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gSTStructureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userDatabaseToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defineBillSerialForDivisionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePartyMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteProductMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem advancePlainSaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plainCreditNoteHSNWiseToolStripMenuItem;
        /// <summary>
        /// A generic field name gives no hint of the item's caption or action. Its Text property
        /// and the handler subscribed to its Click event are the only way to tell what it does.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Separate object from monthWiseSaleStatementToolStripMenuItem1. Both can carry the same
        /// caption while being attached to different parents.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem monthWiseSaleStatementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthWiseSaleStatementToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem partyMonthWiseSaleStatementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem companyWiseSaleWithGPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem totalSaleSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyWiseToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem dateBaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billNoBaseToolStripMenuItem;
        /// <summary>
        /// Separate object from eWayBillToolStripMenuItem1, so enabling, hiding or subscribing to
        /// one does not affect the other.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem eWayBillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toDebtorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toCreditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sundryDebtorsListDateWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeMainMenuPictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMainMenuPictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alterProductCompanyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pharmaRackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationSettingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ledgerBookDetailsBetweenDateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pINCodeListImportToolStripMenuItem;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Panel pnlRightFull;
        private System.Windows.Forms.ToolStripMenuItem eInvoiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sundryDebtorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfNonSaleableProductToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchWiseStockStatementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem margToolStripMenuItem;
        /// <summary>
        /// A ToolStripSeparator draws a divider between neighbouring items and cannot be checked or
        /// given shortcut keys. The numeric suffixes on these fields only tell them apart and do
        /// not follow on-screen order, which depends on position in an Items or DropDownItems
        /// collection.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        /// <summary>
        /// Despite its name, this field is typed as a ToolStripSeparator, not a ToolStripMenuItem.
        /// It renders as a divider line and lacks menu-item members such as Checked, ShortcutKeys
        /// and DropDownItems. Any code that reads it as a menu item must go by that type.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator addModifyBalanceSheetHeadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeAssmentYearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        /// <summary>
        /// Distinct from eWayBillToolStripMenuItem. A handler attached to this field fires only for
        /// clicks on this particular item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem eWayBillToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gSTRateHSNSaleSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripMenuItem gSTR2BMachingPurchaseRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem stockCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockStatementNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockStatementForBankToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem stockStatementSpecialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        /// <summary>
        /// Distinct from purchaseImportSettingsToolStripMenuItem. Two items can share a caption
        /// while triggering different handlers, or the same one if both are subscribed to it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem purchaseImportSettingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uploadSaleDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoiceAginstYouOnNetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyMasterReplaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vyaparToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fTPBackupListDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthWiseGPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem ddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyProductWiseSaleWithValueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem partyProductWiseSaleWithValueBySupplierToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem productPartyWiseSaleWithValueBySupplierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payMeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outstandingListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem followupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem whatsAppMessageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem cPSVBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem manufacturingFormulaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyProductWiseSaleWithValueCustom1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem balanceTransferToNextYearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debtorsBreakageExpiryTransferToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pendingPurchaseTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem openingValuationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem valuationAsOnDateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem specialValuationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valuationCompanyWiseSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem soldDealDetailToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem soldDealDetailWithPurchaseDealToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem soldDiscountDetailToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem orderMakingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem orderMakingDivisionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderRegisterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shortListIIToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem productTypeWiseSaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.ToolStripMenuItem hSNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hSNListImportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hSNReplaceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saleHSNUpdateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purchaseHSNUpdateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saleBlankHSNListUpdateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settingsControlsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherEnvironmentSettingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem otherEnvironmentSetting2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salePrintingSettingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saleBillEntrySettingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem serverSettingToolStripMenuItem1;
        /// <summary>
        /// Third application-setting item object. Like the others it raises Click only while
        /// Enabled is true, and a disabled item stays visible but does nothing.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem applicationSettingsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem scrollSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleProductListToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purchaseDistributionRateUpdateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateBlankProductCompanyInPurchaseFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purchaseWrongExpiryCorrectonToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purchaseFirmChangeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem purchasePackingUpdateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sortListPrintF10ToolStripMenuItem;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ToolStripMenuItem creditorPendingInvoiceTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debtorPendingInvoiceTransferToolStripMenuItem;
        /// <summary>
        /// Separate object from employeeMasterToolStripMenuItem. Changes to one must be repeated on
        /// the other if both are meant to behave alike.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem employeeMasterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem passwordManagmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whatsAppSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startWhatsAppMessagingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openingBalanceStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opeingStockToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fillOpeingBalanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fillBillWiseOutstandingOfDebtorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fillBillWiseOutstandingOfCreditorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alterProductCompanyByOldCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partyCompanyWiseSaleWithValueToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateBlankProductCompanyInProductMasterFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem productListSaltWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sALTListImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unsalebleGoodsReturnPartyUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthWisePurchaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseVsProductMasterCompanyMismatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eCommarceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockCorrectionManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orderFormPrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userWiseMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem genralLedgerBalanceTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverSettingsPurchaseFromOtherServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eInvoiceEWBSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem goodsReturnHSNUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newVersion322ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oldVersion321ToolStripMenuItem;
        /// <summary>
        /// Like every menu item field here, this one is null until assigned. Code that sets
        /// Enabled, Visible or Text on it must run after assignment or it throws
        /// NullReferenceException. A ToolStripMenuItem raises Click only while Enabled is true.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem serverSettingsSaleFromOtherServerToolStripMenuItem;
    }
}
