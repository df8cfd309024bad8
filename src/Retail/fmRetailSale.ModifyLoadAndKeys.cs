/*
 * Loads existing retail sale bills into the form for modification, resets it for a new bill, and
 * routes keyboard shortcuts to the form's side panels. A bill is reached either by typing its
 * number in txtInvNo, which shows ucBillExitsBillNo, or by typing "?" and searching party-wise or
 * date-wise, which fills gridQuestion; a chosen row then shows ucBillAlreadyExits.
 * fillGridModifyMain reads the bill through objSbt and objSpt, may ask whether to load one series
 * or all, and then always runs fillSbtModify for the header before fillSptModify for the item
 * rows. The form-level fields objSbt, objSpt, objAms, billFormat, IsSave, IsQuctionMarkMode and
 * IsSingleSeries carry state between these handlers. clearTxt returns everything to the new-bill
 * state.
 */
using GstBilling.AppClass;
using GstBilling.Entry;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static GstBilling.AppClass.clsDataTableWork;

namespace GstBilling.Retail
{
    public partial class fmRetailSale : Form, IMessageFilter
    {
        #region buttonhere
        /// <summary>
        /// Confirms the bill format choice. billFormat stores the combo's position, not its text,
        /// and that index is later compared with the clsSaleStaticMember BILL_FORMAT constants. The
        /// order of the combo items therefore decides which format is applied.
        /// </summary>
        private void btnSave_Click_1(object sender, EventArgs e)
        {
            // Covers both "no item" and index -1. Without a choice the selection panel stays open
            // and billFormat keeps its earlier value.
            if (cmbBillFormat.SelectedItem == null || cmbBillFormat.SelectedIndex < 0)
            {
                this.ShowMessage("Please Select Bill Format...");
                return;
            }
            billFormat = cmbBillFormat.SelectedIndex;
            pnlBillOrChallanSelection.Hide();
            dtInvDate.Focus();
            showLastBillDetail();
        }        
        /// <summary>
        /// Refreshes the footer panel for the newly current row. Rows that fillSptModify loaded
        /// carry fillOk, and their nrf cell is coloured case-insensitively: empty becomes "N" with
        /// no colour change, "F" is light green and "R" is light pink. Any exception thrown here is
        /// discarded, so a selection change never stops with an error.
        /// </summary>
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (gridMain.CurrentRow != null)
                {
                    objSaleExt.getItemDetailToGrid(pnlFooter, gridMain.CurrentRow,gridMain);
                    if (gridMain.CurrentRow.Cells["fillOk"].Value != null)
                    { 
                        // An empty nrf on a loaded row gets the default "N" written back into the
                        // grid, so later reads of the cell see a value.
                        if (gridMain.CurrentRow.Cells["nrf"].Value == null)
                        {
                            gridMain.CurrentRow.Cells["nrf"].Value = "N";
                        }
                        else if (gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper() == "F")
                        {
                            gridMain.CurrentRow.Cells["nrf"].Style.BackColor = Color.LightGreen;
                        }
                        else if (gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper() == "R")
                        {
                            gridMain.CurrentRow.Cells["nrf"].Style.BackColor = Color.LightPink;
                        }
                    }
                    }
                }
            catch { }
        }        
        #endregion
        /// <summary>
        /// Puts the header back into party mode (party textbox shown, mobile hidden, black "Party"
        /// label) every time the type is committed. Types whose value starts with 'C' hide the
        /// account-of field and all other types show it. The value's string must not be empty,
        /// because its first character is read.
        /// </summary>
        private void cmbInvType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            txtMobile.Hide();
            txtPartyName.Show();
            lblPartyPatient.ForeColor = Color.Black;
            lblPartyPatient.Text = "  Party :";
            if (cmbInvType.SelectedValue.ToString()[0] == 'C')
            {
                lblAc.Hide();
                txtAcOf.Hide();
            }
            else
            {
                lblAc.Show();
                txtAcOf.Show();
            }
            // "?" in the invoice number means search mode: the party-wise/date-wise choice panel
            // opens, with the date-wise button focused.
            if (txtInvNo.Text == "?")
            {
                pnlModifyPartyDateWise.Show();
                btnModifyDateWise.Focus();
            }
        }
        /// <summary>
        /// A non-blank invoice number is looked up for the current M_ID; objSbt.ID &gt; 0 means the
        /// bill exists. A format mismatch only shows a message and returns; e.Cancel is never set,
        /// so focus still leaves the box. F_COMP is read here before GetSBTDetailByID runs, whereas
        /// F_CANCEL is read after it.
        /// </summary>
        private void txtInvNo_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtInvNo.Text.Trim()))
            {
                objSbt.BILL_NO = txtInvNo.Text;
                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.getSbtIdByBillNo();
                if (objSbt.ID > 0)
                {
                    // Bill-only format rejects bills whose F_COMP equals F_STTYPE_ESTIMATE, and
                    // challan-only rejects every other value. Bill-and-challan accepts both.
                    if (billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)
                    {
                        if (objSbt.F_COMP == clsBnameEntryMember.F_STTYPE_ESTIMATE)
                        {
                            this.ShowMessage("Given Bill Exits In Challan Only.");
                            return;
                        }
                    }
                    else if (billFormat == clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)
                    {
                        if (objSbt.F_COMP != clsBnameEntryMember.F_STTYPE_ESTIMATE)
                        {
                            this.ShowMessage("Given Bill Exits In Bill Only.");
                            return;
                        }
                    }
                    ucBillExitsBillNo.Enable(true);
                    ucBillExitsBillNo.Show();
                    ucBillExitsBillNo.BringToFront();
                    objSbt.GetSBTDetailByID();
                    // For a cancelled bill, the Correct, Cancel and Delete buttons are disabled
                    // and only Close takes focus. Other bills focus Correct.
                    if (objSbt.F_CANCEL)
                    {
                        ucBillExitsBillNo.BtnCorrect.Enabled = false;
                        ucBillExitsBillNo.BtnCancel.Enabled = false;
                        ucBillExitsBillNo.BtnDelete.Enabled = false;
                        ucBillExitsBillNo.BtnClose.Focus();
                        return;
                    }
                    ucBillExitsBillNo.BtnCorrect.Focus();

                }
            }
        }
        /// <summary>
        /// Fills the "?" search grid. The filter is M_ID, the selected cash/credit type, F_BILLTYPE
        /// and the start date clsStaticMember.STDT. The cast to char needs the combo's
        /// SelectedValue to be a boxed char.
        /// </summary>
        private void fillGridQustionMark()
        {
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.CASH_CRDT = (char)cmbInvType.SelectedValue;
            objSbt.F_BILLTYPE = F_BILLTYPE;
            objSbt.F_DATE = clsStaticMember.STDT;
            DataTable dtMain;
            // The first argument is false only when a party is selected, meaning objAms.ID is
            // non-zero and the party text is filled. Otherwise true is passed, giving the
            // unfiltered, date-wise list.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
            {
                dtMain = objSbt.getAllInvoiceCashOrCreditRetail(false, billFormat);
            }
            else
            {
                dtMain = objSbt.getAllInvoiceCashOrCreditRetail(true, billFormat);
            }
            // The "Party Name/Address" column arrives holding a numeric id. It is unlocked and
            // widened so the loop can overwrite each value in place with display text.
            dtMain.Columns["Party Name/Address"].ReadOnly = false;
            dtMain.Columns["Party Name/Address"].MaxLength = 1000;
            // Each row gets text from the first source present: party id → name/address, else
            // F_NAME1 patient id → name/mobile, else the free-text PETNT_NAME. For example, a row
            // with no party and F_NAME1 = 7 shows getPaitentNameMobile(7). A row with none of the
            // three keeps its null.
            foreach (DataRow dr in dtMain.Rows)
            {
                if (dr["Party Name/Address"] != DBNull.Value)
                {
                    dr["Party Name/Address"] = clsStaticMember.getPartyNameAdr(Convert.ToInt32(dr["Party Name/Address"]));
                }
                else if (dr["F_NAME1"] != DBNull.Value)
                {
                    dr["Party Name/Address"] = clsStaticMember.getPaitentNameMobile(Convert.ToInt32(dr["F_NAME1"]));
                }
                else if (dr["PETNT_NAME"] != DBNull.Value)
                {
                    dr["Party Name/Address"] = dr["PETNT_NAME"].ToString();
                }
            }
            // When rows are found, the form enters question-mark mode: the header is disabled, the
            // footer and last-item panels are hidden, and gridQuestion replaces gridMain and takes
            // focus.
            if (dtMain.Rows.Count > 0)
            {
                pnlHead.Enable(false);
                pnlLastItemDetail.Hide();
                pnlFooter.Hide();
                IsQuctionMarkMode = true;
                gridQuestion.DataSource = dtMain;
                objSaleExt.questionMarkGrid(gridQuestion, IsIgst, IsPartyWiseQuestionMark);
                pnlModifyPartyDateWise.Hide();
                gridMain.Hide();
                gridQuestion.Show();
                gridQuestion.Focus();

                // In party-wise search, the grid is scrolled to the selected party's name, so the
                // list opens at that party's bills.
                if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text))
                {
                    objSaleExt.scrollToQuestionGrid(gridQuestion, objAms.A_NAME);
                }
            }
            else
            {
                // With no rows, nothing changes mode and focus returns to the invoice number for
                // another entry.
                MessageBox.Show("No Record Found.", "Sale Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtInvNo.Focus();
            }
        }
        /// <summary>
        /// Handles grid keys. On the product-name column, Down or Return move focus into the
        /// product/stock list when it is visible. The current cell is assumed non-null whenever a
        /// current row exists.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow dgRow = gridMain.CurrentRow;
            if (dgRow == null)
                return;
            currentCell = gridMain.CurrentCell;
            var columnName = currentCell.OwningColumn.Name;
            if (columnName == "pname")
            {
                if (e.KeyCode == Keys.Down)
                {
                    if (ucProdLstStck.Visible)
                    {
                        ucProdLstStck.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (ucProdLstStck.Visible)
                    {
                        ucProdLstStck.Focus();
                    }
                }
            }
            // Escape opens the leave-entry confirmation only while IsSave is true and no cell is
            // being edited. fillSbtModify sets IsSave false, so a bill being modified gets no
            // prompt. currentCtrEsc records gridMain as the control to return to.
            if (e.KeyCode == Keys.Escape && IsSave == true && !gridMain.CurrentCell.IsInEditMode)
            {
                currentCtrEsc = gridMain;
                pnlEsceEnterMode.Enable(true);
                pnlEsceEnterMode.Show();
                pnlEsceEnterMode.BringToFront();
                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
            }
        }
        /// <summary>
        /// Copies the loaded objSbt header into the header controls and leaves save and
        /// question-mark modes. For cash bills the three checks run in order and a later match
        /// overrides the earlier layout. For example, a cash bill with both F_NAME1 and PETNT_NAME
        /// ends with PETNT_NAME in the mobile box under a red "Patient:" label.
        /// </summary>
        private void fillSbtModify()
        {
            IsSave = false;
            IsQuctionMarkMode = false;
            txtInvNo.Text = objSbt.BILL_NO;
            dtInvDate.Value = objSbt.F_DATE;
            cmbInvType.SelectedValue = objSbt.CASH_CRDT;

            if (objSbt.CASH_CRDT == clsSbtEntryMember.CASH_CRDT_CASH)
            {
                // A patient id shows the patient's mobile in txtMobile, and DynPatientNameCtrl
                // puts the patient's name beside it.
                if (objSbt.F_NAME1.HasValue == true)
                {
                    objPaitent.ID = objSbt.F_NAME1.Value;
                    objPaitent.GetDOCTDetailByID();
                    txtMobile.Text = objPaitent.MOB;
                    DynPatientNameCtrl(objPaitent.NAME);
                    lblPartyPatient.ForeColor = Color.Black;
                    lblPartyPatient.Text = "Mobile :";
                    txtMobile.Show();
                    txtPartyName.Hide();
                }
                if (objSbt.AMS_ID.HasValue == true)
                {
                    if (objSbt.AMS_ID != 0 || objSbt.AMS_ID == null)
                    {
                        objAms.ID = Convert.ToInt32(objSbt.AMS_ID);
                        // MODIFY_AMS_ID keeps the party the bill was saved with, separate from
                        // objAms, which later edits can change.
                        MODIFY_AMS_ID = objAms.ID;
                        objAms.GetAMSDetailByID();
                        txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
                        lblPartyPatient.ForeColor = Color.Black;
                        lblPartyPatient.Text = "  Party :";
                        txtPartyName.Show();
                        txtMobile.Hide();
                    }
                }
                if (objSbt.PETNT_NAME != "")
                {
                    txtMobile.Text = objSbt.PETNT_NAME;
                    // The mobile box is widened to the party box's width, because here it holds a
                    // full name rather than a number.
                    txtMobile.Width = txtPartyName.Width;
                    lblPartyPatient.ForeColor = Color.Red;
                    lblPartyPatient.Text = "Patient:";
                    txtMobile.Show();
                    txtPartyName.Hide();
                }
            }
            else
            {
                if (objSbt.AMS_ID.HasValue == true)
                {
                    if (objSbt.AMS_ID != 0 || objSbt.AMS_ID == null)
                    {
                        objAms.ID = Convert.ToInt32(objSbt.AMS_ID);
                        MODIFY_AMS_ID = objAms.ID;
                        objAms.GetAMSDetailByID();
                        txtPartyName.Text = objAms.A_NAME + ", " + objAms.A_ADR;
                    }
                }
                // Credit bills also restore the account-of party from F_PCODE2 when it is
                // non-zero. A separate objAcc is used so objAms keeps the bill's party.
                if (objSbt.F_PCODE2 != 0)
                {
                    objAcc.ID = objSbt.F_PCODE2;
                    objAcc.GetAMSDetailByID();
                    txtAcOf.Text = objAcc.A_NAME + ", " + objAcc.A_ADR;
                }
            }
            // The doctor is restored for both cash and credit bills when F_DOCT is non-zero.
            if (objSbt.F_DOCT != 0)
            {
                objDoc.ID = objSbt.F_DOCT;
                objDoc.GetDOCTDetailByID();
                txtDoctor.Text = objDoc.NAME;
            }
        }        
        /// <summary>
        /// Places lblPaitentName in pnlHead directly after txtMobile's right edge, on the same Y
        /// and in the same font. For example, txtMobile at X = 100 with width 120 puts the label at
        /// X = 220. The TabIndex is one past the mobile box.
        /// </summary>
        private void DynPatientNameCtrl(string txt)
        {
            pnlHead.Controls.Add(lblPaitentName);
            lblPaitentName.TabIndex = txtMobile.TabIndex + 1;
            lblPaitentName.AutoSize = true;
            lblPaitentName.Text = txt;
            lblPaitentName.Name = "lblPaitentName";
            lblPaitentName.Location = new Point(txtMobile.Location.X + txtMobile.Width, txtMobile.Location.Y);
            lblPaitentName.Show();
            lblPaitentName.BringToFront();
            lblPaitentName.Font = txtMobile.Font;
        }
        /// <summary>
        /// Loads the bill's item rows into gridMain. IsSingleSeries must already be set, because it
        /// chooses between the rows of this SBT id and the rows of the whole series. modSttypeLst
        /// is reset first and rebuilt from the grid afterwards.
        /// </summary>
        private void fillSptModify()
        {
            modSttypeLst = new List<string>();
            DataTable dt;
            if (IsSingleSeries == true)
            {
                dt = objSpt.SelectAllSPT_by_SbtId();
            }
            else
            {
                dt = objSpt.SelectAllSPT_by_Series();
            }
            // Any pending cell edit is committed before rows are added.
            gridMain.EndEdit();
            if (dt.Rows.Count > 0)
            {
                for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                {
                    // Each new row is addressed by the DataTable index. This requires gridMain to
                    // hold no data rows beforehand, which clearTxt ensures by clearing the grid.
                    gridMain.Rows.Add();
                    DataRow dr = dt.Rows[rowIndex];
                    gridMain.Rows[rowIndex].Cells["pname"].Value = dr["P_NAME"];
                    gridMain.Rows[rowIndex].Cells["pck"].Value = dr["P_PACKING"];
                    gridMain.Rows[rowIndex].Cells["pmsid"].Value = dr["PMS_ID"];
                    gridMain.Rows[rowIndex].Cells["batch"].Value = dr["BAT_NO"];
                    gridMain.Rows[rowIndex].Cells["qnt"].Value = dr["S_QNT"];
                    gridMain.Rows[rowIndex].Cells["deal"].Value = dr["F_QNT"];
                    gridMain.Rows[rowIndex].Cells["amt"].Value = dr["AMOUNT"];
                    gridMain.Rows[rowIndex].Cells["dis1"].Value = dr["F_DISC"];
                    gridMain.Rows[rowIndex].Cells["dis2"].Value = dr["F_DISC2"];
                    gridMain.Rows[rowIndex].Cells["saleRate"].Value = dr["F_RATE"];
                    gridMain.Rows[rowIndex].Cells["mrp"].Value = dr["F_MRP"];
                    gridMain.Rows[rowIndex].Cells["exp"].Value = dr["F_EXPDT"];
                    gridMain.Rows[rowIndex].Cells["recsto"].Value = dr["F_RECSTO"];
                    gridMain.Rows[rowIndex].Cells["nrf"].Value = dr["F_WHATTODO"];
                    gridMain.Rows[rowIndex].Cells["hsn"].Value = dr["F_HSN"];
                    gridMain.Rows[rowIndex].Cells["sttype"].Value = dr["F_STTYPE"];
                    gridMain.Rows[rowIndex].Cells["trade"].Value = dr["F_PTR"];
                    // For intra-state bills the GST% shown is the CGST rate doubled, so 9 becomes
                    // 18. amtAfterDis1 is written twice, and the SGST taxable amount is the value
                    // kept. IGST bills take the rate and amounts directly.
                    if (!IsIgst)
                    {
                        gridMain.Rows[rowIndex].Cells["GST%"].Value = Convert.ToDecimal(dr["F_CGSTRATE"]) * 2;
                        gridMain.Rows[rowIndex].Cells["amtAfterDis1"].Value = dr["F_CGSTAMT"];
                        gridMain.Rows[rowIndex].Cells["amtCgst"].Value = dr["F_CGST"];
                        gridMain.Rows[rowIndex].Cells["amtAfterDis1"].Value = dr["F_SGSTAMT"];
                        gridMain.Rows[rowIndex].Cells["amtSgst"].Value = dr["F_SGST"];
                    }
                    else
                    {
                        gridMain.Rows[rowIndex].Cells["GST%"].Value = dr["F_IGSTRATE"];
                        gridMain.Rows[rowIndex].Cells["amtAfterDis1"].Value = dr["F_IGSTAMT"];
                        gridMain.Rows[rowIndex].Cells["amtIgst"].Value = dr["F_IGST"];
                    }
                    // The m-prefixed cells keep the original type, detail id, bill number and SBT
                    // id of each loaded row, separate from the editable columns. fillOk = "1"
                    // marks the row as loaded for gridMain_SelectionChanged.
                    gridMain.Rows[rowIndex].Cells["msttype"].Value = dr["F_STTYPE"];
                    gridMain.Rows[rowIndex].Cells["msptid"].Value = dr["ID"];
                    gridMain.Rows[rowIndex].Cells["mbillno"].Value = dr["BILL_NO"];
                    gridMain.Rows[rowIndex].Cells["msbtid"].Value = dr["SBT_ID"];
                    gridMain.Rows[rowIndex].Cells["fillOk"].Value = "1";
                    gridMain.Rows[rowIndex].Cells["profit"].Value = dr["F_NETP"];
                    gridMain.Rows[rowIndex].Cells["PPT_F_QNT"].Value = dr["PPT_F_QNT"];
                    gridMain.Rows[rowIndex].Cells["mfd"].Value = dr["F_MFD"];
                    // The free quantity becomes an integer in lfree. Null or non-integer text
                    // gives "0", so "2" becomes 2 and "1.5" becomes "0".
                    var loose = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                    int i;
                    if (int.TryParse(loose, out i))
                    {
                        gridMain.Rows[rowIndex].Cells["lfree"].Value = i;
                    }
                    else
                    {
                        gridMain.Rows[rowIndex].Cells["lfree"].Value = "0";
                    }
                    gridMain.Rows[rowIndex].Cells["lqnt"].Value = dr["S_QNT"];
                    // The available stock adds back what this bill already took. For example,
                    // Stock 10 + S_QNT 5 + lfree 2 gives 17. Stock, S_QNT and lfree must all
                    // convert to decimal.
                    gridMain.Rows[rowIndex].Cells["ostock"].Value = Convert.ToDecimal(dr["Stock"]) + Convert.ToDecimal(dr["S_QNT"]) + Convert.ToDecimal(gridMain.Rows[rowIndex].Cells["lfree"].Value);
                    gridMain.Rows[rowIndex].Cells["pptUnit"].Value = dr["F_UNIT"];
                    gridMain.Rows[rowIndex].Cells["IS_BILMK"].Value = dr["IS_BILMK"];
                    // Loaded rows are read-only, so existing lines cannot be edited directly in
                    // the grid.
                    gridMain.Rows[rowIndex].ReadOnly = true;
                }
            }

            modSttypeLst = objSaleExt.getDistinct_m_SttypeList(gridMain);

            // The footer is refreshed with no current row passed.
            objSaleExt.getItemDetailToGrid(pnlFooter,null,gridMain);

            gridQuestion.Hide();
            gridMain.Show();
            // The grid starts disabled, and date, invoice number and type are locked. Only the
            // party/patient, doctor and footer fields stay editable at first, and focus goes to
            // whichever of party or mobile fillSbtModify left visible.
            gridMain.Enable(false);
            pnlHead.Enable(true);
            dtInvDate.Enabled = false;
            txtInvNo.Enabled = false;
            cmbInvType.Enabled = false;
            pnlFooter.Enable(true);
            ucProdLstStck.Enable(true);
            if (txtPartyName.Visible == true)
            {
                txtPartyName.Focus();
            }
            else
            {
                txtMobile.Focus();
            }
        }
        /// <summary>
        /// Expects objSbt.ID to be set already. It reloads the header, loads the first detail
        /// through SBT_ID, and keeps that detail's F_SERIAL in SPT_SERIAL.
        /// </summary>
        private void fillGridModifyMain()
        {
            objSbt.GetSBTDetailByID();
            objSpt.SBT_ID = objSbt.ID;
            objSpt.GetSPTDetailBySBT_ID();
            SPT_SERIAL = objSpt.F_SERIAL;
            // Only a multi-series bill opened under the bill-and-challan format asks whether to
            // load one series or all. Every other case loads the single series straight away.
            if (objSpt.IsMultiSeries() == true && billFormat == clsSaleStaticMember.BILL_FORMAT_BILL_AND_CHALLAN)
            {
                pnlSingleAllSeries.Enable(true);
                pnlSingleAllSeries.Show();
                pnlSingleAllSeries.BringToFront();
                btnSingleSeries.Focus();
            }
            else
            {
                IsSingleSeries = true;
                fillSbtModify();
                fillSptModify();
            }
            // The footer is shown on both paths, including while the series choice is still open.
            pnlFooter.Show();
        }
        #region partyWiseOrdateWise
        /// <summary>
        /// Party-wise search only hides the choice panel and sends focus to the party name.
        /// IsPartyWiseQuestionMark is not changed here.
        /// </summary>
        private void btnModifyPartyWise_Click(object sender, EventArgs e)
        {
            pnlModifyPartyDateWise.Hide();
            txtPartyName.Focus();
        }
        /// <summary>
        /// Date-wise search clears the party-wise flag before filling, so questionMarkGrid lays out
        /// the grid for the date list.
        /// </summary>
        private void btnModifyDateWise_Click(object sender, EventArgs e)
        {
            IsPartyWiseQuestionMark = false;
            fillGridQustionMark();
        }
        #endregion
        /// <summary>
        /// Resets the form to the new-bill state. Zeroing objAms.ID makes the party-dependent
        /// shortcuts answer "Please Select Party First". IsSave = true re-enables the Escape
        /// confirmation, and the grid is emptied as fillSptModify requires.
        /// </summary>
        private void clearTxt()
        {
            objAms.ID = 0;
            objAcc.ID = 0;
            objDoc.ID = 0;
            objPaitent.ID = 0;
            IsBillDateYes = false;
            IsBillDateCheck = true;
            MODIFY_AMS_ID = 0;
            ucBillExitsBillNo.Hide();
            IsPendingToListSecondFirmShown = false;
            IsSaveInProccess = false;
            pnlPaperSize.Hide();
            pnlPaperSizeQuestionGrid.Hide();
            dtInvDate.Enabled = true;
            pnlStock.Hide();
            pnlBatchWiseStock.Hide();
            this.Enable(true);
            IsSave = true;
            IsQuctionMarkMode = false;
            txtInvNo.Clear();
            // The type is set to 'C' and then to the first character of clsBsetStaticMember.S_DV.
            // If S_DV is null, the value assigned is null.
            cmbInvType.SelectedValue = 'C';
            gridMain.Rows.Clear();
            txtPartyName.Clear();
            txtMobile.Clear();
            txtDoctor.Clear();
            txtAcOf.Clear();
            cmbInvType.Enabled = true;
            gridQuestion.Hide();
            gridMain.Show();
            pnlFooter.Show();
            pnlLastItemDetail.Hide();
            showLastBillDetail();
            ucBillAlreadyExits.Hide();
            ucProdLstStck.Hide();
            objSaleExt.clearFooterPanel(pnlFooter);
            dtInvDate.Enabled = true;
            dtInvDate.Focus();            
            gridMain.Enable(true);
            pnlPartyMaster.Hide();
            cmbInvType.SelectedValue = clsBsetStaticMember.S_DV?[0];
            // The validating handler is detached before attaching, so repeated clears keep a
            // single subscription.
            gridMain.CellValidating -= gridMain_CellValidating;
            gridMain.CellValidating += gridMain_CellValidating;

            // The date picker is set to the current date after the other resets, so nothing above
            // overwrites it.
            clsDate.setCurrentDateToPicker(dtInvDate);
            lblPartyPatient.Text = "  Party :";
            lblPartyPatient.ForeColor = Color.Black;
        }
        /// <summary>
        /// Reruns the type handler on leaving the combo, which already opens the search panel for
        /// "?". The early return then skips the date check in search mode.
        /// </summary>
        private void cmbInvType_Validating(object sender, CancelEventArgs e)
        {
            cmbInvType_SelectionChangeCommitted(sender, e);
            if (txtInvNo.Text == "?")
            {
                pnlModifyPartyDateWise.Show();
                btnModifyDateWise.Focus();
                return;
            }
            // While IsBillDateCheck is true, a date earlier than the latest bill date for M_ID is
            // refused with a message and focus goes back to the date. Validation is not cancelled.
            // For example, with a latest bill on the 10th, the 9th is refused and the 10th passes.
            if (IsBillDateCheck == true)
            {
                objSbt.M_ID = clsStaticMember.M_ID;
                DateTime? maxBillDate = objSbt.getMaxBillDate();
                if (maxBillDate.HasValue == true)
                {
                    if (dtInvDate.Value.Date < maxBillDate)
                    {
                        MessageBox.Show("Wrong Date Selected.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dtInvDate.Focus();
                    }
                }
            }
                
        }        
        /// <summary>
        /// Opens the existing-bill options for the chosen search row. Convert.ToBoolean turns a
        /// null Cancel cell into false. For cancelled bills the Correct, Cancel and Delete buttons
        /// are disabled after Correct has already been given focus.
        /// </summary>
        private void modifyGridRowSelect()
        {
            bool? cnl = Convert.ToBoolean(gridQuestion.CurrentRow.Cells["Cancel"].Value);
            ucBillAlreadyExits.Enable(true);
            ucBillAlreadyExits.Show();
            ucBillAlreadyExits.BringToFront();
            ucBillAlreadyExits.BtnCorrect.Focus();
            if (cnl == true)
            {
                ucBillAlreadyExits.BtnCorrect.Enabled = false;
                ucBillAlreadyExits.BtnCancel.Enabled = false;
                ucBillAlreadyExits.BtnDelete.Enabled = false;
            }
        }        
        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }       
        #region fmSale_KeyDown
        /// <summary>
        /// Form-level keys. Escape closes only the first visible overlay in the fixed order below
        /// and returns focus to the control that opened it. Other keys are matched against the
        /// clsShortKeys shortcuts.
        /// </summary>
        private void fmSale_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow dgRow = gridMain.CurrentRow;
            if (e.KeyCode == Keys.Escape)
            {

                #region if Else Return
                // The existing-bill panel returns focus to whichever grid is showing: gridMain
                // when modifying, gridQuestion when browsing search results.
                if (ucBillAlreadyExits.Visible)
                {
                    if (gridMain.Visible)
                    {
                        ucBillAlreadyExits.Hide();
                        gridMain.Focus();
                        return;
                    }
                    else
                    {
                        ucBillAlreadyExits.Hide();
                        gridQuestion.Focus();
                        return;
                    }
                }                
                else if (ucBillExitsBillNo.Visible)
                {
                    ucBillExitsBillNo.Hide();
                    txtInvNo.Focus();
                    txtInvNo.SelectAll();
                    return;
                }                
                else if (pnlModifyPartyDateWise.Visible)
                {
                    pnlModifyPartyDateWise.Hide();
                    txtInvNo.Focus();
                    return;
                }
                else if (pnlBatchWiseStock.Visible)
                {
                    pnlBatchWiseStock.Hide();
                    gridMain.Focus();
                    return;
                }
                else if (pnlPartyBalanceDetails.Visible)
                {
                    pnlPartyBalanceDetails.Hide();
                    gridMain.Focus();
                    return;
                }
                else if (pnlProfitTotal.Visible)
                {
                    pnlProfitTotal.Hide();
                    gridMain.Focus();
                    return;
                }
                else if (pnlPriviousSoldProductToPartyOptions.Visible)
                {
                    // Both previously-sold panels re-enable gridMain, because the shortcut that
                    // opened them disabled it.
                    pnlPriviousSoldProductToPartyOptions.Hide();
                    gridMain.Enable(true);
                    gridMain.Focus();
                    return;
                }
                else if (pnlPriviousSoldProductToParty.Visible)
                {
                    pnlPriviousSoldProductToParty.Hide();
                    gridMain.Enable(true);
                    gridMain.Focus();
                    return;
                }
                else if (pnlAddPaitent.Visible)
                {
                    pnlAddPaitent.Hide();
                    txtDoctor.Focus();
                    return;
                }
                #endregion
            }
            else
            {
                // Ctrl with the save key or Ctrl+End saves, except while the party name box has
                // focus.
                if (e.Control && (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End))
                {
                    if (!txtPartyName.Focused)
                    {
                        BtnSave_Click();
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_PartyPendingBillList)
                {
                    // The pending-bill, ledger and balance shortcuts all need a selected party and
                    // do nothing while a grid cell is being edited.
                    if (objAms.ID != 0)
                    {
                        if (gridMain.IsCurrentCellInEditMode == false)
                        {
                            pnlPendingBillList.AMS_ID = objAms.ID;
                            pnlPendingBillList.BNAME_ID = 0;
                            pnlPendingBillList.fillList();
                            // Visibility is checked after fillList, which decides whether the
                            // pending list is shown. A hidden list means the party has no pending
                            // bills.
                            if (pnlPendingBillList.Visible)
                            {
                                pnlPendingBillList.Enable(true);
                                pnlPendingBillList.Focus();
                            }
                            else
                            {
                                MessageBox.Show("There Are No Pending Bill Exits For Given Party.");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Party First.");
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_PartyLadgerBook)
                {
                    if (objAms.ID != 0)
                    {
                        if (gridMain.IsCurrentCellInEditMode == false)
                        {
                            // The ledger panel is prepared for all firms and all types of this
                            // party. The period choice panel then opens with "this month only"
                            // focused.
                            pnlLadgerBook.BANME_ID = 0;
                            pnlLadgerBook.F_STTYPE = null;
                            pnlLadgerBook.AMS_ID = objAms.ID;
                            pnlLedgerOptonBtn.Enable(true);
                            pnlLedgerOptonBtn.Show();
                            pnlLedgerOptonBtn.BringToFront();
                            pnlLedgerOptonBtn.BtnThisMonthOnly.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Party First.");
                    }
                }
                else if (e.Control && e.KeyCode == clsShortKeys.Sale_BatchWiseStock)
                {
                    // Batch-wise stock opens only when gridMain is showing and no cell is being
                    // edited.
                    if ((gridMain.Visible == true) && gridMain.IsCurrentCellInEditMode == false)
                    {
                        pnlBatchWiseStock.Enable(true);
                        pnlBatchWiseStock.Show();
                        pnlBatchWiseStock.BringToFront();
                        pnlBatchWiseStock.TxtProductName.Focus();
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_PartyBalanceDetail)
                {
                    if (objAms.ID != 0)
                    {
                        if (gridMain.IsCurrentCellInEditMode == false)
                        {
                            pnlPartyBalanceDetails.AMS_ID = objAms.ID;
                            pnlPartyBalanceDetails.BNAME_ID = 0;
                            pnlPartyBalanceDetails.fillGrid();
                            pnlPartyBalanceDetails.Enable(true);
                            pnlPartyBalanceDetails.GridBalance.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Party First.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_ProductLandingDetail)
                {
                    // Unlike the other shortcuts, landing detail needs the current cell in edit
                    // mode, and the row must carry a recsto value.
                    if (gridMain.IsCurrentCellInEditMode && gridMain.CurrentRow.Cells["recsto"].Value != null)
                    {

                        pnlItemDetailForLanding.RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                        pnlItemDetailForLanding.showDetail();
                        pnlItemDetailForLanding.Enable(true);
                        pnlItemDetailForLanding.Show();
                        pnlItemDetailForLanding.BringToFront();
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_PreviousBatchSoldToParty)
                {
                    if (dgRow != null)
                    {
                        currentCell = gridMain.CurrentCell;
                        var columnName = currentCell.OwningColumn.Name;
                        // Works only from the quantity column of a row with a product, and only
                        // when a party is selected.
                        if (columnName == "qnt")
                        {
                            if (dgRow.Cells["pmsid"].Value != null && objAms.ID != 0)
                            {
                                pnlPrviousSoldItemBatchToParty.PMS_ID = Convert.ToInt32(dgRow.Cells["pmsid"].Value);
                                pnlPrviousSoldItemBatchToParty.AMS_ID = objAms.ID;
                                pnlPrviousSoldItemBatchToParty.fillList();
                                if (pnlPrviousSoldItemBatchToParty.GridList.Rows.Count > 0)
                                {
                                    pnlPrviousSoldItemBatchToParty.Show();
                                    pnlPrviousSoldItemBatchToParty.Enable(true);
                                    pnlPrviousSoldItemBatchToParty.BringToFront();
                                    pnlPrviousSoldItemBatchToParty.GridList.Focus();
                                }
                                else
                                {
                                    // When nothing was sold before, focus returns to the quantity
                                    // cell in edit mode with its text selected, so entry
                                    // continues.
                                    this.ShowMessage("Current Item Never Sold To This Party...");
                                    gridMain.Focus();
                                    gridMain.CurrentCell = gridMain.CurrentRow.Cells["qnt"];
                                    gridMain.BeginEdit(true);
                                }
                            }
                            else
                            {
                                this.ShowMessage("Please Fill Party && Product...");
                            }
                        }
                    }
                }
                else if (e.Control && e.KeyCode == clsShortKeys.Sale_ProfitTotalDetails)
                {
                    // Needs gridMain showing and focused, no cell being edited, and more than one
                    // row. The grid is copied into a DataTable for the profit panel, and after
                    // fillDetails its first cell becomes current.
                    if ((gridMain.Visible == true) && gridMain.Focused && gridMain.IsCurrentCellInEditMode == false && gridMain.Rows.Count > 1)
                    {
                        pnlProfitTotal.IsIgst = IsIgst;
                        pnlProfitTotal.dtMain = clsDataTableWork.GetDataTableFromGrid(gridMain);
                        pnlProfitTotal.Enable(true);
                        pnlProfitTotal.Show();
                        pnlProfitTotal.BringToFront();
                        pnlProfitTotal.fillDetails();
                        pnlProfitTotal.gridMainProfitDetail.CurrentCell = pnlProfitTotal.gridMainProfitDetail.Rows[0].Cells[0];
                    }
                }
                else if (e.Control && e.KeyCode == clsShortKeys.Sale_PreviousSoldProduct)
                {
                    if ((gridMain.Visible == true) && gridMain.Focused)
                    {
                        if (gridMain.CurrentRow != null)
                        {
                            // Only from the product-name column. gridMain is disabled while the
                            // options panel is open, and Escape re-enables it.
                            if (gridMain.CurrentCell.OwningColumn.Name == "pname")
                            {
                                gridMain.Enable(false);
                                pnlPriviousSoldProductToPartyOptions.Show();
                                pnlPriviousSoldProductToPartyOptions.Enable(true);
                                pnlPriviousSoldProductToPartyOptions.BringToFront();
                                pnlPriviousSoldProductToPartyOptions.BtnAllProducct.Focus();
                            }
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// IsSingleSeries is set before the fills because fillSptModify reads it to choose its
        /// query. The header is always filled before the items.
        /// </summary>
        private void btnSingleSeries_Click(object sender, EventArgs e)
        {
            pnlSingleAllSeries.Hide();
            IsSingleSeries = true;
            fillSbtModify();
            fillSptModify();
        }
        /// <summary>
        /// The all-series choice loads every row of SPT_SERIAL's series into the grid instead of
        /// only this bill's rows.
        /// </summary>
        private void btnAllSeries_Click(object sender, EventArgs e)
        {
            pnlSingleAllSeries.Hide();
            IsSingleSeries = false;
            fillSbtModify();
            fillSptModify();
        }
    }
}
