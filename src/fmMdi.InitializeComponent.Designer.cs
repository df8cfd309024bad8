namespace GstBilling
{
    partial class fmMdi
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmMdi));
            tabControl1 = new System.Windows.Forms.TabControl();
            mainMenuStrip = new System.Windows.Forms.MenuStrip();
            masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addUpdateProductMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gSTMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            doctorMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            changeProductFieldWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changePartyFiedlWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            openingBalanceStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            opeingStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            fillOpeingBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fillBillWiseOutstandingOfDebtorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            fillBillWiseOutstandingOfCreditorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            addModifyBalanceSheetHeadToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            saltMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            barcodeManagmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hSNCodeListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gSTStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            defineBillSerialForDistributionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            defineBillSerialForDivisionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            deletePartyMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteProductMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            entryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            wholeSaleLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            wholeSaleIGSTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            retailSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchaseLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchaseIGSTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            cashBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            journalBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            cashRealisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            billWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chequeRealisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            normalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            partyWiseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            chequeDepositInBankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            paymentRecivedThroughRTGSNEFTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            cashPaidToSupplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chequeIssueToPartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            selfBreakageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            inwardServicesOthersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            outwardServicesOthersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            manufacturingFormulaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            creditNoteIssueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            creditNoteAdjustmentOnBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            goodsReturnToSupplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            directDebitNoteToPartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            creditNoteOfPurchaseReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            palinPurchaseSaleEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            plainSaleEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            advancePlainSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            distributionPurchaseInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            distributionPurchaseInvoiceIntraStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            distributionPurchaseInvoiceInterStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            distributionSaleInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            distributionSaleInvoiceIntraStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            distributionSaleInvoiceinterStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            plainCreditNoteToDebtorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            plainDebitNoteToDebtorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toDebtorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toCreditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            plainCreditNoteHSNWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            transferToBranchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            receiptFromBranchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dayBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saleRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            purchaseRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchaseReturnRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            cashRealisationRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chequeRealisationRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rTGSRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            printCollectionStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            partyWiseToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            dateBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            billNoBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printBillDetailWithPaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            listOfChequesAtHandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            paymentRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            creditNoteDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            creditNoteDetail2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            debitNoteDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            freshGoodsDebitNoteRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            monthlySaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saleCumPurchaseChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            goodsReturnRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cashBookNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cashBalancesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listOfCancelBillsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ladgerBookDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ledgerBookDetailsBetweenDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            allLadgerBookDetailsPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            trialBalanceAsOnDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            trialBalanceBetweenDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            sundryDebitorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sundryCreditorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sundryDebtorsListDateWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sundryDebtorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            ledgerReconcilationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ladgerNonReconcilationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            partyProductWiseProfitAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyWiseProfitAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            summryOfBillWiseGPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyProductWiseSaleWithGPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            companyWiseSaleWithGPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monthWiseGPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            balanceSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            totalSaleSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monthWisePurchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listOfAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            productListingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            productListSaltWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            payMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            outstandingListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            followupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            whatsAppMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            startWhatsAppMessagingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            productLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            uptoDateStockPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            uptoMonthlyStockPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            stockStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stockStatementNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stockStatementForBankToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            stockStatementSpecialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            openingValuationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            valuationAsOnDateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            specialValuationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            valuationCompanyWiseSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            batchWiseStockPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            batchWiseStockStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            dealLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            ddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyProductWiseSaleWithValueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            partyProductWiseSaleWithValueBySupplierToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            productPartyWiseSaleWithValueBySupplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            partyProductWiseSaleWithValueCustom1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyCompanyWiseSaleWithValueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            soldDealDetailToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            soldDealDetailWithPurchaseDealToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            soldDiscountDetailToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            orderMakingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            orderMakingDivisionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            orderRegisterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            shortListIIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            sortListPrintF10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            orderFormPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            saleReturnItemListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monthWiseSaleStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monthWiseSaleStatementToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            partyMonthWiseSaleStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            listOfExpiryItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listOfExpirtyNearExpiryProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listOfNonSaleableProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            productTypeWiseSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            specialManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            settingsControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            otherEnvironmentSettingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            otherEnvironmentSetting2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saleBillEntrySettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            salePrintingSettingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            applicationSettingsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            serverSettingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            scrollSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saleProductListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            whatsAppSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            serverSettingsPurchaseFromOtherServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eInvoiceEWBSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            employeeMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            employeeMasterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            passwordManagmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            userWiseMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dBaseImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stockCorrectionManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            opeingStockCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            thirdPartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aIOCDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            beltaNorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            retailioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            applicationSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            orderListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            orderStatusUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            blockRetailerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            blockProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            salesmanAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pharmaRackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            applicationSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchaseImportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchaseImportSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            uploadSaleDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            invoiceAginstYouOnNetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            debtorCreditorBillVsBookBalanceDiffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            balanceTransferToNextYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            debtorsBreakageExpiryTransferToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            pendingPurchaseTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            creditorPendingInvoiceTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            debtorPendingInvoiceTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            genralLedgerBalanceTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            defineFunctionKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            thirdPartyDataImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            margToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            vyaparToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cPSVBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eCommarceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            otherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToTallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            userDatabaseToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            alterProductCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            alterProductCompanyByOldCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pINCodeListImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stockCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyMasterReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hSNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hSNListImportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            hSNReplaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchaseHSNUpdateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            saleHSNUpdateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            saleBlankHSNListUpdateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            goodsReturnHSNUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchaseDistributionRateUpdateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            updateBlankProductCompanyInPurchaseFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchaseWrongExpiryCorrectonToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchaseFirmChangeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchasePackingUpdateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            purchaseVsProductMasterCompanyMismatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            purchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updateBlankProductCompanyInProductMasterFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            sALTListImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            unsalebleGoodsReturnPartyUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gSTReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gSTR1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newVersion322ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            oldVersion321ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gSTR2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            inputRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hSNWiseSummarySaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gSTRateHSNSaleSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            eInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            eWayBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            eWayBillToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            gSTR2BMachingPurchaseRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ledgerBookDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            writeToLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partyOutstandingListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sundryDebtorCreditorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            updateDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            databaseBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            fTPBackupListDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            databaseRestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            dBToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            changeAssmentYearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            remoteSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            downloadUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            restartProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mdiLeftPnl = new System.Windows.Forms.Panel();
            contxtMdi = new System.Windows.Forms.ContextMenuStrip(components);
            leftRightPanelThemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            theme1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            theme2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeMainMenuPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resetMainMenuPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mdiRighPnl = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            lblRendarenMobile = new System.Windows.Forms.Label();
            lblDate = new System.Windows.Forms.Label();
            lblRendarenName = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            lblMessage = new System.Windows.Forms.Label();
            lblTime = new System.Windows.Forms.Label();
            lblAssessment = new System.Windows.Forms.Label();
            lblFirm = new System.Windows.Forms.Label();
            picCloose = new System.Windows.Forms.PictureBox();
            picMinze = new System.Windows.Forms.PictureBox();
            bgDatabaseBackup = new System.ComponentModel.BackgroundWorker();
            pnlRightFull = new System.Windows.Forms.Panel();
            serverSettingsSaleFromOtherServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mainMenuStrip.SuspendLayout();
            contxtMdi.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picCloose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picMinze)).BeginInit();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            tabControl1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tabControl1.Location = new System.Drawing.Point(0, 26);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1016, 28);
            tabControl1.TabIndex = 5555;
            tabControl1.Selecting += tabControl1_Selecting;
            tabControl1.Selected += tabControl1_Selected;
            tabControl1.Click += tabControl1_Click;
            tabControl1.TabIndexChanged += tabControl1_TabIndexChanged;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            // 
            // mainMenuStrip
            // 
            mainMenuStrip.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { masterToolStripMenuItem, entryToolStripMenuItem, dayBookToolStripMenuItem, reportsToolStripMenuItem, listingToolStripMenuItem, inventoryToolStripMenuItem, specialManagementToolStripMenuItem, gSTReportsToolStripMenuItem, listToolStripMenuItem, helpToolStripMenuItem });
            mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Size = new System.Drawing.Size(1016, 26);
            mainMenuStrip.TabIndex = 6;
            mainMenuStrip.TabStop = true;
            mainMenuStrip.Text = "menuStrip1";
            mainMenuStrip.KeyDown += menuStrip1_KeyDown;
            mainMenuStrip.Paint += mainMenuStrip_Paint;
            mainMenuStrip.ItemClicked += mainMenuStrip_ItemClicked;
            mainMenuStrip.Click += mainMenuStrip_Click;
            // 
            // masterToolStripMenuItem
            // 
            masterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { addUpdateProductMasterToolStripMenuItem, partyMasterToolStripMenuItem, gSTMasterToolStripMenuItem, doctorMasterToolStripMenuItem, toolStripSeparator34, changeProductFieldWiseToolStripMenuItem, changePartyFiedlWiseToolStripMenuItem, toolStripSeparator35, openingBalanceStockToolStripMenuItem, toolStripMenuItem5, addModifyBalanceSheetHeadToolStripMenuItem, saltMasterToolStripMenuItem, barcodeManagmentToolStripMenuItem, hSNCodeListToolStripMenuItem, gSTStructureToolStripMenuItem, toolStripSeparator33, defineBillSerialForDistributionToolStripMenuItem, defineBillSerialForDivisionToolStripMenuItem, toolStripSeparator32, deletePartyMasterToolStripMenuItem, deleteProductMasterToolStripMenuItem });
            masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            masterToolStripMenuItem.ShortcutKeyDisplayString = "";
            masterToolStripMenuItem.Size = new System.Drawing.Size(71, 22);
            masterToolStripMenuItem.Text = "Master";
            // 
            // addUpdateProductMasterToolStripMenuItem
            // 
            addUpdateProductMasterToolStripMenuItem.Name = "addUpdateProductMasterToolStripMenuItem";
            addUpdateProductMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            addUpdateProductMasterToolStripMenuItem.Text = "Product Master";
            addUpdateProductMasterToolStripMenuItem.Click += addUpdateProductMasterToolStripMenuItem_Click;
            // 
            // partyMasterToolStripMenuItem
            // 
            partyMasterToolStripMenuItem.Name = "partyMasterToolStripMenuItem";
            partyMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            partyMasterToolStripMenuItem.Text = "Party Master";
            partyMasterToolStripMenuItem.Click += partyMasterToolStripMenuItem_Click;
            // 
            // gSTMasterToolStripMenuItem
            // 
            gSTMasterToolStripMenuItem.Name = "gSTMasterToolStripMenuItem";
            gSTMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            gSTMasterToolStripMenuItem.Text = "GST Master";
            gSTMasterToolStripMenuItem.Click += gSTMasterToolStripMenuItem_Click;
            // 
            // doctorMasterToolStripMenuItem
            // 
            doctorMasterToolStripMenuItem.Name = "doctorMasterToolStripMenuItem";
            doctorMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            doctorMasterToolStripMenuItem.Text = "Doctor Master";
            doctorMasterToolStripMenuItem.Click += doctorMasterToolStripMenuItem_Click;
            // 
            // toolStripSeparator34
            // 
            toolStripSeparator34.Name = "toolStripSeparator34";
            toolStripSeparator34.Size = new System.Drawing.Size(310, 6);
            // 
            // changeProductFieldWiseToolStripMenuItem
            // 
            changeProductFieldWiseToolStripMenuItem.Name = "changeProductFieldWiseToolStripMenuItem";
            changeProductFieldWiseToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            changeProductFieldWiseToolStripMenuItem.Text = "Change Product Field Wise";
            changeProductFieldWiseToolStripMenuItem.Click += changeProductFieldWiseToolStripMenuItem_Click;
            // 
            // changePartyFiedlWiseToolStripMenuItem
            // 
            changePartyFiedlWiseToolStripMenuItem.Name = "changePartyFiedlWiseToolStripMenuItem";
            changePartyFiedlWiseToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            changePartyFiedlWiseToolStripMenuItem.Text = "Change Party Field Wise";
            changePartyFiedlWiseToolStripMenuItem.Click += changePartyFiedlWiseToolStripMenuItem_Click;
            // 
            // toolStripSeparator35
            // 
            toolStripSeparator35.Name = "toolStripSeparator35";
            toolStripSeparator35.Size = new System.Drawing.Size(310, 6);
            // 
            // openingBalanceStockToolStripMenuItem
            // 
            openingBalanceStockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { opeingStockToolStripMenuItem1, fillOpeingBalanceToolStripMenuItem, fillBillWiseOutstandingOfDebtorToolStripMenuItem1, fillBillWiseOutstandingOfCreditorToolStripMenuItem1 });
            openingBalanceStockToolStripMenuItem.Name = "openingBalanceStockToolStripMenuItem";
            openingBalanceStockToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            openingBalanceStockToolStripMenuItem.Text = "Opening Balance && Stock";
            // 
            // opeingStockToolStripMenuItem1
            // 
            opeingStockToolStripMenuItem1.Name = "opeingStockToolStripMenuItem1";
            opeingStockToolStripMenuItem1.Size = new System.Drawing.Size(339, 22);
            opeingStockToolStripMenuItem1.Text = "Opeing Stock";
            opeingStockToolStripMenuItem1.Click += opeingStockToolStripMenuItem1_Click;
            // 
            // fillOpeingBalanceToolStripMenuItem
            // 
            fillOpeingBalanceToolStripMenuItem.Name = "fillOpeingBalanceToolStripMenuItem";
            fillOpeingBalanceToolStripMenuItem.Size = new System.Drawing.Size(339, 22);
            fillOpeingBalanceToolStripMenuItem.Text = "Fill Opeing Balance";
            fillOpeingBalanceToolStripMenuItem.Click += fillOpeingBalanceToolStripMenuItem_Click;
            // 
            // fillBillWiseOutstandingOfDebtorToolStripMenuItem1
            // 
            fillBillWiseOutstandingOfDebtorToolStripMenuItem1.Name = "fillBillWiseOutstandingOfDebtorToolStripMenuItem1";
            fillBillWiseOutstandingOfDebtorToolStripMenuItem1.Size = new System.Drawing.Size(339, 22);
            fillBillWiseOutstandingOfDebtorToolStripMenuItem1.Text = "Fill Bill Wise Outstanding Of Debtor";
            fillBillWiseOutstandingOfDebtorToolStripMenuItem1.Click += fillBillWiseOutstandingOfDebtorToolStripMenuItem1_Click;
            // 
            // fillBillWiseOutstandingOfCreditorToolStripMenuItem1
            // 
            fillBillWiseOutstandingOfCreditorToolStripMenuItem1.Name = "fillBillWiseOutstandingOfCreditorToolStripMenuItem1";
            fillBillWiseOutstandingOfCreditorToolStripMenuItem1.Size = new System.Drawing.Size(339, 22);
            fillBillWiseOutstandingOfCreditorToolStripMenuItem1.Text = "Fill Bill Wise Outstanding Of Creditor";
            fillBillWiseOutstandingOfCreditorToolStripMenuItem1.Click += fillBillWiseOutstandingOfCreditorToolStripMenuItem1_Click;
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(313, 22);
            toolStripMenuItem5.Text = "Add/Modify Balance Sheet Head";
            toolStripMenuItem5.Click += toolStripMenuItem5_Click;
            // 
            // addModifyBalanceSheetHeadToolStripMenuItem
            // 
            addModifyBalanceSheetHeadToolStripMenuItem.Name = "addModifyBalanceSheetHeadToolStripMenuItem";
            addModifyBalanceSheetHeadToolStripMenuItem.Size = new System.Drawing.Size(310, 6);
            addModifyBalanceSheetHeadToolStripMenuItem.Click += addModifyBalanceSheetHeadToolStripMenuItem_Click;
            // 
            // saltMasterToolStripMenuItem
            // 
            saltMasterToolStripMenuItem.Name = "saltMasterToolStripMenuItem";
            saltMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            saltMasterToolStripMenuItem.Text = "Salt Master";
            saltMasterToolStripMenuItem.Click += saltMasterToolStripMenuItem_Click;
            // 
            // barcodeManagmentToolStripMenuItem
            // 
            barcodeManagmentToolStripMenuItem.Name = "barcodeManagmentToolStripMenuItem";
            barcodeManagmentToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            barcodeManagmentToolStripMenuItem.Text = "Barcode Management";
            barcodeManagmentToolStripMenuItem.Click += barcodeManagmentToolStripMenuItem_Click;
            // 
            // hSNCodeListToolStripMenuItem
            // 
            hSNCodeListToolStripMenuItem.Name = "hSNCodeListToolStripMenuItem";
            hSNCodeListToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            hSNCodeListToolStripMenuItem.Text = "HSN Code List";
            hSNCodeListToolStripMenuItem.Click += hSNCodeListToolStripMenuItem_Click;
            // 
            // gSTStructureToolStripMenuItem
            // 
            gSTStructureToolStripMenuItem.Name = "gSTStructureToolStripMenuItem";
            gSTStructureToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            gSTStructureToolStripMenuItem.Text = "GST Structure";
            gSTStructureToolStripMenuItem.Click += gSTStructureToolStripMenuItem_Click;
            // 
            // toolStripSeparator33
            // 
            toolStripSeparator33.Name = "toolStripSeparator33";
            toolStripSeparator33.Size = new System.Drawing.Size(310, 6);
            // 
            // defineBillSerialForDistributionToolStripMenuItem
            // 
            defineBillSerialForDistributionToolStripMenuItem.Name = "defineBillSerialForDistributionToolStripMenuItem";
            defineBillSerialForDistributionToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            defineBillSerialForDistributionToolStripMenuItem.Text = "Define Bill Serial For Distribution";
            defineBillSerialForDistributionToolStripMenuItem.Click += defineBillSerialForDistributionToolStripMenuItem_Click;
            // 
            // defineBillSerialForDivisionToolStripMenuItem
            // 
            defineBillSerialForDivisionToolStripMenuItem.Name = "defineBillSerialForDivisionToolStripMenuItem";
            defineBillSerialForDivisionToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            defineBillSerialForDivisionToolStripMenuItem.Text = "Define Bill Serial For Division";
            defineBillSerialForDivisionToolStripMenuItem.Click += defineBillSerialForDivisionToolStripMenuItem_Click;
            // 
            // toolStripSeparator32
            // 
            toolStripSeparator32.Name = "toolStripSeparator32";
            toolStripSeparator32.Size = new System.Drawing.Size(310, 6);
            // 
            // deletePartyMasterToolStripMenuItem
            // 
            deletePartyMasterToolStripMenuItem.Name = "deletePartyMasterToolStripMenuItem";
            deletePartyMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            deletePartyMasterToolStripMenuItem.Text = "Delete Party Master";
            deletePartyMasterToolStripMenuItem.Click += deletePartyMasterToolStripMenuItem_Click;
            // 
            // deleteProductMasterToolStripMenuItem
            // 
            deleteProductMasterToolStripMenuItem.Name = "deleteProductMasterToolStripMenuItem";
            deleteProductMasterToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            deleteProductMasterToolStripMenuItem.Text = "Delete Product Master";
            deleteProductMasterToolStripMenuItem.Click += deleteProductMasterToolStripMenuItem_Click;
            // 
            // entryToolStripMenuItem
            // 
            entryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { saleToolStripMenuItem, purchaseToolStripMenuItem, toolStripSeparator16, cashBookToolStripMenuItem, journalBookToolStripMenuItem, toolStripSeparator10, cashRealisationToolStripMenuItem, chequeRealisationToolStripMenuItem, chequeDepositInBankToolStripMenuItem, paymentRecivedThroughRTGSNEFTToolStripMenuItem, toolStripSeparator11, cashPaidToSupplierToolStripMenuItem, chequeIssueToPartyToolStripMenuItem, toolStripSeparator12, selfBreakageToolStripMenuItem, inwardServicesOthersToolStripMenuItem, outwardServicesOthersToolStripMenuItem, toolStripSeparator39, toolStripMenuItem10, toolStripMenuItem7, toolStripSeparator13, unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem, creditNoteIssueToolStripMenuItem, creditNoteAdjustmentOnBillToolStripMenuItem, toolStripSeparator14, goodsReturnToSupplierToolStripMenuItem, directDebitNoteToPartyToolStripMenuItem, creditNoteOfPurchaseReturnToolStripMenuItem, toolStripSeparator15, palinPurchaseSaleEntryToolStripMenuItem, plainSaleEntryToolStripMenuItem, advancePlainSaleToolStripMenuItem, distributionPurchaseInvoiceToolStripMenuItem, distributionSaleInvoiceToolStripMenuItem, plainCreditNoteToDebtorToolStripMenuItem, plainDebitNoteToDebtorToolStripMenuItem, plainCreditNoteHSNWiseToolStripMenuItem, toolStripSeparator17, transferToBranchToolStripMenuItem, receiptFromBranchToolStripMenuItem });
            entryToolStripMenuItem.Name = "entryToolStripMenuItem";
            entryToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            entryToolStripMenuItem.Text = "Voucher";
            // 
            // saleToolStripMenuItem
            // 
            saleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { wholeSaleLocalToolStripMenuItem, wholeSaleIGSTToolStripMenuItem, retailSaleToolStripMenuItem });
            saleToolStripMenuItem.Name = "saleToolStripMenuItem";
            saleToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            saleToolStripMenuItem.Text = "Sale Invoice";
            // 
            // wholeSaleLocalToolStripMenuItem
            // 
            wholeSaleLocalToolStripMenuItem.Name = "wholeSaleLocalToolStripMenuItem";
            wholeSaleLocalToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            wholeSaleLocalToolStripMenuItem.Text = "Whole Sale Invoice (Intra-State)";
            wholeSaleLocalToolStripMenuItem.Click += wholeSaleLocalToolStripMenuItem_Click;
            // 
            // wholeSaleIGSTToolStripMenuItem
            // 
            wholeSaleIGSTToolStripMenuItem.Name = "wholeSaleIGSTToolStripMenuItem";
            wholeSaleIGSTToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            wholeSaleIGSTToolStripMenuItem.Text = "Whole Sale Invoice (Inter-State)";
            wholeSaleIGSTToolStripMenuItem.Click += wholeSaleIGSTToolStripMenuItem_Click;
            // 
            // retailSaleToolStripMenuItem
            // 
            retailSaleToolStripMenuItem.Name = "retailSaleToolStripMenuItem";
            retailSaleToolStripMenuItem.Size = new System.Drawing.Size(317, 22);
            retailSaleToolStripMenuItem.Text = "Retail Sale Invoice";
            retailSaleToolStripMenuItem.Click += retailSaleToolStripMenuItem_Click;
            // 
            // purchaseToolStripMenuItem
            // 
            purchaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { purchaseLocalToolStripMenuItem, purchaseIGSTToolStripMenuItem });
            purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
            purchaseToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            purchaseToolStripMenuItem.Text = "Purchase Invoice";
            // 
            // purchaseLocalToolStripMenuItem
            // 
            purchaseLocalToolStripMenuItem.Name = "purchaseLocalToolStripMenuItem";
            purchaseLocalToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            purchaseLocalToolStripMenuItem.Text = "Purchase Invoice (Intra-State)";
            purchaseLocalToolStripMenuItem.Click += purchaseLocalToolStripMenuItem_Click;
            // 
            // purchaseIGSTToolStripMenuItem
            // 
            purchaseIGSTToolStripMenuItem.Name = "purchaseIGSTToolStripMenuItem";
            purchaseIGSTToolStripMenuItem.Size = new System.Drawing.Size(302, 22);
            purchaseIGSTToolStripMenuItem.Text = "Purchase Invoice (Inter-State)";
            purchaseIGSTToolStripMenuItem.Click += purchaseIGSTToolStripMenuItem_Click;
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new System.Drawing.Size(358, 6);
            // 
            // cashBookToolStripMenuItem
            // 
            cashBookToolStripMenuItem.Name = "cashBookToolStripMenuItem";
            cashBookToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            cashBookToolStripMenuItem.Text = "Cash Book";
            cashBookToolStripMenuItem.Click += cashBookToolStripMenuItem_Click;
            // 
            // journalBookToolStripMenuItem
            // 
            journalBookToolStripMenuItem.Name = "journalBookToolStripMenuItem";
            journalBookToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            journalBookToolStripMenuItem.Text = "Journal Book";
            journalBookToolStripMenuItem.Click += journalBookToolStripMenuItem_Click;
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(358, 6);
            // 
            // cashRealisationToolStripMenuItem
            // 
            cashRealisationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { normalToolStripMenuItem, partyWiseToolStripMenuItem, billWiseToolStripMenuItem });
            cashRealisationToolStripMenuItem.Name = "cashRealisationToolStripMenuItem";
            cashRealisationToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            cashRealisationToolStripMenuItem.Text = "Cash Realisation";
            cashRealisationToolStripMenuItem.Click += cashRealisationToolStripMenuItem_Click;
            // 
            // normalToolStripMenuItem
            // 
            normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            normalToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            normalToolStripMenuItem.Text = "Normal";
            normalToolStripMenuItem.Click += normalToolStripMenuItem_Click;
            // 
            // partyWiseToolStripMenuItem
            // 
            partyWiseToolStripMenuItem.Name = "partyWiseToolStripMenuItem";
            partyWiseToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            partyWiseToolStripMenuItem.Text = "Party Wise";
            partyWiseToolStripMenuItem.Click += partyWiseToolStripMenuItem_Click;
            // 
            // billWiseToolStripMenuItem
            // 
            billWiseToolStripMenuItem.Name = "billWiseToolStripMenuItem";
            billWiseToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            billWiseToolStripMenuItem.Text = "Bill Wise";
            billWiseToolStripMenuItem.Click += billWiseToolStripMenuItem_Click;
            // 
            // chequeRealisationToolStripMenuItem
            // 
            chequeRealisationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { normalToolStripMenuItem1, partyWiseToolStripMenuItem1 });
            chequeRealisationToolStripMenuItem.Name = "chequeRealisationToolStripMenuItem";
            chequeRealisationToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            chequeRealisationToolStripMenuItem.Text = "Cheque Realisation";
            chequeRealisationToolStripMenuItem.Click += chequeRealisationToolStripMenuItem_Click;
            // 
            // normalToolStripMenuItem1
            // 
            normalToolStripMenuItem1.Name = "normalToolStripMenuItem1";
            normalToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            normalToolStripMenuItem1.Text = "Normal";
            normalToolStripMenuItem1.Click += normalToolStripMenuItem1_Click;
            // 
            // partyWiseToolStripMenuItem1
            // 
            partyWiseToolStripMenuItem1.Name = "partyWiseToolStripMenuItem1";
            partyWiseToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            partyWiseToolStripMenuItem1.Text = "Party Wise";
            partyWiseToolStripMenuItem1.Click += partyWiseToolStripMenuItem1_Click;
            // 
            // chequeDepositInBankToolStripMenuItem
            // 
            chequeDepositInBankToolStripMenuItem.Name = "chequeDepositInBankToolStripMenuItem";
            chequeDepositInBankToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            chequeDepositInBankToolStripMenuItem.Text = "Cheque Deposit In Bank";
            chequeDepositInBankToolStripMenuItem.Click += chequeDepositInBankToolStripMenuItem_Click;
            // 
            // paymentRecivedThroughRTGSNEFTToolStripMenuItem
            // 
            paymentRecivedThroughRTGSNEFTToolStripMenuItem.Name = "paymentRecivedThroughRTGSNEFTToolStripMenuItem";
            paymentRecivedThroughRTGSNEFTToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            paymentRecivedThroughRTGSNEFTToolStripMenuItem.Text = "Payment Recived Through RTGS/NEFT";
            paymentRecivedThroughRTGSNEFTToolStripMenuItem.Click += paymentRecivedThroughRTGSNEFTToolStripMenuItem_Click;
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(358, 6);
            // 
            // cashPaidToSupplierToolStripMenuItem
            // 
            cashPaidToSupplierToolStripMenuItem.Name = "cashPaidToSupplierToolStripMenuItem";
            cashPaidToSupplierToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            cashPaidToSupplierToolStripMenuItem.Text = "Cash Paid To Supplier";
            cashPaidToSupplierToolStripMenuItem.Click += cashPaidToSupplierToolStripMenuItem_Click;
            // 
            // chequeIssueToPartyToolStripMenuItem
            // 
            chequeIssueToPartyToolStripMenuItem.Name = "chequeIssueToPartyToolStripMenuItem";
            chequeIssueToPartyToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            chequeIssueToPartyToolStripMenuItem.Text = "Cheque Issue To Supplier";
            chequeIssueToPartyToolStripMenuItem.Click += chequeIssueToPartyToolStripMenuItem_Click;
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(358, 6);
            // 
            // selfBreakageToolStripMenuItem
            // 
            selfBreakageToolStripMenuItem.Name = "selfBreakageToolStripMenuItem";
            selfBreakageToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            selfBreakageToolStripMenuItem.Text = "Self Breakage";
            selfBreakageToolStripMenuItem.Click += selfBreakageToolStripMenuItem_Click;
            // 
            // inwardServicesOthersToolStripMenuItem
            // 
            inwardServicesOthersToolStripMenuItem.Name = "inwardServicesOthersToolStripMenuItem";
            inwardServicesOthersToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            inwardServicesOthersToolStripMenuItem.Text = "Inward Services/Others";
            inwardServicesOthersToolStripMenuItem.Click += inwardServicesOthersToolStripMenuItem_Click;
            // 
            // outwardServicesOthersToolStripMenuItem
            // 
            outwardServicesOthersToolStripMenuItem.Name = "outwardServicesOthersToolStripMenuItem";
            outwardServicesOthersToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            outwardServicesOthersToolStripMenuItem.Text = "Outward Services/Others";
            outwardServicesOthersToolStripMenuItem.Click += outwardServicesOthersToolStripMenuItem_Click;
            // 
            // toolStripSeparator39
            // 
            toolStripSeparator39.Name = "toolStripSeparator39";
            toolStripSeparator39.Size = new System.Drawing.Size(358, 6);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { manufacturingFormulaToolStripMenuItem });
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(361, 22);
            toolStripMenuItem10.Text = "Bill Of Material [BOM]";
            // 
            // manufacturingFormulaToolStripMenuItem
            // 
            manufacturingFormulaToolStripMenuItem.Name = "manufacturingFormulaToolStripMenuItem";
            manufacturingFormulaToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            manufacturingFormulaToolStripMenuItem.Text = "Manufacturing Formula";
            manufacturingFormulaToolStripMenuItem.Click += manufacturingFormulaToolStripMenuItem_Click;
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(361, 22);
            toolStripMenuItem7.Text = "Contingent Bill";
            toolStripMenuItem7.Click += toolStripMenuItem7_Click_1;
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new System.Drawing.Size(358, 6);
            // 
            // unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem
            // 
            unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem.Name = "unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem";
            unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem.ShowShortcutKeys = false;
            unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem.Text = "Un-Saleable Goods Retrun From Party";
            unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem.Click += unSalableGoodsRetrunFromPartySaleBaseToolStripMenuItem_Click;
            // 
            // creditNoteIssueToolStripMenuItem
            // 
            creditNoteIssueToolStripMenuItem.Name = "creditNoteIssueToolStripMenuItem";
            creditNoteIssueToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            creditNoteIssueToolStripMenuItem.Text = "Credit Note Issue";
            creditNoteIssueToolStripMenuItem.Click += creditNoteIssueToolStripMenuItem_Click;
            // 
            // creditNoteAdjustmentOnBillToolStripMenuItem
            // 
            creditNoteAdjustmentOnBillToolStripMenuItem.Name = "creditNoteAdjustmentOnBillToolStripMenuItem";
            creditNoteAdjustmentOnBillToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            creditNoteAdjustmentOnBillToolStripMenuItem.Text = "Credit Note Adjustment On Bill";
            creditNoteAdjustmentOnBillToolStripMenuItem.Click += creditNoteAdjustmentOnBillToolStripMenuItem_Click;
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new System.Drawing.Size(358, 6);
            // 
            // goodsReturnToSupplierToolStripMenuItem
            // 
            goodsReturnToSupplierToolStripMenuItem.Name = "goodsReturnToSupplierToolStripMenuItem";
            goodsReturnToSupplierToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            goodsReturnToSupplierToolStripMenuItem.Text = "Goods Return To Supplier";
            goodsReturnToSupplierToolStripMenuItem.Click += goodsReturnToSupplierToolStripMenuItem_Click;
            // 
            // directDebitNoteToPartyToolStripMenuItem
            // 
            directDebitNoteToPartyToolStripMenuItem.Name = "directDebitNoteToPartyToolStripMenuItem";
            directDebitNoteToPartyToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            directDebitNoteToPartyToolStripMenuItem.Text = "Direct Debit Note To Party";
            directDebitNoteToPartyToolStripMenuItem.Click += directDebitNoteToPartyToolStripMenuItem_Click;
            // 
            // creditNoteOfPurchaseReturnToolStripMenuItem
            // 
            creditNoteOfPurchaseReturnToolStripMenuItem.Name = "creditNoteOfPurchaseReturnToolStripMenuItem";
            creditNoteOfPurchaseReturnToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            creditNoteOfPurchaseReturnToolStripMenuItem.Text = "Credit Note Of Purchase Return";
            creditNoteOfPurchaseReturnToolStripMenuItem.Click += creditNoteOfPurchaseReturnToolStripMenuItem_Click;
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new System.Drawing.Size(358, 6);
            // 
            // palinPurchaseSaleEntryToolStripMenuItem
            // 
            palinPurchaseSaleEntryToolStripMenuItem.Name = "palinPurchaseSaleEntryToolStripMenuItem";
            palinPurchaseSaleEntryToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            palinPurchaseSaleEntryToolStripMenuItem.Text = "Plain Purchase Entry";
            palinPurchaseSaleEntryToolStripMenuItem.Click += palinPurchaseSaleEntryToolStripMenuItem_Click;
            // 
            // plainSaleEntryToolStripMenuItem
            // 
            plainSaleEntryToolStripMenuItem.Name = "plainSaleEntryToolStripMenuItem";
            plainSaleEntryToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            plainSaleEntryToolStripMenuItem.Text = "Plain Sale Entry";
            plainSaleEntryToolStripMenuItem.Click += plainSaleEntryToolStripMenuItem_Click;
            // 
            // advancePlainSaleToolStripMenuItem
            // 
            advancePlainSaleToolStripMenuItem.Name = "advancePlainSaleToolStripMenuItem";
            advancePlainSaleToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            advancePlainSaleToolStripMenuItem.Text = "Advance Plain Sale";
            advancePlainSaleToolStripMenuItem.Click += advancePlainSaleToolStripMenuItem_Click;
            // 
            // distributionPurchaseInvoiceToolStripMenuItem
            // 
            distributionPurchaseInvoiceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { distributionPurchaseInvoiceIntraStateToolStripMenuItem, distributionPurchaseInvoiceInterStateToolStripMenuItem });
            distributionPurchaseInvoiceToolStripMenuItem.Name = "distributionPurchaseInvoiceToolStripMenuItem";
            distributionPurchaseInvoiceToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            distributionPurchaseInvoiceToolStripMenuItem.Text = "Distribution Purchase Invoice";
            // 
            // distributionPurchaseInvoiceIntraStateToolStripMenuItem
            // 
            distributionPurchaseInvoiceIntraStateToolStripMenuItem.Name = "distributionPurchaseInvoiceIntraStateToolStripMenuItem";
            distributionPurchaseInvoiceIntraStateToolStripMenuItem.Size = new System.Drawing.Size(390, 22);
            distributionPurchaseInvoiceIntraStateToolStripMenuItem.Text = "Distribution Purchase Invoice (Intra-State)";
            distributionPurchaseInvoiceIntraStateToolStripMenuItem.Click += distributionPurchaseInvoiceIntraStateToolStripMenuItem_Click;
            // 
            // distributionPurchaseInvoiceInterStateToolStripMenuItem
            // 
            distributionPurchaseInvoiceInterStateToolStripMenuItem.Name = "distributionPurchaseInvoiceInterStateToolStripMenuItem";
            distributionPurchaseInvoiceInterStateToolStripMenuItem.Size = new System.Drawing.Size(390, 22);
            distributionPurchaseInvoiceInterStateToolStripMenuItem.Text = "Distribution Purchase Invoice (Inter-State)";
            distributionPurchaseInvoiceInterStateToolStripMenuItem.Click += distributionPurchaseInvoiceInterStateToolStripMenuItem_Click;
            // 
            // distributionSaleInvoiceToolStripMenuItem
            // 
            distributionSaleInvoiceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { distributionSaleInvoiceIntraStateToolStripMenuItem, distributionSaleInvoiceinterStateToolStripMenuItem });
            distributionSaleInvoiceToolStripMenuItem.Name = "distributionSaleInvoiceToolStripMenuItem";
            distributionSaleInvoiceToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            distributionSaleInvoiceToolStripMenuItem.Text = "Distribution Sale Invoice";
            // 
            // distributionSaleInvoiceIntraStateToolStripMenuItem
            // 
            distributionSaleInvoiceIntraStateToolStripMenuItem.Name = "distributionSaleInvoiceIntraStateToolStripMenuItem";
            distributionSaleInvoiceIntraStateToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            distributionSaleInvoiceIntraStateToolStripMenuItem.Text = "Distribution Sale Invoice (Intra-State)";
            distributionSaleInvoiceIntraStateToolStripMenuItem.Click += distributionSaleInvoiceIntraStateToolStripMenuItem_Click;
            // 
            // distributionSaleInvoiceinterStateToolStripMenuItem
            // 
            distributionSaleInvoiceinterStateToolStripMenuItem.Name = "distributionSaleInvoiceinterStateToolStripMenuItem";
            distributionSaleInvoiceinterStateToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            distributionSaleInvoiceinterStateToolStripMenuItem.Text = "Distribution Sale Invoice (Inter-State)";
            distributionSaleInvoiceinterStateToolStripMenuItem.Click += distributionSaleInvoiceinterStateToolStripMenuItem_Click;
            // 
            // plainCreditNoteToDebtorToolStripMenuItem
            // 
            plainCreditNoteToDebtorToolStripMenuItem.Name = "plainCreditNoteToDebtorToolStripMenuItem";
            plainCreditNoteToDebtorToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            plainCreditNoteToDebtorToolStripMenuItem.Text = "Plain Credit Note";
            plainCreditNoteToDebtorToolStripMenuItem.Click += plainCreditNoteToDebtorToolStripMenuItem_Click;
            // 
            // plainDebitNoteToDebtorToolStripMenuItem
            // 
            plainDebitNoteToDebtorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toDebtorToolStripMenuItem, toCreditorToolStripMenuItem });
            plainDebitNoteToDebtorToolStripMenuItem.Name = "plainDebitNoteToDebtorToolStripMenuItem";
            plainDebitNoteToDebtorToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            plainDebitNoteToDebtorToolStripMenuItem.Text = "Plain Debit Note";
            plainDebitNoteToDebtorToolStripMenuItem.Click += plainDebitNoteToDebtorToolStripMenuItem_Click;
            // 
            // toDebtorToolStripMenuItem
            // 
            toDebtorToolStripMenuItem.Name = "toDebtorToolStripMenuItem";
            toDebtorToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            toDebtorToolStripMenuItem.Text = "To Debtor";
            toDebtorToolStripMenuItem.Click += toDebtorToolStripMenuItem_Click;
            // 
            // toCreditorToolStripMenuItem
            // 
            toCreditorToolStripMenuItem.Name = "toCreditorToolStripMenuItem";
            toCreditorToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            toCreditorToolStripMenuItem.Text = "To Creditor";
            toCreditorToolStripMenuItem.Click += toCreditorToolStripMenuItem_Click;
            // 
            // plainCreditNoteHSNWiseToolStripMenuItem
            // 
            plainCreditNoteHSNWiseToolStripMenuItem.Name = "plainCreditNoteHSNWiseToolStripMenuItem";
            plainCreditNoteHSNWiseToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            plainCreditNoteHSNWiseToolStripMenuItem.Text = "Plain Credit Note (HSN Wise)";
            plainCreditNoteHSNWiseToolStripMenuItem.Click += plainCreditNoteHSNWiseToolStripMenuItem_Click;
            // 
            // toolStripSeparator17
            // 
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new System.Drawing.Size(358, 6);
            // 
            // transferToBranchToolStripMenuItem
            // 
            transferToBranchToolStripMenuItem.Name = "transferToBranchToolStripMenuItem";
            transferToBranchToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            transferToBranchToolStripMenuItem.Text = "Transfer To Branch";
            transferToBranchToolStripMenuItem.Click += transferToBranchToolStripMenuItem_Click;
            // 
            // receiptFromBranchToolStripMenuItem
            // 
            receiptFromBranchToolStripMenuItem.Name = "receiptFromBranchToolStripMenuItem";
            receiptFromBranchToolStripMenuItem.Size = new System.Drawing.Size(361, 22);
            receiptFromBranchToolStripMenuItem.Text = "Receipt From Branch";
            receiptFromBranchToolStripMenuItem.Click += receiptFromBranchToolStripMenuItem_Click;
            // 
            // dayBookToolStripMenuItem
            // 
            dayBookToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { saleRegisterToolStripMenuItem, toolStripSeparator28, purchaseRegisterToolStripMenuItem, purchaseReturnRegisterToolStripMenuItem, toolStripSeparator24, cashRealisationRegisterToolStripMenuItem, chequeRealisationRegisterToolStripMenuItem, rTGSRegisterToolStripMenuItem, toolStripSeparator25, printCollectionStatementToolStripMenuItem, toolStripMenuItem14, toolStripMenuItem3, toolStripMenuItem2, printBillDetailWithPaymentToolStripMenuItem, toolStripSeparator29, listOfChequesAtHandToolStripMenuItem, paymentRegisterToolStripMenuItem, toolStripSeparator26, creditNoteDetailToolStripMenuItem, creditNoteDetail2ToolStripMenuItem, toolStripSeparator27, debitNoteDetailToolStripMenuItem, freshGoodsDebitNoteRegisterToolStripMenuItem, toolStripSeparator30, monthlySaleToolStripMenuItem, saleCumPurchaseChartToolStripMenuItem, goodsReturnRegisterToolStripMenuItem, cashBookNormalToolStripMenuItem, cashBalancesToolStripMenuItem, listOfCancelBillsToolStripMenuItem, toolStripMenuItem1 });
            dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            dayBookToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            dayBookToolStripMenuItem.Text = "Day Book";
            // 
            // saleRegisterToolStripMenuItem
            // 
            saleRegisterToolStripMenuItem.Name = "saleRegisterToolStripMenuItem";
            saleRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            saleRegisterToolStripMenuItem.Text = "Sale Register";
            saleRegisterToolStripMenuItem.Click += saleRegisterToolStripMenuItem_Click;
            // 
            // toolStripSeparator28
            // 
            toolStripSeparator28.Name = "toolStripSeparator28";
            toolStripSeparator28.Size = new System.Drawing.Size(323, 6);
            // 
            // purchaseRegisterToolStripMenuItem
            // 
            purchaseRegisterToolStripMenuItem.Name = "purchaseRegisterToolStripMenuItem";
            purchaseRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            purchaseRegisterToolStripMenuItem.Text = "Purchase Register";
            purchaseRegisterToolStripMenuItem.Click += purchaseRegisterToolStripMenuItem_Click;
            // 
            // purchaseReturnRegisterToolStripMenuItem
            // 
            purchaseReturnRegisterToolStripMenuItem.Name = "purchaseReturnRegisterToolStripMenuItem";
            purchaseReturnRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            purchaseReturnRegisterToolStripMenuItem.Text = "Purchase Return Register";
            purchaseReturnRegisterToolStripMenuItem.Click += purchaseReturnRegisterToolStripMenuItem_Click;
            // 
            // toolStripSeparator24
            // 
            toolStripSeparator24.Name = "toolStripSeparator24";
            toolStripSeparator24.Size = new System.Drawing.Size(323, 6);
            // 
            // cashRealisationRegisterToolStripMenuItem
            // 
            cashRealisationRegisterToolStripMenuItem.Name = "cashRealisationRegisterToolStripMenuItem";
            cashRealisationRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            cashRealisationRegisterToolStripMenuItem.Text = "Cash Realisation Register";
            cashRealisationRegisterToolStripMenuItem.Click += cashRealisationRegisterToolStripMenuItem_Click;
            // 
            // chequeRealisationRegisterToolStripMenuItem
            // 
            chequeRealisationRegisterToolStripMenuItem.Name = "chequeRealisationRegisterToolStripMenuItem";
            chequeRealisationRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            chequeRealisationRegisterToolStripMenuItem.Text = "Cheque Realisation Register";
            chequeRealisationRegisterToolStripMenuItem.Click += chequeRealisationRegisterToolStripMenuItem_Click;
            // 
            // rTGSRegisterToolStripMenuItem
            // 
            rTGSRegisterToolStripMenuItem.Name = "rTGSRegisterToolStripMenuItem";
            rTGSRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            rTGSRegisterToolStripMenuItem.Text = "RTGS Register";
            rTGSRegisterToolStripMenuItem.Click += rTGSRegisterToolStripMenuItem_Click;
            // 
            // toolStripSeparator25
            // 
            toolStripSeparator25.Name = "toolStripSeparator25";
            toolStripSeparator25.Size = new System.Drawing.Size(323, 6);
            // 
            // printCollectionStatementToolStripMenuItem
            // 
            printCollectionStatementToolStripMenuItem.Name = "printCollectionStatementToolStripMenuItem";
            printCollectionStatementToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            printCollectionStatementToolStripMenuItem.Text = "Print Collection Statement";
            printCollectionStatementToolStripMenuItem.Click += printCollectionStatementToolStripMenuItem_Click;
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            toolStripMenuItem14.Size = new System.Drawing.Size(326, 22);
            toolStripMenuItem14.Text = "Single Party Outstanding";
            toolStripMenuItem14.Click += toolStripMenuItem14_Click_1;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(326, 22);
            toolStripMenuItem3.Text = "Detail Ageing Analysis Of Debtors";
            toolStripMenuItem3.Click += toolStripMenuItem3_Click_2;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { partyWiseToolStripMenuItem3, dateBaseToolStripMenuItem, billNoBaseToolStripMenuItem });
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(326, 22);
            toolStripMenuItem2.Text = "Print Daily Bills";
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            // 
            // partyWiseToolStripMenuItem3
            // 
            partyWiseToolStripMenuItem3.Name = "partyWiseToolStripMenuItem3";
            partyWiseToolStripMenuItem3.Size = new System.Drawing.Size(167, 22);
            partyWiseToolStripMenuItem3.Text = "Party Wise";
            partyWiseToolStripMenuItem3.Click += partyWiseToolStripMenuItem3_Click;
            // 
            // dateBaseToolStripMenuItem
            // 
            dateBaseToolStripMenuItem.Name = "dateBaseToolStripMenuItem";
            dateBaseToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            dateBaseToolStripMenuItem.Text = "Date Base";
            dateBaseToolStripMenuItem.Click += dateBaseToolStripMenuItem_Click;
            // 
            // billNoBaseToolStripMenuItem
            // 
            billNoBaseToolStripMenuItem.Name = "billNoBaseToolStripMenuItem";
            billNoBaseToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            billNoBaseToolStripMenuItem.Text = "Bill No. Base";
            billNoBaseToolStripMenuItem.Click += billNoBaseToolStripMenuItem_Click;
            // 
            // printBillDetailWithPaymentToolStripMenuItem
            // 
            printBillDetailWithPaymentToolStripMenuItem.Name = "printBillDetailWithPaymentToolStripMenuItem";
            printBillDetailWithPaymentToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            printBillDetailWithPaymentToolStripMenuItem.Text = "Print Bill Detail (With Payment)";
            printBillDetailWithPaymentToolStripMenuItem.Click += printBillDetailWithPaymentToolStripMenuItem_Click;
            // 
            // toolStripSeparator29
            // 
            toolStripSeparator29.Name = "toolStripSeparator29";
            toolStripSeparator29.Size = new System.Drawing.Size(323, 6);
            // 
            // listOfChequesAtHandToolStripMenuItem
            // 
            listOfChequesAtHandToolStripMenuItem.Name = "listOfChequesAtHandToolStripMenuItem";
            listOfChequesAtHandToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            listOfChequesAtHandToolStripMenuItem.Text = "List Of Cheques At Hand";
            listOfChequesAtHandToolStripMenuItem.Click += listOfChequesAtHandToolStripMenuItem_Click;
            // 
            // paymentRegisterToolStripMenuItem
            // 
            paymentRegisterToolStripMenuItem.Name = "paymentRegisterToolStripMenuItem";
            paymentRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            paymentRegisterToolStripMenuItem.Text = "Payment Register";
            paymentRegisterToolStripMenuItem.Click += paymentRegisterToolStripMenuItem_Click;
            // 
            // toolStripSeparator26
            // 
            toolStripSeparator26.Name = "toolStripSeparator26";
            toolStripSeparator26.Size = new System.Drawing.Size(323, 6);
            // 
            // creditNoteDetailToolStripMenuItem
            // 
            creditNoteDetailToolStripMenuItem.Name = "creditNoteDetailToolStripMenuItem";
            creditNoteDetailToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            creditNoteDetailToolStripMenuItem.Text = "Credit Note Detail";
            creditNoteDetailToolStripMenuItem.Click += creditNoteDetailToolStripMenuItem_Click;
            // 
            // creditNoteDetail2ToolStripMenuItem
            // 
            creditNoteDetail2ToolStripMenuItem.Name = "creditNoteDetail2ToolStripMenuItem";
            creditNoteDetail2ToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            creditNoteDetail2ToolStripMenuItem.Text = "Credit Note Detail-2";
            creditNoteDetail2ToolStripMenuItem.Click += creditNoteDetail2ToolStripMenuItem_Click;
            // 
            // toolStripSeparator27
            // 
            toolStripSeparator27.Name = "toolStripSeparator27";
            toolStripSeparator27.Size = new System.Drawing.Size(323, 6);
            // 
            // debitNoteDetailToolStripMenuItem
            // 
            debitNoteDetailToolStripMenuItem.Name = "debitNoteDetailToolStripMenuItem";
            debitNoteDetailToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            debitNoteDetailToolStripMenuItem.Text = "Debit Note Detail";
            debitNoteDetailToolStripMenuItem.Click += debitNoteDetailToolStripMenuItem_Click;
            // 
            // freshGoodsDebitNoteRegisterToolStripMenuItem
            // 
            freshGoodsDebitNoteRegisterToolStripMenuItem.Name = "freshGoodsDebitNoteRegisterToolStripMenuItem";
            freshGoodsDebitNoteRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            freshGoodsDebitNoteRegisterToolStripMenuItem.Text = "Fresh Goods Debit Note Detail";
            freshGoodsDebitNoteRegisterToolStripMenuItem.Click += freshGoodsDebitNoteRegisterToolStripMenuItem_Click;
            // 
            // toolStripSeparator30
            // 
            toolStripSeparator30.Name = "toolStripSeparator30";
            toolStripSeparator30.Size = new System.Drawing.Size(323, 6);
            // 
            // monthlySaleToolStripMenuItem
            // 
            monthlySaleToolStripMenuItem.Name = "monthlySaleToolStripMenuItem";
            monthlySaleToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            monthlySaleToolStripMenuItem.Text = "Monthly Sale";
            monthlySaleToolStripMenuItem.Click += monthlySaleToolStripMenuItem_Click;
            // 
            // saleCumPurchaseChartToolStripMenuItem
            // 
            saleCumPurchaseChartToolStripMenuItem.Name = "saleCumPurchaseChartToolStripMenuItem";
            saleCumPurchaseChartToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            saleCumPurchaseChartToolStripMenuItem.Text = "Sale Cum Purchase Chart";
            saleCumPurchaseChartToolStripMenuItem.Click += saleCumPurchaseChartToolStripMenuItem_Click;
            // 
            // goodsReturnRegisterToolStripMenuItem
            // 
            goodsReturnRegisterToolStripMenuItem.Name = "goodsReturnRegisterToolStripMenuItem";
            goodsReturnRegisterToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            goodsReturnRegisterToolStripMenuItem.Text = "Goods Return Register";
            goodsReturnRegisterToolStripMenuItem.Click += goodsReturnRegisterToolStripMenuItem_Click;
            // 
            // cashBookNormalToolStripMenuItem
            // 
            cashBookNormalToolStripMenuItem.Name = "cashBookNormalToolStripMenuItem";
            cashBookNormalToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            cashBookNormalToolStripMenuItem.Text = "Cash Book Normal";
            cashBookNormalToolStripMenuItem.Click += cashBookNormalToolStripMenuItem_Click;
            // 
            // cashBalancesToolStripMenuItem
            // 
            cashBalancesToolStripMenuItem.Name = "cashBalancesToolStripMenuItem";
            cashBalancesToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            cashBalancesToolStripMenuItem.Text = "Cash Balances";
            cashBalancesToolStripMenuItem.Click += cashBalancesToolStripMenuItem_Click;
            // 
            // listOfCancelBillsToolStripMenuItem
            // 
            listOfCancelBillsToolStripMenuItem.Name = "listOfCancelBillsToolStripMenuItem";
            listOfCancelBillsToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
            listOfCancelBillsToolStripMenuItem.Text = "List Of Cancel Bills";
            listOfCancelBillsToolStripMenuItem.Click += listOfCancelBillsToolStripMenuItem_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(326, 22);
            toolStripMenuItem1.Text = "List Of Uncleared Bills of Creditors";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // reportsToolStripMenuItem
            // 
            reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ladgerBookDetailsToolStripMenuItem, ledgerBookDetailsBetweenDateToolStripMenuItem, allLadgerBookDetailsPrintToolStripMenuItem, toolStripSeparator23, trialBalanceAsOnDateToolStripMenuItem, trialBalanceBetweenDateToolStripMenuItem, toolStripSeparator18, sundryDebitorListToolStripMenuItem, sundryCreditorListToolStripMenuItem, sundryDebtorsListDateWiseToolStripMenuItem, sundryDebtorToolStripMenuItem, toolStripSeparator19, ledgerReconcilationToolStripMenuItem, ladgerNonReconcilationToolStripMenuItem, toolStripSeparator20, partyProductWiseProfitAnalysisToolStripMenuItem, partyWiseProfitAnalysisToolStripMenuItem, toolStripSeparator21, summryOfBillWiseGPToolStripMenuItem, partyProductWiseSaleWithGPToolStripMenuItem, companyWiseSaleWithGPToolStripMenuItem, monthWiseGPToolStripMenuItem, toolStripSeparator22, balanceSheetToolStripMenuItem, totalSaleSummaryToolStripMenuItem, monthWisePurchaseToolStripMenuItem });
            reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            reportsToolStripMenuItem.Size = new System.Drawing.Size(78, 22);
            reportsToolStripMenuItem.Text = "Reports";
            // 
            // ladgerBookDetailsToolStripMenuItem
            // 
            ladgerBookDetailsToolStripMenuItem.Name = "ladgerBookDetailsToolStripMenuItem";
            ladgerBookDetailsToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            ladgerBookDetailsToolStripMenuItem.Text = "Ledger Book Details";
            ladgerBookDetailsToolStripMenuItem.Click += ladgerBookDetailsToolStripMenuItem_Click;
            // 
            // ledgerBookDetailsBetweenDateToolStripMenuItem
            // 
            ledgerBookDetailsBetweenDateToolStripMenuItem.Name = "ledgerBookDetailsBetweenDateToolStripMenuItem";
            ledgerBookDetailsBetweenDateToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            ledgerBookDetailsBetweenDateToolStripMenuItem.Text = "Ledger Book Details Between Date";
            ledgerBookDetailsBetweenDateToolStripMenuItem.Click += ledgerBookDetailsBetweenDateToolStripMenuItem_Click;
            // 
            // allLadgerBookDetailsPrintToolStripMenuItem
            // 
            allLadgerBookDetailsPrintToolStripMenuItem.Name = "allLadgerBookDetailsPrintToolStripMenuItem";
            allLadgerBookDetailsPrintToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            allLadgerBookDetailsPrintToolStripMenuItem.Text = "All Ladger Book Details Print";
            allLadgerBookDetailsPrintToolStripMenuItem.Click += allLadgerBookDetailsPrintToolStripMenuItem_Click;
            // 
            // toolStripSeparator23
            // 
            toolStripSeparator23.Name = "toolStripSeparator23";
            toolStripSeparator23.Size = new System.Drawing.Size(331, 6);
            // 
            // trialBalanceAsOnDateToolStripMenuItem
            // 
            trialBalanceAsOnDateToolStripMenuItem.Name = "trialBalanceAsOnDateToolStripMenuItem";
            trialBalanceAsOnDateToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            trialBalanceAsOnDateToolStripMenuItem.Text = "Trial Balance As On Date";
            trialBalanceAsOnDateToolStripMenuItem.Click += trialBalanceAsOnDateToolStripMenuItem_Click;
            // 
            // trialBalanceBetweenDateToolStripMenuItem
            // 
            trialBalanceBetweenDateToolStripMenuItem.Name = "trialBalanceBetweenDateToolStripMenuItem";
            trialBalanceBetweenDateToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            trialBalanceBetweenDateToolStripMenuItem.Text = "Trial Balance Between Date";
            trialBalanceBetweenDateToolStripMenuItem.Click += trialBalanceBetweenDateToolStripMenuItem_Click;
            // 
            // toolStripSeparator18
            // 
            toolStripSeparator18.Name = "toolStripSeparator18";
            toolStripSeparator18.Size = new System.Drawing.Size(331, 6);
            // 
            // sundryDebitorListToolStripMenuItem
            // 
            sundryDebitorListToolStripMenuItem.Name = "sundryDebitorListToolStripMenuItem";
            sundryDebitorListToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            sundryDebitorListToolStripMenuItem.Text = "Sundry Debtors List";
            sundryDebitorListToolStripMenuItem.Click += sundryDebitorListToolStripMenuItem_Click;
            // 
            // sundryCreditorListToolStripMenuItem
            // 
            sundryCreditorListToolStripMenuItem.Name = "sundryCreditorListToolStripMenuItem";
            sundryCreditorListToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            sundryCreditorListToolStripMenuItem.Text = "Sundry Creditors List";
            sundryCreditorListToolStripMenuItem.Click += sundryCreditorListToolStripMenuItem_Click;
            // 
            // sundryDebtorsListDateWiseToolStripMenuItem
            // 
            sundryDebtorsListDateWiseToolStripMenuItem.Name = "sundryDebtorsListDateWiseToolStripMenuItem";
            sundryDebtorsListDateWiseToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            sundryDebtorsListDateWiseToolStripMenuItem.Text = "Sundry Debtors List Date Wise";
            sundryDebtorsListDateWiseToolStripMenuItem.Click += sundryDebtorsListDateWiseToolStripMenuItem_Click;
            // 
            // sundryDebtorToolStripMenuItem
            // 
            sundryDebtorToolStripMenuItem.Name = "sundryDebtorToolStripMenuItem";
            sundryDebtorToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            sundryDebtorToolStripMenuItem.Text = "Sundry Debtor/Creditor List";
            sundryDebtorToolStripMenuItem.Click += sundryDebtorToolStripMenuItem_Click;
            // 
            // toolStripSeparator19
            // 
            toolStripSeparator19.Name = "toolStripSeparator19";
            toolStripSeparator19.Size = new System.Drawing.Size(331, 6);
            // 
            // ledgerReconcilationToolStripMenuItem
            // 
            ledgerReconcilationToolStripMenuItem.Name = "ledgerReconcilationToolStripMenuItem";
            ledgerReconcilationToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            ledgerReconcilationToolStripMenuItem.Text = "Ledger Reconcilation";
            ledgerReconcilationToolStripMenuItem.Click += ledgerReconcilationToolStripMenuItem_Click;
            // 
            // ladgerNonReconcilationToolStripMenuItem
            // 
            ladgerNonReconcilationToolStripMenuItem.Name = "ladgerNonReconcilationToolStripMenuItem";
            ladgerNonReconcilationToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            ladgerNonReconcilationToolStripMenuItem.Text = "Ledger Non-Reconcilation";
            ladgerNonReconcilationToolStripMenuItem.Click += ladgerNonReconcilationToolStripMenuItem_Click;
            // 
            // toolStripSeparator20
            // 
            toolStripSeparator20.Name = "toolStripSeparator20";
            toolStripSeparator20.Size = new System.Drawing.Size(331, 6);
            // 
            // partyProductWiseProfitAnalysisToolStripMenuItem
            // 
            partyProductWiseProfitAnalysisToolStripMenuItem.Name = "partyProductWiseProfitAnalysisToolStripMenuItem";
            partyProductWiseProfitAnalysisToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            partyProductWiseProfitAnalysisToolStripMenuItem.Text = "Party-Product Wise Profit Analysis";
            partyProductWiseProfitAnalysisToolStripMenuItem.Click += partyProductWiseProfitAnalysisToolStripMenuItem_Click;
            // 
            // partyWiseProfitAnalysisToolStripMenuItem
            // 
            partyWiseProfitAnalysisToolStripMenuItem.Name = "partyWiseProfitAnalysisToolStripMenuItem";
            partyWiseProfitAnalysisToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            partyWiseProfitAnalysisToolStripMenuItem.Text = "Party Wise Profit Analysis";
            partyWiseProfitAnalysisToolStripMenuItem.Click += partyWiseProfitAnalysisToolStripMenuItem_Click;
            // 
            // toolStripSeparator21
            // 
            toolStripSeparator21.Name = "toolStripSeparator21";
            toolStripSeparator21.Size = new System.Drawing.Size(331, 6);
            // 
            // summryOfBillWiseGPToolStripMenuItem
            // 
            summryOfBillWiseGPToolStripMenuItem.Name = "summryOfBillWiseGPToolStripMenuItem";
            summryOfBillWiseGPToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            summryOfBillWiseGPToolStripMenuItem.Text = "Summary Of Date Wise GP";
            summryOfBillWiseGPToolStripMenuItem.Click += summryOfBillWiseGPToolStripMenuItem_Click;
            // 
            // partyProductWiseSaleWithGPToolStripMenuItem
            // 
            partyProductWiseSaleWithGPToolStripMenuItem.Name = "partyProductWiseSaleWithGPToolStripMenuItem";
            partyProductWiseSaleWithGPToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            partyProductWiseSaleWithGPToolStripMenuItem.Text = "Product Wise Sale With GP";
            partyProductWiseSaleWithGPToolStripMenuItem.Click += partyProductWiseSaleWithGPToolStripMenuItem_Click;
            // 
            // companyWiseSaleWithGPToolStripMenuItem
            // 
            companyWiseSaleWithGPToolStripMenuItem.Name = "companyWiseSaleWithGPToolStripMenuItem";
            companyWiseSaleWithGPToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            companyWiseSaleWithGPToolStripMenuItem.Text = "Company-Wise Sale With GP";
            companyWiseSaleWithGPToolStripMenuItem.Click += companyWiseSaleWithGPToolStripMenuItem_Click;
            // 
            // monthWiseGPToolStripMenuItem
            // 
            monthWiseGPToolStripMenuItem.Name = "monthWiseGPToolStripMenuItem";
            monthWiseGPToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            monthWiseGPToolStripMenuItem.Text = "Month Wise GP";
            monthWiseGPToolStripMenuItem.Click += monthWiseGPToolStripMenuItem_Click;
            // 
            // toolStripSeparator22
            // 
            toolStripSeparator22.Name = "toolStripSeparator22";
            toolStripSeparator22.Size = new System.Drawing.Size(331, 6);
            // 
            // balanceSheetToolStripMenuItem
            // 
            balanceSheetToolStripMenuItem.Name = "balanceSheetToolStripMenuItem";
            balanceSheetToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            balanceSheetToolStripMenuItem.Text = "Balance Sheet";
            balanceSheetToolStripMenuItem.Click += balanceSheetToolStripMenuItem_Click;
            // 
            // totalSaleSummaryToolStripMenuItem
            // 
            totalSaleSummaryToolStripMenuItem.Name = "totalSaleSummaryToolStripMenuItem";
            totalSaleSummaryToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            totalSaleSummaryToolStripMenuItem.Text = "Total Sale Summary";
            totalSaleSummaryToolStripMenuItem.Click += totalSaleSummaryToolStripMenuItem_Click;
            // 
            // monthWisePurchaseToolStripMenuItem
            // 
            monthWisePurchaseToolStripMenuItem.Name = "monthWisePurchaseToolStripMenuItem";
            monthWisePurchaseToolStripMenuItem.Size = new System.Drawing.Size(334, 22);
            monthWisePurchaseToolStripMenuItem.Text = "Month Wise Purchase";
            monthWisePurchaseToolStripMenuItem.Click += monthWisePurchaseToolStripMenuItem_Click;
            // 
            // listingToolStripMenuItem
            // 
            listingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { listOfAccountToolStripMenuItem, productListingToolStripMenuItem, productListSaltWiseToolStripMenuItem, payMeToolStripMenuItem });
            listingToolStripMenuItem.Name = "listingToolStripMenuItem";
            listingToolStripMenuItem.Size = new System.Drawing.Size(66, 22);
            listingToolStripMenuItem.Text = "Listing";
            // 
            // listOfAccountToolStripMenuItem
            // 
            listOfAccountToolStripMenuItem.Name = "listOfAccountToolStripMenuItem";
            listOfAccountToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            listOfAccountToolStripMenuItem.Text = "List Of Account";
            listOfAccountToolStripMenuItem.Click += listOfAccountToolStripMenuItem_Click_1;
            // 
            // productListingToolStripMenuItem
            // 
            productListingToolStripMenuItem.Name = "productListingToolStripMenuItem";
            productListingToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            productListingToolStripMenuItem.Text = "Product Listing";
            productListingToolStripMenuItem.Click += productListingToolStripMenuItem_Click;
            // 
            // productListSaltWiseToolStripMenuItem
            // 
            productListSaltWiseToolStripMenuItem.Name = "productListSaltWiseToolStripMenuItem";
            productListSaltWiseToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            productListSaltWiseToolStripMenuItem.Text = "Product List Salt Wise";
            productListSaltWiseToolStripMenuItem.Click += productListSaltWiseToolStripMenuItem_Click;
            // 
            // payMeToolStripMenuItem
            // 
            payMeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { outstandingListToolStripMenuItem, followupToolStripMenuItem, whatsAppMessageToolStripMenuItem, startWhatsAppMessagingToolStripMenuItem });
            payMeToolStripMenuItem.Name = "payMeToolStripMenuItem";
            payMeToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            payMeToolStripMenuItem.Text = "PayMe";
            // 
            // outstandingListToolStripMenuItem
            // 
            outstandingListToolStripMenuItem.Name = "outstandingListToolStripMenuItem";
            outstandingListToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            outstandingListToolStripMenuItem.Text = "Outstanding List";
            outstandingListToolStripMenuItem.Click += outstandingListToolStripMenuItem_Click;
            // 
            // followupToolStripMenuItem
            // 
            followupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newToolStripMenuItem, listToolStripMenuItem2 });
            followupToolStripMenuItem.Name = "followupToolStripMenuItem";
            followupToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            followupToolStripMenuItem.Text = "Followup";
            // 
            // newToolStripMenuItem
            // 
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            newToolStripMenuItem.Text = "New";
            newToolStripMenuItem.Click += newToolStripMenuItem_Click;
            // 
            // listToolStripMenuItem2
            // 
            listToolStripMenuItem2.Name = "listToolStripMenuItem2";
            listToolStripMenuItem2.Size = new System.Drawing.Size(109, 22);
            listToolStripMenuItem2.Text = "List";
            listToolStripMenuItem2.Click += listToolStripMenuItem2_Click;
            // 
            // whatsAppMessageToolStripMenuItem
            // 
            whatsAppMessageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { createToolStripMenuItem, listToolStripMenuItem1 });
            whatsAppMessageToolStripMenuItem.Name = "whatsAppMessageToolStripMenuItem";
            whatsAppMessageToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            whatsAppMessageToolStripMenuItem.Text = "WhatsApp Message";
            // 
            // createToolStripMenuItem
            // 
            createToolStripMenuItem.Name = "createToolStripMenuItem";
            createToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            createToolStripMenuItem.Text = "Create";
            createToolStripMenuItem.Click += createToolStripMenuItem_Click;
            // 
            // listToolStripMenuItem1
            // 
            listToolStripMenuItem1.Name = "listToolStripMenuItem1";
            listToolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
            listToolStripMenuItem1.Text = "List";
            listToolStripMenuItem1.Click += listToolStripMenuItem1_Click;
            // 
            // startWhatsAppMessagingToolStripMenuItem
            // 
            startWhatsAppMessagingToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            startWhatsAppMessagingToolStripMenuItem.Name = "startWhatsAppMessagingToolStripMenuItem";
            startWhatsAppMessagingToolStripMenuItem.Size = new System.Drawing.Size(303, 22);
            startWhatsAppMessagingToolStripMenuItem.Text = "Start WhatsApp Messaging ";
            startWhatsAppMessagingToolStripMenuItem.Click += startWhatsAppMessagingToolStripMenuItem_Click;
            // 
            // inventoryToolStripMenuItem
            // 
            inventoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { productLedgerToolStripMenuItem, toolStripMenuItem6, uptoDateStockPositionToolStripMenuItem, uptoMonthlyStockPositionToolStripMenuItem, toolStripSeparator1, stockStatementToolStripMenuItem, toolStripSeparator2, toolStripMenuItem13, toolStripSeparator3, batchWiseStockPositionToolStripMenuItem, batchWiseStockStatementToolStripMenuItem, toolStripSeparator4, dealLedgerToolStripMenuItem, toolStripSeparator9, toolStripMenuItem8, toolStripSeparator5, toolStripMenuItem4, toolStripSeparator7, toolStripMenuItem12, toolStripSeparator8, saleReturnItemListToolStripMenuItem, monthWiseSaleStatementToolStripMenuItem, toolStripSeparator6, listOfExpiryItemToolStripMenuItem, listOfExpirtyNearExpiryProductsToolStripMenuItem, listOfNonSaleableProductToolStripMenuItem, toolStripSeparator42, productTypeWiseSaleToolStripMenuItem });
            inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
            inventoryToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            inventoryToolStripMenuItem.Text = "Inventory";
            // 
            // productLedgerToolStripMenuItem
            // 
            productLedgerToolStripMenuItem.Name = "productLedgerToolStripMenuItem";
            productLedgerToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            productLedgerToolStripMenuItem.Text = "Product Ledger";
            productLedgerToolStripMenuItem.Click += productLedgerToolStripMenuItem_Click;
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(333, 22);
            toolStripMenuItem6.Text = "Product Ledger Batch-Wise";
            toolStripMenuItem6.Click += toolStripMenuItem6_Click;
            // 
            // uptoDateStockPositionToolStripMenuItem
            // 
            uptoDateStockPositionToolStripMenuItem.Name = "uptoDateStockPositionToolStripMenuItem";
            uptoDateStockPositionToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            uptoDateStockPositionToolStripMenuItem.Text = "Upto Date Stock Position";
            uptoDateStockPositionToolStripMenuItem.Click += uptoDateStockPositionToolStripMenuItem_Click;
            // 
            // uptoMonthlyStockPositionToolStripMenuItem
            // 
            uptoMonthlyStockPositionToolStripMenuItem.Name = "uptoMonthlyStockPositionToolStripMenuItem";
            uptoMonthlyStockPositionToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            uptoMonthlyStockPositionToolStripMenuItem.Text = "Upto Monthly Stock Position";
            uptoMonthlyStockPositionToolStripMenuItem.Click += uptoMonthlyStockPositionToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(330, 6);
            // 
            // stockStatementToolStripMenuItem
            // 
            stockStatementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { stockStatementNormalToolStripMenuItem, stockStatementForBankToolStripMenuItem1, stockStatementSpecialToolStripMenuItem });
            stockStatementToolStripMenuItem.Name = "stockStatementToolStripMenuItem";
            stockStatementToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            stockStatementToolStripMenuItem.Text = "Stock Statement";
            stockStatementToolStripMenuItem.Click += stockStatementToolStripMenuItem_Click;
            // 
            // stockStatementNormalToolStripMenuItem
            // 
            stockStatementNormalToolStripMenuItem.Name = "stockStatementNormalToolStripMenuItem";
            stockStatementNormalToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            stockStatementNormalToolStripMenuItem.Text = "Stock Statement Normal";
            stockStatementNormalToolStripMenuItem.Click += stockStatementNormalToolStripMenuItem_Click;
            // 
            // stockStatementForBankToolStripMenuItem1
            // 
            stockStatementForBankToolStripMenuItem1.Name = "stockStatementForBankToolStripMenuItem1";
            stockStatementForBankToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            stockStatementForBankToolStripMenuItem1.Text = "Stock Statement For Bank";
            stockStatementForBankToolStripMenuItem1.Click += stockStatementForBankToolStripMenuItem1_Click;
            // 
            // stockStatementSpecialToolStripMenuItem
            // 
            stockStatementSpecialToolStripMenuItem.Name = "stockStatementSpecialToolStripMenuItem";
            stockStatementSpecialToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            stockStatementSpecialToolStripMenuItem.Text = "Stock Statement Special";
            stockStatementSpecialToolStripMenuItem.Click += stockStatementSpecialToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(330, 6);
            // 
            // toolStripMenuItem13
            // 
            toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { openingValuationToolStripMenuItem1, valuationAsOnDateToolStripMenuItem1, specialValuationToolStripMenuItem, valuationCompanyWiseSummaryToolStripMenuItem });
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            toolStripMenuItem13.Size = new System.Drawing.Size(333, 22);
            toolStripMenuItem13.Text = "Valuation";
            // 
            // openingValuationToolStripMenuItem1
            // 
            openingValuationToolStripMenuItem1.Name = "openingValuationToolStripMenuItem1";
            openingValuationToolStripMenuItem1.Size = new System.Drawing.Size(340, 22);
            openingValuationToolStripMenuItem1.Text = "Opening Valuation";
            openingValuationToolStripMenuItem1.Click += openingValuationToolStripMenuItem1_Click;
            // 
            // valuationAsOnDateToolStripMenuItem1
            // 
            valuationAsOnDateToolStripMenuItem1.Name = "valuationAsOnDateToolStripMenuItem1";
            valuationAsOnDateToolStripMenuItem1.Size = new System.Drawing.Size(340, 22);
            valuationAsOnDateToolStripMenuItem1.Text = "Valuation As On Date";
            valuationAsOnDateToolStripMenuItem1.Click += valuationAsOnDateToolStripMenuItem1_Click;
            // 
            // specialValuationToolStripMenuItem
            // 
            specialValuationToolStripMenuItem.Name = "specialValuationToolStripMenuItem";
            specialValuationToolStripMenuItem.Size = new System.Drawing.Size(340, 22);
            specialValuationToolStripMenuItem.Text = "Special Valuation";
            specialValuationToolStripMenuItem.Click += specialValuationToolStripMenuItem_Click;
            // 
            // valuationCompanyWiseSummaryToolStripMenuItem
            // 
            valuationCompanyWiseSummaryToolStripMenuItem.Name = "valuationCompanyWiseSummaryToolStripMenuItem";
            valuationCompanyWiseSummaryToolStripMenuItem.Size = new System.Drawing.Size(340, 22);
            valuationCompanyWiseSummaryToolStripMenuItem.Text = "Valuation Company-Wise Summary";
            valuationCompanyWiseSummaryToolStripMenuItem.Click += valuationCompanyWiseSummaryToolStripMenuItem_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(330, 6);
            // 
            // batchWiseStockPositionToolStripMenuItem
            // 
            batchWiseStockPositionToolStripMenuItem.Name = "batchWiseStockPositionToolStripMenuItem";
            batchWiseStockPositionToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            batchWiseStockPositionToolStripMenuItem.Text = "Batch Wise Stock Position";
            batchWiseStockPositionToolStripMenuItem.Click += batchWiseStockPositionToolStripMenuItem_Click;
            // 
            // batchWiseStockStatementToolStripMenuItem
            // 
            batchWiseStockStatementToolStripMenuItem.Name = "batchWiseStockStatementToolStripMenuItem";
            batchWiseStockStatementToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            batchWiseStockStatementToolStripMenuItem.Text = "Batch-Wise Stock Statement";
            batchWiseStockStatementToolStripMenuItem.Click += batchWiseStockStatementToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(330, 6);
            // 
            // dealLedgerToolStripMenuItem
            // 
            dealLedgerToolStripMenuItem.Name = "dealLedgerToolStripMenuItem";
            dealLedgerToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            dealLedgerToolStripMenuItem.Text = "Deal Ledger";
            dealLedgerToolStripMenuItem.Click += dealLedgerToolStripMenuItem_Click;
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(330, 6);
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ddToolStripMenuItem, partyProductWiseSaleWithValueToolStripMenuItem1, toolStripSeparator40, partyProductWiseSaleWithValueBySupplierToolStripMenuItem1, productPartyWiseSaleWithValueBySupplierToolStripMenuItem, toolStripSeparator41, partyProductWiseSaleWithValueCustom1ToolStripMenuItem, partyCompanyWiseSaleWithValueToolStripMenuItem1 });
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(333, 22);
            toolStripMenuItem8.Text = "Sale With Value";
            // 
            // ddToolStripMenuItem
            // 
            ddToolStripMenuItem.Name = "ddToolStripMenuItem";
            ddToolStripMenuItem.Size = new System.Drawing.Size(431, 22);
            ddToolStripMenuItem.Text = "Product+Party Wise Sale With Value";
            ddToolStripMenuItem.Click += ddToolStripMenuItem_Click;
            // 
            // partyProductWiseSaleWithValueToolStripMenuItem1
            // 
            partyProductWiseSaleWithValueToolStripMenuItem1.Name = "partyProductWiseSaleWithValueToolStripMenuItem1";
            partyProductWiseSaleWithValueToolStripMenuItem1.Size = new System.Drawing.Size(431, 22);
            partyProductWiseSaleWithValueToolStripMenuItem1.Text = "Party+Product Wise Sale With Value";
            partyProductWiseSaleWithValueToolStripMenuItem1.Click += partyProductWiseSaleWithValueToolStripMenuItem1_Click;
            // 
            // toolStripSeparator40
            // 
            toolStripSeparator40.Name = "toolStripSeparator40";
            toolStripSeparator40.Size = new System.Drawing.Size(428, 6);
            // 
            // partyProductWiseSaleWithValueBySupplierToolStripMenuItem1
            // 
            partyProductWiseSaleWithValueBySupplierToolStripMenuItem1.Name = "partyProductWiseSaleWithValueBySupplierToolStripMenuItem1";
            partyProductWiseSaleWithValueBySupplierToolStripMenuItem1.Size = new System.Drawing.Size(431, 22);
            partyProductWiseSaleWithValueBySupplierToolStripMenuItem1.Text = "Party+Product Wise Sale With Value-By Supplier";
            partyProductWiseSaleWithValueBySupplierToolStripMenuItem1.Click += partyProductWiseSaleWithValueBySupplierToolStripMenuItem1_Click;
            // 
            // productPartyWiseSaleWithValueBySupplierToolStripMenuItem
            // 
            productPartyWiseSaleWithValueBySupplierToolStripMenuItem.Name = "productPartyWiseSaleWithValueBySupplierToolStripMenuItem";
            productPartyWiseSaleWithValueBySupplierToolStripMenuItem.Size = new System.Drawing.Size(431, 22);
            productPartyWiseSaleWithValueBySupplierToolStripMenuItem.Text = "Product+Party Wise Sale With Value-By Supplier";
            productPartyWiseSaleWithValueBySupplierToolStripMenuItem.Click += productPartyWiseSaleWithValueBySupplierToolStripMenuItem_Click;
            // 
            // toolStripSeparator41
            // 
            toolStripSeparator41.Name = "toolStripSeparator41";
            toolStripSeparator41.Size = new System.Drawing.Size(428, 6);
            // 
            // partyProductWiseSaleWithValueCustom1ToolStripMenuItem
            // 
            partyProductWiseSaleWithValueCustom1ToolStripMenuItem.Name = "partyProductWiseSaleWithValueCustom1ToolStripMenuItem";
            partyProductWiseSaleWithValueCustom1ToolStripMenuItem.Size = new System.Drawing.Size(431, 22);
            partyProductWiseSaleWithValueCustom1ToolStripMenuItem.Text = "Party+Product Wise Sale With Value Custom-1";
            partyProductWiseSaleWithValueCustom1ToolStripMenuItem.Click += partyProductWiseSaleWithValueCustom1ToolStripMenuItem_Click;
            // 
            // partyCompanyWiseSaleWithValueToolStripMenuItem1
            // 
            partyCompanyWiseSaleWithValueToolStripMenuItem1.Name = "partyCompanyWiseSaleWithValueToolStripMenuItem1";
            partyCompanyWiseSaleWithValueToolStripMenuItem1.Size = new System.Drawing.Size(431, 22);
            partyCompanyWiseSaleWithValueToolStripMenuItem1.Text = "Party+Company Wise Sale With Value";
            partyCompanyWiseSaleWithValueToolStripMenuItem1.Click += partyCompanyWiseSaleWithValueToolStripMenuItem1_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(330, 6);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { soldDealDetailToolStripMenuItem1, soldDealDetailWithPurchaseDealToolStripMenuItem1, soldDiscountDetailToolStripMenuItem1 });
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(333, 22);
            toolStripMenuItem4.Text = "Sold Deal/Discount";
            // 
            // soldDealDetailToolStripMenuItem1
            // 
            soldDealDetailToolStripMenuItem1.Name = "soldDealDetailToolStripMenuItem1";
            soldDealDetailToolStripMenuItem1.Size = new System.Drawing.Size(338, 22);
            soldDealDetailToolStripMenuItem1.Text = "Sold Deal Detail";
            soldDealDetailToolStripMenuItem1.Click += soldDealDetailToolStripMenuItem1_Click;
            // 
            // soldDealDetailWithPurchaseDealToolStripMenuItem1
            // 
            soldDealDetailWithPurchaseDealToolStripMenuItem1.Name = "soldDealDetailWithPurchaseDealToolStripMenuItem1";
            soldDealDetailWithPurchaseDealToolStripMenuItem1.Size = new System.Drawing.Size(338, 22);
            soldDealDetailWithPurchaseDealToolStripMenuItem1.Text = "Sold Deal Detail With Purchase Deal";
            soldDealDetailWithPurchaseDealToolStripMenuItem1.Click += soldDealDetailWithPurchaseDealToolStripMenuItem1_Click;
            // 
            // soldDiscountDetailToolStripMenuItem1
            // 
            soldDiscountDetailToolStripMenuItem1.Name = "soldDiscountDetailToolStripMenuItem1";
            soldDiscountDetailToolStripMenuItem1.Size = new System.Drawing.Size(338, 22);
            soldDiscountDetailToolStripMenuItem1.Text = "Sold Discount Detail";
            soldDiscountDetailToolStripMenuItem1.Click += soldDiscountDetailToolStripMenuItem1_Click;
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(330, 6);
            // 
            // toolStripMenuItem12
            // 
            toolStripMenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { orderMakingToolStripMenuItem1, orderMakingDivisionToolStripMenuItem, orderRegisterToolStripMenuItem1, shortListIIToolStripMenuItem1, sortListPrintF10ToolStripMenuItem, orderFormPrintToolStripMenuItem });
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            toolStripMenuItem12.Size = new System.Drawing.Size(333, 22);
            toolStripMenuItem12.Text = "Order && Short List";
            // 
            // orderMakingToolStripMenuItem1
            // 
            orderMakingToolStripMenuItem1.Name = "orderMakingToolStripMenuItem1";
            orderMakingToolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
            orderMakingToolStripMenuItem1.Text = "Order Making";
            orderMakingToolStripMenuItem1.Click += orderMakingToolStripMenuItem1_Click;
            // 
            // orderMakingDivisionToolStripMenuItem
            // 
            orderMakingDivisionToolStripMenuItem.Name = "orderMakingDivisionToolStripMenuItem";
            orderMakingDivisionToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            orderMakingDivisionToolStripMenuItem.Text = "Order Making Division";
            orderMakingDivisionToolStripMenuItem.Click += orderMakingDivisionToolStripMenuItem_Click;
            // 
            // orderRegisterToolStripMenuItem1
            // 
            orderRegisterToolStripMenuItem1.Name = "orderRegisterToolStripMenuItem1";
            orderRegisterToolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
            orderRegisterToolStripMenuItem1.Text = "Order Register";
            orderRegisterToolStripMenuItem1.Click += orderRegisterToolStripMenuItem1_Click;
            // 
            // shortListIIToolStripMenuItem1
            // 
            shortListIIToolStripMenuItem1.Name = "shortListIIToolStripMenuItem1";
            shortListIIToolStripMenuItem1.Size = new System.Drawing.Size(236, 22);
            shortListIIToolStripMenuItem1.Text = "Short List II";
            shortListIIToolStripMenuItem1.Click += shortListIIToolStripMenuItem1_Click;
            // 
            // sortListPrintF10ToolStripMenuItem
            // 
            sortListPrintF10ToolStripMenuItem.Name = "sortListPrintF10ToolStripMenuItem";
            sortListPrintF10ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            sortListPrintF10ToolStripMenuItem.Text = "Sort List Print (F10)";
            sortListPrintF10ToolStripMenuItem.Click += sortListPrintF10ToolStripMenuItem_Click;
            // 
            // orderFormPrintToolStripMenuItem
            // 
            orderFormPrintToolStripMenuItem.Name = "orderFormPrintToolStripMenuItem";
            orderFormPrintToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            orderFormPrintToolStripMenuItem.Text = "Order Form Print";
            orderFormPrintToolStripMenuItem.Click += orderFormPrintToolStripMenuItem_Click;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(330, 6);
            // 
            // saleReturnItemListToolStripMenuItem
            // 
            saleReturnItemListToolStripMenuItem.Name = "saleReturnItemListToolStripMenuItem";
            saleReturnItemListToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            saleReturnItemListToolStripMenuItem.Text = "Sale Return Item List";
            saleReturnItemListToolStripMenuItem.Click += saleReturnItemListToolStripMenuItem_Click;
            // 
            // monthWiseSaleStatementToolStripMenuItem
            // 
            monthWiseSaleStatementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { monthWiseSaleStatementToolStripMenuItem1, partyMonthWiseSaleStatementToolStripMenuItem });
            monthWiseSaleStatementToolStripMenuItem.Name = "monthWiseSaleStatementToolStripMenuItem";
            monthWiseSaleStatementToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            monthWiseSaleStatementToolStripMenuItem.Text = "Month-Wise Sale Statement";
            // 
            // monthWiseSaleStatementToolStripMenuItem1
            // 
            monthWiseSaleStatementToolStripMenuItem1.Name = "monthWiseSaleStatementToolStripMenuItem1";
            monthWiseSaleStatementToolStripMenuItem1.Size = new System.Drawing.Size(336, 22);
            monthWiseSaleStatementToolStripMenuItem1.Text = "Month-Wise Sale Statement";
            monthWiseSaleStatementToolStripMenuItem1.Click += monthWiseSaleStatementToolStripMenuItem1_Click;
            // 
            // partyMonthWiseSaleStatementToolStripMenuItem
            // 
            partyMonthWiseSaleStatementToolStripMenuItem.Name = "partyMonthWiseSaleStatementToolStripMenuItem";
            partyMonthWiseSaleStatementToolStripMenuItem.Size = new System.Drawing.Size(336, 22);
            partyMonthWiseSaleStatementToolStripMenuItem.Text = "Party+Month-Wise Sale Statement";
            partyMonthWiseSaleStatementToolStripMenuItem.Click += partyMonthWiseSaleStatementToolStripMenuItem_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(330, 6);
            // 
            // listOfExpiryItemToolStripMenuItem
            // 
            listOfExpiryItemToolStripMenuItem.Name = "listOfExpiryItemToolStripMenuItem";
            listOfExpiryItemToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            listOfExpiryItemToolStripMenuItem.Text = "List of Expiry Item";
            listOfExpiryItemToolStripMenuItem.Click += listOfExpiryItemToolStripMenuItem_Click;
            // 
            // listOfExpirtyNearExpiryProductsToolStripMenuItem
            // 
            listOfExpirtyNearExpiryProductsToolStripMenuItem.Name = "listOfExpirtyNearExpiryProductsToolStripMenuItem";
            listOfExpirtyNearExpiryProductsToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            listOfExpirtyNearExpiryProductsToolStripMenuItem.Text = "List of Expiry/Near Expiry Products";
            listOfExpirtyNearExpiryProductsToolStripMenuItem.Click += listOfExpirtyNearExpiryProductsToolStripMenuItem_Click;
            // 
            // listOfNonSaleableProductToolStripMenuItem
            // 
            listOfNonSaleableProductToolStripMenuItem.Name = "listOfNonSaleableProductToolStripMenuItem";
            listOfNonSaleableProductToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            listOfNonSaleableProductToolStripMenuItem.Text = "List of Non-Saleable Product";
            listOfNonSaleableProductToolStripMenuItem.Click += listOfNonSaleableProductToolStripMenuItem_Click;
            // 
            // toolStripSeparator42
            // 
            toolStripSeparator42.Name = "toolStripSeparator42";
            toolStripSeparator42.Size = new System.Drawing.Size(330, 6);
            // 
            // productTypeWiseSaleToolStripMenuItem
            // 
            productTypeWiseSaleToolStripMenuItem.Name = "productTypeWiseSaleToolStripMenuItem";
            productTypeWiseSaleToolStripMenuItem.Size = new System.Drawing.Size(333, 22);
            productTypeWiseSaleToolStripMenuItem.Text = "Product Type Wise Sale";
            productTypeWiseSaleToolStripMenuItem.Click += productTypeWiseSaleToolStripMenuItem_Click;
            // 
            // specialManagementToolStripMenuItem
            // 
            specialManagementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { settingsControlsToolStripMenuItem, employeeMasterToolStripMenuItem, dBaseImportToolStripMenuItem, stockCorrectionManualToolStripMenuItem, opeingStockCorrectionToolStripMenuItem, thirdPartyToolStripMenuItem, purchaseImportSettingsToolStripMenuItem, debtorCreditorBillVsBookBalanceDiffToolStripMenuItem, toolStripMenuItem11, defineFunctionKeyToolStripMenuItem, thirdPartyDataImportToolStripMenuItem, exportToTallyToolStripMenuItem, userDatabaseToolToolStripMenuItem });
            specialManagementToolStripMenuItem.Name = "specialManagementToolStripMenuItem";
            specialManagementToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            specialManagementToolStripMenuItem.Text = "Special Management";
            // 
            // settingsControlsToolStripMenuItem
            // 
            settingsControlsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { otherEnvironmentSettingToolStripMenuItem1, otherEnvironmentSetting2ToolStripMenuItem, saleBillEntrySettingsToolStripMenuItem1, salePrintingSettingToolStripMenuItem1, applicationSettingsToolStripMenuItem2, serverSettingToolStripMenuItem1, scrollSettingsToolStripMenuItem, whatsAppSettingsToolStripMenuItem, serverSettingsPurchaseFromOtherServerToolStripMenuItem, eInvoiceEWBSetupToolStripMenuItem, serverSettingsSaleFromOtherServerToolStripMenuItem });
            settingsControlsToolStripMenuItem.Name = "settingsControlsToolStripMenuItem";
            settingsControlsToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            settingsControlsToolStripMenuItem.Text = "Settings && Controls";
            settingsControlsToolStripMenuItem.Click += settingsControlsToolStripMenuItem_Click;
            // 
            // otherEnvironmentSettingToolStripMenuItem1
            // 
            otherEnvironmentSettingToolStripMenuItem1.Name = "otherEnvironmentSettingToolStripMenuItem1";
            otherEnvironmentSettingToolStripMenuItem1.Size = new System.Drawing.Size(422, 22);
            otherEnvironmentSettingToolStripMenuItem1.Text = "Other Environment Setting";
            otherEnvironmentSettingToolStripMenuItem1.Click += otherEnvironmentSettingToolStripMenuItem1_Click;
            // 
            // otherEnvironmentSetting2ToolStripMenuItem
            // 
            otherEnvironmentSetting2ToolStripMenuItem.Name = "otherEnvironmentSetting2ToolStripMenuItem";
            otherEnvironmentSetting2ToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            otherEnvironmentSetting2ToolStripMenuItem.Text = "Other Environment Setting-2";
            otherEnvironmentSetting2ToolStripMenuItem.Click += otherEnvironmentSetting2ToolStripMenuItem_Click;
            // 
            // saleBillEntrySettingsToolStripMenuItem1
            // 
            saleBillEntrySettingsToolStripMenuItem1.Name = "saleBillEntrySettingsToolStripMenuItem1";
            saleBillEntrySettingsToolStripMenuItem1.Size = new System.Drawing.Size(422, 22);
            saleBillEntrySettingsToolStripMenuItem1.Text = "Sale Bill Entry Settings";
            saleBillEntrySettingsToolStripMenuItem1.Click += saleBillEntrySettingsToolStripMenuItem1_Click;
            // 
            // salePrintingSettingToolStripMenuItem1
            // 
            salePrintingSettingToolStripMenuItem1.Name = "salePrintingSettingToolStripMenuItem1";
            salePrintingSettingToolStripMenuItem1.Size = new System.Drawing.Size(422, 22);
            salePrintingSettingToolStripMenuItem1.Text = "Sale Printing Setting";
            salePrintingSettingToolStripMenuItem1.Click += salePrintingSettingToolStripMenuItem1_Click;
            // 
            // applicationSettingsToolStripMenuItem2
            // 
            applicationSettingsToolStripMenuItem2.Name = "applicationSettingsToolStripMenuItem2";
            applicationSettingsToolStripMenuItem2.Size = new System.Drawing.Size(422, 22);
            applicationSettingsToolStripMenuItem2.Text = "Application Settings";
            applicationSettingsToolStripMenuItem2.Click += applicationSettingsToolStripMenuItem2_Click;
            // 
            // serverSettingToolStripMenuItem1
            // 
            serverSettingToolStripMenuItem1.Name = "serverSettingToolStripMenuItem1";
            serverSettingToolStripMenuItem1.Size = new System.Drawing.Size(422, 22);
            serverSettingToolStripMenuItem1.Text = "Server Setting";
            serverSettingToolStripMenuItem1.Click += serverSettingToolStripMenuItem1_Click;
            // 
            // scrollSettingsToolStripMenuItem
            // 
            scrollSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { saleProductListToolStripMenuItem1 });
            scrollSettingsToolStripMenuItem.Name = "scrollSettingsToolStripMenuItem";
            scrollSettingsToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            scrollSettingsToolStripMenuItem.Text = "Scroll Settings";
            // 
            // saleProductListToolStripMenuItem1
            // 
            saleProductListToolStripMenuItem1.Name = "saleProductListToolStripMenuItem1";
            saleProductListToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            saleProductListToolStripMenuItem1.Text = "Sale Product List";
            saleProductListToolStripMenuItem1.Click += saleProductListToolStripMenuItem1_Click;
            // 
            // whatsAppSettingsToolStripMenuItem
            // 
            whatsAppSettingsToolStripMenuItem.Name = "whatsAppSettingsToolStripMenuItem";
            whatsAppSettingsToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            whatsAppSettingsToolStripMenuItem.Text = "WhatsApp Settings";
            whatsAppSettingsToolStripMenuItem.Click += whatsAppSettingsToolStripMenuItem_Click;
            // 
            // serverSettingsPurchaseFromOtherServerToolStripMenuItem
            // 
            serverSettingsPurchaseFromOtherServerToolStripMenuItem.Name = "serverSettingsPurchaseFromOtherServerToolStripMenuItem";
            serverSettingsPurchaseFromOtherServerToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            serverSettingsPurchaseFromOtherServerToolStripMenuItem.Text = "Server Settings (Purchase From Other Server)";
            serverSettingsPurchaseFromOtherServerToolStripMenuItem.Click += serverSettingsPurchaseFromOtherServerToolStripMenuItem_Click;
            // 
            // eInvoiceEWBSetupToolStripMenuItem
            // 
            eInvoiceEWBSetupToolStripMenuItem.Name = "eInvoiceEWBSetupToolStripMenuItem";
            eInvoiceEWBSetupToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            eInvoiceEWBSetupToolStripMenuItem.Text = "e-Invoice/EWB Setup";
            eInvoiceEWBSetupToolStripMenuItem.Click += eInvoiceEWBSetupToolStripMenuItem_Click;
            // 
            // employeeMasterToolStripMenuItem
            // 
            employeeMasterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { employeeMasterToolStripMenuItem1, passwordManagmentToolStripMenuItem, userWiseMenuToolStripMenuItem, changePasswordToolStripMenuItem });
            employeeMasterToolStripMenuItem.Name = "employeeMasterToolStripMenuItem";
            employeeMasterToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            employeeMasterToolStripMenuItem.Text = "User && Control";
            employeeMasterToolStripMenuItem.Click += employeeMasterToolStripMenuItem_Click;
            // 
            // employeeMasterToolStripMenuItem1
            // 
            employeeMasterToolStripMenuItem1.Name = "employeeMasterToolStripMenuItem1";
            employeeMasterToolStripMenuItem1.Size = new System.Drawing.Size(301, 22);
            employeeMasterToolStripMenuItem1.Text = "User Master";
            employeeMasterToolStripMenuItem1.Click += employeeMasterToolStripMenuItem1_Click;
            // 
            // passwordManagmentToolStripMenuItem
            // 
            passwordManagmentToolStripMenuItem.Name = "passwordManagmentToolStripMenuItem";
            passwordManagmentToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            passwordManagmentToolStripMenuItem.Text = "Password Managment";
            passwordManagmentToolStripMenuItem.Click += passwordManagmentToolStripMenuItem_Click;
            // 
            // userWiseMenuToolStripMenuItem
            // 
            userWiseMenuToolStripMenuItem.Name = "userWiseMenuToolStripMenuItem";
            userWiseMenuToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            userWiseMenuToolStripMenuItem.Text = "User-Wise Menu Configuration";
            userWiseMenuToolStripMenuItem.Click += userWiseMenuToolStripMenuItem_Click;
            // 
            // changePasswordToolStripMenuItem
            // 
            changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            changePasswordToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            changePasswordToolStripMenuItem.Text = "Change Password";
            changePasswordToolStripMenuItem.Click += changePasswordToolStripMenuItem_Click;
            // 
            // dBaseImportToolStripMenuItem
            // 
            dBaseImportToolStripMenuItem.Name = "dBaseImportToolStripMenuItem";
            dBaseImportToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            dBaseImportToolStripMenuItem.Text = "dBase Import";
            dBaseImportToolStripMenuItem.Click += dBaseImportToolStripMenuItem_Click;
            // 
            // stockCorrectionManualToolStripMenuItem
            // 
            stockCorrectionManualToolStripMenuItem.Name = "stockCorrectionManualToolStripMenuItem";
            stockCorrectionManualToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            stockCorrectionManualToolStripMenuItem.Text = "Stock Correction Manual";
            stockCorrectionManualToolStripMenuItem.Click += stockCorrectionManualToolStripMenuItem_Click;
            // 
            // opeingStockCorrectionToolStripMenuItem
            // 
            opeingStockCorrectionToolStripMenuItem.Name = "opeingStockCorrectionToolStripMenuItem";
            opeingStockCorrectionToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            opeingStockCorrectionToolStripMenuItem.Text = "Opeing Stock Correction";
            opeingStockCorrectionToolStripMenuItem.Click += opeingStockCorrectionToolStripMenuItem_Click;
            // 
            // thirdPartyToolStripMenuItem
            // 
            thirdPartyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { aIOCDToolStripMenuItem, beltaNorToolStripMenuItem, retailioToolStripMenuItem, pharmaRackToolStripMenuItem });
            thirdPartyToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            thirdPartyToolStripMenuItem.Name = "thirdPartyToolStripMenuItem";
            thirdPartyToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            thirdPartyToolStripMenuItem.Text = "Third Party ";
            // 
            // aIOCDToolStripMenuItem
            // 
            aIOCDToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            aIOCDToolStripMenuItem.Name = "aIOCDToolStripMenuItem";
            aIOCDToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            aIOCDToolStripMenuItem.Text = "AIOCD MTD";
            aIOCDToolStripMenuItem.Click += aIOCDToolStripMenuItem_Click;
            // 
            // beltaNorToolStripMenuItem
            // 
            beltaNorToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            beltaNorToolStripMenuItem.Name = "beltaNorToolStripMenuItem";
            beltaNorToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            beltaNorToolStripMenuItem.Text = "IMS iDEA";
            beltaNorToolStripMenuItem.Click += beltaNorToolStripMenuItem_Click;
            // 
            // retailioToolStripMenuItem
            // 
            retailioToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { applicationSettingToolStripMenuItem, orderListToolStripMenuItem, orderStatusUpdateToolStripMenuItem, blockRetailerToolStripMenuItem, blockProductToolStripMenuItem, salesmanAsToolStripMenuItem });
            retailioToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            retailioToolStripMenuItem.Name = "retailioToolStripMenuItem";
            retailioToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            retailioToolStripMenuItem.Text = "Retailio";
            // 
            // applicationSettingToolStripMenuItem
            // 
            applicationSettingToolStripMenuItem.Name = "applicationSettingToolStripMenuItem";
            applicationSettingToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            applicationSettingToolStripMenuItem.Text = "Application Setting";
            applicationSettingToolStripMenuItem.Click += applicationSettingToolStripMenuItem_Click;
            // 
            // orderListToolStripMenuItem
            // 
            orderListToolStripMenuItem.Name = "orderListToolStripMenuItem";
            orderListToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            orderListToolStripMenuItem.Text = "Order List";
            orderListToolStripMenuItem.Click += orderListToolStripMenuItem_Click;
            // 
            // orderStatusUpdateToolStripMenuItem
            // 
            orderStatusUpdateToolStripMenuItem.Name = "orderStatusUpdateToolStripMenuItem";
            orderStatusUpdateToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            orderStatusUpdateToolStripMenuItem.Text = "Order Status Update";
            orderStatusUpdateToolStripMenuItem.Click += orderStatusUpdateToolStripMenuItem_Click;
            // 
            // blockRetailerToolStripMenuItem
            // 
            blockRetailerToolStripMenuItem.Name = "blockRetailerToolStripMenuItem";
            blockRetailerToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            blockRetailerToolStripMenuItem.Text = "Block Retailer";
            blockRetailerToolStripMenuItem.Click += blockRetailerToolStripMenuItem_Click;
            // 
            // blockProductToolStripMenuItem
            // 
            blockProductToolStripMenuItem.Name = "blockProductToolStripMenuItem";
            blockProductToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            blockProductToolStripMenuItem.Text = "Block Product";
            blockProductToolStripMenuItem.Click += blockProductToolStripMenuItem_Click;
            // 
            // salesmanAsToolStripMenuItem
            // 
            salesmanAsToolStripMenuItem.Name = "salesmanAsToolStripMenuItem";
            salesmanAsToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            salesmanAsToolStripMenuItem.Text = "Salesman Assign";
            salesmanAsToolStripMenuItem.Click += salesmanAsToolStripMenuItem_Click;
            // 
            // pharmaRackToolStripMenuItem
            // 
            pharmaRackToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { applicationSettingsToolStripMenuItem1 });
            pharmaRackToolStripMenuItem.Name = "pharmaRackToolStripMenuItem";
            pharmaRackToolStripMenuItem.ShowShortcutKeys = false;
            pharmaRackToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            pharmaRackToolStripMenuItem.Text = "Pharmarack";
            // 
            // applicationSettingsToolStripMenuItem1
            // 
            applicationSettingsToolStripMenuItem1.Name = "applicationSettingsToolStripMenuItem1";
            applicationSettingsToolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            applicationSettingsToolStripMenuItem1.Text = "Application Settings";
            applicationSettingsToolStripMenuItem1.Click += applicationSettingsToolStripMenuItem1_Click;
            // 
            // purchaseImportSettingsToolStripMenuItem
            // 
            purchaseImportSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { purchaseImportSettingsToolStripMenuItem1, uploadSaleDataToolStripMenuItem, invoiceAginstYouOnNetToolStripMenuItem });
            purchaseImportSettingsToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            purchaseImportSettingsToolStripMenuItem.Name = "purchaseImportSettingsToolStripMenuItem";
            purchaseImportSettingsToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            purchaseImportSettingsToolStripMenuItem.Text = "Purchase Import";
            purchaseImportSettingsToolStripMenuItem.Click += purchaseImportSettingsToolStripMenuItem_Click;
            // 
            // purchaseImportSettingsToolStripMenuItem1
            // 
            purchaseImportSettingsToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchaseImportSettingsToolStripMenuItem1.Name = "purchaseImportSettingsToolStripMenuItem1";
            purchaseImportSettingsToolStripMenuItem1.Size = new System.Drawing.Size(264, 22);
            purchaseImportSettingsToolStripMenuItem1.Text = "Purchase Import Settings";
            purchaseImportSettingsToolStripMenuItem1.Click += purchaseImportSettingsToolStripMenuItem1_Click;
            // 
            // uploadSaleDataToolStripMenuItem
            // 
            uploadSaleDataToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            uploadSaleDataToolStripMenuItem.Name = "uploadSaleDataToolStripMenuItem";
            uploadSaleDataToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            uploadSaleDataToolStripMenuItem.Text = "Upload Sale Data";
            uploadSaleDataToolStripMenuItem.Click += uploadSaleDataToolStripMenuItem_Click;
            // 
            // invoiceAginstYouOnNetToolStripMenuItem
            // 
            invoiceAginstYouOnNetToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            invoiceAginstYouOnNetToolStripMenuItem.Name = "invoiceAginstYouOnNetToolStripMenuItem";
            invoiceAginstYouOnNetToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            invoiceAginstYouOnNetToolStripMenuItem.Text = "Invoice Against MeOnNet";
            invoiceAginstYouOnNetToolStripMenuItem.Click += invoiceAginstYouOnNetToolStripMenuItem_Click;
            // 
            // debtorCreditorBillVsBookBalanceDiffToolStripMenuItem
            // 
            debtorCreditorBillVsBookBalanceDiffToolStripMenuItem.Name = "debtorCreditorBillVsBookBalanceDiffToolStripMenuItem";
            debtorCreditorBillVsBookBalanceDiffToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            debtorCreditorBillVsBookBalanceDiffToolStripMenuItem.Text = "Debtor/Creditor Bill Vs Book Balance Diff.";
            debtorCreditorBillVsBookBalanceDiffToolStripMenuItem.Click += debtorCreditorBillVsBookBalanceDiffToolStripMenuItem_Click;
            // 
            // toolStripMenuItem11
            // 
            toolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { balanceTransferToNextYearToolStripMenuItem, debtorsBreakageExpiryTransferToolStripMenuItem1, pendingPurchaseTransferToolStripMenuItem, creditorPendingInvoiceTransferToolStripMenuItem, debtorPendingInvoiceTransferToolStripMenuItem, genralLedgerBalanceTransferToolStripMenuItem });
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            toolStripMenuItem11.Size = new System.Drawing.Size(380, 22);
            toolStripMenuItem11.Text = "Year Transfer";
            // 
            // balanceTransferToNextYearToolStripMenuItem
            // 
            balanceTransferToNextYearToolStripMenuItem.Name = "balanceTransferToNextYearToolStripMenuItem";
            balanceTransferToNextYearToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            balanceTransferToNextYearToolStripMenuItem.Text = "Balance Transfer To Next Year";
            balanceTransferToNextYearToolStripMenuItem.Click += balanceTransferToNextYearToolStripMenuItem_Click;
            // 
            // debtorsBreakageExpiryTransferToolStripMenuItem1
            // 
            debtorsBreakageExpiryTransferToolStripMenuItem1.Name = "debtorsBreakageExpiryTransferToolStripMenuItem1";
            debtorsBreakageExpiryTransferToolStripMenuItem1.Size = new System.Drawing.Size(327, 22);
            debtorsBreakageExpiryTransferToolStripMenuItem1.Text = "Debtors Breakage/Expiry Transfer";
            debtorsBreakageExpiryTransferToolStripMenuItem1.Click += debtorsBreakageExpiryTransferToolStripMenuItem1_Click;
            // 
            // pendingPurchaseTransferToolStripMenuItem
            // 
            pendingPurchaseTransferToolStripMenuItem.Name = "pendingPurchaseTransferToolStripMenuItem";
            pendingPurchaseTransferToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            pendingPurchaseTransferToolStripMenuItem.Text = "Pending Purchase Transfer";
            pendingPurchaseTransferToolStripMenuItem.Click += pendingPurchaseTransferToolStripMenuItem_Click;
            // 
            // creditorPendingInvoiceTransferToolStripMenuItem
            // 
            creditorPendingInvoiceTransferToolStripMenuItem.Name = "creditorPendingInvoiceTransferToolStripMenuItem";
            creditorPendingInvoiceTransferToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            creditorPendingInvoiceTransferToolStripMenuItem.Text = "Creditor Pending Invoice Transfer";
            creditorPendingInvoiceTransferToolStripMenuItem.Click += creditorPendingInvoiceTransferToolStripMenuItem_Click;
            // 
            // debtorPendingInvoiceTransferToolStripMenuItem
            // 
            debtorPendingInvoiceTransferToolStripMenuItem.Name = "debtorPendingInvoiceTransferToolStripMenuItem";
            debtorPendingInvoiceTransferToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            debtorPendingInvoiceTransferToolStripMenuItem.Text = "Debtor Pending Invoice Transfer";
            debtorPendingInvoiceTransferToolStripMenuItem.Click += debtorPendingInvoiceTransferToolStripMenuItem_Click;
            // 
            // genralLedgerBalanceTransferToolStripMenuItem
            // 
            genralLedgerBalanceTransferToolStripMenuItem.Name = "genralLedgerBalanceTransferToolStripMenuItem";
            genralLedgerBalanceTransferToolStripMenuItem.Size = new System.Drawing.Size(327, 22);
            genralLedgerBalanceTransferToolStripMenuItem.Text = "Genral Ledger Balance Transfer";
            genralLedgerBalanceTransferToolStripMenuItem.Click += genralLedgerBalanceTransferToolStripMenuItem_Click;
            // 
            // defineFunctionKeyToolStripMenuItem
            // 
            defineFunctionKeyToolStripMenuItem.Name = "defineFunctionKeyToolStripMenuItem";
            defineFunctionKeyToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            defineFunctionKeyToolStripMenuItem.Text = "Define Function Key";
            defineFunctionKeyToolStripMenuItem.Click += defineFunctionKeyToolStripMenuItem_Click;
            // 
            // thirdPartyDataImportToolStripMenuItem
            // 
            thirdPartyDataImportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { margToolStripMenuItem, vyaparToolStripMenuItem, cPSVBToolStripMenuItem, eCommarceToolStripMenuItem, otherToolStripMenuItem });
            thirdPartyDataImportToolStripMenuItem.Name = "thirdPartyDataImportToolStripMenuItem";
            thirdPartyDataImportToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            thirdPartyDataImportToolStripMenuItem.Text = "Third Party Data Import";
            thirdPartyDataImportToolStripMenuItem.Click += thirdPartyDataImportToolStripMenuItem_Click;
            // 
            // margToolStripMenuItem
            // 
            margToolStripMenuItem.Name = "margToolStripMenuItem";
            margToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            margToolStripMenuItem.Text = "Marg";
            margToolStripMenuItem.Click += margToolStripMenuItem_Click;
            // 
            // vyaparToolStripMenuItem
            // 
            vyaparToolStripMenuItem.Name = "vyaparToolStripMenuItem";
            vyaparToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            vyaparToolStripMenuItem.Text = "Vyapar";
            vyaparToolStripMenuItem.Click += vyaparToolStripMenuItem_Click;
            // 
            // cPSVBToolStripMenuItem
            // 
            cPSVBToolStripMenuItem.Name = "cPSVBToolStripMenuItem";
            cPSVBToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            cPSVBToolStripMenuItem.Text = "RENDAREN VB";
            cPSVBToolStripMenuItem.Click += cPSVBToolStripMenuItem_Click;
            // 
            // eCommarceToolStripMenuItem
            // 
            eCommarceToolStripMenuItem.Name = "eCommarceToolStripMenuItem";
            eCommarceToolStripMenuItem.ShowShortcutKeys = false;
            eCommarceToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            eCommarceToolStripMenuItem.Text = "E-commerce";
            eCommarceToolStripMenuItem.Click += eCommarceToolStripMenuItem_Click;
            // 
            // otherToolStripMenuItem
            // 
            otherToolStripMenuItem.Name = "otherToolStripMenuItem";
            otherToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            otherToolStripMenuItem.Text = "Other";
            otherToolStripMenuItem.Click += otherToolStripMenuItem_Click;
            // 
            // exportToTallyToolStripMenuItem
            // 
            exportToTallyToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            exportToTallyToolStripMenuItem.Name = "exportToTallyToolStripMenuItem";
            exportToTallyToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            exportToTallyToolStripMenuItem.Text = "Export To Tally";
            exportToTallyToolStripMenuItem.Click += exportToTallyToolStripMenuItem_Click;
            // 
            // userDatabaseToolToolStripMenuItem
            // 
            userDatabaseToolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { alterProductCompanyToolStripMenuItem, alterProductCompanyByOldCodeToolStripMenuItem, pINCodeListImportToolStripMenuItem, stockCorrectionToolStripMenuItem, partyMasterReplaceToolStripMenuItem, hSNToolStripMenuItem, purchaseToolStripMenuItem1, updateBlankProductCompanyInProductMasterFileToolStripMenuItem1, sALTListImportToolStripMenuItem, unsalebleGoodsReturnPartyUpdateToolStripMenuItem });
            userDatabaseToolToolStripMenuItem.Name = "userDatabaseToolToolStripMenuItem";
            userDatabaseToolToolStripMenuItem.Size = new System.Drawing.Size(380, 22);
            userDatabaseToolToolStripMenuItem.Text = "User Database Tool";
            // 
            // alterProductCompanyToolStripMenuItem
            // 
            alterProductCompanyToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            alterProductCompanyToolStripMenuItem.Name = "alterProductCompanyToolStripMenuItem";
            alterProductCompanyToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            alterProductCompanyToolStripMenuItem.Text = "Alter Product Company";
            alterProductCompanyToolStripMenuItem.Click += alterProductCompanyToolStripMenuItem_Click;
            // 
            // alterProductCompanyByOldCodeToolStripMenuItem
            // 
            alterProductCompanyByOldCodeToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9F);
            alterProductCompanyByOldCodeToolStripMenuItem.Name = "alterProductCompanyByOldCodeToolStripMenuItem";
            alterProductCompanyByOldCodeToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            alterProductCompanyByOldCodeToolStripMenuItem.Text = "Alter Product Company By Old Code";
            alterProductCompanyByOldCodeToolStripMenuItem.Click += alterProductCompanyByOldCodeToolStripMenuItem_Click;
            // 
            // pINCodeListImportToolStripMenuItem
            // 
            pINCodeListImportToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            pINCodeListImportToolStripMenuItem.Name = "pINCodeListImportToolStripMenuItem";
            pINCodeListImportToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            pINCodeListImportToolStripMenuItem.Text = "PIN Code List Import";
            pINCodeListImportToolStripMenuItem.Click += pINCodeListImportToolStripMenuItem_Click;
            // 
            // stockCorrectionToolStripMenuItem
            // 
            stockCorrectionToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F);
            stockCorrectionToolStripMenuItem.Name = "stockCorrectionToolStripMenuItem";
            stockCorrectionToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            stockCorrectionToolStripMenuItem.Text = "Stock Correction";
            stockCorrectionToolStripMenuItem.Click += stockCorrectionToolStripMenuItem_Click_1;
            // 
            // partyMasterReplaceToolStripMenuItem
            // 
            partyMasterReplaceToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            partyMasterReplaceToolStripMenuItem.Name = "partyMasterReplaceToolStripMenuItem";
            partyMasterReplaceToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            partyMasterReplaceToolStripMenuItem.Text = "Party Master Replace";
            partyMasterReplaceToolStripMenuItem.Click += partyMasterReplaceToolStripMenuItem_Click;
            // 
            // hSNToolStripMenuItem
            // 
            hSNToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { hSNListImportToolStripMenuItem1, hSNReplaceToolStripMenuItem1, purchaseHSNUpdateToolStripMenuItem1, saleHSNUpdateToolStripMenuItem1, saleBlankHSNListUpdateToolStripMenuItem1, goodsReturnHSNUpdateToolStripMenuItem });
            hSNToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            hSNToolStripMenuItem.Name = "hSNToolStripMenuItem";
            hSNToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            hSNToolStripMenuItem.Text = "HSN";
            // 
            // hSNListImportToolStripMenuItem1
            // 
            hSNListImportToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            hSNListImportToolStripMenuItem1.Name = "hSNListImportToolStripMenuItem1";
            hSNListImportToolStripMenuItem1.Size = new System.Drawing.Size(256, 22);
            hSNListImportToolStripMenuItem1.Text = "HSN List Import";
            hSNListImportToolStripMenuItem1.Click += hSNListImportToolStripMenuItem1_Click;
            // 
            // hSNReplaceToolStripMenuItem1
            // 
            hSNReplaceToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            hSNReplaceToolStripMenuItem1.Name = "hSNReplaceToolStripMenuItem1";
            hSNReplaceToolStripMenuItem1.Size = new System.Drawing.Size(256, 22);
            hSNReplaceToolStripMenuItem1.Text = "HSN Replace";
            hSNReplaceToolStripMenuItem1.Click += hSNReplaceToolStripMenuItem1_Click;
            // 
            // purchaseHSNUpdateToolStripMenuItem1
            // 
            purchaseHSNUpdateToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchaseHSNUpdateToolStripMenuItem1.Name = "purchaseHSNUpdateToolStripMenuItem1";
            purchaseHSNUpdateToolStripMenuItem1.Size = new System.Drawing.Size(256, 22);
            purchaseHSNUpdateToolStripMenuItem1.Text = "Purchase HSN Update";
            purchaseHSNUpdateToolStripMenuItem1.Click += purchaseHSNUpdateToolStripMenuItem1_Click;
            // 
            // saleHSNUpdateToolStripMenuItem1
            // 
            saleHSNUpdateToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            saleHSNUpdateToolStripMenuItem1.Name = "saleHSNUpdateToolStripMenuItem1";
            saleHSNUpdateToolStripMenuItem1.Size = new System.Drawing.Size(256, 22);
            saleHSNUpdateToolStripMenuItem1.Text = "Sale HSN Update";
            saleHSNUpdateToolStripMenuItem1.Click += saleHSNUpdateToolStripMenuItem1_Click;
            // 
            // saleBlankHSNListUpdateToolStripMenuItem1
            // 
            saleBlankHSNListUpdateToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            saleBlankHSNListUpdateToolStripMenuItem1.Name = "saleBlankHSNListUpdateToolStripMenuItem1";
            saleBlankHSNListUpdateToolStripMenuItem1.Size = new System.Drawing.Size(256, 22);
            saleBlankHSNListUpdateToolStripMenuItem1.Text = "Sale Blank HSN List/Update";
            saleBlankHSNListUpdateToolStripMenuItem1.Click += saleBlankHSNListUpdateToolStripMenuItem1_Click;
            // 
            // goodsReturnHSNUpdateToolStripMenuItem
            // 
            goodsReturnHSNUpdateToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            goodsReturnHSNUpdateToolStripMenuItem.Name = "goodsReturnHSNUpdateToolStripMenuItem";
            goodsReturnHSNUpdateToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            goodsReturnHSNUpdateToolStripMenuItem.Text = "Goods Return HSN Update";
            goodsReturnHSNUpdateToolStripMenuItem.Click += goodsReturnHSNUpdateToolStripMenuItem_Click;
            // 
            // purchaseToolStripMenuItem1
            // 
            purchaseToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { purchaseDistributionRateUpdateToolStripMenuItem1, updateBlankProductCompanyInPurchaseFileToolStripMenuItem1, purchaseWrongExpiryCorrectonToolStripMenuItem1, purchaseFirmChangeToolStripMenuItem1, purchasePackingUpdateToolStripMenuItem1, purchaseVsProductMasterCompanyMismatchToolStripMenuItem, purchToolStripMenuItem });
            purchaseToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            purchaseToolStripMenuItem1.Name = "purchaseToolStripMenuItem1";
            purchaseToolStripMenuItem1.Size = new System.Drawing.Size(415, 22);
            purchaseToolStripMenuItem1.Text = "Purchase";
            // 
            // purchaseDistributionRateUpdateToolStripMenuItem1
            // 
            purchaseDistributionRateUpdateToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchaseDistributionRateUpdateToolStripMenuItem1.Name = "purchaseDistributionRateUpdateToolStripMenuItem1";
            purchaseDistributionRateUpdateToolStripMenuItem1.Size = new System.Drawing.Size(395, 22);
            purchaseDistributionRateUpdateToolStripMenuItem1.Text = "Purchase Distribution Rate Update";
            purchaseDistributionRateUpdateToolStripMenuItem1.Click += purchaseDistributionRateUpdateToolStripMenuItem1_Click;
            // 
            // updateBlankProductCompanyInPurchaseFileToolStripMenuItem1
            // 
            updateBlankProductCompanyInPurchaseFileToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            updateBlankProductCompanyInPurchaseFileToolStripMenuItem1.Name = "updateBlankProductCompanyInPurchaseFileToolStripMenuItem1";
            updateBlankProductCompanyInPurchaseFileToolStripMenuItem1.Size = new System.Drawing.Size(395, 22);
            updateBlankProductCompanyInPurchaseFileToolStripMenuItem1.Text = "Update Blank Product Company In Purchase File";
            updateBlankProductCompanyInPurchaseFileToolStripMenuItem1.Click += updateBlankProductCompanyInPurchaseFileToolStripMenuItem1_Click;
            // 
            // purchaseWrongExpiryCorrectonToolStripMenuItem1
            // 
            purchaseWrongExpiryCorrectonToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchaseWrongExpiryCorrectonToolStripMenuItem1.Name = "purchaseWrongExpiryCorrectonToolStripMenuItem1";
            purchaseWrongExpiryCorrectonToolStripMenuItem1.Size = new System.Drawing.Size(395, 22);
            purchaseWrongExpiryCorrectonToolStripMenuItem1.Text = "Purchase Wrong Expiry Correcton";
            purchaseWrongExpiryCorrectonToolStripMenuItem1.Click += purchaseWrongExpiryCorrectonToolStripMenuItem1_Click;
            // 
            // purchaseFirmChangeToolStripMenuItem1
            // 
            purchaseFirmChangeToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchaseFirmChangeToolStripMenuItem1.Name = "purchaseFirmChangeToolStripMenuItem1";
            purchaseFirmChangeToolStripMenuItem1.Size = new System.Drawing.Size(395, 22);
            purchaseFirmChangeToolStripMenuItem1.Text = "Purchase Firm Change";
            purchaseFirmChangeToolStripMenuItem1.Click += purchaseFirmChangeToolStripMenuItem1_Click;
            // 
            // purchasePackingUpdateToolStripMenuItem1
            // 
            purchasePackingUpdateToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchasePackingUpdateToolStripMenuItem1.Name = "purchasePackingUpdateToolStripMenuItem1";
            purchasePackingUpdateToolStripMenuItem1.Size = new System.Drawing.Size(395, 22);
            purchasePackingUpdateToolStripMenuItem1.Text = "Purchase Packing Update";
            purchasePackingUpdateToolStripMenuItem1.Click += purchasePackingUpdateToolStripMenuItem1_Click;
            // 
            // purchaseVsProductMasterCompanyMismatchToolStripMenuItem
            // 
            purchaseVsProductMasterCompanyMismatchToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchaseVsProductMasterCompanyMismatchToolStripMenuItem.Name = "purchaseVsProductMasterCompanyMismatchToolStripMenuItem";
            purchaseVsProductMasterCompanyMismatchToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            purchaseVsProductMasterCompanyMismatchToolStripMenuItem.Text = "Purchase Vs Product Master Company Mismatch";
            purchaseVsProductMasterCompanyMismatchToolStripMenuItem.Click += purchaseVsProductMasterCompanyMismatchToolStripMenuItem_Click;
            // 
            // purchToolStripMenuItem
            // 
            purchToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            purchToolStripMenuItem.Name = "purchToolStripMenuItem";
            purchToolStripMenuItem.Size = new System.Drawing.Size(395, 22);
            purchToolStripMenuItem.Text = "Purchase Wrong Company";
            purchToolStripMenuItem.Click += purchToolStripMenuItem_Click;
            // 
            // updateBlankProductCompanyInProductMasterFileToolStripMenuItem1
            // 
            updateBlankProductCompanyInProductMasterFileToolStripMenuItem1.Font = new System.Drawing.Font("Verdana", 9F);
            updateBlankProductCompanyInProductMasterFileToolStripMenuItem1.Name = "updateBlankProductCompanyInProductMasterFileToolStripMenuItem1";
            updateBlankProductCompanyInProductMasterFileToolStripMenuItem1.Size = new System.Drawing.Size(415, 22);
            updateBlankProductCompanyInProductMasterFileToolStripMenuItem1.Text = "Update Blank Product Company In Product Master File";
            updateBlankProductCompanyInProductMasterFileToolStripMenuItem1.Click += updateBlankProductCompanyInProductMasterFileToolStripMenuItem1_Click;
            // 
            // sALTListImportToolStripMenuItem
            // 
            sALTListImportToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            sALTListImportToolStripMenuItem.Name = "sALTListImportToolStripMenuItem";
            sALTListImportToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            sALTListImportToolStripMenuItem.Text = "SALT List Import";
            sALTListImportToolStripMenuItem.Click += sALTListImportToolStripMenuItem_Click;
            // 
            // unsalebleGoodsReturnPartyUpdateToolStripMenuItem
            // 
            unsalebleGoodsReturnPartyUpdateToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            unsalebleGoodsReturnPartyUpdateToolStripMenuItem.Name = "unsalebleGoodsReturnPartyUpdateToolStripMenuItem";
            unsalebleGoodsReturnPartyUpdateToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            unsalebleGoodsReturnPartyUpdateToolStripMenuItem.Text = "Unsaleble Goods Return- Party Update";
            unsalebleGoodsReturnPartyUpdateToolStripMenuItem.Click += unsalebleGoodsReturnPartyUpdateToolStripMenuItem_Click;
            // 
            // gSTReportsToolStripMenuItem
            // 
            gSTReportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { gSTR1ToolStripMenuItem, gSTR2ToolStripMenuItem, inputRegisterToolStripMenuItem, hSNWiseSummarySaleToolStripMenuItem, gSTRateHSNSaleSummaryToolStripMenuItem, toolStripSeparator37, eInvoiceToolStripMenuItem, toolStripSeparator36, eWayBillToolStripMenuItem, eWayBillToolStripMenuItem1, toolStripSeparator38, gSTR2BMachingPurchaseRegisterToolStripMenuItem });
            gSTReportsToolStripMenuItem.Name = "gSTReportsToolStripMenuItem";
            gSTReportsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            gSTReportsToolStripMenuItem.Text = "GST Reports";
            // 
            // gSTR1ToolStripMenuItem
            // 
            gSTR1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newVersion322ToolStripMenuItem, oldVersion321ToolStripMenuItem });
            gSTR1ToolStripMenuItem.Name = "gSTR1ToolStripMenuItem";
            gSTR1ToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            gSTR1ToolStripMenuItem.Text = "GSTR 1";
            gSTR1ToolStripMenuItem.Click += gSTR1ToolStripMenuItem_Click;
            // 
            // newVersion322ToolStripMenuItem
            // 
            newVersion322ToolStripMenuItem.Name = "newVersion322ToolStripMenuItem";
            newVersion322ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            newVersion322ToolStripMenuItem.Text = "New Version 3.2.2";
            newVersion322ToolStripMenuItem.Click += newVersion322ToolStripMenuItem_Click;
            // 
            // oldVersion321ToolStripMenuItem
            // 
            oldVersion321ToolStripMenuItem.Name = "oldVersion321ToolStripMenuItem";
            oldVersion321ToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            oldVersion321ToolStripMenuItem.Text = "Old Version 3.2.1";
            oldVersion321ToolStripMenuItem.Click += oldVersion321ToolStripMenuItem_Click;
            // 
            // gSTR2ToolStripMenuItem
            // 
            gSTR2ToolStripMenuItem.Name = "gSTR2ToolStripMenuItem";
            gSTR2ToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            gSTR2ToolStripMenuItem.Text = "GSTR 2";
            gSTR2ToolStripMenuItem.Click += gSTR2ToolStripMenuItem_Click;
            // 
            // inputRegisterToolStripMenuItem
            // 
            inputRegisterToolStripMenuItem.Name = "inputRegisterToolStripMenuItem";
            inputRegisterToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            inputRegisterToolStripMenuItem.Text = "Input Register";
            inputRegisterToolStripMenuItem.Click += inputRegisterToolStripMenuItem_Click;
            // 
            // hSNWiseSummarySaleToolStripMenuItem
            // 
            hSNWiseSummarySaleToolStripMenuItem.Name = "hSNWiseSummarySaleToolStripMenuItem";
            hSNWiseSummarySaleToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            hSNWiseSummarySaleToolStripMenuItem.Text = "HSN Wise Summary Sale";
            hSNWiseSummarySaleToolStripMenuItem.Click += hSNWiseSummarySaleToolStripMenuItem_Click;
            // 
            // gSTRateHSNSaleSummaryToolStripMenuItem
            // 
            gSTRateHSNSaleSummaryToolStripMenuItem.Name = "gSTRateHSNSaleSummaryToolStripMenuItem";
            gSTRateHSNSaleSummaryToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            gSTRateHSNSaleSummaryToolStripMenuItem.Text = "GST Rate, HSN Sale Summary";
            gSTRateHSNSaleSummaryToolStripMenuItem.Click += gSTRateHSNSaleSummaryToolStripMenuItem_Click;
            // 
            // toolStripSeparator37
            // 
            toolStripSeparator37.Name = "toolStripSeparator37";
            toolStripSeparator37.Size = new System.Drawing.Size(342, 6);
            // 
            // eInvoiceToolStripMenuItem
            // 
            eInvoiceToolStripMenuItem.Name = "eInvoiceToolStripMenuItem";
            eInvoiceToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            eInvoiceToolStripMenuItem.Text = "e-Invoice";
            eInvoiceToolStripMenuItem.Click += eInvoiceToolStripMenuItem_Click;
            // 
            // toolStripSeparator36
            // 
            toolStripSeparator36.Name = "toolStripSeparator36";
            toolStripSeparator36.Size = new System.Drawing.Size(342, 6);
            // 
            // eWayBillToolStripMenuItem
            // 
            eWayBillToolStripMenuItem.Name = "eWayBillToolStripMenuItem";
            eWayBillToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            eWayBillToolStripMenuItem.Text = "e-Way Bill Summary Print";
            eWayBillToolStripMenuItem.Click += eWayBillToolStripMenuItem_Click;
            // 
            // eWayBillToolStripMenuItem1
            // 
            eWayBillToolStripMenuItem1.Name = "eWayBillToolStripMenuItem1";
            eWayBillToolStripMenuItem1.Size = new System.Drawing.Size(345, 22);
            eWayBillToolStripMenuItem1.Text = "e-Way Bill";
            eWayBillToolStripMenuItem1.Click += eWayBillToolStripMenuItem1_Click;
            // 
            // toolStripSeparator38
            // 
            toolStripSeparator38.Name = "toolStripSeparator38";
            toolStripSeparator38.Size = new System.Drawing.Size(342, 6);
            // 
            // gSTR2BMachingPurchaseRegisterToolStripMenuItem
            // 
            gSTR2BMachingPurchaseRegisterToolStripMenuItem.Name = "gSTR2BMachingPurchaseRegisterToolStripMenuItem";
            gSTR2BMachingPurchaseRegisterToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            gSTR2BMachingPurchaseRegisterToolStripMenuItem.Text = "GSTR2B Matching Purchase Register";
            gSTR2BMachingPurchaseRegisterToolStripMenuItem.Click += gSTR2BMachingPurchaseRegisterToolStripMenuItem_Click;
            // 
            // listToolStripMenuItem
            // 
            listToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ledgerBookDetailsToolStripMenuItem, writeToLedgerToolStripMenuItem, partyOutstandingListToolStripMenuItem, sundryDebtorCreditorListToolStripMenuItem });
            listToolStripMenuItem.Name = "listToolStripMenuItem";
            listToolStripMenuItem.Size = new System.Drawing.Size(45, 22);
            listToolStripMenuItem.Text = "List";
            // 
            // ledgerBookDetailsToolStripMenuItem
            // 
            ledgerBookDetailsToolStripMenuItem.Name = "ledgerBookDetailsToolStripMenuItem";
            ledgerBookDetailsToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            ledgerBookDetailsToolStripMenuItem.Text = "Ledger Book Details";
            ledgerBookDetailsToolStripMenuItem.Click += ledgerBookDetailsToolStripMenuItem_Click;
            // 
            // writeToLedgerToolStripMenuItem
            // 
            writeToLedgerToolStripMenuItem.Name = "writeToLedgerToolStripMenuItem";
            writeToLedgerToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            writeToLedgerToolStripMenuItem.Text = "Write To Ledger";
            writeToLedgerToolStripMenuItem.Click += writeToLedgerToolStripMenuItem_Click;
            // 
            // partyOutstandingListToolStripMenuItem
            // 
            partyOutstandingListToolStripMenuItem.Name = "partyOutstandingListToolStripMenuItem";
            partyOutstandingListToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            partyOutstandingListToolStripMenuItem.Text = "Party Outstanding List";
            partyOutstandingListToolStripMenuItem.Click += partyOutstandingListToolStripMenuItem_Click;
            // 
            // sundryDebtorCreditorListToolStripMenuItem
            // 
            sundryDebtorCreditorListToolStripMenuItem.Name = "sundryDebtorCreditorListToolStripMenuItem";
            sundryDebtorCreditorListToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            sundryDebtorCreditorListToolStripMenuItem.Text = "Sundry Debtor/Creditor List";
            sundryDebtorCreditorListToolStripMenuItem.Click += sundryDebtorCreditorListToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { updateDatabaseToolStripMenuItem, databaseBackupToolStripMenuItem, toolStripMenuItem9, fTPBackupListDownloadToolStripMenuItem, databaseRestoreToolStripMenuItem, dBToolsToolStripMenuItem, toolStripSeparator31, changeAssmentYearToolStripMenuItem, calculatorToolStripMenuItem, remoteSupportToolStripMenuItem, downloadUpdateToolStripMenuItem, restartProgramToolStripMenuItem, exitToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(52, 22);
            helpToolStripMenuItem.Text = "Help";
            // 
            // updateDatabaseToolStripMenuItem
            // 
            updateDatabaseToolStripMenuItem.Name = "updateDatabaseToolStripMenuItem";
            updateDatabaseToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            updateDatabaseToolStripMenuItem.Text = "Update Database";
            updateDatabaseToolStripMenuItem.Click += updateDatabaseToolStripMenuItem_Click;
            // 
            // databaseBackupToolStripMenuItem
            // 
            databaseBackupToolStripMenuItem.Image = Properties.Resources.icons8_data_backup_48;
            databaseBackupToolStripMenuItem.Name = "databaseBackupToolStripMenuItem";
            databaseBackupToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            databaseBackupToolStripMenuItem.Text = "Database Backup";
            databaseBackupToolStripMenuItem.Click += databaseBackupToolStripMenuItem_Click;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            toolStripMenuItem9.Image = Properties.Resources.icons8_cloud_backup_48;
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(290, 22);
            toolStripMenuItem9.Text = "Cloud Backup";
            toolStripMenuItem9.Click += toolStripMenuItem9_Click;
            // 
            // fTPBackupListDownloadToolStripMenuItem
            // 
            fTPBackupListDownloadToolStripMenuItem.Name = "fTPBackupListDownloadToolStripMenuItem";
            fTPBackupListDownloadToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            fTPBackupListDownloadToolStripMenuItem.Text = "Cloud Backup List/Download";
            fTPBackupListDownloadToolStripMenuItem.Click += fTPBackupListDownloadToolStripMenuItem_Click;
            // 
            // databaseRestoreToolStripMenuItem
            // 
            databaseRestoreToolStripMenuItem.Name = "databaseRestoreToolStripMenuItem";
            databaseRestoreToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            databaseRestoreToolStripMenuItem.Text = "Database Restore";
            databaseRestoreToolStripMenuItem.Click += databaseRestoreToolStripMenuItem_Click;
            // 
            // dBToolsToolStripMenuItem
            // 
            dBToolsToolStripMenuItem.Name = "dBToolsToolStripMenuItem";
            dBToolsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            dBToolsToolStripMenuItem.Text = "DB Tools";
            dBToolsToolStripMenuItem.Click += dBToolsToolStripMenuItem_Click;
            // 
            // toolStripSeparator31
            // 
            toolStripSeparator31.Name = "toolStripSeparator31";
            toolStripSeparator31.Size = new System.Drawing.Size(287, 6);
            // 
            // changeAssmentYearToolStripMenuItem
            // 
            changeAssmentYearToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            changeAssmentYearToolStripMenuItem.Name = "changeAssmentYearToolStripMenuItem";
            changeAssmentYearToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            changeAssmentYearToolStripMenuItem.Text = "Change Assessment  Year";
            changeAssmentYearToolStripMenuItem.Click += changeAssmentYearToolStripMenuItem_Click;
            // 
            // calculatorToolStripMenuItem
            // 
            calculatorToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            calculatorToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            calculatorToolStripMenuItem.Text = "Calculator";
            calculatorToolStripMenuItem.Click += calculatorToolStripMenuItem_Click;
            // 
            // remoteSupportToolStripMenuItem
            // 
            remoteSupportToolStripMenuItem.Name = "remoteSupportToolStripMenuItem";
            remoteSupportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            remoteSupportToolStripMenuItem.Text = "Remote Support";
            remoteSupportToolStripMenuItem.Click += remoteSupportToolStripMenuItem_Click;
            // 
            // downloadUpdateToolStripMenuItem
            // 
            downloadUpdateToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            downloadUpdateToolStripMenuItem.Name = "downloadUpdateToolStripMenuItem";
            downloadUpdateToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            downloadUpdateToolStripMenuItem.Text = "Download Update";
            downloadUpdateToolStripMenuItem.Click += downloadUpdateToolStripMenuItem_Click;
            // 
            // restartProgramToolStripMenuItem
            // 
            restartProgramToolStripMenuItem.Name = "restartProgramToolStripMenuItem";
            restartProgramToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            restartProgramToolStripMenuItem.Text = "Restart Program";
            restartProgramToolStripMenuItem.Click += restartProgramToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // mdiLeftPnl
            // 
            mdiLeftPnl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            mdiLeftPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mdiLeftPnl.Location = new System.Drawing.Point(2, 88);
            mdiLeftPnl.Name = "mdiLeftPnl";
            mdiLeftPnl.Size = new System.Drawing.Size(172, 640);
            mdiLeftPnl.TabIndex = 9;
            mdiLeftPnl.Visible = false;
            mdiLeftPnl.Paint += mdiLeftPnl_Paint;
            // 
            // contxtMdi
            // 
            contxtMdi.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            contxtMdi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { leftRightPanelThemeToolStripMenuItem, changeMainMenuPictureToolStripMenuItem, resetMainMenuPictureToolStripMenuItem });
            contxtMdi.Name = "contxtMdi";
            contxtMdi.Size = new System.Drawing.Size(272, 70);
            // 
            // leftRightPanelThemeToolStripMenuItem
            // 
            leftRightPanelThemeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { theme1ToolStripMenuItem, theme2ToolStripMenuItem });
            leftRightPanelThemeToolStripMenuItem.Name = "leftRightPanelThemeToolStripMenuItem";
            leftRightPanelThemeToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            leftRightPanelThemeToolStripMenuItem.Text = "Left+Right Panel Theme";
            // 
            // theme1ToolStripMenuItem
            // 
            theme1ToolStripMenuItem.Name = "theme1ToolStripMenuItem";
            theme1ToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            theme1ToolStripMenuItem.Text = "Theme-1";
            theme1ToolStripMenuItem.Click += theme1ToolStripMenuItem_Click;
            // 
            // theme2ToolStripMenuItem
            // 
            theme2ToolStripMenuItem.Name = "theme2ToolStripMenuItem";
            theme2ToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            theme2ToolStripMenuItem.Text = "Theme-2";
            theme2ToolStripMenuItem.Click += theme2ToolStripMenuItem_Click;
            // 
            // changeMainMenuPictureToolStripMenuItem
            // 
            changeMainMenuPictureToolStripMenuItem.Name = "changeMainMenuPictureToolStripMenuItem";
            changeMainMenuPictureToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            changeMainMenuPictureToolStripMenuItem.Text = "Change Main Menu Picture";
            changeMainMenuPictureToolStripMenuItem.Click += changeMainMenuPictureToolStripMenuItem_Click;
            // 
            // resetMainMenuPictureToolStripMenuItem
            // 
            resetMainMenuPictureToolStripMenuItem.Name = "resetMainMenuPictureToolStripMenuItem";
            resetMainMenuPictureToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            resetMainMenuPictureToolStripMenuItem.Text = "Reset Main Menu Picture";
            resetMainMenuPictureToolStripMenuItem.Click += resetMainMenuPictureToolStripMenuItem_Click;
            // 
            // mdiRighPnl
            // 
            mdiRighPnl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            mdiRighPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mdiRighPnl.Location = new System.Drawing.Point(841, 86);
            mdiRighPnl.Name = "mdiRighPnl";
            mdiRighPnl.Size = new System.Drawing.Size(172, 640);
            mdiRighPnl.TabIndex = 10;
            mdiRighPnl.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            panel2.Controls.Add(label2);
            panel2.Controls.Add(pictureBox3);
            panel2.Controls.Add(lblRendarenMobile);
            panel2.Controls.Add(lblDate);
            panel2.Controls.Add(lblRendarenName);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 702);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1016, 36);
            panel2.TabIndex = 5558;
            // 
            // label2
            // 
            label2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            label2.Font = new System.Drawing.Font("Wingdings 2", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 2);
            label2.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label2.Location = new System.Drawing.Point(740, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 37);
            label2.TabIndex = 7;
            label2.Text = "'";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            pictureBox3.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBox3.Image = Properties.Resources.calendar;
            pictureBox3.Location = new System.Drawing.Point(0, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(32, 36);
            pictureBox3.TabIndex = 6;
            pictureBox3.TabStop = false;
            // 
            // lblRendarenMobile
            // 
            lblRendarenMobile.Dock = System.Windows.Forms.DockStyle.Right;
            lblRendarenMobile.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRendarenMobile.ForeColor = System.Drawing.Color.DeepPink;
            lblRendarenMobile.Location = new System.Drawing.Point(771, 0);
            lblRendarenMobile.Name = "lblRendarenMobile";
            lblRendarenMobile.Size = new System.Drawing.Size(245, 36);
            lblRendarenMobile.TabIndex = 4;
            lblRendarenMobile.Text = "5550100000, 5550100001";
            lblRendarenMobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate
            // 
            lblDate.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDate.ForeColor = System.Drawing.Color.DeepPink;
            lblDate.Location = new System.Drawing.Point(35, 0);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(259, 31);
            lblDate.TabIndex = 2;
            lblDate.Text = ".............................";
            lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRendarenName
            // 
            lblRendarenName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lblRendarenName.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRendarenName.ForeColor = System.Drawing.Color.DeepPink;
            lblRendarenName.Location = new System.Drawing.Point(293, 0);
            lblRendarenName.Name = "lblRendarenName";
            lblRendarenName.Size = new System.Drawing.Size(370, 36);
            lblRendarenName.TabIndex = 0;
            lblRendarenName.Text = "Lakeside Ledger Works";
            lblRendarenName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            panel1.Controls.Add(lblMessage);
            panel1.Controls.Add(lblTime);
            panel1.Controls.Add(lblAssessment);
            panel1.Controls.Add(lblFirm);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 54);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1016, 31);
            panel1.TabIndex = 5559;
            // 
            // lblMessage
            // 
            lblMessage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lblMessage.BackColor = System.Drawing.Color.HotPink;
            lblMessage.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblMessage.ForeColor = System.Drawing.Color.White;
            lblMessage.Location = new System.Drawing.Point(602, 6);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(414, 26);
            lblMessage.TabIndex = 3;
            lblMessage.Text = "MSZ";
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTime
            // 
            lblTime.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lblTime.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTime.ForeColor = System.Drawing.Color.Black;
            lblTime.Location = new System.Drawing.Point(439, 0);
            lblTime.Name = "lblTime";
            lblTime.Size = new System.Drawing.Size(138, 31);
            lblTime.TabIndex = 2;
            lblTime.Text = "HH:MM:SS ";
            lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAssessment
            // 
            lblAssessment.ContextMenuStrip = contxtMdi;
            lblAssessment.Dock = System.Windows.Forms.DockStyle.Right;
            lblAssessment.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAssessment.ForeColor = System.Drawing.Color.DeepPink;
            lblAssessment.Location = new System.Drawing.Point(724, 0);
            lblAssessment.Name = "lblAssessment";
            lblAssessment.Size = new System.Drawing.Size(292, 31);
            lblAssessment.TabIndex = 1;
            lblAssessment.Text = ".............................";
            lblAssessment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblAssessment.TextChanged += lblAssessment_TextChanged;
            // 
            // lblFirm
            // 
            lblFirm.Dock = System.Windows.Forms.DockStyle.Left;
            lblFirm.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblFirm.ForeColor = System.Drawing.Color.DeepPink;
            lblFirm.Location = new System.Drawing.Point(0, 0);
            lblFirm.Name = "lblFirm";
            lblFirm.Size = new System.Drawing.Size(449, 31);
            lblFirm.TabIndex = 0;
            lblFirm.Text = ".............................";
            lblFirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblFirm.TextChanged += lblFirm_TextChanged;
            // 
            // picCloose
            // 
            picCloose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            picCloose.Image = Properties.Resources.icons8_delete_50;
            picCloose.Location = new System.Drawing.Point(989, 1);
            picCloose.Name = "picCloose";
            picCloose.Size = new System.Drawing.Size(22, 22);
            picCloose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picCloose.TabIndex = 5561;
            picCloose.TabStop = false;
            picCloose.Click += picCloose_Click;
            // 
            // picMinze
            // 
            picMinze.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            picMinze.Image = Properties.Resources.icons8_minus_50;
            picMinze.Location = new System.Drawing.Point(959, 1);
            picMinze.Name = "picMinze";
            picMinze.Size = new System.Drawing.Size(22, 22);
            picMinze.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picMinze.TabIndex = 5563;
            picMinze.TabStop = false;
            picMinze.Click += picMinze_Click;
            // 
            // bgDatabaseBackup
            // 
            bgDatabaseBackup.DoWork += bgDatabaseBackup_DoWork;
            // 
            // pnlRightFull
            // 
            pnlRightFull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pnlRightFull.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlRightFull.Location = new System.Drawing.Point(422, 91);
            pnlRightFull.Name = "pnlRightFull";
            pnlRightFull.Size = new System.Drawing.Size(172, 608);
            pnlRightFull.TabIndex = 5565;
            pnlRightFull.Visible = false;
            // 
            // serverSettingsSaleFromOtherServerToolStripMenuItem
            // 
            serverSettingsSaleFromOtherServerToolStripMenuItem.Name = "serverSettingsSaleFromOtherServerToolStripMenuItem";
            serverSettingsSaleFromOtherServerToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            serverSettingsSaleFromOtherServerToolStripMenuItem.Text = "Server Settings (Sale From Other Server)";
            serverSettingsSaleFromOtherServerToolStripMenuItem.Click += serverSettingsSaleFromOtherServerToolStripMenuItem_Click;
            // 
            // fmMdi
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ClientSize = new System.Drawing.Size(1016, 738);
            Controls.Add(pnlRightFull);
            Controls.Add(picMinze);
            Controls.Add(picCloose);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Controls.Add(mdiRighPnl);
            Controls.Add(mdiLeftPnl);
            Controls.Add(tabControl1);
            Controls.Add(mainMenuStrip);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            KeyPreview = true;
            MainMenuStrip = mainMenuStrip;
            Name = "fmMdi";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Main Menu";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += fmMdi_Load;
            Shown += fmMdi_Shown;
            FormClosed += fmMdi_FormClosed;
            MdiChildActivate += fmMdi_MdiChildActivate;
            FormClosing += fmMdi_FormClosing;
            KeyDown += fmMdi_KeyDown;
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            contxtMdi.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picCloose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picMinze)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
