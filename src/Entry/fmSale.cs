/*
 * Runs the header and item-grid events of a sale-bill entry form, and fills the header labels with
 * figures read through the SBT and FAT data objects. The form is also a registered message filter,
 * and closing it removes that filter and lowers a shared count of open sale forms. Focus moves
 * between the header boxes and their pop-up lists: the party box, the salesman box, then the GSTIN
 * panel. The party object objAms and the reused query object objSbt are shared between handlers,
 * and the query methods set objSbt's fields before each lookup. Grid rows lock once filled and
 * reopen on Tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.UcCommon;
using GstBilling.UcDisplay;
using GstBilling.UserCustomControl;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        /// <summary>
        /// Win32 message number for a key press (WM_KEYDOWN), the kind of message an IMessageFilter
        /// receives before any control handles it.
        /// </summary>
        private const uint WM_KEYDOWN = 0x0100;

        private int ORD_AMS_ID;
        private int noOfPrintCopy;
        private char RETWHO;
        private int SPT_SERIAL;
        private bool IsSingleSeries;
        private bool IsMultiSeriesAble;
        private bool IsPackingSlipPrint;
        private bool IsDivisionWiseBillSrl;
        private bool IsBillDateYes;
        /// <summary>
        /// Cleared each time the date box is entered and set only when the user answers Yes to the
        /// date-mismatch question, so the question is not asked again while this value stays true.
        /// </summary>
        private bool IsQuestionGridDesined;
        private bool IsQuctionMarkMode;
        private bool IsIgst;
        private int MODIFY_AMS_ID;
        private char F_BILLTYPE;
        private decimal saleRateCellEnterValue;
        private decimal dis1CellEnterValue;
        private decimal dis2CellEnterValue;
        private decimal cgstCellEnterValue;
        private decimal igstCellEnterValue;
        private decimal recstoCellEnterValue;
        /// <summary>
        /// Written by gridMain_CellLeave with the cell just left; it stays null until the grid
        /// first leaves a cell.
        /// </summary>
        private DataGridViewCell gridMain_LastLeveCell;
        private int SBT_ID_QUESTION_GRD;
        private bool IsDistributionSale;
        private bool IsSaveInProccess;
        private bool IsPendingToListSecondFirmShown;
        private bool IsCreditNoteListSecondFirmShown;
        /// <summary>
        /// Read first in fmSale_FormClosing; while true, every check that could cancel the close is
        /// bypassed.
        /// </summary>
        private bool IsForceClose;
        private bool IsShreeVijay;
        private bool IsTalvoTor;
        private bool IsAlreadyExitsBillNo;

        /// <summary>
        /// Cleared to a new AMS when the salesman box is left blank, which drops any earlier pick.
        /// </summary>
        private AMS objSalesman;
        /// <summary>
        /// The chosen party; an ID of 0 means no party is chosen, and the party-name check refuses
        /// to leave the box in that case.
        /// </summary>
        private AMS objAms;
        private PPT objPpt;
        /// <summary>
        /// A single query object reused by the header methods; its filter fields keep their last
        /// values between calls, so each lookup must set every field it depends on first.
        /// </summary>
        private SBT objSbt;
        private SPT objSpt;
        private FAT objFat;
        private FTA objFta;

        private Control currentCtrEsc;
        private DataGridViewCell currentCell;
        private clsSaleExtension objSaleExt;
        private List<clsSaleBillGenrateMember> objFinalTotalList;
        private List<string> modSttypeLst;

        private ucPartyBalanceDetail pnlPartyBalanceDetails;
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
        private ucPartyListSimple pnlSalesmanList;
        private ucProductListStock ucProdLstStck;
        private ucSaleGstinFill ucGstinFill;
        private ucSaleBillAlreadyExitsPnl ucBillAlreadyExits;
        private ucSaleBillAlreadyExitsPnl ucBillExitsBillNo;
        private ucSalePrintPnlEway ucPrintPnl;
        private ucEscapeFromEnterModePnl pnlEsceEnterMode;
        private ucPurchaseDetailOfItemWhileSale pnlItemDetailForLanding;
        private ucSaleAddLessAmtOnBill pnlAddLessAmt;
        private ucSaleDiscountDiffPnl pnlDiscountDiff;
        private ucSaleBelowCostWarning pnlBelowCostWarning;
        private ucPaperSize pnlPaperSize;
        private ucPaperSize pnlPaperSizeQuestionGrid;
        private ucPrintPreview pnlPrintPreview;
        private ucPartyMaster pnlPartyMaster;
        private ucDistributionSaleCourior pnlDistributionCourier;
        private ucNoYes pnlNoYesGstChange;
        private ucCashBillPaymentToList pnlPaymentToList;
        private ucCreditNoteAdjustOnSale pnlCreditNote;
        private ucProductPreviousSaleToPartList pnlPrviousSoldItemBatchToParty;
        private ucHolidayYesNo pnlHoliday;
        private ucSaleProfitTotal pnlProfitTotal;
        private ucSaleProductSoldToPartyOptions pnlPriviousSoldProductToPartyOptions;
        private ucSaleProductSoldToParty pnlPriviousSoldProductToParty;
        private ucOrderList pnlOrder;
        private ucPackingSlipPrint pnlPackingSlip;
        private ucWantPrintPdfExcel pnlWantToPrintEway;
        private ucPaperSize pnlPaperSizeEway;
        private ucSaleShippingDetail pnlShippingDet;
        private ucSaleRateList pnlSaleRateList;
        private ucPassword pnlPass_CashSaleLimt;
        private ucSaleShipWithGst pnlShipWithGst;
        private ucPassword pnlPassEdit1;
        private ucPassword pnlPassEdit2;
        private ucDiscountReplace pnlDiscountRepl;
        private ucFivePurchase pnlFivePurchase;

        private int billFormat;
        private Rectangle BoundRect;

        private IContainer components;
        private ucSavePanel1 ucSavePnl;
        private DataGridView gridMain;
        private Panel pnlHead;
        private CustomComboBox cmbInvType;
        private Label label9;
        private AlfaCharTxtBox txtPartyName;
        private customDtTmPick dtInvDate;
        private AlfaCharTxtBox txtInvNo;
        private Label label6;
        private Label label2;
        private Label label1;
        private Label lblLastVisit;
        private Label label3;
        private Label lblLastCreditTax1;
        private Label label10;
        private Label lblLasCashTax1;
        private Label label7;
        private ucSaleFooterPnl pnlFooter;
        private Panel pnlBillOrChallanSelection;
        private CustomComboBox cmbBillFormat;
        private Button btnSave;
        private Panel pnlHeadLastBill;
        private Panel pnlModifyPartyDateWise;
        private Button btnModifyDateWise;
        private Button btnModifyPartyWise;
        private Panel pnlSingleAllSeries;
        private Button btnAllSeries;
        private Button btnSingleSeries;
        private Label lblPartyBalance;
        private Label label8;
        private DataGridView gridQuestion;
        private Label lblSecondFirmLastCashTax;
        private Label lblLasCashTax2;
        private Label lblSecondFirmLastCreditTax;
        private Label lblLastCreditTax2;
        private Panel pnlSalesman;
        private AlfaCharTxtBox txtSalesman;
        private Label label4;
        private Label lblGstin;
        private Label label12;
        private Label lblTotalCashSale;
        private Label lblTotalCashSaleNarr;

        #region Header And Grid Events
        /// <summary>
        /// Puts the cursor on the first header control the user has to fill: the bill format when
        /// the bill-or-challan selection panel shows, otherwise the bill date.
        /// </summary>
        private void fmSale_Shown(object sender, EventArgs e)
        {
            if (pnlBillOrChallanSelection.Visible)
            {
                cmbBillFormat.Focus();
            }
            else
            {
                dtInvDate.Focus();
            }
        }

        private void fmSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A forced close (Alt + force-close key) is let through; otherwise closing is refused
            // in save mode while the grid holds lines, and always in modify mode.
            if (IsForceClose)
            {
                return;
            }
            if (IsSave)
            {
                // A grid with zero or one row is treated as an empty bill, so the form may close.
                if (gridMain.Rows.Count > 1)
                {
                    MessageBox.Show("Please Refresh To Close.", "Sale", MessageBoxButtons.OK,
                           MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("You Are In Modify Mode. Please Save First.", "Sale", MessageBoxButtons.OK,
                           MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Stops the application from passing messages to a form that is closed, and lowers the
        /// shared count of open sale forms to match.
        /// </summary>
        private void fmSale_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            EntryStaticMember.clsMdiStatic.SALE_OPEN_CNT--;
        }

        private void pnlHead_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resetting here means each new visit to the date box can ask the mismatch question again.
        /// </summary>
        private void dtInvDate_Enter(object sender, EventArgs e)
        {
            IsBillDateYes = false;
        }

        /// <summary>
        /// Escape first closes an open print preview; only when none is showing does it ask the
        /// form to close, and fmSale_FormClosing may still refuse.
        /// </summary>
        private void dtInvDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPrintPreview.Visible)
                {
                    pnlPrintPreview.Hide();
                }
                else
                {
                    Close();
                }
            }
        }

        private void dtInvDate_Validating(object sender, CancelEventArgs e)
        {
            // A bill date other than today is confirmed once; No keeps the user on the date.
            if (IsSave && IsBillDateCheck && !IsBillDateYes)
            {
                // Only the date parts are compared, so the time of day plays no part; a bill dated
                // yesterday asks the question, and one dated today does not. The default button is
                // No, so pressing Enter keeps the user on the date.
                if (System.DateTime.Now.Date != dtInvDate.Value.Date)
                {
                    var result = MessageBox.Show("System Date Not Matching To Bill Date, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        IsBillDateYes = false;
                        e.Cancel = true;
                    }
                    else
                    {
                        IsBillDateYes = true;
                    }
                }
            }
        }

        private void txtInvNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void cmbInvType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Any change of index, including one made from code, runs the same logic as a selection
        /// the user commits.
        /// </summary>
        private void cmbInvType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbInvType_SelectionChangeCommitted(sender, e);
        }

        private void btnModifyDateWise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlModifyPartyDateWise.Hide();
                txtInvNo.Focus();
            }
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            // The party check in txtPartyName_Validating applies only when IsRequired is true, and
            // it becomes true here once the user has entered the box.
            txtPartyName.IsRequired = true;
        }

        private void txtPartyName_Leave(object sender, EventArgs e)
        {
            if (ucPartyList.Visible)
            {
                ucPartyList.Focus();
            }
        }

        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            // An open party master or party list takes the focus; otherwise a party must be
            // chosen from the list before leaving the box.
            if (pnlPartyMaster.Visible)
            {
                pnlPartyMaster.Focus();
                return;
            }
            if (ucPartyList.Visible)
            {
                ucPartyList.Focus();
                return;
            }
            // Either a zero party ID or blank text counts as no party, so text typed without
            // picking from the list is refused.
            if ((objAms.ID == 0 || txtPartyName.Text.Trim() == "") && txtPartyName.IsRequired)
            {
                this.ShowMessage("Please Enter Party Name...");
                e.Cancel = true;
            }
        }

        private void txtPartyName_Validated(object sender, EventArgs e)
        {
            // After the party passes validation, the suggestion list is no longer needed.
            ucPartyList.Hide();
        }

        private void txtSalesman_TextChanged(object sender, EventArgs e)
        {
            // The list is filled only while the user types in the focused box; clearing the text
            // or setting it from code hides the list.
            if (txtSalesman.Text.Trim() != "" && txtSalesman.Focused)
            {
                pnlSalesmanList.fillList(txtSalesman.Text, EntryStaticMember.PARTY_TYPE.ALL_GENRAL);
            }
            else
            {
                pnlSalesmanList.Hide();
            }
        }

        private void txtSalesman_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves from the text box into the open salesman list, so the user can
            // pick from it.
            if (e.KeyCode == Keys.Down)
            {
                if (pnlSalesmanList.Visible)
                {
                    pnlSalesmanList.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape goes back to the party name.
                pnlSalesmanList.Hide();
                pnlSalesman.Hide();
                txtPartyName.Focus();
            }
        }

        private void txtSalesman_Leave(object sender, EventArgs e)
        {
            if (pnlSalesmanList.Visible)
            {
                pnlSalesmanList.Focus();
            }
        }

        /// <summary>
        /// Skipped when the salesman panel is hidden. An open list takes the focus first. Otherwise
        /// a blank entry clears the salesman, and the panel closes and hands over to the GSTIN
        /// step.
        /// </summary>
        private void txtSalesman_Validating(object sender, CancelEventArgs e)
        {
            if (!pnlSalesman.Visible)
            {
                return;
            }
            if (pnlSalesmanList.Visible)
            {
                pnlSalesmanList.Focus();
                return;
            }
            if (txtSalesman.Text.Trim() == "")
            {
                objSalesman = new AMS();
            }
            pnlSalesman.Hide();
            showGstinPnl();
        }

        private void gridMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Remembered for gridMain_CellEnter, which skips columns by the cell just left.
            gridMain_LastLeveCell = gridMain[e.ColumnIndex, e.RowIndex];
        }

        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The index of the nrf column is passed to the shared capitalising formatter together
            // with the event arguments.
            GridClass.clsGridCellFormating.gridCellValueCaptilize(sender, e, gridMain.Columns["nrf"].Index);
        }

        private void gridMain_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row becomes read-only when it is left with a value in its fillOk cell, unless
                // the product list is open. Any exception is swallowed, so a failure here only
                // leaves the row editable.
                if (gridMain.Rows[e.RowIndex].Cells["fillOk"].Value != null && !ucProdLstStck.Visible)
                {
                    gridMain.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            catch { }
        }

        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // While the product list is open, focus goes back to it.
            if (ucProdLstStck.Visible)
            {
                ucProdLstStck.Focus();
            }
        }

        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && gridMain.CurrentRow != null)
            {
                var row = gridMain.CurrentRow;
                var colName = gridMain.CurrentCell.OwningColumn.Name;
                var lastColName = gridMain.Columns.GetLastColumn(DataGridViewElementStates.Visible,
                    DataGridViewElementStates.None).Name;
                // Tab on a locked row reopens it at pname; Tab from the last column of an open row
                // warns once when the line sells below cost.
                if (row.ReadOnly)
                {
                    // The nrf column is exempt: Tab there on a locked row leaves it locked.
                    if (colName != "nrf")
                    {
                        // The row is reopened at the product name, and that cell goes straight
                        // into edit mode.
                        gridMain.CurrentCell = row.Cells["pname"];
                        row.ReadOnly = false;
                        gridMain.CurrentCell.ReadOnly = false;
                        gridMain.BeginEdit(true);
                        e.Handled = true;
                    }
                }
                else if (colName == lastColName)
                {
                    // A null profit counts as 0, so only a real loss triggers the warning; for
                    // example a profit of -5.00 shows the below-cost panel, moves focus to its OK
                    // button and disables the grid.
                    if (System.Convert.ToDecimal(row.Cells["profit"].Value ?? 0) < 0)
                    {
                        pnlBelowCostWarning.Show();
                        pnlBelowCostWarning.Enable(true);
                        pnlBelowCostWarning.BringToFront();
                        pnlBelowCostWarning.BtnBelowCastOK.Focus();
                        gridMain.Enable(false);
                    }
                }
            }
        }
        #endregion

        #region Header Details
        /// <summary>
        /// Last tax bill numbers of the year, cash and credit, for the first firm and (when there
        /// is one) the second firm.
        /// </summary>
        private void showLastBillDetail()
        {
            // Builds a quoted, bracketed list of two bill-type codes, local and IGST, for either
            // distribution or wholesale, and passes it to every getLastBillNo call below.
            string billTypes = IsDistributionSale
                ? "('" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "')"
                : "('" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "')";
            // These filters are set once and hold for all four lookups: the STDT date, the M_ID
            // value and the tax-invoice kind.
            objSbt.F_DATE = clsStaticMember.STDT;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;

            // For each firm, CASH_CRDT is switched before each lookup; the cash result is read
            // first, then the credit result.
            objSbt.BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa();
            objSbt.CASH_CRDT = clsSbtEntryMember.CASH_CRDT_CASH;
            lblLasCashTax1.Text = objSbt.getLastBillNo(billTypes);
            objSbt.CASH_CRDT = clsSbtEntryMember.CASH_CRDT_CREDIT;
            lblLastCreditTax1.Text = objSbt.getLastBillNo(billTypes);

            // A second-firm ID of 0 hides both second-firm label pairs and skips their lookups, so
            // their text stays as it was.
            int secondFirm = clsStaticMember.getFirmIdOfSecondPakaa();
            lblSecondFirmLastCashTax.Visible = lblLasCashTax2.Visible = secondFirm != 0;
            lblSecondFirmLastCreditTax.Visible = lblLastCreditTax2.Visible = secondFirm != 0;
            if (secondFirm != 0)
            {
                objSbt.BNAME_ID = secondFirm;
                objSbt.CASH_CRDT = clsSbtEntryMember.CASH_CRDT_CASH;
                lblLasCashTax2.Text = objSbt.getLastBillNo(billTypes);
                objSbt.CASH_CRDT = clsSbtEntryMember.CASH_CRDT_CREDIT;
                lblLastCreditTax2.Text = objSbt.getLastBillNo(billTypes);
            }
        }

        private void showPartyBalance()
        {
            // A fresh FAT is used, so the shared objFat is not changed; the balance is shown with
            // two decimals, for example 1234.5 as 1234.50.
            FAT objFatBal = new FAT();
            objFatBal.M_ID = clsStaticMember.M_ID;
            objFatBal.A_CODE = objAms.ID;
            lblPartyBalance.Text = objFatBal.getPartyBalance().ToString("0.00");
        }

        private void showLastPartyVisit()
        {
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.AMS_ID = objAms.ID;
            string lastVisit = objSbt.getLastPartyVisit();
            // An empty result is shown as 00/00/0000, so the label never goes blank.
            lblLastVisit.Text = lastVisit == "" ? "00/00/0000" : lastVisit;
        }

        private void showCashSaleOnDay()
        {
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.AMS_ID = objAms.ID;
            // Only the date part of the bill date is used, so the total covers the party's cash
            // sales on that calendar day.
            objSbt.F_DATE = dtInvDate.Value.Date;
            lblTotalCashSale.Text = objSbt.totalCashSaleOnDay().ToString("0.00");
        }
        #endregion
    }
}
