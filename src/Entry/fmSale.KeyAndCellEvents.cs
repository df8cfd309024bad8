/*
 * Routes keyboard shortcuts and grid cell events on the sale entry form. The form-level KeyDown
 * handler works in two stages. First, Escape or Ctrl+Save acts on an open shipping panel. Then
 * Escape closes the first visible overlay panel, checked in a fixed order, while any other key
 * opens the popup panel tied to that shortcut, usually after checking that a party, salesman or
 * product is chosen and that gridMain is not mid-edit. Panels that take focus usually disable
 * gridMain, and the Escape branch re-enables it for most of them. The gridMain cell events work
 * together: CellEnter sets read-only state, auto-edit and column skipping and stores each amount
 * cell's starting value in form fields. CellValidating refuses bad entries and pushes quantity and
 * free-deal changes to the stock panel. CellValueChanged writes the grid to a local XML file while
 * IsSave is set.
 */
using GstBilling.DbClass;
using GstBilling.Entry;
using System;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using GstBilling.AppClass;
using GstBilling.UcCommon;
using GstBilling.MemoryTable;
using GstBilling.EntryStaticMember;
using itext=iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text.RegularExpressions;
using GstBilling.CustomControl;
using System.Drawing.Printing;
using GstBilling.UserCustomControl;
namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter
    {
        /// <summary>
        /// Handles shortcut keys for the whole form. Each shortcut branch returns or ends the
        /// if-else chain, so one key press triggers at most one panel, apart from the shipping
        /// panel block, which runs first.
        /// </summary>
        private void fmSale_KeyDown(object sender, KeyEventArgs e)
        {
            // The current row is captured before any branch runs and is only used by the
            // previous-batch shortcut. It can be null when the grid has no current row.
            DataGridViewRow currentRow = gridMain.CurrentRow;
            // This block is not followed by a return, so the same key still reaches the checks
            // below. An Escape press can therefore also close another visible overlay, and
            // Ctrl+Save can also reach BtnSave_Click.
            if(pnlShippingDet.Visible && pnlShippingDet.Enabled)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape goes through the panel's own save button rather than hiding the
                    // panel, so the button's click handler runs exactly as if it had been pressed.
                    pnlShippingDet.BtnSaveShipp.PerformClick();
                }
                else if (e.Control)
                {
                    // Ctrl plus the configurable SaveKey or Ctrl+End both count as save.
                    if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                    {
                        pnlShippingDet.BtnSaveShipp.PerformClick();
                    }
                }
            }
            // Only the first visible panel in this chain is closed. Each branch returns, so
            // pressing Escape again closes the next one down.
            if (e.KeyCode == Keys.Escape)
            {
                // This overlay closes on Escape only when the SALE_PASSWORD comparison holds.
                // Focus then goes to whichever grid is in use, gridMain if it is visible and
                // gridQuestion otherwise.
                if(ucBillAlreadyExits.Visible && clsStaticMember.SALE_PASSWORD == "")
                {
                    if (gridMain.Visible)
                    {
                        ucBillAlreadyExits.Hide();
                        gridMain.Focus();
                        return;
                    }

                    ucBillAlreadyExits.Hide();
                    gridQuestion.Focus();
                    return;
                }
                else if (ucBillExitsBillNo.Visible && clsStaticMember.SALE_PASSWORD == "")
                {
                    // The invoice number is selected after the bill-number conflict box closes, so
                    // typing replaces the rejected number.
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
                    // The product name box's IsRequired flag is turned off before the panel hides.
                    // The shortcut that opens this panel below only focuses that box and sets no
                    // flag.
                    pnlBatchWiseStock.TxtProductName.IsRequired = false;
                    pnlBatchWiseStock.Hide();
                    gridMain.Enable();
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
                    // gridMain was disabled when the profit panel opened, so it must be re-enabled
                    // before focus can return to it.
                    gridMain.Enable();
                    pnlProfitTotal.Hide();
                    gridMain.Focus();
                    return;
                }
                else if (pnlPriviousSoldProductToPartyOptions.Visible)
                {
                    // The options panel was opened with gridMain disabled, so the grid is
                    // re-enabled here before taking focus.
                    pnlPriviousSoldProductToPartyOptions.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    return;
                }
                else if (pnlPriviousSoldProductToParty.Visible)
                {
                    pnlPriviousSoldProductToParty.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    return;
                }
                else if (pnlShipWithGst.Visible)
                {
                    pnlShipWithGst.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    return;
                }
                else if (pnlDiscountRepl.Visible)
                {
                    pnlDiscountRepl.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    return;
                }
                else if (pnlFivePurchase.Visible)
                {
                    // pnlFivePurchase is opened by a shortcut further down that disables gridMain.
                    // Closing it reverses that.
                    pnlFivePurchase.Hide();
                    gridMain.Enable();
                    gridMain.Focus();
                    return;
                }
            }       
            else
            {
                // The non-Escape branch: save first, then the single-key and modifier shortcuts.
                if (e.Control)
                {
                    if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                    {
                        // The key is marked handled before the party-name check, so while
                        // txtPartyName has focus the save key is swallowed and nothing is saved.
                        e.Handled = true;
                        if (txtPartyName.Focused)
                        {
                            return;
                        }
                        BtnSave_Click(sender, e);
                        return;
                    }
                }

                // This branch returns whether or not the S_SMWS flag is on, so the key never falls
                // through to the checks after it.
                if(e.KeyCode == clsShortKeys.Sale_SalesmenOutstanding)
                {
                    if(clsBsetStaticMember.S_SMWS)
                    {
                        if (objSalesman.ID != 0)
                        {
                            // The panel opens only from a focused gridMain that is not editing a
                            // cell. Otherwise the key silently does nothing.
                            if (!gridMain.IsCurrentCellInEditMode && gridMain.Focused)
                            {
                                pnlSalementOutsandingPnl.AMS_ID = objSalesman.ID;
                                pnlSalementOutsandingPnl.BNAME_ID = 0;
                                // After fillList the panel's Visible state is read as the result.
                                // A visible panel gets enabled and focused, and a hidden one means
                                // there was nothing to list.
                                pnlSalementOutsandingPnl.fillList();
                                if (pnlSalementOutsandingPnl.Visible)
                                {
                                    pnlSalementOutsandingPnl.Enable();
                                    pnlSalementOutsandingPnl.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("There Are No Outsanding Of Given Salesmen.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please Select Salesmen First.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                      
                    }
                    return;
                }
                else if (e.KeyCode == clsShortKeys.Sale_PartyPendingBillList)
                {
                    // Unlike the salesman shortcut, this one does not require gridMain to have
                    // focus, only that no cell is being edited.
                    if (objAms.ID != 0)
                    {
                        if (!gridMain.IsCurrentCellInEditMode)
                        {
                            pnlPendingBillList.AMS_ID = objAms.ID;
                            pnlPendingBillList.BNAME_ID = 0;
                            pnlPendingBillList.fillList();
                            if (pnlPendingBillList.Visible)
                            {
                                pnlPendingBillList.Enable();
                                pnlPendingBillList.Focus();
                            }
                            else
                            {
                                MessageBox.Show("There Are No Pending Bill Exits For Given Party.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Party First.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                else if(e.KeyCode == clsShortKeys.Sale_PartyLadgerBook)
                {
                    if (objAms.ID != 0)
                    {
                        if (!gridMain.IsCurrentCellInEditMode)
                        {
                            // Only the ledger filters are set here, with no bill name and no type
                            // and the current party. The options panel is what gets shown, with
                            // focus on its this-month button.
                            pnlLadgerBook.BANME_ID = 0;
                            pnlLadgerBook.F_STTYPE = null;
                            pnlLadgerBook.AMS_ID = objAms.ID;
                            pnlLedgerOptonBtn.Enable();
                            pnlLedgerOptonBtn.Show();
                            pnlLedgerOptonBtn.BringToFront();
                            pnlLedgerOptonBtn.BtnThisMonthOnly.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Party First.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                }
                else if (e.Control && e.KeyCode == clsShortKeys.Sale_BatchWiseStock)
                {
                    if (gridMain.Visible)
                    {
                        if (!gridMain.IsCurrentCellInEditMode)
                        {
                            pnlBatchWiseStock.Enable();
                            pnlBatchWiseStock.Show();
                            pnlBatchWiseStock.BringToFront();
                            pnlBatchWiseStock.TxtProductName.Focus();
                        }
                    }
                }
                else if(e.KeyCode == clsShortKeys.Sale_PartyBalanceDetail)
                {
                    if (objAms.ID != 0)
                    {
                        if (!gridMain.IsCurrentCellInEditMode)
                        {
                            // The balance panel is filled for the chosen party and enabled, and
                            // its grid gets focus. The Escape chain hides it and returns focus to
                            // gridMain.
                            pnlPartyBalanceDetails.AMS_ID = objAms.ID;
                            pnlPartyBalanceDetails.BNAME_ID = 0;
                            pnlPartyBalanceDetails.fillGrid();
                            pnlPartyBalanceDetails.Enable();
                            pnlPartyBalanceDetails.GridBalance.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Select Party First.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_ProductLandingDetail)
                {
                    // This shortcut works only while a cell is being edited, the reverse of most
                    // others. The recsto cell must already hold a value, which is converted to int
                    // for the detail panel.
                    if(gridMain.IsCurrentCellInEditMode)
                    {
                        if(gridMain.CurrentRow.Cells["recsto"].Value != null)
                        {
                            pnlItemDetailForLanding.RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                            pnlItemDetailForLanding.showDetail();
                            pnlItemDetailForLanding.Enable();
                            pnlItemDetailForLanding.Show();
                            pnlItemDetailForLanding.BringToFront();
                        }
                    }
                }
                else if (e.KeyCode == clsShortKeys.Sale_PreviousBatchSoldToParty)
                {
                    // Works only from the qnt column of a row whose product (pmsid) and party are
                    // both set.
                    if (currentRow != null)
                    {
                        currentCell = gridMain.CurrentCell;
                        if (currentCell.OwningColumn.Name == "qnt")
                        {
                            if (currentRow.Cells["pmsid"].Value != null && objAms.ID != 0)
                            {
                                pnlPrviousSoldItemBatchToParty.PMS_ID = Convert.ToInt32(currentRow.Cells["pmsid"].Value);
                                pnlPrviousSoldItemBatchToParty.AMS_ID = objAms.ID;
                                pnlPrviousSoldItemBatchToParty.fillList();
                                if (pnlPrviousSoldItemBatchToParty.GridList.Rows.Count > 0)
                                {
                                    // The typed quantity is committed before gridMain is disabled,
                                    // so leaving the grid for the batch list does not lose it.
                                    gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
                                    gridMain.Enable(false);
                                    pnlPrviousSoldItemBatchToParty.Show();
                                    pnlPrviousSoldItemBatchToParty.Enable();
                                    pnlPrviousSoldItemBatchToParty.BringToFront();
                                    pnlPrviousSoldItemBatchToParty.GridList.Focus();
                                }
                                else
                                {
                                    this.ShowMessage("Current Item Never Sold To This Party...");
                                    gridMain.Focus();
                                    // With no earlier sales, the cursor returns to the same row's
                                    // qnt cell in edit mode, so entry continues where it stopped.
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
                    // Needs a focused, visible, non-editing gridMain with more than one row, so a
                    // grid with a single row never opens the profit panel.
                    if (gridMain.Visible && gridMain.Focused && !gridMain.IsCurrentCellInEditMode && gridMain.Rows.Count > 1)
                    {
                        gridMain.Enable(false);
                        pnlStock.Hide();
                        // IsIgst and a DataTable copy of gridMain are handed to the panel before
                        // fillDetails, so the details are built from the grid as it stands at the
                        // key press.
                        pnlProfitTotal.IsIgst = IsIgst;
                        pnlProfitTotal.dtMain = clsDataTableWork.GetDataTableFromGrid(gridMain);
                        pnlProfitTotal.Enable();
                        pnlProfitTotal.Show();
                        pnlProfitTotal.BringToFront();
                        pnlProfitTotal.fillDetails();
                        // The profit grid's current cell is set to its own first cell.
                        pnlProfitTotal.gridMainProfitDetail.CurrentCell = pnlProfitTotal.gridMainProfitDetail.Rows[0].Cells[0];
                    }
                }
                else if (e.Control && e.KeyCode == clsShortKeys.Sale_PreviousSoldProduct)
                {
                    if (gridMain.Visible && gridMain.Focused)
                    {
                        DataGridViewRow currentGridRow = gridMain.CurrentRow;
                        if (currentGridRow != null)
                        {
                            // Previous sales to the party can only be looked up from the product
                            // name column. Focus goes to the options panel's all-products button.
                            if(gridMain.CurrentCell.OwningColumn.Name == "pname")
                            {
                                gridMain.Enable(false);
                                pnlPriviousSoldProductToPartyOptions.Show();
                                pnlPriviousSoldProductToPartyOptions.Enable();
                                pnlPriviousSoldProductToPartyOptions.BringToFront();
                                pnlPriviousSoldProductToPartyOptions.BtnAllProducct.Focus();
                            }
                        }
                    }
                }
                else if(e.Control && e.KeyCode == clsShortKeys.Sale_EnableMainGrid)
                {
                    // Gives a way back when gridMain is left disabled. The confirmation defaults
                    // to No (Button2), so pressing Enter by accident changes nothing.
                    if(gridMain.Enabled == false)
                    {
                        DialogResult result = MessageBox.Show("Are You Want To Enable Main Grid?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if(result == DialogResult.Yes)
                        {
                            gridMain.Enable();
                            gridMain.Focus();
                        }
                    }

                }
                else if (e.Alt && e.KeyCode == clsShortKeys.Sale_ForceClose)
                {
                    DialogResult result = MessageBox.Show("Are You Want To Close Forcefully?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Yes)
                    {
                        // IsForceClose is set before Close, so it is already true when the form's
                        // closing events run.
                        IsForceClose = true;
                        this.Close();
                    }
                }
                else if(e.KeyCode == clsShortKeys.Sale_ShippingWithGst)
                {
                    if(!gridMain.IsCurrentCellInEditMode)
                    {
                        pnlShipWithGst.IsIgst = IsIgst;
                        // When IsSave is false, the panel is loaded with the shipping value and
                        // GST split stored in objSbt. When IsSave is true, the panel keeps
                        // whatever values it already holds.
                        if(!IsSave)
                        {
                            pnlShipWithGst.SHIP_VAL = objSbt.SHIP_VAL;
                            pnlShipWithGst.SHIP_GST_RATE = objSbt.SHIP_GST_PERC;
                            pnlShipWithGst.SHIP_CGST = objSbt.SHIP_CGST;
                            pnlShipWithGst.SHIP_SGST = objSbt.SHIP_SGST;
                            pnlShipWithGst.SHIP_IGST = objSbt.SHIP_IGST;
                        }
                        pnlShipWithGst.Show();
                        pnlShipWithGst.BringToFront();
                        pnlShipWithGst.Enable();
                        pnlShipWithGst.Focus();
                    }
                }
                else if(e.Control && e.KeyCode == clsShortKeys.Sale_DiscountReplace)
                {
                    // Discount replacement opens only from the last grid row, with its cell not in
                    // edit mode.
                    if(!gridMain.CurrentCell.IsInEditMode && gridMain.CurrentRow.Index == gridMain.Rows.Count -1)
                    {
                        pnlDiscountRepl.Enable();
                        pnlDiscountRepl.Show();
                        pnlDiscountRepl.BringToFront();
                    }
                }    
                else if(e.KeyCode == clsShortKeys.Sale_DisableDateValidation)
                {
                    // This shortcut opens pnlFivePurchase from a focused, non-editing pname cell
                    // and disables gridMain. The Escape chain above re-enables it.
                    if(gridMain.Focused == true && !gridMain.IsCurrentCellInEditMode && gridMain.CurrentCell.OwningColumn.Name == "pname")
                    {
                        gridMain.Enable(false);
                        pnlFivePurchase.Enable();
                        pnlFivePurchase.Show();
                        pnlFivePurchase.BringToFront();
                        pnlFivePurchase.TxtPartyName.Focus();
                    }
                }
            }    
        }

        /// <summary>
        /// IsSingleSeries is set before both fill calls, so the sale-bill and sale-product modify
        /// lists are refilled for the chosen series mode.
        /// </summary>
        private void btnSingleSeries_Click(object sender, EventArgs e)
        {
            pnlSingleAllSeries.Hide();
            IsSingleSeries = true;
            fillSbtModify();
            fillSptModify();
        }

        /// <summary>
        /// Same as the single-series button but with IsSingleSeries false, again set before the two
        /// fills.
        /// </summary>
        private void btnAllSeries_Click(object sender, EventArgs e)
        {
            pnlSingleAllSeries.Hide();
            IsSingleSeries = false;
            fillSbtModify();
            fillSptModify();
        }

        /// <summary>
        /// Setting e.Cancel keeps focus in the cell being validated. Each rule below either cancels
        /// or lets the value through.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow currentRow = gridMain.Rows[e.RowIndex];
            if (currentRow == null)
            {
                return;
            }

            String columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "nrf")
            {
                // The "as String" cast means a non-string formatted value is treated as empty, so
                // N/R/F can never be left blank.
                if (String.IsNullOrEmpty(e.FormattedValue as String))
                {
                    e.Cancel = true;
                    this.ShowMessage("Please Enter N/R/F.");
                    return;
                }
            }

            else if (columnName == "qnt" || columnName == "deal" || columnName == "pname")
            {
                // Quantity, deal and product name are checked only while the cell is in edit mode
                // and not read-only. Values set by code pass without checks.
                if (gridMain.IsCurrentCellInEditMode)
                {
                    if (!gridMain.CurrentCell.ReadOnly)
                    {
                        // A blank deal is always allowed. A blank qnt or pname reopens editing,
                        // except in the paint app type while the sale rate list is showing.
                        // Example: paint app type, qnt left blank, pnlSaleRateList visible, so no
                        // cancel.
                        if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
                            {
                                if (columnName != "deal" && pnlSaleRateList.Visible == false)
                                {
                                    gridMain.BeginEdit(true);
                                    e.Cancel = true;
                                }
                            }
                            else
                            {
                                if(columnName != "deal")
                                {
                                    gridMain.BeginEdit(true);
                                    e.Cancel = true;
                                }
                            }
                        }
                        else
                        {
                            if (columnName == "qnt")
                            {
                                // The stock helper gets the event args, so it can read the new
                                // quantity and cancel validation itself.
                                objSaleExt.updateStockQantity(gridMain, e, pnlStock);
                            }
                            else if (columnName == "deal")
                            {
                                // A deal is a free quantity such as "5" or a percentage that must
                                // end at its first '%'. A value containing more than one of the
                                // listed special characters is cancelled, so "5%%" fails.
                                String strDeal = e.FormattedValue.ToString();
                                if (Regex.Matches(strDeal, @"[~!@#$%^&*()_+{}:""<>?]").Count > 1)
                                {
                                    e.Cancel = true;
                                }
                                String strRetValue = "";
                                int PosFound;
                                if (strDeal.Contains("%"))
                                {
                                    // Worked example: for "10%" IndexOf gives 2 and PosFound 3, so
                                    // the substring is "10%", the lengths match and it passes. For
                                    // "10%5" the substring stays "10%" (3 against 4), so it is
                                    // cancelled.
                                    PosFound = strDeal.IndexOf('%') + 1;
                                    if (PosFound >= 0) { strRetValue = strDeal.Substring(0, PosFound); }
                                    if (strDeal.Length != strRetValue.Length)
                                    {
                                        e.Cancel = true;
                                    }
                                }

                                decimal qnt = 0;
                                if (currentRow.Cells["qnt"].Value != null && currentRow.Cells["qnt"].Value != DBNull.Value && currentRow.Cells["qnt"].Value.ToString() != "")
                                {
                                    qnt = Convert.ToDecimal(currentRow.Cells["qnt"].Value);
                                }

                                int FreeQnt;
                                // TryParse leaves FreeQnt at 0 for anything that is not a plain
                                // integer, so percentage deals skip the next check. Example: deal
                                // "5" with qnt 0 is refused, because free goods need a sold
                                // quantity.
                                int.TryParse(strDeal, out FreeQnt);

                                if (qnt == 0 && FreeQnt > 0)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                else
                                {
                                    objSaleExt.updateStockFreeDeal(gridMain, e, pnlStock);
                                }
                            }
                            else if (columnName == "pname")
                            {
                                // Leaving the product name cell is always refused while the
                                // product list is hidden. Instead the list is filled from the
                                // typed text, the row's N/R/F, RETWHO and quantity, so the user
                                // picks the product from it. Any exception, such as a null pname
                                // or nrf cell, is swallowed, and the cell simply stays in edit
                                // mode.
                                if (ucProdLstStck.Visible == false)
                                {
                                    gridMain.BeginEdit(true);
                                    e.Cancel = true;
                                    try
                                    {
                                        String supProduct = gridMain.CurrentRow.Cells["pname"].Value.ToString();
                                        String productTypeSelected = gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                                        decimal qntSelected = gridMain.CurrentRow.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(gridMain.CurrentRow.Cells["qnt"].Value);
                                        ucProdLstStck.fillList(supProduct, productTypeSelected, RETWHO, qntSelected);
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                }
            }
            else if (columnName == "cgst" || columnName == "sgst" || columnName == "igst")
            {
                // An empty GST cell is allowed. The second argument to IsGstValid tells CGST (0),
                // SGST (1) and IGST (2) apart. A value that is not a number is refused.
                if (!String.IsNullOrEmpty(e.FormattedValue.ToString()))
                {   
                    decimal gstValue;
                    if (!decimal.TryParse(e.FormattedValue.ToString(), out gstValue))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Wrong " + columnName.ToUpper() + ".");
                        return;
                    }
                    if(columnName == "cgst")
                    {
                        if (clsStaticMember.IsGstValid(gstValue, Tax_Type.CGST) == false)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong CGST.");
                        }
                    }else if (columnName == "sgst")
                    {
                        if (clsStaticMember.IsGstValid(gstValue, Tax_Type.SGST) == false)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong SGST.");
                        }
                    }
                    else
                    {
                        if (clsStaticMember.IsGstValid(gstValue, Tax_Type.IGST) == false)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Wrong IGST.");
                        }
                    }
                }
            }
            else if(columnName == "saleRate")
            {
                // The sale rate is checked only for rows whose N/R/F is "N" and only while
                // editing. An empty rate is refused. A non-numeric rate is refused. A zero rate is
                // refused only when qnt is positive. Example: qnt 2 with rate 0 is refused, qnt 0
                // with rate 0 passes.
                if (gridMain.CurrentCell.IsInEditMode)
                {
                    String nrf = currentRow.Cells["nrf"].Value.ToString().ToUpper();
                    if (nrf == "N")
                    {
                        if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            decimal qnt = 0;
                            if (currentRow.Cells["qnt"].Value != null && currentRow.Cells["qnt"].Value != DBNull.Value && currentRow.Cells["qnt"].Value.ToString() != "")
                            {
                                qnt = Convert.ToDecimal(currentRow.Cells["qnt"].Value);
                            }
                            decimal saleRateValue;
                            if(!decimal.TryParse(e.FormattedValue.ToString(), out saleRateValue) || (saleRateValue == 0 && qnt > 0))
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// While the party/date-wise modify panel shows, the header, gridMain and save panel are
        /// disabled. Hiding it, for example by Escape, re-enables all three.
        /// </summary>
        private void pnlModifyPartyDateWise_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlModifyPartyDateWise.Visible)
            {
                pnlHead.Enabled = false;
                gridMain.Enabled = false;
                ucSavePnl.Enabled = false;
            }
            else
            {
                pnlHead.Enabled = true;
                gridMain.Enabled = true;
                ucSavePnl.Enabled = true;
            }
        }
        /// <summary>
        /// New rows default to N/R/F "N" unless question-mark mode is on. Only the row at
        /// e.RowIndex is set even when several rows are added at once, and errors are ignored.
        /// </summary>
        private void gridMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if(!IsQuctionMarkMode)
                {
                    gridMain.Rows[e.RowIndex].Cells["nrf"].Value = "N";
                }
            }
            catch { }
        }

        /// <summary>
        /// F2 lists the products in the selected bill, using its ID cell. The form is disabled and
        /// then the panel enabled, or a warning is shown when the bill has no items.
        /// </summary>
        private void gridQuestion_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F2)
            {
                pnlProductInBill.SBT_ID = Convert.ToInt32(gridQuestion.CurrentRow.Cells["ID"].Value);
                pnlProductInBill.fillList();
                if (pnlProductInBill.Grid.Rows.Count > 0)
                {
                    this.Enable(false);
                    pnlProductInBill.Enable();
                    pnlProductInBill.Show();
                    pnlProductInBill.Grid.Focus();
                }
                else
                {
                    MessageBox.Show("No Item Found In Selected Bill.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // Tab picks the current row the same way a double-click does.
                modifyGridRowSelect();
            }
            else if(e.KeyCode == Keys.Escape)
            {
                // Escape on the question grid clears the entry fields.
                clearTxt();
            }
        }

        private void gridQuestion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            modifyGridRowSelect();
        }

        /// <summary>
        /// Prepares each gridMain cell on entry: optional column skipping, read-only state,
        /// auto-edit, selection mode and recording of starting values.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (clsStaticMember.IS_SALE_COLUMN_SKIP && !pnlBelowCostWarning.Visible)
            {
                // Column skipping relies on gridMain_LastLeveCell being the cell just left. Coming
                // from qnt or deal into pck sends Tab, so pck is stepped over. Entering a GST cell
                // right after saleRate, dis1, dis2 or cgst sends Tab as well. Skipping is
                // suspended while the below-cost warning is shown.
                if (gridMain.Columns[e.ColumnIndex].Name == "pck")
                {
                    String lastLeftColumnName = gridMain_LastLeveCell.OwningColumn.Name;
                    if (lastLeftColumnName == "qnt" || lastLeftColumnName == "deal")
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                if (gridMain.Columns[e.ColumnIndex].Name == "cgst" || gridMain.Columns[e.ColumnIndex].Name == "sgst" || gridMain.Columns[e.ColumnIndex].Name == "igst")
                {
                    String lastLeftColumnName = gridMain_LastLeveCell.OwningColumn.Name;
                    if (lastLeftColumnName == "saleRate" || lastLeftColumnName == "dis1" || lastLeftColumnName == "dis2" || lastLeftColumnName == "cgst")
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            String columnName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            // A row without a recsto value has no product loaded. Entering any column other than
            // nrf or pname marks the whole row read-only, and no line here sets it back.
            if (gridMain.Rows[e.RowIndex].Cells["recsto"].Value == null)
            {
                if (columnName != "nrf" && columnName != "pname")
                {
                    gridMain.Rows[e.RowIndex].ReadOnly = true;
                }
            }
            else
            {
                // Once the row has a recsto value and is not read-only, every cell entered becomes
                // editable except pck and profit.
                if(gridMain.Rows[e.RowIndex].ReadOnly == false && columnName != "pck" && columnName != "profit")
                {
                    gridMain.CurrentCell.ReadOnly = false;
                }
            }
            //if all column enter edit mode
            if (clsStaticMember.IS_CELL_ENTER_EDIT_MODE)
            {
                if (gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == false)
                {
                    gridMain.BeginEdit(true);
                }
            }
            else
            {
                if (columnName != "deal" && columnName != "saleRate" && columnName != "dis1" && columnName != "dis2" && columnName != "cgst" && columnName != "sgst" && columnName != "igst" && columnName != "batch" && gridMain.Rows[e.RowIndex].ReadOnly == false && gridMain[e.ColumnIndex, e.RowIndex].ReadOnly == false)
                {
                    gridMain.BeginEdit(true);
                }
            }

            // A read-only row is shown as a selected full row. Editable rows switch back to cell
            // selection.
            if (gridMain.Rows[e.RowIndex].ReadOnly == true)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }

            // Starting values are stored in the form's CellEnter fields, with DBNull read as 0.
            // cgst and igst share one branch: under IGST, entering the cgst column stores into
            // igstCellEnterValue, for example 18 entered with IsIgst true sets igstCellEnterValue
            // to 18.
            if (columnName == "saleRate")
            {
                saleRateCellEnterValue = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
            else if (columnName == "dis1")
            {
                dis1CellEnterValue = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
            else if (columnName == "dis2")
            {
                dis2CellEnterValue = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
            }
            else if (columnName == "cgst" || columnName == "igst")
            {
                if (IsIgst)
                {
                    igstCellEnterValue = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
                }
                else
                {
                    cgstCellEnterValue = gridMain[e.ColumnIndex, e.RowIndex].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain[e.ColumnIndex, e.RowIndex].Value);
                }
            }
        }

        /// <summary>
        /// Only while IsSave is set, a change to qnt or deal writes the grid to the local XML file
        /// named by spsFile. Other columns and modes write nothing.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow currentRow = gridMain.Rows[e.RowIndex];
            if (currentRow == null)
            {
                return;
            }

            String columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (IsSave)
            {
                if (columnName == "qnt" || columnName == "deal")
                {
                    objSaleExt.saveSpsInLocalXml(gridMain, spsFile);
                }
            }

        }

    }
}
