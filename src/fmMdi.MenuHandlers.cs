/*
 * Runs the main MDI window: start-up, the menu commands, the clock and daily backup workers, and
 * the two-step close. Load loads the shared tables through statMethodFroChild, hides menu items
 * per user and per module setting, applies the saved picture and panel theme, then starts the
 * clock worker, the tmPimpOnline timer and the backup worker. Most menu items build a child form
 * with this window as MdiParent; a few work in place, such as the database update, the restore and
 * the sale upload. IsClosingChecked, shared by FormClosing and the restore, decides whether a
 * close asks first.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;
using GstBilling.Entry;
using GstBilling.Master;
using GstBilling.Reports;
using GstBilling.Inventory;
using GstBilling.Setting;
using GstBilling.DbClass;
using System.Management;
using GstBilling.Calculator;
using GstBilling.DbClassOnline;
using GstBilling.ErrorReporting;
using GstBilling.Tools;

namespace GstBilling
{
    public partial class fmMdi : Form, IMessageFilter
    {
        #region FORM INITIAL CODE GOES FROM HERE

        /// <summary>
        /// Every close request comes here: Close from the Exit item and the close picture,
        /// Application.Exit from the restore and from this handler, and Application.Restart. When
        /// IsClosingChecked is false and no sale window is counted as open, nothing in this handler
        /// sets Cancel, so the window simply closes.
        /// </summary>
        private void fmMdi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked while any sale window is counted as open, even during a restart.
            // Those windows must be closed first.
            if(EntryStaticMember.clsMdiStatic.SALE_OPEN_CNT>0)
            {
               MessageBox.Show("Please Close All Sale Window First.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);   
               // Returning here skips the question, the log upload and the backup, so nothing else
               // runs while a sale window is counted as open.
               e.Cancel=true;
               return;
            }

            // The confirmation is skipped while a restart is in progress, and when
            // IsClosingChecked is false because this close was already confirmed once.
            if (!AppClass.clsStaticMember.Is_Restart_Inprocess && IsClosingChecked)
            {
                // Button2 makes No the default, so pressing Enter on the question keeps the
                // program open.
                DialogResult res = MessageBox.Show("Are You Sure Want To Close Application?", "Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    // Log upload is tried only when online error reporting is switched on in
                    // settings and an internet connection is found. Without a connection, closing
                    // goes on without uploading.
                    if (Properties.Settings.Default.onlineErrorReport)
                    {
                       // The connection check and the uploads run on the UI thread, so the close
                       // waits for them; the wait notice is put up first so the user sees why the
                       // window is busy.
                       if(AppClass.clsInternetConnection.CheckForInternetConnection())
                       {
                          // The wording of the wait notice follows the branding flag; the upload
                          // steps after it are the same either way.
                          if(AppClass.clsStaticMember.IS_RENDAREN)
                          {
                              this.ShowMessage("Please Wait, Uploading Log Data Online To RENDAREN.");
                          }
                          else
                          {
                              this.ShowMessage("Please Wait, Uploading Log Data Online To zalmeNia.");
                          }
                          
                          // The hardware ids are read again on every confirmed close;
                          // bgDatabaseBackup_DoWork does the same lookup at start-up on its worker
                          // thread.
                          objSysInfo.PROCESSOR_ID = AppClass.clsHardwareInfo.GetProcessorId();
                          objSysInfo.HDD_SERIAL = AppClass.clsHardwareInfo.GetHDDSerialNo();
                          // The system record is looked up by processor id or disk serial. An ID
                          // of 0 means no record was found, so the members are filled locally
                          // instead.
                          objSysInfo.getId_By_ProccessIdorHddId();
                          if (objSysInfo.ID != 0)
                          {
                             AppClass.clsStaticMember.SYSINFO_ID = objSysInfo.ID;
                             getSysInfoOnNetDetails();
                          }
                          else
                          {
                              memberValSet_Sysinfo(); 
                          }
                          
                          // System info is uploaded only when it is not already marked as online.
                          // The error log itself is uploaded on every confirmed close.
                          if(!AppClass.clsStaticMember.SYSINFO_IS_ONNET)
                          {
                             clsErrorReportOnnet.uploadSysinfo(); 
                          }
                         
                          clsErrorReportOnnet.uploadError();
                       }
                    }
                    // The first confirmed close is cancelled here so the backup step can run
                    // first. IsClosingChecked is cleared so the next close request passes through
                    // without asking again.
                    e.Cancel = true;
                    IsClosingChecked = false;
                    // The closing backup runs only for a logged-in user who is not on LAN.
                    // Otherwise the application exits at once.
                    if (AppClass.clsStaticMember.IsLogin && !AppClass.clsStaticMember.IS_LAN)
                    {
                        // showCallerFm is given APP_CLOSE_BACKUP, and the main window stays open
                        // for it because Cancel was set true above.
                        showCallerFm(ENM_CALLER_ENTRY.APP_CLOSE_BACKUP);
                    }
                    else
                    {
                        e.Cancel = false;
                        // Application.Exit raises FormClosing on this window again.
                        // IsClosingChecked was cleared above, so that nested pass skips the
                        // question and the uploads and lets the window close; an open sale window
                        // would still cancel it.
                        Application.Exit();
                    }
                }
                else
                {
                    // On "No", the flag is restored and the close is cancelled, so the next close
                    // request asks again.
                    IsClosingChecked = true;
                    e.Cancel = true;
                }
            }
        }

   

        #endregion


   

        /// <summary>
        /// Each menu handler below opens a new child form inside this MDI window. Repeated clicks
        /// open more windows, because none of them check for an instance that is already open.
        /// </summary>
        private void saltMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
           fmSaltMaster objSalt = new fmSaltMaster();
           // Setting MdiParent before Show opens the form inside this window's client area;
           // without it the form would open as a separate top-level window.
           objSalt.MdiParent = this;
           objSalt.Show();
        }

        private void cOToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void applicationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks this session as ended normally. The flag is saved at once so it is still there on
        /// the next start.
        /// </summary>
        private void fmMdi_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Written only after the window has actually closed, so a cancelled close, such as the
            // first confirmed one that waits for the closing backup, never marks the session as
            // ended.
            GstBilling.Properties.Settings.Default.IsNormalShutdown = true;
            GstBilling.Properties.Settings.Default.Save();
        }

        private void stockCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void aIOCDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.SpecialManagement.fmAiocdMtd objMtd = new GstBilling.SpecialManagement.fmAiocdMtd();
            objMtd.MdiParent=this;
            objMtd.Show();
        }

        private void listOfCancelBillsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmListOfCancelBill objList = new GstBilling.DayBook.fmListOfCancelBill();
            objList.MdiParent = this;
            objList.Show();
        }

        private void beltaNorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.BeltaNor.fmBeltaNor objIms = new GstBilling.BeltaNor.fmBeltaNor();
            objIms.MdiParent=this;
            objIms.Show();
        }

        private void purchaseImportSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void balanceSheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmBalanceSheet objSheet = new GstBilling.Reports.fmBalanceSheet();
            objSheet.MdiParent=this;
            objSheet.Show();
        }

        /// <summary>
        /// Runs on a background worker. It refreshes the system info, then takes at most one
        /// automatic database backup per calendar day.
        /// </summary>
        private void bgDatabaseBackup_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // One try covers both the hardware lookup and the backup, so a failure in the lookup
            // also skips this run's backup. The error goes to the local log, and because the saved
            // date is not moved, the next start tries again.
            try
            {
                // Same lookup as the confirmed close in fmMdi_FormClosing, but here at start-up on
                // the worker thread.
                objSysInfo.PROCESSOR_ID = AppClass.clsHardwareInfo.GetProcessorId();
                objSysInfo.HDD_SERIAL = AppClass.clsHardwareInfo.GetHDDSerialNo();
                objSysInfo.getId_By_ProccessIdorHddId();
                // An ID of 0 leaves the system members as they are; unlike the closing path,
                // memberValSet_Sysinfo is not called here.
                if (objSysInfo.ID != 0)
                {
                    AppClass.clsStaticMember.SYSINFO_ID = objSysInfo.ID;
                    getSysInfoOnNetDetails();
                }


                DateTime dt = DateTime.Now.AddDays(-1);
                // This overwrites the value set just above, so the comparison always uses the
                // saved last-backup date.
                dt = Properties.Settings.Default.DailyAutoBackupDate;
                // Only dates are compared, so the time of day does not matter. For example, a last
                // backup on the 10th and a run on the 11th gives 1, so a backup is taken. A second
                // run on the 11th gives 0, so it is skipped.
                double daysSpan = (DateTime.Now.Date - dt.Date).TotalDays;

                // A saved date in the future gives a negative span, so no backup is taken until
                // the calendar reaches it. For example, a saved 12th seen on the 10th gives -2 and
                // the backup is skipped.
                if (daysSpan >= 1)
                {
                    // Backups are written only when there is more than one drive, to the first
                    // drive that is not the Windows drive. A single-drive machine gets a notice
                    // instead.
                    if (clsPath.getWindowsDriveList().Length>1)
                    {
                        // The folder path ends with a backslash, so the backup file name is
                        // appended to it directly below.
                        string filePath = clsPath.getFirstWithoutWindowsDrive() + clsStaticMember.backupFolderName + "\\";
                        if (!System.IO.Directory.Exists(filePath))
                            System.IO.Directory.CreateDirectory(filePath);

                        if (!String.IsNullOrEmpty(filePath))
                        {
                            // Any earlier file with the same backup name is deleted first, so the
                            // new backup replaces it.
                            if (System.IO.File.Exists(filePath + AppClass.clsFileNames.getAutoBackupFileNameFull()))
                                System.IO.File.Delete(filePath + AppClass.clsFileNames.getAutoBackupFileNameFull());

                            // The saved date moves forward only when the backup succeeds. A failed
                            // backup is tried again on the next run.
                            if (AppClass.clsDatabaseBackupRestore.backup(filePath + AppClass.clsFileNames.getAutoBackupFileNameFull()))
                            {
                                // Today's date at midnight is stored, which matches the date-only
                                // comparison that reads it back on the next run.
                                GstBilling.Properties.Settings.Default.DailyAutoBackupDate = DateTime.Now.Date;
                                GstBilling.Properties.Settings.Default.Save();
                            }
                        }
                    }
                    else
                    {
                        // The saved date is not moved in this branch, so on a machine with one
                        // drive this notice appears on every start.
                        MessageBox.Show("Auto Database Backup Not Working, There Are Only One Drive/Partition On Computer.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                clsErrorReportToLocal.Report("Auto Backup Error : " + ex.ToString());
            }
        }

        private void creditNoteDetail2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmCreditNoteDetail2 objLst = new DayBook.fmCreditNoteDetail2();
            objLst.MdiParent=this;
            objLst.Show();
        }

        private void rTGSRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmRtgsRegister objRtgs = new DayBook.fmRtgsRegister();
            objRtgs.MdiParent=this;
            objRtgs.Show();
        }

        private void uptoMonthlyStockPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmUptoDateStockPositionMonthly objLst = new Inventory.fmUptoDateStockPositionMonthly();
            objLst.MdiParent=this;
            objLst.Show();
        }

        private void normalToolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        private void partyWiseToolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        private void yearTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void debtorCreditorBillVsBookBalanceDiffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.SpecialManagement.fmPartyBillVsBookBalanceDiff objDiff = new SpecialManagement.fmPartyBillVsBookBalanceDiff();
            objDiff.MdiParent = this;
            objDiff.Show();
        }

        private void opeingStockCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.SpecialManagement.fmOpeingStockCorrection obja = new SpecialManagement.fmOpeingStockCorrection();
            obja.MdiParent=this;
            obja.Show();
        }

        private void fillBillWiseOutstandingOfDebtorToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void barcodeManagmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmBarcodeManagment objBar = new Master.fmBarcodeManagment();
            objBar.MdiParent=this;
            objBar.Show();
        }

        private void listOfExpiryItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmExpiryItems objIt = new Inventory.fmExpiryItems();
            objIt.MdiParent=this;
            objIt.Show();
        }

        private void debtorsBreakageExpiryTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void soldDealDetailWithPurchaseDealToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void defineFunctionKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Setting.fmFunctionKey objFun = new Setting.fmFunctionKey();
            objFun.MdiParent=this;
            objFun.Show();
        }

        private void sundryDebtorCreditorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.List.fmListSundryDebitorList objlist = new List.fmListSundryDebitorList();
            objlist.MdiParent=this;
            objlist.Show();
        }

        private void trialBalanceBetweenDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmTrailBalanceBetweenDate objlist = new Reports.fmTrailBalanceBetweenDate();
            objlist.MdiParent=this;
            objlist.Show();
        }

        private void applicationSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Retailio.fmRetailioApplicationSett objRetail = new Retailio.fmRetailioApplicationSett();
            objRetail.MdiParent=this;
            objRetail.Show();
        }

        private void orderListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These forms take the third-party provider code so they work against that provider's
            // data.
            GstBilling.Retailio.fmOrderList objlist = new Retailio.fmOrderList(EntryStaticMember.clsThirdPartyPvder.RETAILIO);
            objlist.MdiParent=this;
            objlist.Show();
        }

        private void gSTR2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.fmGstr2 objlist = new GstReports.fmGstr2();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void allLadgerBookDetailsPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmAllLadgerPrint objlist = new Reports.fmAllLadgerPrint();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void orderStatusUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This status screen is built without the provider code, unlike the order list and the
            // block screens.
            GstBilling.Retailio.fmOrderStatusRetailio objlist = new Retailio.fmOrderStatusRetailio();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void blockRetailerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Retailio.fmBlockParty objlist = new Retailio.fmBlockParty(EntryStaticMember.clsThirdPartyPvder.RETAILIO);
            objlist.MdiParent=this;
            objlist.Show();
        }

        private void blockProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Retailio.fmBlockProduct objlist = new Retailio.fmBlockProduct(EntryStaticMember.clsThirdPartyPvder.RETAILIO);
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void salesmanAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Retailio.fmSalesmanAssignRetailio objRetail = new Retailio.fmSalesmanAssignRetailio(EntryStaticMember.clsThirdPartyPvder.RETAILIO);
            objRetail.MdiParent=this;
            objRetail.Show();
        }

        /// <summary>
        /// The restart flag must be set before Application.Restart, so that FormClosing skips the
        /// exit confirmation and the closing backup.
        /// </summary>
        private void restartProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clsStaticMember.Is_Restart_Inprocess = true;
            // Restart raises FormClosing on this window. The flag set above skips the question,
            // the log upload and the closing backup, and FormClosed still records a normal
            // shutdown.
            Application.Restart();
        }

        private void thirdPartyDataImportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void saleProductListToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void transferToBranchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmTransferToBranch objlist = new Entry.fmTransferToBranch();
            objlist.MdiParent=this;
            objlist.Show();
        }

        /// <summary>
        /// This export is not available yet. Only a notice is shown, and its wording depends on the
        /// branding flag.
        /// </summary>
        private void exportToTallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AppClass.clsStaticMember.IS_RENDAREN)
            {
                MessageBox.Show("Under Updation, Contact RENDAREN For Activation.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Under Updation, Contact zalmeNia For Activation.", "zalmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void orderMakingDevisionWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void receiptFromBranchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Entry.fmReceiptFromBranch objlist = new Entry.fmReceiptFromBranch();
            objlist.MdiParent=this;
            objlist.Show();
        }

        private void mdiLeftPnl_Paint(object sender, PaintEventArgs e)
        {

        }

        private void hSNWiseSummarySaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.fmHsnSaleSummary objlist = new GstReports.fmHsnSaleSummary();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void hSNCodeListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmHsnCodeList objlist = new Master.fmHsnCodeList();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void saleReturnItemListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmSaleReturnItemList objlist = new DayBook.fmSaleReturnItemList();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void gSTStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmGstStructure objlist = new Master.fmGstStructure();
            objlist.MdiParent = this;
            objlist.Show();
        }

        private void purchaseHSNUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void saleHsnUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void defineBillSerialForDivisionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmDefineBillSerialDivision objBill = new Master.fmDefineBillSerialDivision();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void deletePartyMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmDeletePartyMaster objBill = new Master.fmDeletePartyMaster();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void deleteProductMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmDeleteProductMaster objBill = new Master.fmDeleteProductMaster();
            objBill.MdiParent = this;
            objBill.Show();
        }

        #region "ADVANCE PLAIN SALE"
        private void advancePlainSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmAdvancePlainSale objBill = new Entry.fmAdvancePlainSale();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion  
      

        private void hSNReplaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void partyProductWiseSaleWithValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void purchaseDistributionRateUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region "Plain Credit Note Hsn Wise"
        private void plainCreditNoteHSNWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPlainCreditNoteHsn objBill = new Entry.fmPlainCreditNoteHsn();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion


        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmUnclearedBillsOfCreditor objBill = new DayBook.fmUnclearedBillsOfCreditor();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        private void monthWiseSaleStatementToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmMonthWiseSaleStatement objBill = new Inventory.fmMonthWiseSaleStatement();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyMonthWiseSaleStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void companyWiseSaleWithGPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmCompanyWiseGPSummry objBill = new Reports.fmCompanyWiseGPSummry();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        private void totalSaleSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmTotalSaleSummry objBill = new Reports.fmTotalSaleSummry();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {

        }

        private void partyWiseToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmDailyBillPartyWise objBill = new DayBook.fmDailyBillPartyWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        /// <summary>
        /// The same daily bill form is opened date-based here (true) and bill-number-based in the
        /// next handler (false).
        /// </summary>
        private void dateBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmDailyBill objBill = new DayBook.fmDailyBill(true);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void billNoBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmDailyBill objBill = new DayBook.fmDailyBill(false);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void eWayBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.EwayBill.fmEwayBillSummaryPrint objBill = new GstReports.EwayBill.fmEwayBillSummaryPrint();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toDebtorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPlainDebitNote objBill = new Entry.fmPlainDebitNote();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toCreditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPlainDebitNoteToCreditor objBill = new Entry.fmPlainDebitNoteToCreditor();  
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void downloadUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fmDownloadOnline objBill = new Tools.fmDownloadOnline();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void sundryDebtorsListDateWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fmSundryDebitorListDateWise objBill = new Reports.fmSundryDebitorListDateWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void changeMainMenuPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Only JPG/JPEG files can be chosen, through the shared file filter.
            openFileDialog1.Filter = AppClass.clsFileFilter.JpgJpegFile;
            // Cancelling the dialog leaves both the picture on screen and the saved setting
            // unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // An empty result means the copy failed, and the stored picture setting is then
                // left unchanged.
                string savedImagePath = SaveMdiImageCopy(openFileDialog1.FileName);
                if (savedImagePath != "")
                {
                    // The settings keep the path of the copy, which fmMdi_Load reads on the next
                    // start to show the picture again.
                    GstBilling.Properties.Settings.Default.mdiImageFullName = savedImagePath;
                    GstBilling.Properties.Settings.Default.Save();
                    // The copy, not the chosen file, is shown, so the picture stays valid after
                    // the user moves or deletes the original. The stream from File.OpenRead stays
                    // with the image, as Image.FromStream needs it for the image's lifetime.
                    this.BackgroundImage = System.Drawing.Image.FromStream(System.IO.File.OpenRead(savedImagePath));
                }
                else
                {
                    // Only the copy can fail here, so the earlier picture and setting are left as
                    // they were.
                    MessageBox.Show("Unable To Set Picture Of Main Menu.", "Picture",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>
        /// Copies the chosen picture into the application's startup folder under a new GUID name,
        /// keeping the original extension, so the copy never overwrites an existing file. It
        /// returns the full path on success, or an empty string on any failure.
        /// </summary>
        private string SaveMdiImageCopy(string sourceFile)
        {
            // Starting empty means that any exception in the try, even while the path is being
            // built, leads to the empty result the caller checks for.
            string fullDestPath = "";
            try
            {
                // For example, a chosen shop.JPG becomes the startup folder, a backslash, a new
                // GUID and .JPG; a file with no extension gets a name that is the GUID alone,
                // because GetExtension then returns an empty string.
                fullDestPath = Application.StartupPath + "\\" + Guid.NewGuid().ToString() + System.IO.Path.GetExtension(sourceFile);
               System.IO.File.Copy(sourceFile, fullDestPath, true);
            }
            catch (Exception)
            {
                // Reset because fullDestPath already holds the target path when File.Copy is the
                // step that throws.
                fullDestPath = "";
            }
            return fullDestPath;
        }


        /// <summary>
        /// Clearing the stored path turns off the custom main menu picture. The copied file stays
        /// on disk.
        /// </summary>
        private void resetMainMenuPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // BackgroundImage is not cleared here, so the picture stays on screen until the next
            // start, when Load finds the empty path and shows none.
            GstBilling.Properties.Settings.Default.mdiImageFullName = "";
            GstBilling.Properties.Settings.Default.Save();
        }

        private void updateBlankProductCompanyInPurchaseFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void alterProductCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DatabaseTools.fmPptMfdUpdate objBill = new GstBilling.DatabaseTools.fmPptMfdUpdate();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void saleBlankHSNListUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void orderRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void applicationSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.PharmaRack.fmPharmaRackAppSetting objBill = new PharmaRack.fmPharmaRackAppSetting();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void ledgerBookDetailsBetweenDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmLadgerBookDetailsBetweenDate objBill = new Reports.fmLadgerBookDetailsBetweenDate();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void stockStatementForBankToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void hSNListImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the PIN code import at once, with no window.
        /// </summary>
        private void pINCodeListImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpecialManagement.clsPinCodeListImport.PinCodeListImportLocal();
        }

        /// <summary>
        /// Runs on a background worker and never returns. It sets the clock label once at start,
        /// then updates it every 60 seconds. Invoke is needed because the label belongs to the UI
        /// thread.
        /// </summary>
        private void bgWorkerTime_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke blocks the worker until UpdateUI has run on the UI thread. The h:mm tt format
            // gives, for example, Time : 3:07 PM under an English culture.
            lblTime.Invoke(new UpdateTime(UpdateUI), "Time : " + DateTime.Now.ToString("h:mm tt"));
            while (true)
            {
                // The clock shows hours and minutes only, so the 60-second wait keeps it within
                // one minute of the real time.
                System.Threading.Thread.Sleep(1000 * 60);
                // The wait counts from the previous update, not from the minute change, so the
                // label can trail the real clock. For example, an update at 10:00:59 shows 10:00
                // until the next one at 10:01:59.
                lblTime.Invoke(new UpdateTime(UpdateUI), "Time : " + DateTime.Now.ToString("h:mm tt"));
            }           

        }

        /// <summary>
        /// Target of the UpdateTime delegate. In this code it is called only through Invoke, so
        /// lblTime is written only on the UI thread.
        /// </summary>
        private void UpdateUI(string labelText)
        {
            this.lblTime.Text = labelText;
        }

        #region e-Invoice Generate
        private void eInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.E_Invoice.fmEinvoice objBill = new GstBilling.GstReports.E_Invoice.fmEinvoice();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        private void sundryDebtorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmSundryDebitorCreditorList objBill = new GstBilling.Reports.fmSundryDebitorCreditorList();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void listOfNonSaleableProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmListOfNonSalalbleProd objBill = new Inventory.fmListOfNonSalalbleProd();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchaseWrongExpiryCorrectonToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void stockStatementToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void soldDiscountDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This report is not built yet; it only shows a notice.
        /// </summary>
        private void batchWiseStockStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Under Development.", "Batch Wise Stock Statement",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void margToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DataImport.fmMargDataImport objbill = new DataImport.fmMargDataImport();
            objbill.MdiParent = this;
            objbill.Show();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }

        private void lblAssessment_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblFirm_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching the working year needs a login and exactly one open MDI child window. The
        /// dialog instance is reused and is only recreated after it has been disposed.
        /// </summary>
        private void changeAssmentYearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AppClass.clsStaticMember.IsLogin)
            {
                if (this.MdiChildren.Length == 1)
                {
                    // A form shown with ShowDialog is hidden, not disposed, when the user closes
                    // it, so the same instance and its state are normally shown again. A new one
                    // is built only after something has disposed it.
                    if(objSwitchAssment.IsDisposed)
                    {
                        objSwitchAssment = new fmAssesmentYearSwitch();
                    }
                    
                    // Checking Visible stops the modal dialog from being opened a second time
                    // while it is already showing.
                    if (!objSwitchAssment.Visible)
                    {
                      // ShowDialog(this) makes the main window the owner and blocks this handler
                      // until the dialog closes, so the main menus cannot be used meanwhile.
                      objSwitchAssment.ShowDialog(this);
                    }
                }
                else
                {
                    MessageBox.Show("Please Close All Form/Window To Switch Working Year.", "Switch Working Year", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Please Login First To Switch Working Year.", "Switch Working Year", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// One calculator instance is kept. A new one is created only after the old one has been
        /// disposed, and Show is called only when it is not already visible.
        /// </summary>
        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A modeless form is disposed when the user closes it, so the next click after closing
            // the calculator builds a new one; until then the same instance is reused.
            if(fmCal.IsDisposed)
            {
                fmCal = new fmCalculator();
            }
            if (!fmCal.Visible)
            {
                // The calculator gets no MdiParent, so it opens as its own top-level window rather
                // than inside this one. fmCal_Disposed is hooked just before it is shown.
                fmCal.Disposed+=new EventHandler(fmCal_Disposed);
                fmCal.Show();
            }
        }

        private void purchaseFirmChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void eWayBillToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.EwayBill.fmEwayBill objBill = new GstReports.EwayBill.fmEwayBill();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchasePackingUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void gSTRateHSNSaleSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.fmGstRateHsnSaleSummary objBill = new GstReports.fmGstRateHsnSaleSummary();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void gSTR2BMachingPurchaseRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.fmGstr2bMatchingPurchaseRegister objBill = new GstReports.fmGstr2bMatchingPurchaseRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Opens the same fmAddModifyBalanceSheetHead screen as
            // addModifyBalanceSheetHeadToolStripMenuItem_Click, so two menu entries reach one
            // screen.
            GstBilling.Master.fmAddModifyBalanceSheetHead objBill = new Master.fmAddModifyBalanceSheetHead();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void stockCorrectionToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // false is passed to the stock correction form's constructor here.
            GstBilling.SpecialManagement.fmStockCorrection objBill = new SpecialManagement.fmStockCorrection(false);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void stockStatementNormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmStockStatement objBill = new Inventory.fmStockStatement();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void stockStatementForBankToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmStockStatementForBank objBill = new Inventory.fmStockStatementForBank();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void stockStatementSpecialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmStockStatementSpecial objBill = new Inventory.fmStockStatementSpecial();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmProductLedgerBatchWise objBill = new Inventory.fmProductLedgerBatchWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchaseImportSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.SpecialManagement.fmPuchaseImportSettings objBill = new GstBilling.SpecialManagement.fmPuchaseImportSettings();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void invoiceAginstYouOnNetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.SpecialManagement.PurchaseImport.LstOnlineBillAgainstMe objBill = new GstBilling.SpecialManagement.PurchaseImport.LstOnlineBillAgainstMe();
            objBill.MdiParent = this;
            objBill.Show();
        }

        /// <summary>
        /// The sale upload needs an internet connection. Without one, only a notice is shown and
        /// nothing is uploaded.
        /// </summary>
        private void uploadSaleDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The connection is checked once before the upload starts. The upload then runs on the
            // UI thread with false as its argument, and the window waits until uploadSale returns.
            if (GstBilling.AppClass.clsInternetConnection.CheckForInternetConnection())
            {
                clsSaleUploadOnNet.uploadSale(false);
            }
            else
            {
                MessageBox.Show("Please Connect To Internet.", "Sale Upload", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
                      
        }

        private void partyMasterReplaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.SpecialManagement.UserDatabaseTool.fmPartyMasterReplace objBill = new GstBilling.SpecialManagement.UserDatabaseTool.fmPartyMasterReplace();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void vyaparToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DataImport.Vayapar.fmVyaparDataImport objBill = new GstBilling.DataImport.Vayapar.fmVyaparDataImport();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void otherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DataImport.fmThirdPartyDataImport objBill = new DataImport.fmThirdPartyDataImport();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void fTPBackupListDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fmFtpDbBackupList objBill = new Tools.fmFtpDbBackupList ();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void mainMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void mainMenuStrip_Click(object sender, EventArgs e)
        {

        }

        private void monthWiseGPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmMonthWiseGP objBill = new DayBook.fmMonthWiseGP();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyProductWiseSaleWithValueBySupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {

        }

        private void ddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmProductPartyWiseSaleWithValue objBill = new GstBilling.Inventory.fmProductPartyWiseSaleWithValue();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyProductWiseSaleWithValueToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmPartyProductWiseSaleWithValue objBill = new Inventory.fmPartyProductWiseSaleWithValue();
            objBill.MdiParent = this;
            objBill.Show();
        }

        #region Master
        private void addUpdateProductMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmProductMaster objBill = new GstBilling.Master.fmProductMaster();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmPartyMaster objBill = new GstBilling.Master.fmPartyMaster();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void gSTMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmGstMaster objBill = new GstBilling.Master.fmGstMaster();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void doctorMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmDoctorMaster objBill = new GstBilling.Master.fmDoctorMaster();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void changeProductFieldWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmChangeProductFieldWise objBill = new GstBilling.Master.fmChangeProductFieldWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void changePartyFiedlWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmChangePartyFieldWise objBill = new GstBilling.Master.fmChangePartyFieldWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void addModifyBalanceSheetHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmAddModifyBalanceSheetHead objBill = new GstBilling.Master.fmAddModifyBalanceSheetHead();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void defineBillSerialForDistributionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Master.fmDefineBillSerialDistribution objBill = new GstBilling.Master.fmDefineBillSerialDistribution();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region Voucher
        private void wholeSaleLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fmSale serves the four wholesale and distribution invoices. The clsSbtEntryMember
            // bill-type constant picks which one, and the second argument is an empty string in
            // all four.
            GstBilling.Entry.fmSale objBill = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, "");
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void wholeSaleIGSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same screen as the local whole-sale item, with the IGST whole-sale bill type.
            GstBilling.Entry.fmSale objBill = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST, "");
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void distributionSaleInvoiceIntraStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Distribution sale within the state uses the same fmSale with
            // F_BILLTYPE_DISTRIBUTION_LOCAL.
            GstBilling.Entry.fmSale objBill = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL, "");
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void distributionSaleInvoiceinterStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Distribution sale across states uses fmSale with F_BILLTYPE_DISTRIBUTION_IGST.
            GstBilling.Entry.fmSale objBill = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST, "");
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void retailSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Retail sale has its own screen, fmRetailSale, which takes only the local retail bill
            // type.
            GstBilling.Retail.fmRetailSale objBill = new GstBilling.Retail.fmRetailSale(clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchaseLocalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fmPurchase takes a bill type, F_BILLTYPE_NORMAL or F_BILLTYPE_DISTRIBUTION, and an
            // F_EXUP value, F_EXUP_LOCAL or F_EXUP_IGST. The four purchase items are the four
            // pairs, and this one is normal with local.
            GstBilling.Entry.fmPurchase objBill = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_LOCAL);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchaseIGSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Normal bill type with F_EXUP_IGST.
            GstBilling.Entry.fmPurchase objBill = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_IGST);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void distributionPurchaseInvoiceIntraStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Distribution bill type with F_EXUP_LOCAL.
            GstBilling.Entry.fmPurchase objBill = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_DISTRIBUTION, clsPitEntryMember.F_EXUP_LOCAL);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void distributionPurchaseInvoiceInterStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Distribution bill type with F_EXUP_IGST.
            GstBilling.Entry.fmPurchase objBill = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_DISTRIBUTION, clsPitEntryMember.F_EXUP_IGST);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void cashBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCashBook objBill = new GstBilling.Entry.fmCashBook(false);
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void journalBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmJournalBook objBill = new GstBilling.Entry.fmJournalBook();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void cashRealisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cash realisation goes through showCallerFm with CASH_REALISATION instead of building
            // a form here. The normal and party-wise handlers below build fmCashRealisation and
            // fmCashRealisationPartyWise directly.
            showCallerFm(ENM_CALLER_ENTRY.CASH_REALISATION);
        }

        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the normal cash realisation form directly, without the caller screen used by
            // cashRealisationToolStripMenuItem_Click.
            GstBilling.Entry.fmCashRealisation objBill = new GstBilling.Entry.fmCashRealisation();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCashRealisationPartyWise objBill = new GstBilling.Entry.fmCashRealisationPartyWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void chequeRealisationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern for cheques: showCallerFm with CHEQUE_REALISATION here, while the two
            // handlers after it build the cheque forms directly.
            showCallerFm(ENM_CALLER_ENTRY.CHEQUE_REALISATION);
        }

        private void normalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmChequeRealisation objBill = new GstBilling.Entry.fmChequeRealisation();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyWiseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmChequeRealisationPartyWise objBill = new GstBilling.Entry.fmChequeRealisationPartyWise();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void chequeDepositInBankToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmChequeDipositInBank objBill = new GstBilling.Entry.fmChequeDipositInBank();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void paymentRecivedThroughRTGSNEFTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPaymentRecivedThroughRtgs objBill = new GstBilling.Entry.fmPaymentRecivedThroughRtgs();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void cashPaidToSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCashPaidToSupplier objBill = new GstBilling.Entry.fmCashPaidToSupplier();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void chequeIssueToPartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmChequeIssueToParty objBill = new GstBilling.Entry.fmChequeIssueToParty();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void selfBreakageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmSelfBreakage objBill = new GstBilling.Entry.fmSelfBreakage();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void inwardServicesOthersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmInwardServices objBill = new GstBilling.Entry.fmInwardServices();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void outwardServicesOthersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmOutwardServices objBill = new GstBilling.Entry.fmOutwardServices();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmUnsableGoodReturnFromPartySaleBase objBill = new GstBilling.Entry.fmUnsableGoodReturnFromPartySaleBase();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void creditNoteIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCreditNoteIssue objBill = new GstBilling.Entry.fmCreditNoteIssue();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void creditNoteAdjustmentOnBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCreditNoteAdjustOnBill objBill = new GstBilling.Entry.fmCreditNoteAdjustOnBill();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void goodsReturnToSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmGoodsReturnToSupplier objBill = new GstBilling.Entry.fmGoodsReturnToSupplier();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void directDebitNoteToPartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmDirectDebitNote objBill = new GstBilling.Entry.fmDirectDebitNote();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void creditNoteOfPurchaseReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCreditNotePurchaseReturn objBill = new GstBilling.Entry.fmCreditNotePurchaseReturn();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void palinPurchaseSaleEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPlainPurchase objBill = new GstBilling.Entry.fmPlainPurchase();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void plainSaleEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPlainSale objBill = new GstBilling.Entry.fmPlainSale();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void plainCreditNoteToDebtorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmPlainCreditNote objBill = new GstBilling.Entry.fmPlainCreditNote();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void plainDebitNoteToDebtorToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Day Book
        private void saleRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmSaleRegister objBill = new GstBilling.DayBook.fmSaleRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchaseRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmPurchaseRegister objBill = new GstBilling.DayBook.fmPurchaseRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void purchaseReturnRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmPurchaseReturnRegister objBill = new GstBilling.DayBook.fmPurchaseReturnRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void cashRealisationRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmCashRealisationRegister objBill = new GstBilling.DayBook.fmCashRealisationRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void chequeRealisationRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmChequeRealisationRegister objBill = new GstBilling.DayBook.fmChequeRealisationRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void printCollectionStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmPrintCollectionStatement objBill = new GstBilling.DayBook.fmPrintCollectionStatement();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void printBillDetailWithPaymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmPrintBillDetail objBill = new GstBilling.DayBook.fmPrintBillDetail();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void listOfChequesAtHandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmListOfChequeAtHand objBill = new GstBilling.DayBook.fmListOfChequeAtHand();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void paymentRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmPaymentRegister objBill = new GstBilling.DayBook.fmPaymentRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void creditNoteDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmCreditNoteDetail objBill = new GstBilling.DayBook.fmCreditNoteDetail();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void debitNoteDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmDebitNoteDetail objBill = new GstBilling.DayBook.fmDebitNoteDetail();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void freshGoodsDebitNoteRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmFreshGoodsDebitNoteRegister objBill = new GstBilling.DayBook.fmFreshGoodsDebitNoteRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void monthlySaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmMonthlySale objBill = new GstBilling.DayBook.fmMonthlySale();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void saleCumPurchaseChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmSaleCumPurchaseChart objBill = new GstBilling.DayBook.fmSaleCumPurchaseChart();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void goodsReturnRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmGoodsReturnRegister objBill = new GstBilling.DayBook.fmGoodsReturnRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void cashBookNormalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmCashBookNormal objBill = new GstBilling.DayBook.fmCashBookNormal();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void cashBalancesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DayBook.fmCashBalances objBill = new GstBilling.DayBook.fmCashBalances();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region Reports
        private void ladgerBookDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmLadgerBookDetails objBill = new GstBilling.Reports.fmLadgerBookDetails();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void trialBalanceAsOnDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmTrialBalanceAsOnDate objBill = new GstBilling.Reports.fmTrialBalanceAsOnDate();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void sundryDebitorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmSundryDebitorList objBill = new GstBilling.Reports.fmSundryDebitorList();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void sundryCreditorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmSundryCreditorList objBill = new GstBilling.Reports.fmSundryCreditorList();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void ledgerReconcilationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmLadgerReconcilation objBill = new GstBilling.Reports.fmLadgerReconcilation();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void ladgerNonReconcilationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmLadgerNonReconcilation objBill = new GstBilling.Reports.fmLadgerNonReconcilation();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyProductWiseProfitAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmPartyProductWiseProfitAnalysis objBill = new GstBilling.Reports.fmPartyProductWiseProfitAnalysis();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyWiseProfitAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmPartyWiseProfitAnalysis objBill = new GstBilling.Reports.fmPartyWiseProfitAnalysis();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void summryOfBillWiseGPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmSummaryOfDateWiseGP objBill = new GstBilling.Reports.fmSummaryOfDateWiseGP();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyProductWiseSaleWithGPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Reports.fmProductWiseSaleWithGP objBill = new GstBilling.Reports.fmProductWiseSaleWithGP();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region Listing
        private void listOfAccountToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            GstBilling.Listing.fmListOfAccount objBill = new GstBilling.Listing.fmListOfAccount();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void productListingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Listing.fmProductListing objBill = new GstBilling.Listing.fmProductListing();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region Inventory
        private void productLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmProductLedger objBill = new GstBilling.Inventory.fmProductLedger();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void uptoDateStockPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmUptoDateStockPosition objBill = new GstBilling.Inventory.fmUptoDateStockPosition();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void batchWiseStockPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmBatchWiseStockPosition objBill = new GstBilling.Inventory.fmBatchWiseStockPosition();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void dealLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmDealLedger objBill = new GstBilling.Inventory.fmDealLedger();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void listOfExpirtyNearExpiryProductsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Inventory.fmListOfExpirtyNearExpiry objBill = new GstBilling.Inventory.fmListOfExpirtyNearExpiry();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void stockStatementToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Special Management
        private void employeeMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void dBaseImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.OldDbaseImport.fmDbaseImport objBill = new GstBilling.OldDbaseImport.fmDbaseImport();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region GST Reports
        private void gSTR1ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void inputRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.GstReports.fmInputRegister objBill = new GstBilling.GstReports.fmInputRegister();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region List
        private void ledgerBookDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.List.fmListLadgerBookDetails objBill = new GstBilling.List.fmListLadgerBookDetails();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void writeToLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.List.fmWriteToLedger objBill = new GstBilling.List.fmWriteToLedger();
            objBill.MdiParent = this;
            objBill.Show();
        }

        private void partyOutstandingListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.List.fmPartyOutstandingList objBill = new GstBilling.List.fmPartyOutstandingList();
            objBill.MdiParent = this;
            objBill.Show();
        }
        #endregion

        #region Help
        /// <summary>
        /// Brings the database and the application settings up to this version: the update script
        /// first, so the later steps find the new tables and columns, and the indexes last.
        /// </summary>
        private void updateDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor is set on this window only, and every step runs on the UI thread, so
            // the window does not respond until the last step returns.
            this.Cursor = Cursors.WaitCursor;
            clsUpdateDatabase.UpdateScript();
            clsUpdateDatabase.UpdateAppSetting();
            clsUpdateDatabase.updateChqAmsId();
            clsUpdateDatabase.updateFatControlJV();
            clsUpdateDatabase.updatePrinterBsetMid();
            clsUpdateDatabase.makePrintStyleIfNotExits();
            clsUpdateDatabase.replaceSpeicalCharProduct();
            clsUpdateDatabase.deleteDuplicateStateList();
            clsUpdateDatabase.updateSbtOpeingBilltype();
            clsUpdateDatabase.updateDptHsnFromPPT();
            clsUpdateDatabase.updateInwardServiceFat();
            clsUpdateDatabase.makeSbtExtFromSbt();
            clsUpdateDatabase.updatePptWrongHsn_Space();
            clsUpdateDatabase.updateSptWrongHsn_Space();
            clsUpdateDatabase.hsnListUpdate();
            clsUpdateDatabase.pinCodeListUpdate();
            clsUpdateDatabase.deleteLogsAndErrors();
            clsUpdateDatabase.updateProductCompany();
            clsUpdateDatabase.updateCgstSgstAmtSpt();
            clsUpdateDatabase.updateQtyOutwardService();
            clsUpdateDatabase.UpdateIndex();
            // There is no try or finally around the steps, so if one throws, the later ones are
            // skipped, the wait cursor stays and the success message is not shown.
            this.Cursor = Cursors.Default;
            // The shared tables loaded by statMethodFroChild are not reloaded here, so the
            // in-memory lists keep the data read before the update until the next load.
            MessageBox.Show("Database Updated Successfully.", "Update Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void databaseBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual backups go through fmDatabaseBackup; the daily automatic backup and the copy
            // before a restore call clsDatabaseBackupRestore.backup directly.
            GstBilling.Tools.fmDatabaseBackup objBill = new GstBilling.Tools.fmDatabaseBackup();
            objBill.MdiParent = this;
            objBill.Show();
        }

        /// <summary>
        /// Restores a chosen backup file over the working database, after a backup of the working
        /// database is taken as the cloud restore does, then ends the program.
        /// </summary>
        private void databaseRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Only files matching clsFileFilter.DatabaseBackupFile can be picked.
            openFileDialog1.Filter = AppClass.clsFileFilter.DatabaseBackupFile;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The question names the working database from clsConMember.db, and Button2 makes
                // No the default.
                DialogResult res = MessageBox.Show("Are You Sure Want To Restore " + clsConMember.db + " From Selected Backup?", "Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res != System.Windows.Forms.DialogResult.Yes)
                    return;

                // The safety backup follows the daily backup's rule: it needs more than one drive
                // and goes to the backup folder on the first drive that is not the Windows drive.
                // With one drive the restore is refused outright.
                if (clsPath.getWindowsDriveList().Length > 1)
                {
                    string folderPath = clsPath.getFirstWithoutWindowsDrive() + clsStaticMember.backupFolderName;
                    if (!System.IO.Directory.Exists(folderPath))
                        System.IO.Directory.CreateDirectory(folderPath);

                    // This folder path has no trailing backslash, so one is added before the file
                    // name. A failed backup stops here, so the working database is never replaced
                    // without a fresh copy.
                    if (!clsDatabaseBackupRestore.backup(folderPath + @"\" + clsFileNames.getRestoreBackupFileNameFull()))
                    {
                        MessageBox.Show("Unable To Restore Data, Backup Faild Before Restore.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Unable To Restore Data, There Are Only One Drive/Partition On Computer.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The restore runs over a connection to MASTER because the database cannot be in
                // use by the connection restoring into it. The program's databases keep the
                // logical file name GSTBILL of the schema script.
                System.Data.SqlClient.SqlConnection dynmicCon = clsConMgr.GetConnecionDynmic(clsConMember.server, "MASTER", clsConMember.security, clsConMember.id, clsConMember.password);
                // RestoreSplit is given the chosen file, the name of the database to overwrite,
                // the MASTER connection and the logical name; true means the restore finished.
                if (clsDatabaseBackupRestore.RestoreSplit(openFileDialog1.FileName, clsConMember.db, dynmicCon, "GSTBILL"))
                {
                    MessageBox.Show("Restore of " + clsConMember.db + " Completed, Run Program Again.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Clearing IsClosingChecked makes the FormClosing raised by Application.Exit
                    // skip the question, the log upload and the closing backup; an open sale
                    // window still cancels it.
                    IsClosingChecked = false;
                    Application.Exit();
                }
                else
                {
                    // On failure the program keeps running on its connection settings, and the
                    // safety backup just taken stays in the backup folder.
                    MessageBox.Show("Database Restore Faild.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void dBToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.DatabaseTools.fmDbTool objBill = new GstBilling.DatabaseTools.fmDbTool();
            objBill.MdiParent = this;
            objBill.Show();
        }

        /// <summary>
        /// No remote support tool ships with the program; the user is told whom to contact.
        /// </summary>
        private void remoteSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AppClass.clsStaticMember.IS_RENDAREN)
            {
                MessageBox.Show("For Remote Support, Contact RENDAREN : " + lblRendarenMobile.Text, "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("For Remote Support, Contact zalmeNia.", "zalmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Closing goes through fmMdi_FormClosing, so the exit checks and the closing backup run.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Left+Right Panel Theme
        private void theme1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The choice is saved before changeLeftRightTheme reads it back from the settings, so
            // the panels now and at the next start agree.
            GstBilling.Properties.Settings.Default.mdiLeftRightTheme = "1";
            GstBilling.Properties.Settings.Default.Save();
            changeLeftRightTheme();
        }

        private void theme2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GstBilling.Properties.Settings.Default.mdiLeftRightTheme = "2";
            GstBilling.Properties.Settings.Default.Save();
            changeLeftRightTheme();
        }

        /// <summary>
        /// The saved theme picks the wallpaper of the left and right panels; Theme-1 is the
        /// default.
        /// </summary>
        private void changeLeftRightTheme()
        {
            // Any value other than "2", including an empty or unknown one, selects the Theme-1
            // wallpaper.
            if (GstBilling.Properties.Settings.Default.mdiLeftRightTheme == "2")
            {
                mdiLeftPnl.BackgroundImage = GstBilling.Properties.Resources.lorrelor_wall2;
                mdiRighPnl.BackgroundImage = GstBilling.Properties.Resources.lorrelor_wall2;
            }
            else
            {
                mdiLeftPnl.BackgroundImage = GstBilling.Properties.Resources.lorrelor_wall1;
                mdiRighPnl.BackgroundImage = GstBilling.Properties.Resources.lorrelor_wall1;
            }
        }
        #endregion

        #region Main Window
        private void fmMdi_Load(object sender, EventArgs e)
        {
            // fmUserMenuConfiguration reads the main menu through this member.
            EntryStaticMember.clsMenuStaticMember.mainMenuStip = mainMenuStrip;
            // Enter and Up are turned into Tab and Shift+Tab for every screen by PreFilterMessage.
            Application.AddMessageFilter(this);

            // The shared tables are loaded first, so they are in place before the menu can open
            // any child screen.
            statMethodFroChild();
            // loadMdiCustom runs on a fresh clsMdiLoad, separate from the one statMethodFroChild
            // uses.
            new clsMdiLoad().loadMdiCustom();

            lblAssessment.Text = "Year : " + clsStaticMember.ASSESMENT_YEAR;
            // The firm label is read once here from getFirmNameTopOneCompany, as is the year label
            // above; this code does not refresh either.
            lblFirm.Text = clsStaticMember.getFirmNameTopOneCompany();
            showDate();
            // The notice label shows only while the online purchase notice runs.
            lblMessage.Hide();

            // The items User-Wise Menu Configuration ticked for the logged-in user (saved with
            // IS_HIDE, at each of the three menu levels) are hidden from that user.
            MENU objMenu = new MENU();
            // Rows are read per menu level for clsStaticMember.EMP_ID. A row's MENU_NME is matched
            // against the item Name; IS_HIDE true makes the item invisible and false makes it
            // visible.
            objMenu.EMP_ID = clsStaticMember.EMP_ID;
            // The three levels are read in turn, main menu first, and each row is applied through
            // showMenuItem over the whole menu tree.
            foreach (string typ in new[] { clsMenuEntryMember.TYP_MAIN_MENU, clsMenuEntryMember.TYP_SUB_MENU, clsMenuEntryMember.TYP_SUB_2 })
            {
                objMenu.TYP = typ;
                // For example, a row with MENU_NME cashBookToolStripMenuItem and IS_HIDE true
                // hides that item wherever it sits in the tree; a name that matches no item
                // changes nothing.
                foreach (System.Data.DataRow dr in objMenu.SelectAllByEmpAndTyp().Rows)
                    showMenuItem(mainMenuStrip.Items, dr["MENU_NME"].ToString(), !Convert.ToBoolean(dr["IS_HIDE"]));
            }
            // The modules Application Settings switches off are hidden from every user.
            if (!clsStaticMember.IS_SLF_BRKG)
                selfBreakageToolStripMenuItem.Visible = false;
            // These module checks run after the per-user rows, so a module switched off in
            // Application Settings stays hidden even when the user's row marks it visible.
            if (!clsStaticMember.IS_UNSALEBLE)
                unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem.Visible = false;
            if (!clsStaticMember.IS_PLN_PURCHASE)
                palinPurchaseSaleEntryToolStripMenuItem.Visible = false;
            if (!clsStaticMember.IS_PLN_SALE)
                plainSaleEntryToolStripMenuItem.Visible = false;
            if (!clsStaticMember.IS_PLN_CN)
                plainCreditNoteToDebtorToolStripMenuItem.Visible = false;
            if (!clsStaticMember.IS_PLN_DN)
                plainDebitNoteToDebtorToolStripMenuItem.Visible = false;

            // The main menu picture chosen through the year label's menu, if its file is still
            // there; read through a file stream, which maps the saved path (backslashes) under
            // MONO_IOMAP as File.Exists does.
            string mdiImage = GstBilling.Properties.Settings.Default.mdiImageFullName;
            if (!String.IsNullOrEmpty(mdiImage) && System.IO.File.Exists(mdiImage))
                this.BackgroundImage = System.Drawing.Image.FromStream(System.IO.File.OpenRead(mdiImage));
            // The panel wallpaper comes from the saved theme and is applied after the background
            // picture.
            changeLeftRightTheme();

            // DoWork is hooked here in code and must be in place before RunWorkerAsync; the clock
            // handler then runs on a background thread for the life of the process.
            bgWorkerTime.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorkerTime_DoWork);
            bgWorkerTime.RunWorkerAsync();
            tmPimpOnline.Start();
            // The daily backup starts last and runs alongside the UI, so the main window is usable
            // while the hardware lookup and any backup go on.
            bgDatabaseBackup.RunWorkerAsync();
        }

        /// <summary>
        /// Shows or hides the item of this name wherever it sits under these items (Mono's
        /// ToolStripItemCollection.Find does not look under the drop-downs).
        /// </summary>
        private void showMenuItem(ToolStripItemCollection items, string name, bool visible)
        {
            // All items are visited, not just the first match, so every item with this name
            // changes. For a name two levels down, the search goes from the top item into its
            // drop-down and then into the sub-item's drop-down.
            foreach (ToolStripItem itm in items)
            {
                if (itm.Name == name)
                    itm.Visible = visible;
                // Only menu items have drop-downs, so separators and other strip items end the
                // search at their own level.
                if (itm is ToolStripMenuItem)
                    showMenuItem(((ToolStripMenuItem)itm).DropDownItems, name, visible);
            }
        }

        /// <summary>
        /// Loads the shared tables of the working database that the screens read. The year switch
        /// calls it again after it moves to another year's database.
        /// </summary>
        internal void statMethodFroChild()
        {
            // One clsMdiLoad serves every fill, and the fills run one after another on the calling
            // thread, so Load and the year switch wait until all tables are in memory.
            clsMdiLoad objLoad = new clsMdiLoad();
            objLoad.fillAmsList();
            objLoad.fillPmsList();
            objLoad.fillFatDictionary();
            objLoad.fillAmsFixIDList();
            objLoad.fillStateList();
            objLoad.fillUnitList();
            objLoad.fillGstMain();
            objLoad.fillFirmMain();
            objLoad.fillFirmMainNameIdOnlyAllFirm();
            objLoad.fillFirmMainNameIdOnlyPakkaOnly();
            objLoad.fillMic();
            objLoad.fillSalePrintSetting();
            objLoad.fillBalCategory();
            objLoad.fillBal();
            objLoad.fillDis();
            objLoad.fillFunkey();
            objLoad.fillAmsOld();
            objLoad.fillScrl();
            objLoad.fillHsnLst();
            objLoad.fillPinCodeLst();
            objLoad.fillDol2();
            objLoad.fill_PURIMPITEM();
            objLoad.fill_Doct();
            objLoad.fill_Psm();
            objLoad.fillExpiryItem();
            objLoad.fill_Emp();
        }

        /// <summary>
        /// The menu keys F2 to F9 drop down the top menus while no screen is open; with KeyPreview
        /// this form sees the keys of its child screens first, and the sale and purchase screens
        /// use the same keys.
        /// </summary>
        private void fmMdi_KeyDown(object sender, KeyEventArgs e)
        {
            // ActiveMdiChild stays set while any child is open, so with a screen open every key is
            // left to that screen.
            if (this.ActiveMdiChild != null)
                return;
            // KeyData includes the modifier keys, so a key matches only with the same Shift, Ctrl
            // and Alt state as the clsShortKeys value.
            if (e.KeyData == clsShortKeys.MasterMenuKey)
                masterToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.VoucherMenuKey)
                entryToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.DaybookMenuKey)
                dayBookToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.ReportsMenuKey)
                reportsToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.ListingMenuKey)
                listingToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.InventoryMenuKey)
                inventoryToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.SpecialManagmentMenuKey)
                specialManagementToolStripMenuItem.ShowDropDown();
            else if (e.KeyData == clsShortKeys.GstReportsMenuKey)
                gSTReportsToolStripMenuItem.ShowDropDown();
        }

        private void menuStrip1_KeyDown(object sender, KeyEventArgs e)
        {
            // The menu strip passes its own key presses through the same dispatch, so the menu
            // keys also work while the strip has focus.
            fmMdi_KeyDown(sender, e);
        }

        private void mainMenuStrip_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void picCloose_Click(object sender, EventArgs e)
        {
            // The close picture takes the same route as the Exit menu item, through
            // fmMdi_FormClosing with all its checks.
            this.Close();
        }

        private void picMinze_Click(object sender, EventArgs e)
        {
            // Minimizing leaves the clock worker, the backup worker and the timer running.
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion
    }
}
