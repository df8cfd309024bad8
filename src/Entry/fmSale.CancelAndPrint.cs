/*
 * Runs the sale form's actions after a bill is entered or picked: leaving entry mode, deleting or
 * cancelling a saved bill, opening and closing side panels, and sending bills to preview, PDF, CSV
 * or the printer. The output handlers loop over objFinalTotalList, the bills just saved, or use
 * SBT_ID_QUESTION_GRD, the bill picked in gridQuestion. For each bill they choose a report routine
 * from the style number returned by clsSalePrintExt.getStyleNo. Printing is a two-step flow: a
 * copy-count button calls printBillAllCopy, which stores noOfPrintCopy and then either prints at
 * once or opens the packing-slip or paper-size panel, whose buttons finish the job through
 * printBill. Most finishing paths end with clearTxt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.UcCommon;
using GstBilling.MemoryTable;
using GstBilling.Retail;
using GstBilling.Printing;
using GstBilling.EntryStaticMember;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GstBilling.Entry
{
    public partial class fmSale :Form,IMessageFilter
    {
        /// <summary>
        /// Chooses the panel that follows the add/less step. Distribution sales open the courier
        /// panel, which fillCourierDetailOnModify fills first. Other sales open the payment-to list
        /// when S_CBBTL is set and the selected invoice type value starts with 'C'; otherwise they
        /// open the print panel.
        /// </summary>
        void onAddLessHide()
        {
            if (IsDistributionSale)
            {
                fillCourierDetailOnModify();
                pnlDistributionCourier.Enable(true);
                pnlDistributionCourier.Show();
                pnlDistributionCourier.BringToFront();
                pnlDistributionCourier.Focus();
            }
            else
            {
                // Only the first character of the selected value's string form is compared, so any
                // invoice type value beginning with 'C' takes this branch.
                if (clsBsetStaticMember.S_CBBTL && cmbInvType.SelectedValue.ToString()[0] == 'C')
                {
                    showPaymentToList(0);
                }
                else
                {
                    showPrintPnl();
                }
            }
        }

        #region Escape from entering mode

        /// <summary>
        /// Leaves entry mode without saving. The confirmation box appears only when IS_SALE_ESCAPE
        /// is set, and it defaults to No. Otherwise the answer is treated as Yes.
        /// </summary>
        private void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            DialogResult dltResult = DialogResult.Yes;
            if (clsStaticMember.IS_SALE_ESCAPE)
            {
                dltResult = MessageBox.Show("Are You Sure Want To Escape?", "Confirm", MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            }
            if (dltResult == DialogResult.Yes)
            {
               // Both reverts read the rows still held in gridMain, regular items and free-deal
               // items, so they must run before clearTxt.
               objSaleExt.revertStockOnReferesh(gridMain);
               objSaleExt.revertStockOnReferesh_FreeDeal(gridMain);

               clearTxt();
               pnlEsceEnterMode.Hide();
            }
        }

        /// <summary>
        /// Declines the escape: hides the prompt and returns focus to the control stored in
        /// currentCtrEsc, so entry carries on where it stopped.
        /// </summary>
        private void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            pnlEsceEnterMode.Hide();
            currentCtrEsc.Focus();
        }

        #endregion
 
        /// <summary>
        /// Deletes the bill selected in gridQuestion. It does nothing when no row is current, takes
        /// the bill ID from the "ID" cell, and asks for confirmation with No as the default button
        /// before calling deleteBill and clearing the form.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (gridQuestion.CurrentRow == null)
            {
                return;
            }
            objSbt.ID = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
            DialogResult dltResult = MessageBox.Show("Are You Sure Want To Delete This Bill?", "Confirm", MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if (dltResult == DialogResult.Yes)
            {
                objSaleExt.deleteBill(objSbt.ID,true);
                clearTxt();
            }
        }

        /// <summary>
        /// Cancels the selected bill only when nothing has been settled against it. The first check
        /// is the party amount in cash-bill-to-list entries, which must be zero. The second is the
        /// add/less figure worked out below, which must also be zero. When both are zero, the bill
        /// is flagged cancelled, its stock is reverted, and its sale and add/less account postings
        /// are deleted. Otherwise an error message explains why the bill stays.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (gridQuestion.CurrentRow == null)
            {
                return;
            }
            objSbt.ID = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
            DialogResult dltResult = MessageBox.Show("Are You Sure Want To Cancel This Bill?", "Confirm", MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if (dltResult == DialogResult.Yes)
            {
                // Loads the full bill so its module, party, company, number, date and add/less
                // fields can drive the lookups and deletions that follow.
                objSbt.GetSBTDetailByID();

                // Sets up objFta to look up debit entries of the cash-bill-to-list type for this
                // party, company, bill number and bill date. Any non-zero result blocks the
                // cancel.
                objFta.M_ID = objSbt.M_ID;
                objFta.A_CODE = objSbt.AMS_ID;
                objFta.ENTRY = clsFtaEntryMember.CASH_BILL_TO_LIST;
                objFta.F_COMP = objSbt.F_COMP;
                objFta.DBT_CDT = 'D';
                objFta.F_BILLNO = objSbt.BILL_NO;
                objFta.F_BDATE = objSbt.F_DATE;
               decimal amtOfParty =  objFta.getBillAmtOfParty();

               // Estimate bills keep their add/less on the rounding-off account instead of
               // AMS_ID3, so this flag picks which account's entry gets deleted later.
               bool isNotEstimate = true;
               if (objSbt.F_COMP == clsBnameEntryMember.F_STTYPE_ESTIMATE)
               {
                   isNotEstimate = false;
               }
               if (amtOfParty == 0)
               {

                   // addLess stays zero when ADD_LESS is zero or has no debit/credit side.
                   // Otherwise it is F_PDAMT plus ADD_LESS for a 'D' side and F_PDAMT minus
                   // ADD_LESS for any other side. For example, F_PDAMT 100 with ADD_LESS 20 on 'D'
                   // gives 120 and blocks the cancel, while F_PDAMT 20 with ADD_LESS 20 on 'C'
                   // gives 0 and lets it proceed.
                   decimal addLess = 0;
                   if (objSbt.ADD_LESS != 0 && objSbt.DBTCDT_ADDLESS != null)
                   {
                       if (objSbt.DBTCDT_ADDLESS.Value == 'D' &&
                            objSbt.DBTCDT_ADDLESS != null)
                       {
                           addLess = objSbt.F_PDAMT + objSbt.ADD_LESS;
                       }
                       else
                       {
                           addLess = objSbt.F_PDAMT - objSbt.ADD_LESS;
                       }
                   }
                   // Only a zero result reaches the cancel. Because the sum is only computed when
                   // ADD_LESS is non-zero, a bill with no add/less passes this check whatever its
                   // F_PDAMT.
                   if (addLess == 0)
                   {
                       //ERROR LOG ADD : SBT MODIFY IN CANCLE 
                       ErrorReporting.clsDbChangesLog.sbtModify(objSbt.ID, "Cancel");
                       
                       // The change is logged before the cancel flag is saved through CancelBill.
                       // Stock is then returned by bill ID, first for regular items and then for
                       // free-deal items.
                       objSbt.F_CANCEL = true;
                       objSbt.CancelBill();
                       // STOCK UPDATION REVERT ADD
                       objSaleExt.revertStockOnBillCancel(objSbt.ID);
                       objSaleExt.revertStockOnBillCancel_FreeDeal(objSbt.ID);
                       // STOCK UPDATION REVERT ADD END

                       // FAT DELETE ADD
                       objFat.M_ID = objSbt.M_ID;
                       // Deletes the main sale posting, keyed by module, bill date, party account
                       // as voucher number, company and bill number. The entry type is CREDIT_SALE
                       // when CASH_CRDT is 'R' and CASH_SALE for any other value.
                       objFat.F_DATE = objSbt.F_DATE.Date;
                       objFat.V_NO = objSbt.AMS_ID;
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
                       // FAT DELETE ADD END
                       
                       // ADD LESS DELETE
                       if (objSbt.ADD_LESS != 0)
                       {
                           // Credit bills keep add/less in journal-book entries tagged
                           // REF_NO_SALE_ADD_LESS, one entry on the party account and one on
                           // AMS_ID3, or on the rounding-off account for estimates. Each entry is
                           // found by getIdFromFatSaleAddLessBased and deleted only if an ID comes
                           // back.
                           if (objSbt.CASH_CRDT == 'R')
                           {
                               objFat.F_DATE = objSbt.F_DATE;
                               objFat.V_NO = objSbt.AMS_ID;
                               objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
                               objFat.F_COMP = objSbt.F_COMP;
                               objFat.F_BDATE = objSbt.F_DATE;
                               objFat.F_BILLNO = objSbt.BILL_NO;
                               objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
                               objFat.A_CODE = objSbt.AMS_ID;
                               objFat.getIdFromFatSaleAddLessBased();
                               if (objFat.ID != 0)
                               {
                                   objFat.DeleteFAT();
                               }

                               if (isNotEstimate)
                               {
                                   // Only A_CODE changes before the second lookup. The other key
                                   // fields set above stay on objFat from the party-side lookup.
                                   objFat.A_CODE = objSbt.AMS_ID3;
                               }
                               else
                               {
                                   objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                               }

                               objFat.getIdFromFatSaleAddLessBased();
                               if (objFat.ID != 0)
                               {
                                   objFat.DeleteFAT();
                               }
                           }
                           else
                           {
                               // Cash bills keep add/less in a party-settlement-memo entry, so
                               // only the AMS_ID3 or rounding-off side is looked up and deleted
                               // here.
                               objFat.F_DATE = objSbt.F_DATE;
                               objFat.V_NO = objSbt.AMS_ID;
                               objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
                               objFat.F_COMP = objSbt.F_COMP;
                               objFat.F_BDATE = objSbt.F_DATE;
                               objFat.F_BILLNO = objSbt.BILL_NO;
                               objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
                              
                               if (isNotEstimate)
                               {
                                   objFat.A_CODE = objSbt.AMS_ID3;
                               }
                               else
                               {
                                   objFat.A_CODE = clsAmsStaticMember.Rounding_Off_Ac;
                               }

                               objFat.getIdFromFatSaleAddLessBased();
                               if (objFat.ID != 0)
                               {
                                   objFat.DeleteFAT();
                               }
                           }
                       }
                       // ADD LESS DELETE END
                       clearTxt();
                   }
                   else
                   {
                       // Reached when the add/less sum is non-zero, which means the bill still
                       // carries an amount and is left uncancelled.
                       MessageBox.Show("Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   }
               }
               else
               {
                   // Reached when cash-bill-to-list entries already hold an amount for this bill.
                   MessageBox.Show("Cash Bill To List Transaction Exits. Unable To Delete.", "Delete Bill", MessageBoxButtons.OK,MessageBoxIcon.Error);
               }
            }
        }
        #region pnlLastItemDetail
        /// <summary>
        /// Makes room for the last-item panel by shortening gridMain by the panel's height and
        /// placing the panel directly under the grid at x = 6. For example, a grid 424 high with an
        /// 80-high panel shrinks to 344, and the panel's top moves to the grid's Y plus 344. Hiding
        /// the panel restores the fixed height of 424.
        /// </summary>
        private void pnlLastItemDetail_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlLastItemDetail.Visible == true)
            {
                gridMain.Height = gridMain.Height - pnlLastItemDetail.Height;
                pnlLastItemDetail.Location = new Point(6, gridMain.Location.Y + gridMain.Height);
            }
            else
            {
                gridMain.Height = 424;
            }
        }

        void showLastItemDetail(int PMS_ID)
        {
            // The module, the current party objAms.ID and the product must all be set before
            // setDetails, because that call loads the details for this combination.
            pnlLastItemDetail.M_ID = clsStaticMember.M_ID;
            pnlLastItemDetail.AMS_ID = objAms.ID;
            pnlLastItemDetail.PMS_ID = PMS_ID;
            pnlLastItemDetail.setDetails();

            pnlLastItemDetail.Enable(true);
            pnlLastItemDetail.Show();
            pnlLastItemDetail.BringToFront();
        }
        #endregion

        #region pnlBatchWiseStock

        /// <summary>
        /// Escape closes the batch-wise stock panel, re-enables the form and returns the user to
        /// the item grid.
        /// </summary>
        private void pnlBatchWiseStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Enable(true);
                pnlBatchWiseStock.Hide();
                gridMain.Enable(true);
                gridMain.Focus();
            }
        }

        /// <summary>
        /// Escape closes the ledger panel and re-enables the form, but keeps pnlHead disabled so
        /// input goes back to gridMain and not to the header fields.
        /// </summary>
        private void GridLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlLadgerBook.Hide();
                this.Enable(true);
                pnlHead.Enable(false); 
                gridMain.Focus();
            }
        }

        /// <summary>
        /// Shows the party ledger for the whole accounting period, from STDT to ENDDT. The form is
        /// disabled while the ledger is open, and the ledger panel itself is re-enabled so it stays
        /// usable until Escape restores the form.
        /// </summary>
        private void BtnWholeYear_Click(object sender, EventArgs e)
        {
            pnlLedgerOptonBtn.Hide();
            pnlLadgerBook.STDT = clsStaticMember.STDT;
            pnlLadgerBook.ENDDT = clsStaticMember.ENDDT;
            pnlLadgerBook.fillGrid();
            this.Enable(false);
            pnlLadgerBook.Enable(true);
            pnlLadgerBook.Show();
            pnlLadgerBook.BringToFront();
            pnlLadgerBook.GridLedger.Focus();
        }

        /// <summary>
        /// The range runs from the start of the period to the last day of the current month. That
        /// end date is found by passing the current month's name and ASSESMENT_YEAR to
        /// getMaxDateOfMonth.
        /// </summary>
        private void BtnUptoThisMonth_Click(object sender, EventArgs e)
        {
            pnlLedgerOptonBtn.Hide();
            pnlLadgerBook.STDT = clsStaticMember.STDT;
            pnlLadgerBook.ENDDT = clsDate.getMaxDateOfMonth(DateTime.Now.ToString("MMMM"), clsStaticMember.ASSESMENT_YEAR);
            pnlLadgerBook.fillGrid();
            this.Enable(false);
            pnlLadgerBook.Enable(true);
            pnlLadgerBook.Show();
            pnlLadgerBook.BringToFront();
            pnlLadgerBook.GridLedger.Focus();
        }

        private void BtnThisMonthOnly_Click(object sender, EventArgs e)
        {
            pnlLedgerOptonBtn.Hide();
            // Builds the first day of the current month as a day-first string and parses it in
            // British order. For month 7, the string is "01/07/" followed by the four-digit year.
            pnlLadgerBook.STDT = clsDate.getDateFormStr_British("01" + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString("0000"));
            pnlLadgerBook.ENDDT = clsDate.getMaxDateOfMonth(DateTime.Now.ToString("MMMM"), clsStaticMember.ASSESMENT_YEAR);
            pnlLadgerBook.fillGrid();
            this.Enable(false);
            pnlLadgerBook.Enable(true);
            pnlLadgerBook.Show();
            pnlLadgerBook.BringToFront();
            pnlLadgerBook.GridLedger.Focus();
        }

        /// <summary>
        /// When the pending-bill list closes, focus goes back to gridMain, but only if the grid is
        /// visible and able to take focus.
        /// </summary>
        private void pnlPendingBillList_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlPendingBillList.Visible == false)
            {
                if (gridMain.Visible == true)
                {
                    gridMain.Focus();
                }
            }
        }

        #endregion

        /// <summary>
        /// Escape closes the product-in-bill panel and hands control back to the question grid and
        /// the save panel.
        /// </summary>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ucSavePnl.Enable(true);
                gridQuestion.Enable(true);
                pnlProductInBill.Hide();
                gridQuestion.Focus();
            }
        }

        #region Print
        /// <summary>
        /// Previews each bill in objFinalTotalList on pnlPrintPreview. Style 101 to 107 bills and
        /// bills with a ship-to address and a style under 100 use a Crystal report. All other bills
        /// use the text PrintDocument from clsSalePrint. For example, style 100 with a ship-to
        /// address, or style 50 without one, falls through to the text preview.
        /// </summary>
        private void BtnSeeScreen_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
			{
                createPrintPrivewControl();
                pnlPrintPreview.Enable(true);
                pnlPrintPreview.Show();
                pnlPrintPreview.BringToFront();
                
                objSbtExt.SBT_ID = objFinalTotalList[i].SBT_ID;

                // isExits guards the ship-to test: when there is no extension row,
                // GetSBTEXTDetailBy_SBT_ID is skipped and SHIP_TO_ID is not trusted.
                int styleNo = clsSalePrintExt.getStyleNo(objSbtExt.SBT_ID);
                bool isExits = objSbtExt.IsSbtExits();
                if (isExits)
                {
                    objSbtExt.GetSBTEXTDetailBy_SBT_ID();
                }

                if (isExits && objSbtExt.SHIP_TO_ID != 0 && styleNo < 100)
                {
                    ReportDocument rptDoc = null;
                    rptDoc = clsSalePrintExt.printBillPure(objFinalTotalList[i].SBT_ID,false,1);

                    // In each Crystal branch, the text viewer is hidden and IsCrystal is set so
                    // the preview panel knows which viewer holds the report. The text branch does
                    // the reverse.
                    pnlPrintPreview.PrintDlg.Hide();
                    pnlPrintPreview.IsCrystal = true;
                    pnlPrintPreview.PrintDlgCrystal.ReportSource = rptDoc;
                    pnlPrintPreview.PrintDlgCrystal.Focus();
                }
                else  if (styleNo == 101)
                {
                    ReportDocument rptDoc = null;
                    rptDoc = clsSalePrintExt.printBillPure101(objFinalTotalList[i].SBT_ID, false, 1, styleNo);
                    pnlPrintPreview.PrintDlg.Hide();
                    pnlPrintPreview.IsCrystal = true;
                    pnlPrintPreview.PrintDlgCrystal.ReportSource = rptDoc;
                    pnlPrintPreview.PrintDlgCrystal.Focus();
                }
                else if (styleNo == 102)
                {
                    ReportDocument rptDoc = null;
                    rptDoc = clsRetailSalePrintExt.printBillPure102(objFinalTotalList[i].SBT_ID,false,1, styleNo);
                    pnlPrintPreview.PrintDlg.Hide();
                    pnlPrintPreview.IsCrystal = true;
                    pnlPrintPreview.PrintDlgCrystal.ReportSource = rptDoc;
                    pnlPrintPreview.PrintDlgCrystal.Focus();
                }
                else if (styleNo == 103)
                {
                    ReportDocument rptDoc = null;
                    rptDoc = clsSalePrintExt.printBillPure103(objFinalTotalList[i].SBT_ID, false, 1, styleNo);
                    pnlPrintPreview.PrintDlg.Hide();
                    pnlPrintPreview.IsCrystal = true;
                    pnlPrintPreview.PrintDlgCrystal.ReportSource = rptDoc;
                    pnlPrintPreview.PrintDlgCrystal.Focus();
                }
                else if (styleNo == 104)
                {
                    ReportDocument rptDoc = null;
                    rptDoc = clsSalePrintExt.printBillPure104(objFinalTotalList[i].SBT_ID,false,1);
                    pnlPrintPreview.PrintDlg.Hide();
                    pnlPrintPreview.IsCrystal = true;
                    pnlPrintPreview.PrintDlgCrystal.ReportSource = rptDoc;
                    pnlPrintPreview.PrintDlgCrystal.Focus();
                }
                else if (styleNo == 105 || styleNo == 106 || styleNo == 107)
                {
                    ReportDocument rptDoc = null;
                    rptDoc = clsSalePrintExt.printBillPure105(objFinalTotalList[i].SBT_ID, false, 1, styleNo);
                    pnlPrintPreview.PrintDlg.Hide();
                    pnlPrintPreview.IsCrystal = true;
                    pnlPrintPreview.PrintDlgCrystal.ReportSource = rptDoc;
                    pnlPrintPreview.PrintDlgCrystal.Focus();
                }
                else
                {
                    pnlPrintPreview.PrintDlgCrystal.Hide();
                    pnlPrintPreview.IsCrystal = false;
                    pnlPrintPreview.PrintDlg.Document = new clsSalePrint().getPrintDocument(objFinalTotalList[i].SBT_ID);
                    pnlPrintPreview.PrintDlg.Focus();
                }
			}
            // The print panel is hidden and the form cleared once, after every bill has been
            // handed to the preview.
            ucPrintPnl.Hide();
            clearTxt();
        }

        /// <summary>
        /// Exports each bill to a PDF chosen in its own save dialog. Cancelling a dialog skips only
        /// that bill. Bills with style 100 or less and a ship-to address use the Crystal export,
        /// including style 100 here. The other bills at 100 or less go through text output and
        /// conversion. Styles 101 to 107 use their own report export, and a style above 107 matches
        /// no branch, so nothing is written for it.
        /// </summary>
        private void BtnSaveToDrive_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < objFinalTotalList.Count; i++)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = clsFileFilter.PdfFile; 
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    objSbtExt.SBT_ID = objFinalTotalList[i].SBT_ID;
                    int styleNo = clsSalePrintExt.getStyleNo(objSbtExt.SBT_ID);

                    if (styleNo <= 100)
                    {
                        objSbtExt.SBT_ID = objFinalTotalList[i].SBT_ID;
                        bool isExits = objSbtExt.IsSbtExits();
                        if (isExits)
                        {
                            objSbtExt.GetSBTEXTDetailBy_SBT_ID();
                        }

                        if (isExits && objSbtExt.SHIP_TO_ID != 0)
                        {
                            clsSalePrintExt.printBillPure(objFinalTotalList[i].SBT_ID,false,1)
                            .ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                        }
                        else
                        {
                            // The text layout is generated at PDF_SIZE and written to a temp file,
                            // whose GUID-based name keeps it apart from other files. clsPrnToPdf
                            // then converts it into the file the user picked. The file is written
                            // in Unicode.
                            StringBuilder sbr = new clsSalePrint().genratePrnSale(objFinalTotalList[i].SBT_ID,
                                clsStaticMember.PDF_SIZE, 0);

                            string path = Path.GetTempPath() + Guid.NewGuid().ToString() + ".PRN";
                            File.WriteAllText(path, sbr.ToString(), Encoding.Unicode);

                            Converter.clsPrnToPdf objPrnToPdf = new Converter.clsPrnToPdf();
                            objPrnToPdf.startConvert(path, saveFileDialog.FileName);
                        }
                    }
                    else if (styleNo == 101)
                    {
                        clsSalePrintExt.printBillPure101(objFinalTotalList[i].SBT_ID, false, 1, styleNo)
                            .ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                    }
                    else if (styleNo == 102)
                    {
                        clsRetailSalePrintExt.printBillPure102(objFinalTotalList[i].SBT_ID, false, 1, styleNo)
                            .ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                    }
                    else if (styleNo == 103)
                    {
                        clsSalePrintExt.printBillPure103(objFinalTotalList[i].SBT_ID, false, 1, styleNo)
                            .ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                    }
                    else if (styleNo == 104)
                    {
                        clsSalePrintExt.printBillPure104(objFinalTotalList[i].SBT_ID, false, 1)
                            .ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                    }
                    else if (styleNo == 105 || styleNo == 106 || styleNo == 107)
                    {
                        clsSalePrintExt.printBillPure105(objFinalTotalList[i].SBT_ID, false, 1, styleNo)
                            .ExportToDisk(ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                    }
                }
            }
            ucPrintPnl.Hide();
            clearTxt();
        }

        /// <summary>
        /// Writes one CSV per bill into a single chosen folder, named after the bill number. Two
        /// bills with the same F_BILLNO therefore write to the same file, and the later one
        /// overwrites the earlier. Cancelling the folder dialog writes nothing, but the panel is
        /// still hidden and the form cleared.
        /// </summary>
        private void BtnSaveToCSV_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                CSV.Entry.clsSaleExportCsv sale = new CSV.Entry.clsSaleExportCsv();
                for (int i = 0; i < objFinalTotalList.Count; i++)
                {
                    StringBuilder sbr = sale.genrateCsv(objFinalTotalList[i].SBT_ID);
                    File.WriteAllText(folderBrowserDialog.SelectedPath + "\\" + objFinalTotalList[i].F_BILLNO + ".CSV",sbr.ToString());
                }
            }
            ucPrintPnl.Hide();
            clearTxt();
        }

        /// <summary>
        /// Entry point for the copy-count buttons. It stops with an error when IsRpcAvilable
        /// reports no printer. Otherwise it stores the count in noOfPrintCopy for printBill to use.
        /// When S_GROSI is set, the packing-slip choice comes first. When S_BS is 0, the paper-size
        /// panel is shown. Any other S_BS value prints at once with that stored size.
        /// </summary>
        void printBillAllCopy(int copy)
        {
            if (clsPrintingComponent.IsRpcAvilable())
            {
                noOfPrintCopy = copy;

                if (clsBsetStaticMember.S_GROSI == true)
                {
                    ucPrintPnl.Hide();
                    pnlPackingSlip.Enable(true);
                    pnlPackingSlip.Show();
                    pnlPackingSlip.BringToFront();
                    pnlPackingSlip.BtnNormal.Focus();
                }
                else if (clsBsetStaticMember.S_BS == 0)
                {
                    pnlPaperSize.Enable(true);
                    ucPrintPnl.Hide();
                    pnlPaperSize.Show();
                    pnlPaperSize.BringToFront();
                    pnlPaperSize.Btn6Inch.Focus();
                }
                else
                {
                    printBill(clsBsetStaticMember.S_BS.Value);
                    ucPrintPnl.Hide();
                    clearTxt();
                }
            }
            else
            {
                MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the saved bills to the printer. In packing-slip mode, only the first bill in
        /// objFinalTotalList is printed, with the serial read from its SPT record. Otherwise each
        /// bill is routed by style number as in the preview, and its print count is updated.
        /// </summary>
        void printBill(int paperSize)
        {
            if (IsPackingSlipPrint)
            {
                objSpt.SBT_ID = objFinalTotalList[0].SBT_ID;
                objSpt.GetSPTDetailBySBT_ID();
                new clsSalePrint().printToPrinter(objFinalTotalList[0].SBT_ID, paperSize, noOfPrintCopy,objSpt.F_SERIAL);
            }
            else
            {
                // With more than one bill, a shared static flag is set if any bill is an estimate,
                // and every bill's Total is added to a shared static sum. For example, totals of
                // 500 and 300 with one estimate give the flag true and the sum 800. Both values
                // are set before any bill prints.
                if (objFinalTotalList.Count > 1)
                {
                    for (int i = 0; i < objFinalTotalList.Count; i++)
                    {
                        if (objFinalTotalList[i].F_STTYPE[0] == clsBnameEntryMember.F_STTYPE_ESTIMATE)
                        {
                            clsStaticMember.IS_MULTI_BILL_WITH_ESTIMATE = true;
                        }
                        // The += depends on the reset at the end of this method, which returns the
                        // sum to zero after each call.
                        clsStaticMember.MULTI_BILL_WITH_ESTIMATE_TOT += objFinalTotalList[i].Total;
                    }
                }
                for (int i = 0; i < objFinalTotalList.Count; i++)
                {
                    objSbtExt.SBT_ID = objFinalTotalList[i].SBT_ID;
                    int styleNo = clsSalePrintExt.getStyleNo(objSbtExt.SBT_ID);

                    // Styles 100 and below print through the Crystal routine when the bill has a
                    // ship-to address and a style under 100, and through the text printer at the
                    // chosen paper size otherwise. Styles 101 to 107 ignore paperSize.
                    if (styleNo <= 100)
                    {
                        bool isExits = objSbtExt.IsSbtExits();
                        if (isExits)
                        {
                            objSbtExt.GetSBTEXTDetailBy_SBT_ID();
                        }

                        if (isExits && objSbtExt.SHIP_TO_ID != 0 && styleNo<100)
                        {
                            clsSalePrintExt.printBillPure(objFinalTotalList[i].SBT_ID, true,noOfPrintCopy);
                        }
                        else
                        {
                            new clsSalePrint().printToPrinter(objFinalTotalList[i].SBT_ID, paperSize, noOfPrintCopy, 0);
                        }
                    }
                    else if (styleNo == 101)
                    {
                        clsSalePrintExt.printBillPure101(objFinalTotalList[i].SBT_ID, true, noOfPrintCopy,styleNo);
                    }
                    else if (styleNo == 102)
                    {
                        clsRetailSalePrintExt.printBillPure102(objFinalTotalList[i].SBT_ID, true, noOfPrintCopy,styleNo);
                    }
                    else if (styleNo == 103)
                    {
                        clsSalePrintExt.printBillPure103(objFinalTotalList[i].SBT_ID, true, noOfPrintCopy, styleNo);
                    }
                    else if (styleNo == 104)
                    {
                        clsSalePrintExt.printBillPure104(objFinalTotalList[i].SBT_ID, true, noOfPrintCopy);
                    }
                    else if (styleNo == 105 || styleNo == 106 || styleNo == 107)
                    {
                        clsSalePrintExt.printBillPure105(objFinalTotalList[i].SBT_ID, true, noOfPrintCopy, styleNo);
                    }

                    // The print count is updated for every bill, even one whose style matches no
                    // branch.
                    noOfPrintUpdate(objFinalTotalList[i].SBT_ID, noOfPrintCopy);
                }
            }
            // Both static values are reset on every path, so a later single-bill print does not
            // inherit the multi-bill flag or total.
            clsStaticMember.IS_MULTI_BILL_WITH_ESTIMATE=false;
            clsStaticMember.MULTI_BILL_WITH_ESTIMATE_TOT=0;
        }

        #region pnlPaperSize
        /// <summary>
        /// Each copy-count button only picks how many copies printBillAllCopy will print.
        /// </summary>
        private void BtnPrintPnlPrintThree_Click(object sender, EventArgs e)
        {
            printBillAllCopy(3);   
        }

        private void BtnPrintPnlPrintTwo_Click(object sender, EventArgs e)
        {
            printBillAllCopy(2);
        }

        private void BtnPrintPnlPrintOne_Click(object sender, EventArgs e)
        {
            printBillAllCopy(1);
        }

        /// <summary>
        /// Skips printing: hides the print panel and clears the form.
        /// </summary>
        private void BtnPrintPnlNotPrint_Click(object sender, EventArgs e)
        {
            ucPrintPnl.Hide();
            clearTxt();
        }

        /// <summary>
        /// Each paper-size button passes its width in inches, here 12, 8 or 6, to printBill. It
        /// does this after hiding the panel and before clearing the form.
        /// </summary>
        private void Btn12Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(12);
            clearTxt();
        }

        private void Btn8Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(8);
            clearTxt();
        }

        private void Btn6Inch_Click(object sender, EventArgs e)
        {
            pnlPaperSize.Hide();
            printBill(6);
            clearTxt();
        }
        #endregion
        #endregion

        #region Print From Questinon Grid
        /// <summary>
        /// Reprints the bill selected in gridQuestion with one copy. The ID is kept in
        /// SBT_ID_QUESTION_GRD so the paper-size panel handlers can use it after the user chooses a
        /// size. When S_BS holds a fixed size, printing happens at once.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            if (gridQuestion.CurrentRow != null)
            {
                ucBillAlreadyExits.Hide();
                SBT_ID_QUESTION_GRD = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
                if (clsPrintingComponent.IsRpcAvilable())
                {
                    noOfPrintCopy = 1;
                    if (clsBsetStaticMember.S_BS == 0)
                    {
                        pnlPaperSizeQuestionGrid.Enable(true);
                        pnlPaperSizeQuestionGrid.Show();
                        pnlPaperSizeQuestionGrid.BringToFront();
                        pnlPaperSizeQuestionGrid.Btn6Inch.Focus();
                    }
                    else
                    {
                      printBillModify(clsBsetStaticMember.S_BS.Value,SBT_ID_QUESTION_GRD);
                        clearTxt();
                    }
                }
                else
                {
                    MessageBox.Show("No Active Printer Found.", "Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Prints one existing bill, choosing its route by style number like printBill. Styles 101
        /// to 107 always print one copy, and the ship-to and text routes print noOfPrintCopy
        /// copies. Any style that matches no other branch, including 100 and those above 107, falls
        /// back to the text printer. The print count is then updated.
        /// </summary>
        void printBillModify(int paperSize,int SBT_ID)
        {
            objSbtExt.SBT_ID = SBT_ID;
            bool isExits = objSbtExt.IsSbtExits();
            int styleNo = clsSalePrintExt.getStyleNo(SBT_ID);
            if (isExits)
            {
                objSbtExt.GetSBTEXTDetailBy_SBT_ID();
            }

            if (isExits && objSbtExt.SHIP_TO_ID != 0 && styleNo<100)
            {
                clsSalePrintExt.printBillPure(SBT_ID, true, noOfPrintCopy);
            }else if (styleNo == 101)
            {
                clsSalePrintExt.printBillPure101(SBT_ID, true, 1,styleNo);
            }
            else if (styleNo == 102)
            {
                clsRetailSalePrintExt.printBillPure102(SBT_ID, true, 1,styleNo);
            }
            else if (styleNo == 103)
            {
                clsSalePrintExt.printBillPure103(SBT_ID, true, 1, styleNo);
            }
            else if (styleNo == 104)
            {
                clsSalePrintExt.printBillPure104(SBT_ID, true, 1);
            }
            else if (styleNo == 105 || styleNo == 106 || styleNo == 107)
            {
                clsSalePrintExt.printBillPure105(SBT_ID, true, 1, styleNo);
            }
            else
            {
                new clsSalePrint().printToPrinter(SBT_ID, paperSize, noOfPrintCopy, 0);
            }

            noOfPrintUpdate(SBT_ID, noOfPrintCopy);
        }

        #region pnlPaperSizeQuestionGrid
        /// <summary>
        /// These handlers mirror the main paper-size buttons but print the bill stored from the
        /// question grid through printBillModify.
        /// </summary>
        private void Btn12Inch_ClickModify(object sender, EventArgs e)
        {
            pnlPaperSizeQuestionGrid.Hide();
            printBillModify(12,SBT_ID_QUESTION_GRD);
            clearTxt();
        }

        private void Btn8Inch_ClickModify(object sender, EventArgs e)
        {
            pnlPaperSizeQuestionGrid.Hide();
            printBillModify(8, SBT_ID_QUESTION_GRD);
            clearTxt();
        }

        private void Btn6Inch_ClickModify(object sender, EventArgs e)
        {
            pnlPaperSizeQuestionGrid.Hide();
            printBillModify(6, SBT_ID_QUESTION_GRD);
            clearTxt();
        }
        #endregion
        #endregion
        /// <summary>
        /// Refresh is allowed only when IsSave is true. It reverts the stock changes of the rows in
        /// gridMain, regular and free-deal, before clearing. In edit mode, it asks the user to save
        /// first.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            if (IsSave == true)
            {
                objSaleExt.revertStockOnReferesh(gridMain);
                objSaleExt.revertStockOnReferesh_FreeDeal(gridMain);

                clearTxt();
            }
            else
            {
                MessageBox.Show("You Are In Edit Mode, Please Save First.", "Sale", MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A double-click on the item list selects the product the same way productSelectedFromList
        /// does for keyboard selection.
        /// </summary>
        private void GridSaleItem_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            productSelectedFromList();
        }

        #region ucBillAlreadyExits
        /// <summary>
        /// Lets the user go on with a bill number that already exists. It clears
        /// IsAlreadyExitsBillNo, loads the current question-grid row's ID into objSbt.ID and opens
        /// showEditPass1.
        /// </summary>
        private void ucBillAreadyExitsBtnCorrect_Click(object sender, EventArgs e)
        {
            IsAlreadyExitsBillNo = false;
            objSbt.ID = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
            ucBillAlreadyExits.Hide();
            showEditPass1();
        }

        /// <summary>
        /// Dismisses the already-exists prompt and returns focus to the question grid.
        /// </summary>
        private void ucBillAreadyExitsBtnClose_Click(object sender, EventArgs e)
        {
            ucBillAlreadyExits.Hide();
            gridQuestion.Focus();
        }
        #endregion

        /// <summary>
        /// Closes the sale form.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
