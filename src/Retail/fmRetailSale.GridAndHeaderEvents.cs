/*
 * Handles the keyboard, focus and validation events for a retail sale form's header fields and its
 * item grid. The header fields (invoice date, type, party, doctor, account) validate in turn, and
 * continueToGrid then locks the header and adds a grid row to edit. In the grid, CellEnter decides
 * per row which cells can be edited, and RowLeave locks rows that are filled. CellValidating sends
 * quantity, deal and product-name edits to objSaleExt and to the ucProdLstStck product list.
 * IsSave separates new-bill mode from modify mode, which changes how rows are added, whether edits
 * are written to local XML and whether the form may close.
 */
#region

using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

#endregion

namespace GstBilling.Retail
{
    public partial class fmRetailSale : Form, IMessageFilter
    {
        /// <summary>
        /// Cancelling e keeps focus in the cell being edited. The rules depend on the column name,
        /// and any column not listed here passes unchecked.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var row = gridMain.CurrentRow;
            if (row == null) return;
            switch (gridMain.Columns[e.ColumnIndex].Name)
            {
                case "nrf":
                    // The `as string` cast makes any non-string value count as empty, so such a
                    // cell is rejected the same way as a blank one.
                    if (string.IsNullOrEmpty(e.FormattedValue as string))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter N/R/F.");
                    }
                    break;
                case "qnt":
                case "deal":
                case "pname":
                    // Only a cell that is being edited and is writable is checked; leaving a
                    // locked cell never reaches the stock updates below.
                    if (gridMain.IsCurrentCellInEditMode && !gridMain.CurrentCell.ReadOnly)
                    {
                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            // A blank deal is accepted. A blank quantity or product name reopens
                            // the editor and cancels, so the user cannot leave the cell empty.
                            if (gridMain.Columns[e.ColumnIndex].Name != "deal")
                            {
                                gridMain.BeginEdit(true);
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            if (gridMain.Columns[e.ColumnIndex].Name == "qnt")
                            {
                                // A non-blank quantity is passed to objSaleExt with pnlStock so
                                // the stock figures follow the typed amount.
                                objSaleExt.updateStockQantity(gridMain, e, pnlStock);
                            }
                            else if (gridMain.Columns[e.ColumnIndex].Name == "deal")
                            {
                                objSaleExt.updateStockFreeDeal(gridMain, e, pnlStock);
                            }
                            else if (gridMain.Columns[e.ColumnIndex].Name == "pname")
                            {
                                // While the product list is hidden, leaving pname does not commit.
                                // Validation is cancelled and the list is filled from the typed
                                // name, so the user picks a product first. Once the list is
                                // visible, this branch is skipped and validation passes.
                                if (!ucProdLstStck.Visible)
                                {
                                    gridMain.BeginEdit(true);
                                    e.Cancel = true;
                                    // Any exception while reading the cells is ignored. Validation
                                    // is still cancelled, but the list is not filled.
                                    try
                                    {
                                        var pName = gridMain.CurrentRow.Cells["pname"].Value.ToString();
                                        var packCaseFilter = gridMain.CurrentRow.Cells["nrf"].Value.ToString()
                                            .ToUpper();
                                        // An empty quantity is sent to the list as 0. A cell
                                        // holding "5" is sent as 5m.
                                        var qty = gridMain.CurrentRow.Cells["qnt"].Value == null
                                            ? 0
                                            : Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);

                                        ucProdLstStck.fillList(pName, packCaseFilter, RETWHO, qty);

                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "GST%":
                    // An empty GST% is accepted. A non-empty one must pass IsGstValid as an IGST
                    // rate.
                    decimal typedGst;
                    // For example, "18" is parsed and then checked by IsGstValid. "abc" fails
                    // TryParse, so the check short-circuits and the edit is rejected.
                    if (!string.IsNullOrEmpty(e.FormattedValue.ToString()) &&
                        (!decimal.TryParse(e.FormattedValue.ToString(), out typedGst) || !clsStaticMember.IsGstValid(typedGst,Tax_Type.IGST)))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Wrong GST%.");
                    }
                    break;
            }
        }

        /// <summary>
        /// While the modify panel is visible, both the header and the grid are disabled so only the
        /// panel takes input. Hiding the panel turns both back on.
        /// </summary>
        private void pnlModifyPartyDateWise_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlModifyPartyDateWise.Visible)
            {
                pnlHead.Enabled = false;
                gridMain.Enabled = false;
            }
            else
            {
                pnlHead.Enabled = true;
                gridMain.Enabled = true;
            }
        }

        /// <summary>
        /// Every added row gets "N" as its default nrf value, except in IsQuctionMarkMode. This
        /// includes the row added by continueToGrid. Errors such as a missing column are ignored.
        /// </summary>
        private void gridMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (!IsQuctionMarkMode)
                {
                    gridMain.Rows[e.RowIndex].Cells["nrf"].Value = "N";
                }
            }
            catch { }
        }

        private void gridQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 loads the product detail for the ID in the selected row. The panel is shown only
            // when its grid received a data source; otherwise a stop message is shown instead.
            if (e.KeyCode == Keys.F2)
            {
                pnlProductInBill.SBT_ID = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
                pnlProductInBill.fillList();
                if (pnlProductInBill.Grid.DataSource != null)
                {
                    // The whole form is disabled first and the panel is then re-enabled, so only
                    // the panel accepts input while it is open.
                    this.Enable(false);

                    pnlProductInBill.Enable(true);
                    pnlProductInBill.Show();
                    pnlProductInBill.Grid.Focus();
                }
                else
                {
                    MessageBox.Show("Product Detail Not Found, Please Contact RENDAREN.", "Sale", MessageBoxButtons.OK,
                       MessageBoxIcon.Stop);
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                modifyGridRowSelect();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                clearTxt();
            }
        }

        private void gridQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            modifyGridRowSelect();
        }

        /// <summary>
        /// A row whose recsto cell is null has no stock record yet. Entering any cell other than
        /// nrf or pname locks the whole row.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            var cellName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            if (gridMain.Rows[e.RowIndex].Cells["recsto"].Value == null)
            {
                if (cellName != "nrf" && cellName != "pname")
                {
                    gridMain.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            else
            {
                // In a row with a stock record that is still writable, every cell except pck and
                // profit is unlocked on entry.
                if (!gridMain.Rows[e.RowIndex].ReadOnly && cellName != "pck" && cellName != "profit")
                    gridMain.CurrentCell.ReadOnly = false;
            }

            // Editing starts at once only when both the row and the cell are writable, so typing
            // goes straight into the cell.
            if (!gridMain.Rows[e.RowIndex].ReadOnly && !gridMain[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                gridMain.BeginEdit(true);
            }

            // A locked row is shown as selected in full-row mode. Writable rows switch back to
            // single-cell selection.
            if (gridMain.Rows[e.RowIndex].ReadOnly)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
            // The value a dis1 or GST% cell holds on entry is kept in dis1CellEnterValue or
            // gstPercent. DBNull gives 0, and Convert.ToDecimal also turns a null value into 0.
            if (cellName == "dis1")
            {
                dis1CellEnterValue = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value
                ? 0
                : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
            else if (cellName == "GST%")
            {
                gstPercent = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value
                ? 0
                : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
        }

        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var row = gridMain.Rows[e.RowIndex];
            if (row == null) return;
            var colName = gridMain.Columns[e.ColumnIndex].Name;
            // Only in new-bill mode does a change to qnt or deal save the whole grid to local XML
            // through objSaleExt. Modify mode does not save this way.
            if (IsSave)
            {
                if (colName == "qnt" || colName == "deal")
                {
                    objSaleExt.saveSpsInLocalXml(gridMain);
                }
            }
        }

        private void showLastBillDetail()
        {
            // Builds a parenthesised, single-quoted list of the two retail bill-type codes, in the
            // form ('a','b'), to pass to getLastBillNoRetail.
            var TAXBILL = '(' + "'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "'" + ',' +
                          "'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "'" + ')';

            // The date, M_ID and firm ID are set on objSbt before the query because
            // getLastBillNoRetail is called on that same object. The result is written to the
            // label.
            objSbt.F_DATE = clsStaticMember.STDT;
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = clsStaticMember.getFirmIdOfFirstPakaa();
            lblLasCashTax1.Text = objSbt.getLastBillNoRetail(TAXBILL);
        }

        private void fmSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In new-bill mode, the form will not close while the grid holds more than one row. In
            // modify mode, this handler cancels every close.
            if (IsSave)
            {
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

        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Passes the nrf column index to the shared formatter, which capitalises how that
            // column's values are displayed.
            clsGridCellFormating.gridCellValueCaptilize(sender, e, gridMain.Columns["nrf"].Index);
        }

        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row that has fillOk set is locked when focus leaves it, unless the product
                // list is open. Errors are ignored.
                if (gridMain.Rows[e.RowIndex].Cells["fillOk"].Value != null && !ucProdLstStck.Visible)
                {
                    gridMain.Rows[e.RowIndex].ReadOnly = true;

                }
            }
            catch { }
        }

        private void dtInvDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape first closes an open print preview. Only a press with no preview showing
                // closes the form.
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

        private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The first character of the selected invoice-type value sets the bill type. 'R' is
            // retail and 'C' is cash, the case handled in txtDoctor_Validating.
            var BILLTYPE = cmbInvType.SelectedValue.ToString()[0];
            // While the party master or the party list is open, focus moves there and validation
            // passes, so the user can finish picking.
            if (pnlPartyMaster.Visible)
            {
                pnlPartyMaster.Focus();
                return;
            }

            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
                return;
            }
            else if (BILLTYPE == 'R')//Retail
            {
                // For a retail bill, a blank name or an unselected party (ID 0) blocks leaving the
                // field, but only while txtPartyName.IsRequired is true.
                if (objAms.ID == 0 || txtPartyName.Text.Trim() == "")
                {
                    if (txtPartyName.IsRequired)
                    {
                        this.ShowMessage("Please Enter Party Name...");
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // In modify mode, the party's GSTIN must match whether the bill is a tax invoice. A
            // mismatch warns and refocuses the field, but e.Cancel is not set.
            if (!IsSave)
            {
                if (objAms.ID != 0)
                {
                    if (objSbt.BIL_TAXABL == clsSbtEntryMember.BIL_TAXABL_TAX_INV)
                    {
                        if (string.IsNullOrEmpty(objAms.A_GSTIN))
                        {
                            MessageBox.Show("Please Enter Taxable Party.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtPartyName.Focus();
                            return;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(objAms.A_GSTIN))
                        {
                            MessageBox.Show("Please Enter Non-Taxable Party.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtPartyName.Focus();
                            return;
                        }
                    }

                }
            }
            // Explicitly clears e.Cancel on every path that reaches this line.
            e.Cancel = false;
        }

        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Tab is handled on key-up, after the grid has already moved the current cell.
            if (e.KeyCode == Keys.Tab && gridMain.CurrentRow != null)
            {
                var row = gridMain.CurrentRow;
                var colName = gridMain[gridMain.CurrentCell.ColumnIndex, gridMain.CurrentRow.Index].OwningColumn.Name;
                var lastColName = gridMain.Columns.GetLastColumn(DataGridViewElementStates.Visible,
                    DataGridViewElementStates.None).Name;


                // Tab on a locked row reopens it at pname for editing. IsBcValid is reset to 0 so
                // the below-cost check runs again for this row.
                if (row.ReadOnly)
                {
                    if (colName != "nrf")
                    {
                        row.Cells["IsBcValid"].Value = 0; // set for -ve
                        gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
                        gridMain.CurrentRow.ReadOnly = false;
                        gridMain.CurrentCell.ReadOnly = false;
                        gridMain.BeginEdit(true);
                        e.Handled = true;
                    }
                    else
                    {
                        // Tab from nrf in a locked row jumps to nrf in the last row.
                        gridMain.CurrentCell = gridMain["nrf", gridMain.Rows.Count - 1];
                    }
                }
                else
                {
                    // The below-cost check runs only when Tab is released on the last visible
                    // column of a writable row.
                    if (colName == lastColName)
                    {
                        // A null or non-string value is passed to Convert.ToBoolean, and any
                        // non-empty string gives false. For example, 1 gives true and the check is
                        // skipped; 0 or null gives false, IsBcValid is set to 1, and profit is
                        // checked.
                        var isBcValid = string.IsNullOrEmpty(row.Cells["IsBcValid"].Value as string)
                            ? Convert.ToBoolean(row.Cells["IsBcValid"].Value)
                            : false;


                        if (!isBcValid)
                        {
                            row.Cells["IsBcValid"].Value = 1; // set for -ve

                            var profit = Convert.ToDecimal(row.Cells["profit"].Value);
                            // A negative profit, such as -12.50, shows the warning panel with
                            // focus on its OK button and disables the grid. Because IsBcValid is
                            // now 1, the warning appears only once per row until the row is
                            // reopened.
                            if (profit < 0)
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
            }
        }
        private void fmSale_Shown(object sender, EventArgs e)
        {
            dtInvDate.Focus();
        }

        private void txtPatient_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void txtDoctor_TextChanged(object sender, EventArgs e)
        {
            // The Focused test means text set from code does not fill the list. The hint appears
            // when no match shows the list and no doctor is selected.
            if (txtDoctor.Text.Trim() != "" && txtDoctor.Focused)
            {
                pnlDoctorList.fillList(txtDoctor.Text);
                if (!pnlDoctorList.Visible && objDoc.ID == 0)
                {
                    this.ShowMessage("No Doctor Found. Press F2 To Add New Doctor OR Continue..");
                }
            }
            else
            {
                pnlDoctorList.Hide();
            }
        }

        private void txtAcOf_TextChanged(object sender, EventArgs e)
        {
            // Unlike the doctor field, there is no focus test here, so text set from code also
            // fills the account list.
            if (txtAcOf.Text.Trim() != "")
            {
                pnlAccountList.fillList(txtAcOf.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
                if (!pnlAccountList.Visible && objAcc.ID == 0)
                {
                    this.ShowMessage("No Party Found. Press F2 To Add New Party OR Continue..");
                }
            }
            else
            {
                pnlAccountList.Hide();
            }
        }

        private void txtDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (pnlDoctorList.Visible)
                {
                    pnlDoctorList.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Turning off CausesValidation means leaving by Escape skips txtDoctor_Validating.
                // txtDoctor_Enter turns it back on.
                txtDoctor.CausesValidation = false;
                pnlDoctorList.Hide();
                dtInvDate.Focus();
            }
        }

        private void txtAcOf_Enter(object sender, EventArgs e)
        {
            txtAcOf.IsRequired = true;
        }

        private void txtAcOf_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus to the account list even when the list is hidden.
            if (e.KeyCode == Keys.Down)
            {
                pnlAccountList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the required flag, hides the list and goes back to the date.
                txtAcOf.IsRequired = false;
                pnlAccountList.Hide();
                dtInvDate.Focus();
            }
            else if (e.KeyCode == clsShortKeys.Sale_AddNewParty)
            {
                // The new-party shortcut clears the required flag and opens the party master with
                // focus on its name box.
                txtAcOf.IsRequired = false;
                pnlPartyMaster.Enable(true);
                pnlPartyMaster.Show();
                pnlPartyMaster.BringToFront();
                pnlPartyMaster.TxtName.Focus();
            }
        }

        private void txtDoctor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var BILLTYPE = cmbInvType.SelectedValue.ToString()[0];

            if (pnlDoctorList.Visible)
            {
                pnlDoctorList.Focus();
                return;
            }
            else if (BILLTYPE == 'C')// Cash Bill
            {
                continueToGrid();
            }
        }

        private void txtAcOf_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An open party master or account list takes focus, and validation passes so the user
            // can finish choosing.
            if (pnlPartyMaster.Visible)
            {
                pnlPartyMaster.Focus();
                return;
            }

            if (pnlAccountList.Visible)
            {
                pnlAccountList.Focus();
                return;
            }
            else
            {
                // An account must be both typed and selected (non-zero ID); otherwise the field
                // cannot be left.
                if (objAcc.ID == 0 || txtAcOf.Text.Trim() == "")
                {
                    this.ShowMessage("Please Enter Account of...");
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if ((objAcc.ID == 0 && !string.IsNullOrEmpty(txtAcOf.Text)) && !pnlAccountList.Visible)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // A valid account ends the header steps and moves on to the grid.
                    continueToGrid();
                }
            }
        }

        private void continueToGrid()
        {
            // The header is locked before rows are added. Each Rows.Add also runs
            // gridMain_RowsAdded, which sets nrf to "N".
            pnlHead.Enable(false);
            if (IsSave)
            {
                // In new-bill mode, entry starts at nrf of row 0.
                gridMain.Rows.Add();
                gridMain.Enable(true);
                gridMain.CurrentCell = gridMain["nrf", 0];
            }
            else
            {
                // In modify mode, the new row is appended after the loaded rows and is unlocked
                // explicitly. Rows that RowLeave locked stay locked.
                gridMain.Rows.Add();
                gridMain.CurrentCell = gridMain["nrf", gridMain.Rows.Count - 1];
                gridMain.Rows[gridMain.Rows.Count - 1].ReadOnly = false;
                gridMain.Enable(true);
                gridMain.Focus();
            }
        }

        private void txtPatient_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Offers to save patient details only when a mobile number is typed and
            // IS_MOBIL_FOR_RETAIL is on. The default answer is No.
            if (txtMobile.Text.Trim() != "" && clsStaticMember.IS_MOBIL_FOR_RETAIL)
            {
                var res = MessageBox.Show("New Patient Mobile Want To Save Details?", "RENDAREN", MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (res == DialogResult.Yes)
                {
                    pnlAddPaitent.MOBILE = txtMobile.Text;
                    pnlAddPaitent.Show();
                }
            }
        }

        private void txtPatient_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the mobile number's required flag and moves to the invoice number.
                txtMobile.IsRequired = false;
                txtInvNo.Focus();
            }
            else if (e.KeyCode == Keys.F2)
            {
                pnlAddPaitent.Show();
            }
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        private void txtPatient_Enter(object sender, EventArgs e)
        {
        }

        private void cmbInvType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selection events call the commit handler, so its logic runs on changes made in
            // code too, and a single change can run it more than once.
            cmbInvType_SelectionChangeCommitted(sender, e);
        }

        private void txtDoctor_Enter(object sender, EventArgs e)
        {
            txtDoctor.CausesValidation = true;
        }

        private void cmbInvType_SelectedValueChanged(object sender, EventArgs e)
        {
            cmbInvType_SelectionChangeCommitted(sender, e);
        }

        private void dtInvDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // In new-bill mode with date checking on, a bill date that differs from today's system
            // date asks for confirmation once per visit to the field.
            if (IsSave && IsBillDateCheck && !IsBillDateYes)
            {
                if (DateTime.Now.Date != dtInvDate.Value.Date)
                {
                    var result = MessageBox.Show("System Date Not Matching To Bill Date, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
                    if(result== DialogResult.No)
                    {
                        // Answering No keeps focus on the date. Answering Yes sets IsBillDateYes
                        // so later validations in the same visit skip the prompt.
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

        private void dtInvDate_Enter(object sender, EventArgs e)
        {
            // Resets the confirmation on each entry, so a changed date is checked again.
            IsBillDateYes = false;
        }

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
    }
}
