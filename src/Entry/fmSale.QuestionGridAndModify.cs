/*
 * Runs the sale form's "?" invoice lookup and loads a chosen bill back into the form for
 * modification. When "?" is typed as the invoice number, cmbInvType_Validating offers a party-wise
 * or date-wise search. fillGridQustionMark queries invoices through objSbt and swaps gridMain for
 * gridQuestion. fillGridModifyMain loads the bill header through fillSbtModify and its item lines
 * through fillSptModify, unless a series choice has to be made first. clearTxt puts every shared
 * object, panel and flag back for a new bill. IsSave and IsQuctionMarkMode, shared by these
 * methods, tell whether the form is in new-bill, search or modify mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using System.IO;
using GST2;
using GST2.Commclass;
using GST2.CreateEwayBillJson;
using GST2.CancelJson;
using GST2.CreateInvoiceJson;
using GST2.ReturnJson;
using GST2.GSTR1WithItem;
using GST2.UpdatePartBJson;
using GST2.GSTR1;
using GST2.AllInvoiceEway;
using GST2.Forms;
using System.Drawing.Printing;
using GST2.IgstJson;
using GST2.CreateInvoiceJson.NoIgst;
using GST2.CreateInvoiceJson.NonGst;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        private void fillGridQustionMark()
        {
            // The handler is detached while the data source is rebuilt. It is attached again at
            // the end only when rows are found, so after an empty search the question grid stays
            // without it.
            gridQuestion.KeyDown -= gridQuestion_KeyDown;
            // Search criteria are built on the shared objSbt. F_DATE starts at the session start
            // date STDT and is replaced only on the date-only path below.
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.CASH_CRDT = (char)cmbInvType.SelectedValue;
            objSbt.F_BILLTYPE = F_BILLTYPE;
            objSbt.F_DATE = clsStaticMember.STDT;
            DataTable dt;
            // A party counts as chosen only when both its ID is nonzero and the name box has text.
            // In that case the first flag passed to getAllInvoiceCashOrCredit is false; in every
            // other case it is true.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                // With the advanced question-mark option off, no question is asked and the wide
                // search runs.
                if (clsStaticMember.IsSaleQuestoinMarkAdvance)
                {
                    DialogResult isParty = MessageBox.Show("Search For This Party Only?", "Sale", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (isParty == DialogResult.Yes)
                    {
                        // AMS_ID is set only here. The other paths leave objSbt.AMS_ID as it was,
                        // and the flag that filters by it is false on those paths.
                        objSbt.AMS_ID = objAms.ID;
                        dt = objSbt.getAllInvoiceCashOrCredit(false, billFormat, false, true);
                    }
                    else
                    {
                        dt = objSbt.getAllInvoiceCashOrCredit(false, billFormat, false, false);
                    }
                }
                else
                {
                    dt = objSbt.getAllInvoiceCashOrCredit(false, billFormat, false, false);
                }
            }
            else if (clsStaticMember.IsSaleQuestoinMarkAdvance)
            {
                DialogResult isDate = MessageBox.Show("Search For This Date Only?", "Sale", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // The third flag is true only on this date-only path. Example: answering Yes sends
                // (true, billFormat, true, false) with F_DATE set to the picker's date.
                if (isDate == DialogResult.Yes)
                {
                    // Only the date part of the picker is used, so the time of day cannot affect
                    // the match.
                    objSbt.F_DATE = dtInvDate.Value.Date;
                    dt = objSbt.getAllInvoiceCashOrCredit(true, billFormat, true, false);
                }
                else
                {
                    dt = objSbt.getAllInvoiceCashOrCredit(true, billFormat, false, false);
                }
            }
            else
            {
                dt = objSbt.getAllInvoiceCashOrCredit(true, billFormat, false, false);
            }
            // An empty result leaves the entry screen as it was and sends focus back to the
            // invoice number.
            if (dt.Rows.Count > 0)
            {
                // While the question grid is browsed, the header is disabled and the footer and
                // last-item panels are hidden. fillSptModify re-enables the header and footer.
                pnlHead.Enable(false);
                pnlLastItemDetail.Hide();
                pnlFooter.Hide();
                // fillSbtModify and clearTxt clear this flag again.
                IsQuctionMarkMode = true;
                gridQuestion.DataSource = dt;
                gridQuestion.PerformLayout();
                // Column layout is applied once per form instance. Later searches reuse it,
                // because only the data source changes.
                if (!IsQuestionGridDesined)
                {
                    objSaleExt.questionMarkGrid(gridQuestion, IsIgst);
                    IsQuestionGridDesined = true;
                }
                pnlModifyPartyDateWise.Hide();
                gridMain.Hide();
                gridQuestion.Show();
                gridQuestion.Focus();
                // With a party chosen, the grid scrolls to that party's invoices by AMS id.
                // Otherwise it scrolls to the invoice date's text in the "Date" column.
                if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
                {
                    objSaleExt.scrollToQuestionGrid_PartyWise(gridQuestion, objAms.ID);
                }
                else
                {
                    objSaleExt.scrollToQuestionGrid(gridQuestion, dtInvDate.Text, "Date");
                }
                gridQuestion.KeyDown += gridQuestion_KeyDown;
            }
            else
            {
                MessageBox.Show("No Record Found.", "Sale Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtInvNo.Focus();
            }
        }
        /// <summary>
        /// Handles three key actions: moving to the product list from the product-name column, the
        /// escape prompt, and the recalculate shortcut.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow dr = gridMain.CurrentRow;
            // There is no current row to act on, for example in an empty grid, so keys are
            // ignored.
            if (dr == null)
            {
                return;
            }

            currentCell = gridMain.CurrentCell;

            string curColName = currentCell.OwningColumn.Name;
            if (curColName == "pname")
            {
                // Down or Enter in the product-name column moves focus into the product list, but
                // only while that list is visible.
                if (e.KeyCode == Keys.Down && ucProdLstStck.Visible)
                {
                    ucProdLstStck.Focus();
                }
                else if (e.KeyCode == Keys.Enter && ucProdLstStck.Visible)
                {
                    ucProdLstStck.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // The discount panel closes on every Escape. The leave-entry panel opens only in
                // new-bill mode and only when no cell is being edited.
                pnlDiscountRepl.Hide();
                if (IsSave && !gridMain.CurrentCell.IsInEditMode)
                {
                    // currentCtrEsc keeps the grid as the control the escape panel was raised
                    // from.
                    currentCtrEsc = gridMain;
                    pnlEsceEnterMode.Enable(true);
                    pnlEsceEnterMode.Show();
                    pnlEsceEnterMode.BringToFront();
                    pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
                }
            }
            else if (e.Control && e.KeyCode == clsShortKeys.Sale_RecacluateMainGrid)
            {
                // The default is No (Button2), so pressing Enter at the prompt does not
                // recalculate.
                DialogResult isRepltAmt = MessageBox.Show("Want To Re-Calculate Amount?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (isRepltAmt == DialogResult.Yes)
                {
                    recalculateAmount();
                }
            }
        }
        /// <summary>
        /// Recalculates each row through amtCalculation. Rows whose product id or quantity is null,
        /// such as the blank new row, are skipped.
        /// </summary>
        private void recalculateAmount()
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow dr = gridMain.Rows[i];
                if (dr.Cells["pmsid"].Value != null && dr.Cells["qnt"].Value != null)
                {
                    objSaleExt.amtCalculation(dr, IsIgst);
                }
            }
        }

        /// <summary>
        /// Copies the loaded objSbt header into the form. Setting IsSave to false marks modify
        /// mode.
        /// </summary>
        private void fillSbtModify()
        {
            IsSave = false;
            IsQuctionMarkMode = false;
            txtInvNo.Text = objSbt.BILL_NO;
            dtInvDate.Value = objSbt.F_DATE;
            cmbInvType.SelectedValue = objSbt.CASH_CRDT;
            objAms.ID = Convert.ToInt32(objSbt.AMS_ID);
            // MODIFY_AMS_ID and MODIFY_PARTY_NAME_ADR keep the bill's original party. The name and
            // address are kept in full, before the display text is cut below.
            MODIFY_AMS_ID = objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
            MODIFY_PARTY_NAME_ADR = objAms.A_NAME + ", " + objAms.A_ADR;

            // Display is limited to 52 characters. For example, a 60-character "name, address"
            // shows only its first 52.
            if (txtPartyName.Text.Length > 52)
            {
                txtPartyName.Text = txtPartyName.Text.Substring(0, 52);
            }
            lblGstin.Text = objAms.A_GSTIN;
            // The salesman is loaded only when F_PCODE2 is nonzero. Otherwise txtSalesman keeps
            // its current text, which clearTxt empties.
            if (objSbt.F_PCODE2 != 0)
            {
                objSalesman.ID = objSbt.F_PCODE2;
                objSalesman.GetAMSDetailByID();
                txtSalesman.Text = objSalesman.A_NAME + ", " + objSalesman.A_ADR;
            }
            // These panels read objAms, so they are refreshed only after the party has been loaded
            // above.
            showPartyBalance();
            showLastPartyVisit();
            showCashSaleOnDay();
        }
        /// <summary>
        /// Fills gridMain with the stored item lines. IsSingleSeries picks between lines by the
        /// bill's SBT id and lines by series. Every filled row is made read-only, and the grid is
        /// disabled for modify mode.
        /// </summary>
        private void fillSptModify()
        {
            modSttypeLst = new List<string>();

            DataTable dtSpt;
            if (IsSingleSeries)
            {
                dtSpt = objSpt.SelectAllSPT_by_SbtId();
            }
            else
            {
                dtSpt = objSpt.SelectAllSPT_by_Series();
            }
            // Any pending cell edit is committed before rows are added.
            gridMain.EndEdit();

            for (int i = 0; i < dtSpt.Rows.Count; i++)
            {
                // Row i is addressed right after Rows.Add, which lines up with the data row only
                // while gridMain starts with no data rows. clearTxt clears it.
                gridMain.Rows.Add();
                DataRow dr = dtSpt.Rows[i];
                gridMain.Rows[i].Cells["pname"].Value = dr["P_NAME"];
                gridMain.Rows[i].Cells["pck"].Value = dr["P_PACKING"];
                gridMain.Rows[i].Cells["pmsid"].Value = dr["PMS_ID"];
                gridMain.Rows[i].Cells["batch"].Value = dr["BAT_NO"];
                gridMain.Rows[i].Cells["qnt"].Value = dr["S_QNT"];
                gridMain.Rows[i].Cells["deal"].Value = dr["F_QNT"];
                gridMain.Rows[i].Cells["amt"].Value = dr["AMOUNT"];
                gridMain.Rows[i].Cells["dis1"].Value = dr["F_DISC"];
                gridMain.Rows[i].Cells["dis2"].Value = dr["F_DISC2"];


                gridMain.Rows[i].Cells["saleRate"].Value = dr["F_RATE"];

                gridMain.Rows[i].Cells["mrp"].Value = dr["F_MRP"];
                gridMain.Rows[i].Cells["exp"].Value = dr["F_EXPDT"];
                gridMain.Rows[i].Cells["recsto"].Value = dr["F_RECSTO"];
                gridMain.Rows[i].Cells["nrf"].Value = dr["F_WHATTODO"];
                gridMain.Rows[i].Cells["hsn"].Value = dr["F_HSN"];
                gridMain.Rows[i].Cells["sttype"].Value = dr["F_STTYPE"];
                gridMain.Rows[i].Cells["trade"].Value = dr["F_PTR"];

                // IsIgst picks the tax columns: CGST and SGST rates and amounts, or IGST alone.
                if (!IsIgst)
                {
                    gridMain.Rows[i].Cells["cgst"].Value = dr["F_CGSTRATE"];
                    gridMain.Rows[i].Cells["amtAfterDis1"].Value = dr["F_CGSTAMT"];
                    gridMain.Rows[i].Cells["amtCgst"].Value = dr["F_CGST"];
                    gridMain.Rows[i].Cells["sgst"].Value = dr["F_SGSTRATE"];
                    gridMain.Rows[i].Cells["amtAfterDis1"].Value = dr["F_SGSTAMT"];
                    gridMain.Rows[i].Cells["amtSgst"].Value = dr["F_SGST"];
                }
                else
                {
                    gridMain.Rows[i].Cells["igst"].Value = dr["F_IGSTRATE"];
                    gridMain.Rows[i].Cells["amtAfterDis1"].Value = dr["F_IGSTAMT"];
                    gridMain.Rows[i].Cells["amtIgst"].Value = dr["F_IGST"];
                }
                // The m-prefixed cells and fillOk are filled from the stored line: its type, line
                // ID, bill number and SBT id.
                gridMain.Rows[i].Cells["msttype"].Value = dr["F_STTYPE"];
                gridMain.Rows[i].Cells["msptid"].Value = dr["ID"];
                gridMain.Rows[i].Cells["mbillno"].Value = dr["BILL_NO"];
                gridMain.Rows[i].Cells["msbtid"].Value = dr["SBT_ID"];
                gridMain.Rows[i].Cells["fillOk"].Value = "1";
                gridMain.Rows[i].Cells["profit"].Value = dr["F_NETP"];
                gridMain.Rows[i].Cells["PPT_F_QNT"].Value = dr["PPT_F_QNT"];
                gridMain.Rows[i].Cells["mfd"].Value = dr["F_MFD"];
                gridMain.Rows[i].Cells["dvsn"].Value = dr["F_DIVISION"];
                // Free quantity is kept only when it parses as a whole number. DBNull or text like
                // "2.5" gives "0", while "3" gives 3.
                string freeQnt = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                int f;
                bool IsFreeInt = Int32.TryParse(freeQnt, out f);
                if (IsFreeInt)
                {
                    gridMain.Rows[i].Cells["lfree"].Value = f;
                }
                else
                {
                    gridMain.Rows[i].Cells["lfree"].Value = "0";
                }
                gridMain.Rows[i].Cells["lqnt"].Value = dr["S_QNT"];
                // The opening stock adds back what this bill already took. Example: Stock 10,
                // S_QNT 5 and free 1 give ostock 16.
                gridMain.Rows[i].Cells["ostock"].Value = Convert.ToDecimal(dr["Stock"]) + Convert.ToDecimal(dr["S_QNT"]) + Convert.ToDecimal(gridMain.Rows[i].Cells["lfree"].Value);
                gridMain.Rows[i].Cells["CESS%"].Value = dr["F_CESSRATE"];
                gridMain.Rows[i].Cells["CES.UNIT.FACT."].Value = dr["F_CESSAMT"];
                gridMain.Rows[i].Cells["cessTot"].Value = dr["F_TOTCESS"];
                // Null cess, discount and code values fall back to 0 or "" so later sums and text
                // use get a value.
                gridMain.Rows[i].Cells["cessPercentAmt"].Value = dr["F_CESSPERCAMT"] == DBNull.Value ? 0 : dr["F_CESSPERCAMT"];
                gridMain.Rows[i].Cells["cessAmtAmt"].Value = dr["F_CESSAMTAMT"] == DBNull.Value ? 0 : dr["F_CESSAMTAMT"];
                gridMain.Rows[i].Cells["PPT_F_BOX"].Value = dr["F_BOX"];
                gridMain.Rows[i].Cells["PPT_F_CASE"].Value = dr["F_CASE"];
                gridMain.Rows[i].Cells["discAmt"].Value = dr["DIS_AMT"] == DBNull.Value ? 0 : dr["DIS_AMT"];
                gridMain.Rows[i].Cells["code"].Value = dr["P_CODE"] == DBNull.Value ? "" : dr["P_CODE"];

                // Loaded lines cannot be edited in place.
                gridMain.Rows[i].ReadOnly = true;
            }
            // The distinct type list is built only after every row has been added.
            modSttypeLst = objSaleExt.getDistinct_m_SttypeList(gridMain);
            gridMain.ScrollBars = ScrollBars.Both;
            gridMain.PerformLayout();
            // Footer totals are worked out from the rows just filled.
            objSaleExt.getItemDetailToGrid(pnlFooter, null, gridMain, IsIgst, pnlShipWithGst);
            gridQuestion.Hide();
            gridMain.Show();
            gridMain.Enable(false);

            pnlHead.Enable(true);
            // Date, invoice number and invoice type are locked, so the bill's identity stays fixed
            // while other header fields can be edited.
            dtInvDate.Enabled = false;
            txtInvNo.Enabled = false;
            cmbInvType.Enabled = false;
            pnlFooter.Enable(true);
            ucProdLstStck.Enable(true);
            txtPartyName.Focus();
        }
        /// <summary>
        /// Loads a bill for modify. With IsGetSbtById true, the header is first re-read by
        /// objSbt.ID; otherwise the objSbt already filled is used. The first item line gives
        /// SPT_SERIAL. A multi-series bill in bill-and-challan format shows the series choice
        /// instead of loading.
        /// </summary>
        private void fillGridModifyMain(bool IsGetSbtById)
        {
            if (IsGetSbtById)
            {// IF CALLED FROM MODIFY GRID THEN ONLY GET SBT BY ID.
                objSbt.GetSBTDetailByID();
            }
            objSpt.SBT_ID = objSbt.ID;
            objSpt.GetSPTDetailBySBT_ID();
            SPT_SERIAL = objSpt.F_SERIAL;
            if (objSpt.IsMultiSeries() && billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_AND_CHALLAN)
            {
                IsMultiSeriesAble = true;
                pnlSingleAllSeries.Enable(true);
                pnlSingleAllSeries.Show();
                pnlSingleAllSeries.BringToFront();
                btnSingleSeries.Focus();
            }
            else
            {
                IsMultiSeriesAble = false;
                // Every other case loads as a single series, header first and then lines.
                IsSingleSeries = true;
                fillSbtModify();
                fillSptModify();
            }
            // The footer is shown on both paths, including while the series choice waits.
            pnlFooter.Show();
        }

        private void btnModifyPartyWise_Click(object sender, EventArgs e)
        {
            pnlModifyPartyDateWise.Hide();
            // The party-wise search starts from the party name box, not from this panel.
            txtPartyName.Focus();
        }

        private void btnModifyDateWise_Click(object sender, EventArgs e)
        {
            // The date-wise choice runs the search at once.
            fillGridQustionMark();
        }

        private void bntModifyClose_Click(object sender, EventArgs e)
        {
            pnlModifyPartyDateWise.Hide();
            txtInvNo.Focus();
        }

        /// <summary>
        /// Resets the form for a new bill. Each shared entity object is replaced with a new
        /// instance, so nothing from the last bill carries over. The mode flags return to new-bill
        /// mode.
        /// </summary>
        private void clearTxt()
        {
            IsTalvoTor = false;
            objSalesman = new AMS();
            objAms = new AMS();
            objPpt = new PPT();
            objSbt = new SBT();
            objSpt = new SPT();
            objFat = new FAT();
            objFta = new FTA();
            objSbtExt = new SBTEXT();
            IsBillDateYes = false;
            IsBillDateCheck = true;
            pnlPendingBillList.Hide();
            pnlWantToPrintEway.Hide();
            lblGstin.Text = "................";
            ucGstinFill.Hide();
            IsPackingSlipPrint = false;
            pnlPackingSlip.Hide();
            pnlOrder.Hide();
            MODIFY_AMS_ID = 0;
            ucBillExitsBillNo.Hide();
            IsStateCodeMatchedOnModify = true;
            // Deletes the file at spsFile; File.Delete does nothing if that file does not exist,
            // but refuses the empty name spsFile keeps until a party is picked for a new bill.
            if (spsFile != "")
            {
                File.Delete(spsFile);
            }
            IsPendingToListSecondFirmShown = false;
            IsCreditNoteListSecondFirmShown = false;
            IsSaveInProccess = false;
            pnlPaperSize.Hide();
            pnlPaperSizeQuestionGrid.Hide();
            dtInvDate.Enabled = true;

            pnlStock.Hide();
            pnlBatchWiseStock.Hide();


            this.Enable(true);



            // IsSave true with IsQuctionMarkMode false is the new-bill state that gridMain_KeyDown
            // checks before offering the escape panel.
            IsSave = true;
            IsQuctionMarkMode = false;
            txtInvNo.Clear();
            // This 'C' is replaced further down by the first character of S_DV.
            cmbInvType.SelectedValue = 'C';
            gridMain.Rows.Clear();
            gridMain.ScrollBars = ScrollBars.None;
            txtPartyName.Clear();
            objAms.ID = 0;
            cmbInvType.Enabled = true;
            gridQuestion.Hide();
            gridMain.Show();
            pnlFooter.Show();
            pnlLastItemDetail.Hide();
            lblPartyBalance.Text = "0.00";
            // Last bill details are shown for the empty form.
            showLastBillDetail();
            ucBillAlreadyExits.Hide();
            ucProdLstStck.Hide();
            objSaleExt.clearFooterPanel(pnlFooter);
            dtInvDate.Enabled = true;
            dtInvDate.Focus();
            gridMain.Enable(true);
            pnlPartyMaster.Hide();
            pnlShipWithGst.Hide();
            pnlSaleRateList.Hide();
            // The edit password is cleared so it is not reused by the next bill.
            pnlPassEdit1.TxtPassword.Text = "";
            pnlPassEdit1.Hide();
            pnlDiscountRepl.Hide();
            pnlFivePurchase.Hide();
            cmbInvType.SelectedValue = clsBsetStaticMember.S_DV?[0];
            // The handlers are detached before attaching, so repeated resets keep a single
            // subscription.
            gridMain.CellValidating -= gridMain_CellValidating;
            gridMain.RowValidating -= gridMain_RowValidating;
            gridMain.CellValidating += gridMain_CellValidating;
            gridMain.RowValidating += gridMain_RowValidating;
            // The picker is reset to today's date, after it is enabled and focused above.
            clsDate.setCurrentDateToPicker(dtInvDate);
            txtSalesman.Clear();
            
        }

        /// <summary>
        /// An invoice number of "?" opens the party-or-date search choice and skips the date check.
        /// </summary>
        private void cmbInvType_Validating(object sender, CancelEventArgs e)
        {
            if (txtInvNo.Text == "?")
            {
                pnlModifyPartyDateWise.Show();
                btnModifyDateWise.Focus();
                return;
            }
            // A wrong date only shows a message and moves focus back to the date; the validation
            // is not cancelled.
            if (IsWrongDate())
            {
                MessageBox.Show("Wrong Date Selected.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtInvDate.Focus();
            }
        }

        /// <summary>
        /// Shows the choice panel for the highlighted question-grid invoice. For a cancelled
        /// invoice, the title changes and Correct, Cancel and Delete are disabled, so only printing
        /// is left.
        /// </summary>
        private void modifyGridRowSelect()
        {
            // The Cancel cell is read as a boolean; its value decides whether the buttons are
            // disabled.
            bool isCancel = Convert.ToBoolean(gridQuestion.CurrentRow.Cells["Cancel"].Value);
            ucBillAlreadyExits.LblTitle.Text = "Invoice Already Exits Please Choose Any One";
            ucBillAlreadyExits.Enable(true);
            ucBillAlreadyExits.Show();
            ucBillAlreadyExits.BringToFront();
            ucBillAlreadyExits.BtnCorrect.Focus();
            if (isCancel)
            {
                ucBillAlreadyExits.LblTitle.Text = "Invoice Cancelled, Print Only..";
                ucBillAlreadyExits.BtnCorrect.Enabled = false;
                ucBillAlreadyExits.BtnCancel.Enabled = false;
                ucBillAlreadyExits.BtnDelete.Enabled = false;
            }
        }

        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
    }
}
