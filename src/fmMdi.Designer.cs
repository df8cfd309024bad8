using System;

namespace GstBilling
{
    partial class fmMdi
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void partyProductWiseSaleWithValueBySupplierToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmPartyProductWiseSaleWithValueBySupplier fm = new Inventory.fmPartyProductWiseSaleWithValueBySupplier();
            fm.MdiParent = this;
            fm.Show();
        }

        private void productPartyWiseSaleWithValueBySupplierToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmProductPartyWiseSaleWithValueBySpplier fm = new Inventory.fmProductPartyWiseSaleWithValueBySpplier();
            fm.MdiParent = this;
            fm.Show();
        }

        private void outstandingListToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Listing.PayMe.fmOutStandingList fm = new Listing.PayMe.fmOutStandingList();
            fm.MdiParent = this;
            fm.Show();
        }

        private void newToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void listToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {

        }

        private void createToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void listToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            PAYME.Reports.fmMessageList fm = new PAYME.Reports.fmMessageList();
            fm.MdiParent = this;
            fm.Show();
        }

        private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void toolStripMenuItem7_Click_1(object sender, System.EventArgs e)
        {
            Entry.fmContingentBill fm = new Entry.fmContingentBill();
            fm.MdiParent = this;
            fm.Show();
        }

        private void cPSVBToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DataImport.RENDAREN_VB.fmRendarenVbDataImport fm = new GstBilling.DataImport.RENDAREN_VB.fmRendarenVbDataImport();
            fm.MdiParent = this;
            fm.Show();
        }

        private void billWiseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Entry.fmCashRealisationBillWise fm = new Entry.fmCashRealisationBillWise();
            fm.MdiParent = this;
            fm.Show();
        }

        private void showCallerFm(EntryStaticMember.ENM_CALLER_ENTRY EC)
        {
            Common.fmBlankCaller fm = new Common.fmBlankCaller(EC);
            fm.MdiParent = this;
            fm.Show();
        }

        private void toolStripMenuItem9_Click(object sender, System.EventArgs e)
        {
            Tools.fmDatabaseBackupCloud fm = new Tools.fmDatabaseBackupCloud();
            fm.MdiParent = this;
            fm.Show();
        }

        private void manufacturingFormulaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BOM.fmManufacturingFormula fm = new BOM.fmManufacturingFormula();
            fm.MdiParent = this;
            fm.Show();
        }

        private void partyProductWiseSaleWithValueCustom1ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmPartyProductWiseSaleWithValue_Custom_1 fm = new Inventory.fmPartyProductWiseSaleWithValue_Custom_1();
            fm.MdiParent = this;
            fm.Show();
        }

        private void balanceTransferToNextYearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            YearTransfer.fmBalanceTransfer fm = new YearTransfer.fmBalanceTransfer();
            fm.MdiParent = this;
            fm.Show();
        }

        private void debtorsBreakageExpiryTransferToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            YearTransfer.fmBreakageExpiryTransfer fm = new YearTransfer.fmBreakageExpiryTransfer();
            fm.MdiParent = this;
            fm.Show();
        }

        private void pendingPurchaseTransferToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPptPendingTransferYT fm = new DatabaseTools.fmPptPendingTransferYT();
            fm.MdiParent = this;
            fm.Show();
        }

        private void toolStripMenuItem12_Click(object sender, System.EventArgs e)
        {

        }

        private void valuationCompanyWiseSummaryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmValuationCompanyWiseSummary fm = new Inventory.fmValuationCompanyWiseSummary();
            fm.MdiParent = this;
            fm.Show();
        }

        private void specialValuationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmSpecialValuation fm = new Inventory.fmSpecialValuation();
            fm.MdiParent = this;
            fm.Show();
        }

        private void valuationAsOnDateToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmValuationAsOnDate fm = new Inventory.fmValuationAsOnDate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void openingValuationToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmOpeingValuation fm = new Inventory.fmOpeingValuation();
            fm.MdiParent = this;
            fm.Show();
        }

        private void soldDiscountDetailToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmSoldDiscountDetail fm = new Inventory.fmSoldDiscountDetail();
            fm.MdiParent = this;
            fm.Show();
        }

        private void soldDealDetailWithPurchaseDealToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmSoldDealDetailWithPurchase fm = new Inventory.fmSoldDealDetailWithPurchase();
            fm.MdiParent = this;
            fm.Show();
        }

        private void soldDealDetailToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmSoldDealDetail fm = new Inventory.fmSoldDealDetail();
            fm.MdiParent = this;
            fm.Show();
        }

        private void orderMakingToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmOrderMaking fm = new Inventory.fmOrderMaking();
            fm.MdiParent = this;
            fm.Show();
        }

        private void orderMakingDivisionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmOrderMakingDevision fm = new Inventory.fmOrderMakingDevision();
            fm.MdiParent = this;
            fm.Show();
        }

        private void orderRegisterToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmOrderRegister fm = new Inventory.fmOrderRegister();
            fm.MdiParent = this;
            fm.Show();
        }

        private void shortListIIToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Inventory.fmShortListII fm = new Inventory.fmShortListII();
            fm.MdiParent = this;
            fm.Show();
        }

        private void tabControl1_Click(object sender, System.EventArgs e)
        {
            
        }

        private void tabControl1_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            
        }

        private void tabControl1_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            
        }

        private void productTypeWiseSaleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmProductTypeWiseSale fm = new Inventory.fmProductTypeWiseSale();
            fm.MdiParent = this;
            fm.Show();
        }

        private void hSNListImportToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.clsHsnListImport.HsnImportLocal();
        }

        private void hSNReplaceToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmHsnReplace fm = new DatabaseTools.fmHsnReplace();
            fm.MdiParent = this;
            fm.Show();
        }

        private void saleHSNUpdateToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmSptHsnUpdate fm = new DatabaseTools.fmSptHsnUpdate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void purchaseHSNUpdateToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPptHsnUpdate fm = new DatabaseTools.fmPptHsnUpdate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void saleBlankHSNListUpdateToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmBlankHsnListSale fm = new DatabaseTools.fmBlankHsnListSale();
            fm.MdiParent = this;
            fm.Show();
        }

        private void settingsControlsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void otherEnvironmentSettingToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmOtherEnvironmentSetting fm = new SpecialManagement.fmOtherEnvironmentSetting();
            fm.MdiParent = this;
            fm.Show();
        }

        private void otherEnvironmentSetting2ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmOtherEnvironmentSetting_2 fm = new SpecialManagement.fmOtherEnvironmentSetting_2();
            fm.MdiParent = this;
            fm.Show();
        }

        private void salePrintingSettingToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmSalePrintingSetting fm = new SpecialManagement.fmSalePrintingSetting();
            fm.MdiParent = this;
            fm.Show();
        }

        private void saleBillEntrySettingsToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmSaleBillEntrySetting fm = new SpecialManagement.fmSaleBillEntrySetting();
            fm.MdiParent = this;
            fm.Show();
        }

        private void serverSettingToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Setting.fmServer fm = new Setting.fmServer();
            fm.MdiParent = this;
            fm.Show();
        }

        private void applicationSettingsToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            Setting.fmApplicationSetting fm = new Setting.fmApplicationSetting();
            fm.MdiParent = this;
            fm.Show();
        }

        private void saleProductListToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmSaleProductListScrollSett fm = new SpecialManagement.fmSaleProductListScrollSett();
            fm.MdiParent = this;
            fm.Show();
        }

        private void purchaseDistributionRateUpdateToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPptDistbutionRateUpdate fm = new DatabaseTools.fmPptDistbutionRateUpdate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void updateBlankProductCompanyInPurchaseFileToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = DbClass.clsQueryClass.getDataTable("SELECT ID,F_MFD FROM PMS ");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int PMS_ID = Convert.ToInt32(dt.Rows[i]["ID"].ToString());
                System.Data.DataTable dtCompany = DbClass.clsQueryClass.getDataTable("SELECT F_MFD FROM PPT WHERE F_MFD!='' AND PMS_ID='" + PMS_ID + "' AND M_ID='" + AppClass.clsStaticMember.M_ID + "'");
                
                if (dtCompany.Rows.Count > 0)
                {
                    DbClass.clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD='" + dtCompany.Rows[0]["F_MFD"].ToString().Replace("'", "''") + "' WHERE PMS_ID='" + PMS_ID + "' AND M_ID='" + AppClass.clsStaticMember.M_ID + "'");
                }
                else
                {
                    DbClass.clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD='" + dt.Rows[i]["F_MFD"].ToString().Replace("'", "''") + "' WHERE PMS_ID='" + PMS_ID + "' AND M_ID='" + AppClass.clsStaticMember.M_ID + "'");
                }
                
            }
            System.Windows.Forms.MessageBox.Show("Blank Product Company Updated Successfully.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void purchaseWrongExpiryCorrectonToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPurchaseWrongExpiryCorrection fm = new DatabaseTools.fmPurchaseWrongExpiryCorrection();
            fm.MdiParent = this;
            fm.Show();
        }

        private void purchaseFirmChangeToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            if (AppClass.clsStaticMember.dtFirmNameIdOnlyAllFirm.Rows.Count > 1)
            {
                SpecialManagement.UserDatabaseTool.fmPurchaseFirmChange fm = new SpecialManagement.UserDatabaseTool.fmPurchaseFirmChange();
                fm.MdiParent = this;
                fm.Show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("There Are Only On Firm, Nothing To Change.", "Purchase Firm Change", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void purchasePackingUpdateToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPptPackingUpdate fm = new DatabaseTools.fmPptPackingUpdate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void sortListPrintF10ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Inventory.fmShortListF10 fm = new Inventory.fmShortListF10();
            fm.MdiParent = this;
            fm.Show();
        }

        private void creditorPendingInvoiceTransferToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmCreditorPendingInvoiceTransferYT fm = new DatabaseTools.fmCreditorPendingInvoiceTransferYT();
            fm.MdiParent = this;
            fm.Show();
        }

        private void debtorPendingInvoiceTransferToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmDebtorPendingInvoiceTransferYT fm = new DatabaseTools.fmDebtorPendingInvoiceTransferYT();
            fm.MdiParent = this;
            fm.Show();
        }

        private void employeeMasterToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Login.fmEmployee fm = new Login.fmEmployee();
            fm.MdiParent = this;
            fm.Show();
        }

        private void passwordManagmentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmPasswordManagment fm = new SpecialManagement.fmPasswordManagment();
            fm.MdiParent = this;
            fm.Show();
        }

        private void whatsAppSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            WhatsApp.fmWhatsAppSettings fm = new WhatsApp.fmWhatsAppSettings();
            fm.MdiParent = this;
            fm.Show();
        }

        private void startWhatsAppMessagingToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string data_DirectoryName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            data_DirectoryName += @"\VELNOVAN_GSTBILLING";
            try
            {
                if (!System.IO.Directory.Exists(data_DirectoryName))
                {
                    System.IO.Directory.CreateDirectory(data_DirectoryName);
                }
                WhatsApp.clsWpaStaticMember.SEESION_PATH = data_DirectoryName;
            }
            catch (Exception)
            {
                WhatsApp.clsWpaStaticMember.SEESION_PATH = "";
            }

            if (!AppClass.clsStaticMember.IsBrowserExits("Google Chrome"))
            {
                System.Windows.Forms.MessageBox.Show("Google Chrome Not Installed, Please Install It First.", "WhatsApp", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            DbClass.MSZ obj = new DbClass.MSZ();
            System.Data.DataTable dt = obj.SelectAllMSZ_Unsent();
            if (dt.Rows.Count > 0)
            {
                if (!bgWhatsApp.IsBusy)
                {
                    bgWhatsApp.RunWorkerAsync();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please Restart Software.", "WhatsApp", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Pending Message Found.", "WhatsApp", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void bgWhatsApp_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            WhatsApp.clsStartWpaSending obj = new WhatsApp.clsStartWpaSending();
            obj.starMessageing();
        }

        private void fillBillWiseOutstandingOfCreditorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            
        }

        private void opeingStockToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Master.fmOpeingStock f = new Master.fmOpeingStock();
            f.MdiParent = this;
            f.Show();
        }

        private void fillOpeingBalanceToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Master.fmOpeningBalance f = new Master.fmOpeningBalance();
            f.MdiParent = this;
            f.Show();
        }

        private void fillBillWiseOutstandingOfDebtorToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Master.fmBillWiseOutstandingDebtor f = new Master.fmBillWiseOutstandingDebtor();
            f.MdiParent = this;
            f.Show();
        }

        private void fillBillWiseOutstandingOfCreditorToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Master.fmBillWiseOutstandingCreditor f = new Master.fmBillWiseOutstandingCreditor();
            f.MdiParent = this;
            f.Show();
        }

        private void alterProductCompanyByOldCodeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmMfdUpdateByOldCode fm = new DatabaseTools.fmMfdUpdateByOldCode();
            fm.MdiParent = this;
            fm.Show();
        }

        private void partyCompanyWiseSaleWithValueToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            DayBook.fmPartyComanyWiseSaleWithValue fm = new DayBook.fmPartyComanyWiseSaleWithValue();
            fm.MdiParent = this;
            fm.Show();
        }

        private void updateBlankProductCompanyInProductMasterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            
        }

        private void updateBlankProductCompanyInProductMasterFileToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            System.Data.DataTable dt = DbClass.clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID,F_MFD FROM PPT WHERE LEN(F_MFD)>1");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int PMS_ID = Convert.ToInt32(dt.Rows[i]["PMS_ID"].ToString());
                System.Data.DataTable dtCompany = DbClass.clsQueryClass.getDataTable("SELECT F_MFD FROM PMS WHERE F_MFD!='' AND ID='" + PMS_ID + "' AND M_ID='" + AppClass.clsStaticMember.M_ID + "'");

                if (dtCompany.Rows.Count > 0)
                {
                    DbClass.clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD='" + dtCompany.Rows[0]["F_MFD"].ToString().Replace("'", "''") + "' WHERE ID='" + PMS_ID + "'");
                }
                else
                {
                    DbClass.clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD='" + dt.Rows[i]["F_MFD"].ToString().Replace("'", "''") + "' WHERE ID='" + PMS_ID + "'");
                }

            }
            System.Windows.Forms.MessageBox.Show("Blank Product Company Updated Successfully.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void toolStripMenuItem15_Click(object sender, System.EventArgs e)
        {
            
        }

        private void toolStripMenuItem14_Click(object sender, System.EventArgs e)
        {
            
        }

        private void productListSaltWiseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Listing.fmProductListingSaltWise fm = new Listing.fmProductListingSaltWise();
            fm.MdiParent = this;
            fm.Show();
        }

        private void sALTListImportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.UserDatabaseTool.clsSaltListImport.ImportSalt();
        }

        private void unsalebleGoodsReturnPartyUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.UserDatabaseTool.fmUnsalebleGoodsReturnPartyUpdate fm = new SpecialManagement.UserDatabaseTool.fmUnsalebleGoodsReturnPartyUpdate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void monthWisePurchaseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DayBook.fmMonthWisePurchase fm = new DayBook.fmMonthWisePurchase();
            fm.MdiParent = this;
            fm.Show();
        }

        private void purchaseVsProductMasterCompanyMismatchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPurchaseVsProudctMasterMfdDiff fm = new DatabaseTools.fmPurchaseVsProudctMasterMfdDiff();
            fm.MdiParent = this;
            fm.Show();
        }

        private void purchToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmPurchaseWrongCompany fm = new DatabaseTools.fmPurchaseWrongCompany();
            fm.MdiParent = this;
            fm.Show();
        }

        private void eCommarceToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GstBilling.TEMP.fmExcelView fm = new GstBilling.TEMP.fmExcelView();
            fm.MdiParent = this;
            fm.Show();
        }

        private void fmMdi_Shown(object sender, System.EventArgs e)
        {
            int F_ID_OF_FIRST_PAKAA = AppClass.clsStaticMember.getFirmIdOfFirstPakaa();
            if (AppClass.clsStaticMember.getFirmGstin(F_ID_OF_FIRST_PAKAA) == EntryStaticMember.clsStatMemRendarenCustomer.TELVETEC_PHARMACEUTICAL_AGENCY)
            {
                this.creditNoteOfPurchaseReturnToolStripMenuItem.Text = this.creditNoteOfPurchaseReturnToolStripMenuItem.Text + " [Post Sale CN]";
                return;
            }

            if (AppClass.clsStaticMember.getFirmGstin(F_ID_OF_FIRST_PAKAA) == EntryStaticMember.clsStatMemRendarenCustomer.PRIVEDEX_MEDICALS)
            {
                AppClass.clsStaticMember.IS_PRIVEDEX_MEDICALS = true;
            }
        }

        private void stockCorrectionManualToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmStockCorrectionManual fm = new SpecialManagement.fmStockCorrectionManual();
            fm.MdiParent = this;
            fm.Show();
        }

        private void orderFormPrintToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void userWiseMenuToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmUserMenuConfiguration fm = new SpecialManagement.fmUserMenuConfiguration();
            fm.MdiParent = this;
            fm.Show();
        }

        private void genralLedgerBalanceTransferToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void changePasswordToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Login.fmChangePassword fm = new Login.fmChangePassword();
            fm.MdiParent = this;
            fm.Show();
        }

        private void serverSettingsPurchaseFromOtherServerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Setting.fmServerPurchaseFromOthSrvr fm = new Setting.fmServerPurchaseFromOthSrvr();
            fm.MdiParent = this;
            fm.Show();
        }

        private void eInvoiceEWBSetupToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SpecialManagement.fmEinvSetup fm = new SpecialManagement.fmEinvSetup();
            fm.MdiParent = this;
            fm.Show();
        }

        private void toolStripMenuItem3_Click_2(object sender, System.EventArgs e)
        {
            DayBook.fmDetailAgeingAnalysisOfDebtors fm = new DayBook.fmDetailAgeingAnalysisOfDebtors();
            fm.MdiParent = this;
            fm.Show();
        }

        private void toolStripMenuItem14_Click_1(object sender, System.EventArgs e)
        {
            DayBook.fmSinglePartyOutstanding fm = new DayBook.fmSinglePartyOutstanding();
            fm.MdiParent = this;
            fm.Show();
        }

        private void goodsReturnHSNUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseTools.fmRptHsnUpdate fm = new DatabaseTools.fmRptHsnUpdate();
            fm.MdiParent = this;
            fm.Show();
        }

        private void oldVersion321ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GstReports.fmGstr1 fm = new GstReports.fmGstr1();
            fm.MdiParent = this;
            fm.Show();
        }

        private void newVersion322ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GstReports.fmGstr1V322 fm = new GstReports.fmGstr1V322();
            fm.MdiParent = this;
            fm.Show();
        }

        private void serverSettingsSaleFromOtherServerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Setting.fmServerSaleFromOthSrvr fm = new Setting.fmServerSaleFromOthSrvr();
            fm.MdiParent = this;
            fm.Show();
        }
    }
}
