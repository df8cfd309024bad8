/*
 * Event handlers for the sale form's pop-up panels. Each panel is opened by one handler, and its
 * VisibleChanged handler runs when it hides. That handler either gives input back to gridMain or
 * opens the next panel: courier details, then payment-to-list or the print panel; add/less, then
 * credit notes. When objFinalTotalList holds two or more firm totals, the credit-note and
 * payment-to-list steps run once more for index 1, and a shown-once flag guards each repeat. The
 * handlers share form state such as objSbt, objAms, objFinalTotalList, IsSave, IsIgst and
 * IsAlreadyExitsBillNo, and most finishing actions end with clearTxt.
 */
using System;
using System.Windows.Forms;

using GstBilling.AppClass;
using GstBilling.Printing.GstReports;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.WhatsApp;
using GstBilling.ErrorReporting;
using GstBilling.GridClass;
using GstBilling.GstReports.E_Invoice;
using System.Text;
using System.IO;

namespace GstBilling.Entry
{
    partial class fmSale : IMessageFilter
    {
        #region "CHANGE"

        /// <summary>
        /// Acts only when the panel becomes hidden: input goes back to gridMain. Nothing happens
        /// when the panel is shown.
        /// </summary>
        private void pnlFivePurchase_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlFivePurchase.Visible == false)
            {
                gridMain.Enable();
                gridMain.Focus();
            }
        }

        private void pnlDiscountRepl_VisibleChanged(object sender, EventArgs e)
        {
            // Runs when the discount-replace panel closes. With IsReplace set, every row's amounts
            // are recalculated in the current IGST or CGST/SGST mode.
            if (pnlDiscountRepl.Visible == false)
            {
                if (pnlDiscountRepl.IsReplace == true)
                {
                    for (int iMain = 0; iMain < gridMain.Rows.Count; iMain++)
                    {
                        objSaleExt.amtCalculation(gridMain.Rows[iMain], IsIgst);
                        // This call passes a null row and sits inside the loop, so it runs once
                        // per row. With 5 rows it runs 5 times, and the state left after the last
                        // pass is what remains.
                        objSaleExt.getItemDetailToGrid(pnlFooter, null, gridMain, IsIgst, pnlShipWithGst);
                    }
                }
            }
        }

        /// <summary>
        /// Brings the first edit-password panel to the front and focuses its password box. For a
        /// bill number that already exists the header panel is disabled; otherwise gridQuestion is
        /// disabled.
        /// </summary>
        private void showEditPass1()
        {
            pnlPassEdit1.Show();
            pnlPassEdit1.BringToFront();
            pnlPassEdit1.Enable();

            pnlPassEdit1.TxtPassword.Focus();
            if (IsAlreadyExitsBillNo == true)
            {
                pnlHead.Enable(false);
            }
            else
            {
                gridQuestion.Enable(false);
            }
        }

        private void PE1_BtnContinue_Click(object sender, EventArgs e)
        {
            // The typed text must match the SaleEditPassword setting exactly, using the ordinal,
            // case-sensitive string ==. On a match the panel hides and fillGridModifyMain gets
            // false for an existing bill number or true otherwise. A wrong password calls
            // clearTxt.
            if (pnlPassEdit1.TxtPassword.Text == Properties.Settings.Default.SaleEditPassword)
            {
                pnlPassEdit1.Hide();
                if (IsAlreadyExitsBillNo == true)
                {
                    fillGridModifyMain(false);
                }
                else
                {
                    fillGridModifyMain(true);
                }
            }
            else
            {
                clearTxt();
            }
        }
        private void PE1_BtnContinue_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on the continue button abandons the password prompt through clearTxt.
            if (e.KeyCode == Keys.Escape)
            {
                clearTxt();
            }
        }

        private void PE1_TxtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the password box leaves the prompt the same way as Escape on the button.
            if (e.KeyCode == Keys.Escape)
            {
                clearTxt();
            }
        }


        //For Pass 2
        private void showEditPass2()
        {
            // Second edit-password panel. It uses the same steps as the first and checks the same
            // setting.
            pnlPassEdit2.Show();
            pnlPassEdit2.BringToFront();
            pnlPassEdit2.Enable();

            pnlPassEdit2.TxtPassword.Focus();
            if (IsAlreadyExitsBillNo == true)
            {
                pnlHead.Enable(false);
            }
            else
            {
                gridQuestion.Enable(false);
            }
        }

        private void PE2_BtnContinue_Click(object sender, EventArgs e)
        {
            // Same check and the same fillGridModifyMain choice as PE1_BtnContinue_Click, applied
            // to pnlPassEdit2.
            if (pnlPassEdit2.TxtPassword.Text == Properties.Settings.Default.SaleEditPassword)
            {
                pnlPassEdit2.Hide();
                if (IsAlreadyExitsBillNo == true)
                {
                    fillGridModifyMain(false);
                }
                else
                {
                    fillGridModifyMain(true);
                }
            }
            else
            {
                clearTxt();
            }
        }
        private void PE2_BtnContinue_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on this panel's button or password box resets the form through clearTxt, as
            // on the first panel.
            if (e.KeyCode == Keys.Escape)
            {
                clearTxt();
            }
        }

        private void PE2_TxtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                clearTxt();
            }
        }







        private void pnlShipWithGst_VisibleChanged(object sender, EventArgs e)
        {
            // Runs when the ship-with-GST panel closes while the grid is visible. Focus goes back
            // to the grid. If a row is current, its item detail is recomputed with the panel
            // itself passed to getItemDetailToGrid.
            if (pnlShipWithGst.Visible == false)
            {
                if (gridMain.Visible == true)
                {
                    gridMain.Focus();
                    if (gridMain.CurrentRow != null)
                    {
                        objSaleExt.getItemDetailToGrid(pnlFooter, gridMain.CurrentRow, gridMain, IsIgst, pnlShipWithGst);
                    }
                }
            }
        }

        //For Whatsapp
        private void BtnPrintPnlNotPrint_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt plus the key configured as PARTY_LEDER_WHATSAPP opens a confirmation whose
            // default button is No. Messages are created only on Yes and when the party has a
            // usable phone number.
            if (e.Alt == true)
            {
                if (e.KeyCode == clsShortKeys.PARTY_LEDER_WHATSAPP)
                {
                    DialogResult result = MessageBox.Show("Are You Want To Send PDF Bill To WhatsApp?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {

                        // If the phone check fails, a warning is shown and no message is created.
                        if (IsPartyMobileExtis() == true)
                        {
                            createWhatsAppMessage();
                        }
                        else
                        {
                            MessageBox.Show("Mobile Number Not Found, Unable To Send WhatsApp Message.", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Unlike the Alt-key path, the button asks for no confirmation. It shows an information
        /// box once createWhatsAppMessage has returned.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (IsPartyMobileExtis() == true)
            {
                createWhatsAppMessage();
                MessageBox.Show("WhatsApp Message Created.", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Mobile Number Not Found, Unable To Send WhatsApp Message.", "WhatsApp", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void createWhatsAppMessage()
        {
            // Calls partyBillMessageCreate once per firm total, each time with that total's SBT_ID
            // and the current party ID. Two firm totals give two calls for the same party.
            for (int iMain = 0; iMain < objFinalTotalList.Count; iMain++)
            {
                WhatsApp.clsWpaStaticMember.partyBillMessageCreate(objFinalTotalList[iMain].SBT_ID, objAms.ID);
            }
        }

        private bool IsPartyMobileExtis()
        {
            // Loads the party into the shared clsAmsMemory fields, then checks the length of the
            // office phone or the mobile. Either one longer than 9 characters counts: a
            // 10-character mobile passes, while 9 characters in both fields fail.
            clsAmsMemory.getDetailById(objAms.ID);
            if (clsAmsMemory.A_PH_OFF.Length > 9 || clsAmsMemory.A_MOBILE.Length > 9)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



        //qtn modify key events



        private void BtnContinue_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TxtPassword_KeyDown(object sender, KeyEventArgs e)
        {
        }



        private void BtnContinue_Click(object sender, EventArgs e)
        {
            // Shows the current row's index in a message box. gridMain must have a current row
            // here, because a null CurrentRow would throw.
            MessageBox.Show(gridMain.CurrentRow.Index.ToString());
        }

        #endregion

        #region "Sale rate list and shipping"

        private void pnlSaleRateList_onItemSelect(object sender, EventArgs e)
        {
            // After a rate is picked, the current row is unlocked and editing resumes in its qnt
            // cell. The grid must have a current row.
            gridMain.CurrentRow.ReadOnly = false;
            gridMain.Enabled = true;
            gridMain.Focus();
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["qnt"];
            gridMain.BeginEdit(false);

            // The selected rate number goes into rateNo, and setRatePaint then styles the row from
            // it.
            gridMain.CurrentRow.Cells["rateNo"].Value = (pnlSaleRateList.SELECTED_VAL);
            objSaleExt.setRatePaint(gridMain.CurrentRow);
        }

        private void BtnSaveShipp_Click(object sender, EventArgs e)
        {
            // Saving shipping moves on to the add/less panel. Hiding that panel later starts the
            // credit-note step.
            showAddLesPnl();
        }
        #endregion

        #region "E-way bill"
        //For EWay

        private void BtnEway_Click(object sender, EventArgs e)
        {
            // The e-way flow opens only when the bill total is strictly greater than EWAY_AMT. A
            // total equal to the limit gets the information message. The question panel opens with
            // focus on its not-print button, and the general print panel is hidden.
            if (objSbt.BIL_TOT_AM > GstBilling.AppClass.clsStaticMember.EWAY_AMT)
            {
                pnlWantToPrintEway.Enable(true);
                pnlWantToPrintEway.Show();
                pnlWantToPrintEway.BringToFront();
                pnlWantToPrintEway.BtnNotPrint.Focus();
                ucPrintPnl.Hide();
            }
            else
            {
                MessageBox.Show("Bill Amount Should Be >" + GstBilling.AppClass.clsStaticMember.EWAY_AMT, "Sale", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void showPaperSizeEway()
        {
            // The paper-size panel opens only when a printer is reported available; otherwise an
            // error is shown and nothing prints.
            if (clsPrintingComponent.IsRpcAvilable() == true)
            {
                pnlPaperSizeEway.Enable();
                pnlPaperSizeEway.Show();
                pnlPaperSizeEway.BringToFront();
                pnlPaperSizeEway.Btn6Inch.Focus();
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void printBillEay(Int32 paperSize)
        {
            // Prints the e-way bill for the current objSbt.ID at the chosen size, with 1 as the
            // third argument.
            clsEwayBillPrint objEwayBillPrint = new clsEwayBillPrint();
            objEwayBillPrint.printToPrinter(objSbt.ID, paperSize, 1);
        }

        private void Btn12Inch_ClickEway(object sender, EventArgs e)
        {
            // Each size button hides the size panel, prints at 12, 8 or 6, and resets the form.
            pnlPaperSizeEway.Hide();
            printBillEay(12);
            clearTxt();
        }

        private void Btn8Inch_ClickEway(object sender, EventArgs e)
        {
            pnlPaperSizeEway.Hide();
            printBillEay(8);
            clearTxt();
        }

        private void Btn6Inch_ClickEway(object sender, EventArgs e)
        {
            pnlPaperSizeEway.Hide();
            printBillEay(6);
            clearTxt();
        }

        private void BtnPrintNo_ClickEway(object sender, EventArgs e)
        {
            // Declining the e-way print resets the form without printing.
            clearTxt();
        }

        private void BtnPrintYes_ClickEway(object sender, EventArgs e)
        {
            // Accepting hides the question panel, then runs the printer check before any size can
            // be chosen.
            pnlWantToPrintEway.Hide();
            showPaperSizeEway();
        }

        private void BtnPdf_ClickEway(object sender, EventArgs e)
        {
            // getPrn is called with size 6 to build the PDF, which is saved to the chosen path.
            // Cancelling the dialog leaves the form unchanged.
            SaveFileDialog ofdPdf = new SaveFileDialog();
            ofdPdf.Filter = GstBilling.AppClass.clsFileFilter.PdfFile;
            if (ofdPdf.ShowDialog() == DialogResult.OK)
            {
                clsEwayBillPrint objEwayBillPrint = new clsEwayBillPrint();
                clsSaveFiles.savePdf(objEwayBillPrint.getPrn(objSbt.ID, 6), ofdPdf.FileName);
                clearTxt();
            }
        }

        private void BtnExcel_ClickEway(object sender, EventArgs e)
        {
            SaveFileDialog ofdExcel = new SaveFileDialog();
            ofdExcel.Filter = GstBilling.AppClass.clsFileFilter.ExcelFile;

            if (ofdExcel.ShowDialog() == DialogResult.OK)
            {
                GstBilling.CSV.GstReports.clsEwayBillCsv objCsv_Bill = new GstBilling.CSV.GstReports.clsEwayBillCsv();
                // objSbt is reloaded by its ID before the CSV builder gets it. The generated CSV
                // text is then saved to the chosen file through saveExcel.
                objSbt.GetSBTDetailByID();
                objCsv_Bill.objSbt = objSbt;
                clsSaveFiles.saveExcel(objCsv_Bill.genrateCsv(), ofdExcel.FileName);
                clearTxt();
            }
        }


        #endregion

        #region "Packing slip"


        private void BtnPackingSlip_Click(object sender, EventArgs e)
        {
            // The two buttons differ only in the IsPackingSlipPrint value set before the shared
            // print path runs.
            IsPackingSlipPrint = true;
            printBillNormlPackingSlip();

        }

        private void BtnNormal_Click(object sender, EventArgs e)
        {
            IsPackingSlipPrint = false;
            printBillNormlPackingSlip();
        }

        private void printBillNormlPackingSlip()
        {
            // When S_BS is 0, the paper-size panel opens for the user to choose. Any other value
            // is cast to Int32 and printed straight away: an S_BS of 8 prints at size 8, hides the
            // print panel and clears the form.
            if (clsBsetStaticMember.S_BS == 0)
            {
                pnlPaperSize.Enable(true);
                ucPrintPnl.Hide();
                pnlPaperSize.Show();
                pnlPaperSize.BringToFront();
                pnlPaperSize.Btn6Inch.Focus();
            }
            else
            {
                printBill((Int32)clsBsetStaticMember.S_BS);

                ucPrintPnl.Hide();
                clearTxt();
            }
        }
        #endregion

        #region "Order list"
        /// <summary>
        /// Key handling for the order list grid.
        /// </summary>
        private void GridOrd_KeyDown(object sender, KeyEventArgs e)
        {
            //gridOrd_KeyDown
            if (e.KeyCode == Keys.Escape)
            {
                // Escape leaves the order list through clearTxt.
                clearTxt();
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // clearTxt runs before the order number and party ID are read, so the order grid
                // must still have a current row afterwards.
                clearTxt();
                ORD_NO = pnlOrder.GridOrd.CurrentRow.Cells["ordno"].Value.ToString();
                ORD_AMS_ID = Convert.ToInt32(pnlOrder.GridOrd.CurrentRow.Cells["amsId"].Value);

                objAms.ID = ORD_AMS_ID;
                objAms.GetAMSDetailByID();
                // The ID is set again after the detail load, so objAms.ID stays the order's party
                // ID whatever GetAMSDetailByID leaves in it.
                objAms.ID = ORD_AMS_ID;

                txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
                // The party text box holds at most 52 characters: a name and address of 60
                // characters in total loses its last 8.
                if (txtPartyName.Text.Length > 52)
                {
                    txtPartyName.Text = txtPartyName.Text.Substring(0, 52);
                }

                // The order's items are filled into gridMain in the current tax mode.
                objExtOrder.fillItemToGrid(gridMain, pnlOrder, IsIgst);

                // For a distribution sale, the courier panel gets the order number and "Online".
                // The header is then locked so the party cannot change.
                if (IsDistributionSale == true)
                {
                    pnlDistributionCourier.OrderNo = ORD_NO;
                    pnlDistributionCourier.OrderThru = "Online";
                }
                pnlHead.Enable(false);
            }
        }




        #endregion

        #region "Below-cost warning"

        private void BtnBelowCastOK_KeyDown(object sender, KeyEventArgs e)
        {
            //pnlBelowCostWarning
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the below-cost warning and returns to the same row with its data
                // kept. With no current row nothing happens and the warning stays visible.
                DataGridViewRow dgvr = gridMain.CurrentRow;
                if (dgvr != null)
                {
                    pnlBelowCostWarning.Hide();
                    gridMain.Enable();
                    dgvr.ReadOnly = false;
                    gridMain.Focus();
                }
            }
        }

        private void BtnBelowCastOK_Click(object sender, EventArgs e)
        {
            gridMain.Enable();
            pnlBelowCostWarning.Hide();
            DataGridViewRow dgvr = gridMain.CurrentRow;
            if (dgvr != null)
            {
                // When IsSave is true, OK reverts the stock held by the row and its free-deal
                // items, then clears the row. nrf is reset to "N" and entry restarts in pname.
                if (IsSave == true)
                {
                    objSaleExt.revertStockOnBelowCost(dgvr);
                    objSaleExt.revertStockOnBelowCost_FreeDeal(dgvr);
                    clsGridExt.CloneWithValues(dgvr);
                    clsGridExt.clearRowData(dgvr.Index, gridMain);
                    dgvr.Cells["nrf"].Value = "N";
                    gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
                    gridMain.Focus();
                    gridMain.BeginEdit(true);
                }
                else
                {
                    // When IsSave is false, OK behaves like Escape and keeps the row's data.
                    pnlBelowCostWarning.Hide();
                    gridMain.Enable();
                    dgvr.ReadOnly = false;
                    gridMain.Focus();
                }
            }
        }

        #endregion

        #region "Earlier sales to party"

        private void gridSoldProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab copies the chosen earlier product's name into the current main row's pname cell
            // and starts editing there. This happens only when its Stock value is above zero. Both
            // grids need a current row, or the key does nothing.
            if (e.KeyCode == Keys.Tab)
            {
                DataGridViewRow dgvr = pnlPriviousSoldProductToParty.gridSoldProduct.CurrentRow;
                if (dgvr != null)
                {
                    if (gridMain.CurrentRow != null)
                    {
                        if (Convert.ToDecimal(dgvr.Cells["Stock"].Value) > 0)
                        {
                            gridMain.Enable();
                            gridMain.CurrentRow.Cells["pname"].Value = dgvr.Cells["Product Name"].Value;
                            gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
                            gridMain.BeginEdit(false);
                            pnlPriviousSoldProductToParty.Hide();
                        }
                        else
                        {
                            // Zero or negative stock keeps the list open and shows a message.
                            this.ShowMessage("Zero Stock, Unable To Select.");
                        }
                    }
                }
            }
        }

        private void BtnAllProducct_Click(object sender, EventArgs e)
        {
            showPartySoldProduct(true);
        }

        private void BtnBalanceOnly_Click(object sender, EventArgs e)
        {
            showPartySoldProduct(false);
        }

        /// <summary>
        /// IsAll and AMS_ID are set before fillDetails runs. The all-products button passes true
        /// and the balance-only button passes false.
        /// </summary>
        private void showPartySoldProduct(Boolean IsAll)
        {
            pnlPriviousSoldProductToPartyOptions.Hide();
            pnlPriviousSoldProductToParty.IsAll = IsAll;
            pnlPriviousSoldProductToParty.AMS_ID = objAms.ID;
            pnlPriviousSoldProductToParty.fillDetails(); //now fill the grid
            // An empty result hides the panel and reports it instead of showing an empty list.
            // Otherwise the first cell is selected, so Tab can pick a row at once.
            if (pnlPriviousSoldProductToParty.gridSoldProduct.Rows.Count > 0)
            {
                pnlPriviousSoldProductToParty.Show();
                pnlPriviousSoldProductToParty.Enable();
                pnlPriviousSoldProductToParty.BringToFront();
                pnlPriviousSoldProductToParty.gridSoldProduct.Focus();
                pnlPriviousSoldProductToParty.gridSoldProduct.CurrentCell = pnlPriviousSoldProductToParty.gridSoldProduct.Rows[0].Cells[0];
            }
            else
            {
                pnlPriviousSoldProductToParty.Hide();
                MessageBox.Show("There Are No Product Found.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Information);
                gridMain.Focus();
            }
        }

        private void pnlPrviousSoldItemBatchToParty_onItemSelect(object sender, EventArgs e)
        {
            // Puts the rate chosen from the earlier-batch list into saleRate, then returns editing
            // to the form's stored currentCell. Any exception is caught and ignored, so a failure
            // leaves the panels as they were at that point.
            try
            {
                DataGridViewRow dgvr = gridMain.CurrentRow;
                if (dgvr != null)
                {
                    dgvr.Cells["saleRate"].Value = pnlPrviousSoldItemBatchToParty.RATE;
                    pnlPrviousSoldItemBatchToParty.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    gridMain.CurrentRow.ReadOnly = false;
                    gridMain.CurrentCell = currentCell;
                    gridMain.BeginEdit(true);
                }
            }
            catch (Exception)
            {
            }
        }

        private void GridList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape commits the pending main-grid edit before the list hides, so a value
                    // already typed into the cell is kept. Editing then resumes at currentCell,
                    // and exceptions are ignored.
                    gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    pnlPrviousSoldItemBatchToParty.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    gridMain.CurrentRow.ReadOnly = false;
                    gridMain.CurrentCell = currentCell;
                    gridMain.BeginEdit(true);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region "CREDIT NOTE ADJUSTMENT"

        private void GridCr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Hiding the panel fires pnlCreditNote_VisibleChanged, which decides the next
                // step.
                pnlCreditNote.Hide();
            }
        }

        private void pnlCreditNote_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlCreditNote.Visible == false)
            {
                // With more than one firm total, the first close shows the second firm's credit
                // notes (index 1) and sets the flag, so a later close goes on. If that list is
                // empty the panel never shows and no further VisibleChanged event fires, so
                // onAddLessHide is called directly.
                if (objFinalTotalList.Count > 1 && IsCreditNoteListSecondFirmShown == false)
                {
                    IsCreditNoteListSecondFirmShown = true;
                    showCreditNotePnl(1);
                    if (pnlCreditNote.Visible == false)
                    {
                        onAddLessHide();
                    }
                }
                else
                {
                    onAddLessHide();
                }
            }
        }

        /// <summary>
        /// Loads credit notes for the firm total at the given index and shows the panel only when
        /// there are rows. Callers read pnlCreditNote.Visible afterwards to know whether to
        /// continue themselves. Index 1 needs at least two entries in objFinalTotalList.
        /// </summary>
        private void showCreditNotePnl(Int32 timeToRun)
        {
            pnlCreditNote.IsSave = IsSave;
            pnlCreditNote.SBT_ID = objFinalTotalList[timeToRun].SBT_ID;
            pnlCreditNote.fillGrid();

            if (pnlCreditNote.GridCr.Rows.Count > 0)
            {
                pnlCreditNote.Enable(true);
                pnlCreditNote.Show();
                pnlCreditNote.BringToFront();
                pnlCreditNote.GridCr.Focus();
            }
        }
        #endregion

        #region "Exits Bill No"
        private void ucBillExitsBillNoBtnCorrect_Click(object sender, EventArgs e)
        {
            // Correcting an existing bill number flags it as existing and asks for the edit
            // password. The correct password then calls fillGridModifyMain(false).
            IsAlreadyExitsBillNo = true;
            ucBillExitsBillNo.Hide();
            showEditPass1();
        }

        private void ucBillExitsBillNoBtnClose_Click(object sender, EventArgs e)
        {
            // Closing returns focus to the invoice number box so another number can be typed.
            ucBillExitsBillNo.Hide();
            txtInvNo.Focus();
        }

        private void ucBillExitsBillNoBtnDelete_Click(object sender, EventArgs e)
        {
            // Confirmation defaults to No. On Yes, deleteBill gets the current bill ID with true,
            // and the form is reset.
            DialogResult result = MessageBox.Show("Are You Sure Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                objSaleExt.deleteBill(objSbt.ID, true); //also delete POA
                clearTxt();
            }
        }

        private void ucBillExitsBillNoBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are You Sure Want To Cancel This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                #region "CASH BILL-TO-LIST"
                // Cancelling is refused when the party has a non-zero CASH_BILL_TO_LIST amount for
                // this bill. The lookup uses the bill's M_ID, party, company, bill number and date
                // as a debit ('D').
                objSbt.GetSBTDetailByID();
                objFta.M_ID = objSbt.M_ID;
                objFta.A_CODE = objSbt.AMS_ID;
                objFta.ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST;
                objFta.F_COMP = objSbt.F_COMP;
                objFta.DBT_CDT = 'D';
                objFta.F_BILLNO = objSbt.BILL_NO;
                objFta.F_BDATE = objSbt.F_DATE;
                decimal btlAmt = objFta.getBillAmtOfParty();
                if (btlAmt == 0)
                {

                    #region "Final Total"
                    // Also refused when F_PDAMT is non-zero. Otherwise the change is logged, the
                    // bill is flagged cancelled, and stock for items and free deals is reverted.
                    if (objSbt.F_PDAMT == 0) /*Sale Transaction Neg.*/
                    {
                        clsDbChangesLog.sbtModify(objSbt.ID, "Cancel");
                        objSbt.F_CANCEL = true;
                        objSbt.CancelBill();

                        objSaleExt.revertStockOnBillCancel(objSbt.ID);
                        objSaleExt.revertStockOnBillCancel_FreeDeal(objSbt.ID);

                        objFat.M_ID = objSbt.M_ID;
                        objFat.F_DATE = objSbt.F_DATE.Date;
                        objFat.V_NO = objSbt.AMS_ID;
                        // The FAT entry removed here is looked up as CREDIT_SALE when CASH_CRDT is
                        // 'R' and as CASH_SALE for any other value, using the bill's date, number,
                        // company and party.
                        if (objSbt.CASH_CRDT == 'R')
                        {
                            objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                        }
                        else
                        {
                            objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                        }
                        objFat.F_COMP = objSbt.F_COMP;
                        objFat.F_BDATE = objSbt.F_DATE.Date;
                        objFat.F_BILLNO = objSbt.BILL_NO;
                        objFat.DeleteFat_Purchase();
                        clearTxt();
                    }
                    else /*Purchase Transaction Neg.*/
                    {
                        MessageBox.Show("Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show("Cash Bill To List Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

                #endregion
            }
        }

        private void ucBillExitsBillNoBtnPrint_Click(object sender, EventArgs e)
        {
            ucBillExitsBillNo.Hide();
            // The bill ID is stored in SBT_ID_QUESTION_GRD for the paper-size panel's later use.
            SBT_ID_QUESTION_GRD = objSbt.ID;
            if (clsPrintingComponent.IsRpcAvilable() == true)
            {
                // With S_BS at 0, one copy is set and the size panel opens. Otherwise
                // printBillModify prints this bill at the S_BS size and the form resets.
                if (clsBsetStaticMember.S_BS == 0)
                {
                    noOfPrintCopy = 1;
                    pnlPaperSizeQuestionGrid.Enable();
                    pnlPaperSizeQuestionGrid.Show();
                    pnlPaperSizeQuestionGrid.BringToFront();
                    pnlPaperSizeQuestionGrid.Btn6Inch.Focus();
                }
                else
                {
                    printBillModify((Int32)clsBsetStaticMember.S_BS, SBT_ID_QUESTION_GRD);
                    clearTxt();
                }
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion


        #region "Salesman outstanding"
        private void pnlSalementOutsandingPnl_VisibleChanged(object sender, EventArgs e)
        {
            // Returns focus to the grid when the salesman-outstanding panel closes, if the grid is
            // visible.
            if (!pnlSalementOutsandingPnl.Visible && gridMain.Visible)
            {
                gridMain.Focus();
            }
        }
        #endregion
        private void pnlSalesmanList_onItemSelect(object sender, EventArgs e)
        {
            // The selected salesman is loaded into objSalesman and shown as name and address. The
            // GSTIN panel comes next.
            objSalesman.ID = pnlSalesmanList.objAms.ID;
            objSalesman.GetAMSDetailByID();
            txtSalesman.Text = objSalesman.A_NAME + "," + objSalesman.A_ADR;
            pnlSalesman.Hide();

            showGstinPnl();
        }
        private void createPrintPrivewControl()
        {
            // Creates the preview control at run time and centres it on the form's current size. A
            // 1000 by 700 form with a 600 by 400 preview puts it at 200,150. It is added hidden.
            pnlPrintPreview = new GstBilling.UcDisplay.ucPrintPreview();
            pnlPrintPreview.Location = new System.Drawing.Point((this.Width - pnlPrintPreview.Width) / 2, (this.Height - pnlPrintPreview.Height) / 2);
            this.Controls.Add(pnlPrintPreview);
            pnlPrintPreview.Hide();
        }
        private void pnlPendingToList_VisibleChanged(object sender, EventArgs e)
        {
            // Reacts to pnlPaymentToList closing. With two or more firm totals and an invoice type
            // starting with C, the first close shows the second firm's list and sets the flag.
            // Every other close goes to the print panel. cmbInvType.SelectedValue must not be
            // null.
            if (pnlPaymentToList.Visible == false)
            {
                if (objFinalTotalList.Count > 1 && IsPendingToListSecondFirmShown == false)
                {
                    if (cmbInvType.SelectedValue.ToString()[0] == 'C') //for second firm TO able name
                    {
                        IsPendingToListSecondFirmShown = true;
                        showPaymentToList(1);
                    }
                    else
                    {
                        showPrintPnl();
                    }
                }
                else
                {
                    showPrintPnl();
                }
            }
        }

        private void showPrintPnl()
        {
            // When IsSave is true and the party has a GSTIN, each firm total with e-invoicing set
            // to "YES" asks, defaulting to No, whether to generate an e-invoice.
            if (IsSave == true)
            {
                if (!string.IsNullOrEmpty(objAms.A_GSTIN))
                {
                    for (int a = 0; a < objFinalTotalList.Count; a++)
                    {
                        if (GstBilling.AppClass.clsStaticMember.IsEinv(objFinalTotalList[a].BNAME_ID) == "YES")
                        {
                            DialogResult result = MessageBox.Show("Want To Generate e-Invoice For Bill No." + objFinalTotalList[a].F_BILLNO + "?", "e-Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.Yes)
                            {
                                // Checks run in order, and only the first failure is reported. The
                                // GSTIN must be valid, the city must have at least 3 and the pin
                                // at least 6 characters after trimming, and the pin must map to a
                                // district.
                                if (!GstBilling.AppClass.GSTIN.IsValid(objAms.A_GSTIN))
                                {
                                    MessageBox.Show("Wrong GSTIN Number, Unable To Genrate e-Invoce.", objAms.A_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (objAms.A_CITY.Trim().Length < 3 || objAms.A_PIN.Trim().Length < 6)
                                {
                                    MessageBox.Show("Wrong City/Pin Code, Unable To Genrate e-Invoce.", objAms.A_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (clsStaticMember.getDistrictByPinCode(Convert.ToInt32(objAms.A_PIN)) == "")
                                {
                                    MessageBox.Show("Wrong Pin Code, Unable To Genrate e-Invoce.", objAms.A_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // The JSON for that bill is written to the app data folder
                                    // under the bill number: bill 125 becomes 125.json, and an
                                    // earlier file with that name is overwritten.
                                    StringBuilder json = clsCreateEinvJson_SingleBill.getJson(objFinalTotalList[a].SBT_ID);
                                    File.WriteAllText(clsPath.appDataFolder + "\\" + objFinalTotalList[a].F_BILLNO + ".json", json.ToString());
                                }
                            }
                        }
                    }
                }
            }
            // The print panel opens whatever happened above, with focus on its not-print button.
            ucPrintPnl.Enable();
            ucPrintPnl.Show();
            ucPrintPnl.BringToFront();
            ucPrintPnl.BtnPrintPnlNotPrint.Focus();
        }

        private void pnlNoYesGstChange_VisibleChanged(object sender, EventArgs e)
        {
            // When the GST-change question closes, the current row is unlocked. Editing restarts
            // only if the current cell is not read-only. A current row and cell are required.
            if (pnlNoYesGstChange.Visible == false)
            {
                gridMain.Enable();
                gridMain.Focus();
                gridMain.CurrentRow.ReadOnly = false;
                if (gridMain.CurrentCell.ReadOnly == false)
                {
                    gridMain.BeginEdit(true);
                }
            }
        }

        private void BtnYes_GstChange_Click(object sender, EventArgs e)
        {
            // Yes keeps the newly entered GST rate.
            pnlNoYesGstChange.Hide();
        }

        private void BtnNo_GstChange_Click(object sender, EventArgs e)
        {
            // No restores the rate recorded on cell entry: igst in IGST mode, otherwise cgst and
            // sgst, both set from cgstCellEnterValue.
            if (IsIgst)
            {
                gridMain.CurrentRow.Cells["igst"].Value = igstCellEnterValue;
            }
            else
            {
                gridMain.CurrentRow.Cells["cgst"].Value = cgstCellEnterValue;
                gridMain.CurrentRow.Cells["sgst"].Value = cgstCellEnterValue;
            }
            pnlNoYesGstChange.Hide();
        }

        private void pnlDistributionCourier_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlDistributionCourier.Visible == false)
            {
                // Courier details are saved on every close of this panel.
                saveUpdateCourierDetail();

                // With S_CBBTL on and an invoice type starting with C, payment-to-list for the
                // first firm follows; otherwise the print panel opens.
                if (clsBsetStaticMember.S_CBBTL == true && cmbInvType.SelectedValue.ToString()[0] == 'C')
                {
                    showPaymentToList(0);
                }
                else
                {
                    showPrintPnl();
                }
            }

        }

        private void pnlPartyMaster_VisibleChanged(object sender, EventArgs e)
        {
            // Acts when the party master closes with IsPartyModified false and a non-zero AMS_ID.
            // That party becomes the bill's party, and its text is cut to 52 characters.
            if (pnlPartyMaster.Visible == false)
            {
                txtPartyName.Focus();
                if (pnlPartyMaster.IsPartyModified == false)
                {
                    if (pnlPartyMaster.AMS_ID != 0)
                    {
                        objAms.ID = pnlPartyMaster.AMS_ID;
                        objAms.GetAMSDetailByID();
                        txtPartyName.Text = pnlPartyMaster.NAME_ADR;
                        if (txtPartyName.Text.Length > 52)
                        {
                            txtPartyName.Text = txtPartyName.Text.Substring(0, 52);
                        }

                        // The shared account list is refilled on a separate thread, so the form
                        // does not wait for it.
                        new System.Threading.Thread(() =>
                        {
                            (new clsMdiLoad()).fillAmsList();//Update Account List
                        }).Start();

                        // When IsSave is true, an empty row is added to start item entry.
                        if (IsSave == true)
                        {
                            gridMain.Rows.Add();
                        }
                    }
                }
            }
        }

        private void pnlDiscountDiff_VisibleChanged(object sender, EventArgs e)
        {
            // Same return to editing as the GST-change panel: unlock the row and begin editing
            // only in a writable cell.
            if (pnlDiscountDiff.Visible == false)
            {
                gridMain.Enable();
                gridMain.Focus();
                gridMain.CurrentRow.ReadOnly = false;
                if (gridMain.CurrentCell.ReadOnly == false)
                {
                    gridMain.BeginEdit(true);
                }
            }
        }

        private void pnlAddLessAmt_VisibleChanged(object sender, EventArgs e)
        {
            // Closing add/less opens the first firm's credit notes. If there are none,
            // onAddLessHide runs at once; otherwise it runs from the credit-note panel's close
            // handler.
            if (pnlAddLessAmt.Visible == false)
            {
                showCreditNotePnl(0);
                if (pnlCreditNote.Visible == false)
                {
                    onAddLessHide();
                }
            }
        }
    }
}
