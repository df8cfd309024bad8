/*
 * Handles party selection and invoice-grid editing on the sale entry form. Choosing a party loads
 * its account into objAms, checks the bill date and the state code against the IGST flag, and then
 * does one of two things. For a bill being modified, it rewrites the account on the generated
 * bills. For a new bill, it opens the salesman or GSTIN panel. Keys are handled in three layers:
 * an application message filter, ProcessCmdKey, and KeyPress handlers attached to the grid's
 * TextBox editor. Cell edit events show stock, recompute row amounts through objSaleExt, and open
 * confirmation panels (GST change, below cost, discount difference) after disabling the grid; the
 * *CellEnterValue fields are the values those panels' checks compare against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Resources;
using System.Xml.Linq;
using System.IO;
using System.Web.Script.Serialization;

using GstBilling.CustomBindControl;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using GstBilling.CustomControl;

namespace GstBilling.Entry
{
    public partial class fmSale : Form, IMessageFilter 
    {
        /// <summary>
        /// Runs when a party is picked from the list. The date check comes first, so a wrong date
        /// resets the form before any party data is loaded. The party record is then loaded by ID
        /// into objAms, and every later step reads it: the bill rewrite, the balance display and
        /// the state check.
        /// </summary>
        private void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            // True only when saving a new bill with date checking on and a date earlier than the
            // latest stored bill date.
            if (IsWrongDate())
            {
                MessageBox.Show("Wrong Date Selected.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clearTxt(); //reset all control to default 
                return;
            }
            objAms.ID = ucPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // Name and address are joined by a comma and cut to the first 52 characters; a
            // 60-character result keeps characters 0 to 51.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            if (txtPartyName.Text.Length > 52)
            {
                txtPartyName.Text = txtPartyName.Text.Substring(0, 52);
            }
            lblGstin.Text = objAms.A_GSTIN;
            #region sps
            if (IsSave)
            {
                // For a new bill, the XML path is the party ID plus a new GUID inside the sps
                // folder, so picking the same party twice gives two different file names.
                spsFile = clsPath.spsFolder + "\\" + objAms.ID.ToString() + "_" + Guid.NewGuid() + ".xml";
            }
            #endregion
            int i;
            clsSaleBillGenrateMember objClsSaleBillGenrateMember;
            // IsSave false means an existing bill is being modified, so the new party must suit
            // the bill's taxable kind before any bill records are rewritten.
            if (!IsSave)
            {
                // A tax invoice requires a party with a GSTIN, and any other kind requires one
                // without. Either mismatch returns early with focus on the party box, skipping
                // everything below.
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
                    if (!string.IsNullOrEmpty(objAms.A_GSTIN))  //For Non Taxable, consider as RetailParty
                    {
                        MessageBox.Show("Please Enter Non-Taxable Party.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPartyName.Focus();
                        return;
                    }
                }
                // Passes the grid, the first character of the invoice type value, the IGST flag
                // and the date. It returns one member per generated bill, and each member is
                // written to the FAT record in the loop.
                objFinalTotalList = objSaleExt.genrateBillNo(objAms, gridMain, cmbInvType.SelectedValue.ToString()[0], IsIgst, dtInvDate.Value.Date);

                //Generated Bill Save After that
                for (i = 0; i < objFinalTotalList.Count; i++)
                {
                    objClsSaleBillGenrateMember = objFinalTotalList[i];

                    #region modify change
                    // The new party ID and MODIFY_AMS_ID are set side by side as current and old
                    // values (V_NO/V_NO_OLD, A_CODE/A_CODE_OLD) before the Modify calls run.
                    objFat.F_DATE = dtInvDate.Value.Date;
                    objFat.V_NO = objAms.ID;
                    objFat.V_NO_OLD = MODIFY_AMS_ID;
                    // F_COMP takes only the first character of the generated member's F_STTYPE.
                    objFat.F_COMP = objClsSaleBillGenrateMember.F_STTYPE[0];
                    objFat.F_BDATE = dtInvDate.Value.Date;
                    objFat.F_BILLNO = objClsSaleBillGenrateMember.F_BILLNO;
                    objFat.A_CODE = objAms.ID;
                    objFat.A_CODE_OLD = MODIFY_AMS_ID;
                    // Invoice type "R" sets ENTRY to CREDIT_SALE and runs Modify_ACODE before
                    // Modify_VNO. Any other type sets CASH_SALE and runs only Modify_VNO.
                    if (cmbInvType.SelectedValue.ToString() == "R")
                    {
                        objFat.ENTRY = clsFatStaticMember.CREDIT_SALE;
                        objFat.Modify_ACODE();  //Used to Convert Cash to Creditt
                    }
                    else
                    {
                        objFat.ENTRY = clsFatStaticMember.CASH_SALE;
                    }
                    objFat.Modify_VNO();
                  #endregion
                }
            }
            // These three display calls run for both new and modified bills once the checks above
            // have passed.
            showPartyBalance();
            showLastPartyVisit();
            showCashSaleOnDay();

            // A "?" in the invoice number box sends control to the question-mark grid fill instead
            // of the salesman or GSTIN step, and that path also requires a matching state code.
            if (txtInvNo.Text != "?")
            {
                bool boolIsRegularPartyHavingDue = false;
                // The pending-due query runs only for a party with a nonzero A_DUEDT. It is
                // limited to the current M_ID, this party and regular ('R') entries, and any
                // nonzero result counts as pending due.
                if (objAms.A_DUEDT != 0) //Only if Any Due Day is assiigned,only in that case We will show the Message to Choose Paertly Pending Payment
                {
                    objSbt.M_ID = clsStaticMember.M_ID;
                    objSbt.AMS_ID = objAms.ID;
                    objSbt.CASH_CRDT = 'R';  //Select Only Regular Entry from SBT Table
                    boolIsRegularPartyHavingDue = (objSbt.getMaxPendingDueDayOfParty() == 0) ? false : true;
                }

                // With no pending due and a matching state code, S_SMWS chooses the salesman
                // panel; otherwise the GSTIN panel is shown.
                if (boolIsRegularPartyHavingDue == false)
                {
                    if (IsStateCodeMatched())
                    {
                        if (MemoryTable.clsBsetStaticMember.S_SMWS)
                        {
                            showSalesManPnl();
                        }
                        else
                        {
                            showGstinPnl();
                        }
                    }
                }
                else //If Party Has Regular Entry Pending 
                {
                    // With pending due, the user must answer Yes and the state code must match, or
                    // else focus goes back to the party box. Because && stops early,
                    // IsStateCodeMatched and its warning run only after a Yes.
                    DialogResult drPendingRegularPayment = MessageBox.Show("Party Has Pending Payment. Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (drPendingRegularPayment == DialogResult.Yes && IsStateCodeMatched())
                    {
                        if (MemoryTable.clsBsetStaticMember.S_SMWS)
                        {
                            showSalesManPnl();
                        }
                        else
                        {
                            showGstinPnl();
                        }
                    }
                    else
                    {
                        txtPartyName.Focus();
                    }
                }
            }
            else
            {
                if (IsStateCodeMatched())
                {
                    fillGridQustionMark();
                }
            }

            #region sps
            // Both scroll bars are switched on at the end of every path that gets this far; the
            // early returns above skip this step.
            gridMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            #endregion
        }
        /// <summary>
        /// Checks the party's state code against the firm's STATE_CODE: the same state requires
        /// IsIgst false, and a different state requires IsIgst true. For example, the same state
        /// with IsIgst true shows a warning and returns false. On any failure the party ID is set
        /// to 0 and the name box is cleared, so the party has to be chosen again.
        /// </summary>
        private bool IsStateCodeMatched()
        {
            if (clsStaticMember.getStateCodeById(objAms.STATE_CD) == clsStaticMember.STATE_CODE)
            {
                if (IsIgst)
                {
                    MessageBox.Show("State Code Not Matched.Select Party Again.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    objAms.ID = 0;
                    txtPartyName.Clear();
                    txtPartyName.Focus();
                    return false;
                }
            }
            else if (!IsIgst)
            {
                MessageBox.Show("State Code Not Matched.Select Party Again.", "Sale", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                objAms.ID = 0;
                txtPartyName.Clear();
                txtPartyName.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// The header, last-bill and footer panels turn light blue, and the last-bill labels black,
        /// only when IS_RENDAREN is false; otherwise their colours are left as they are.
        /// </summary>
        private void rendarenSettings()
        {
            if (!GstBilling.AppClass.clsStaticMember.IS_RENDAREN)
            {
                pnlHead.BackColor = Color.LightBlue;
                pnlHeadLastBill.BackColor = Color.LightBlue;
                pnlFooter.BackColor = Color.LightBlue;

                foreach (Control ctrl in pnlHeadLastBill.Controls)
                {
                    if (ctrl is System.Windows.Forms.Label)
                    {
                        ctrl.ForeColor = Color.Black;
                    }
                }
            }
        }
        /// <summary>
        /// Load order matters here. Colours are set first. Then the first firm's printer settings
        /// decide division-wise bill serials, and only the exact string "YES" turns them on. The DB
        /// objects are created before mainGridColumn builds the grid columns for the current IsIgst
        /// value.
        /// </summary>
        private void fmSale_Load(object sender, EventArgs e)
        {
            rendarenSettings();

            clsPrinterStaticMember.getDetailByBnameId(clsStaticMember.getFirmIdOfFirstPakaa());
            IsDivisionWiseBillSrl = (clsPrinterStaticMember.IS_DIVW_BSRL == "YES") ? true : false;
            #region hide
            pnlSalesman.Hide();
            gridQuestion.Hide();

            #endregion hide
            
            cmbBillFormat.SelectedIndex = 0;
            new clsBillTypeCombo().fillCombo(cmbInvType);

            // Every DB object is created new on each load. objAms is the party instance shared by
            // the selection, rewrite and state checks, and objSalesman is a separate AMS instance.
            objSalesman = new DbClass.AMS();
            objAms = new DbClass.AMS();
            objPpt = new DbClass.PPT();
            objSbt = new DbClass.SBT();
            objSpt = new DbClass.SPT();
            objFat = new DbClass.FAT();
            objFta = new DbClass.FTA();

            objSaleExt = new clsSaleExtension();
            objSaleExt.mainGridColumn(gridMain, IsIgst);
            // The default invoice type is the first character of S_DV, or 'C' when S_DV is null.
            cmbInvType.SelectedValue = (MemoryTable.clsBsetStaticMember.S_DV == null) ? 'C' : MemoryTable.clsBsetStaticMember.S_DV[0];

            // With a single firm or a non-manager user, the bill-or-challan choice is skipped. The
            // format is fixed to bill-only, RETWHO comes from the first company, and focus starts
            // at the date. Otherwise the user picks the bill format first.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count == 1 || !AppClass.clsStaticMember.IsManager)
            {
                billFormat = clsSaleStaticMember.BILL_FORMAT_BILL_ONLY;
                pnlBillOrChallanSelection.Hide();
                RETWHO = AppClass.clsStaticMember.getF_RETWHO_FIRST_COMP();
                showLastBillDetail();
                dtInvDate.Focus();
            }
            else
            {
                cmbBillFormat.Focus();
            }
            // Registers the form as an application-wide message filter, so PreFilterMessage sees
            // key messages for every control while this filter is registered.
            Application.AddMessageFilter(this);
            pnlModifyPartyDateWise.Hide();
            pnlSingleAllSeries.Hide();

            // Loads the last product detail for the current M_ID with both the party ID and the
            // product ID set to 0.
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.PMS_ID = 0;
            objSpt.AMS_ID = 0;
            objSpt.getLastProductDetail_OfParty();

            // The sps folder is created if it is missing, because the XML paths built when a party
            // is selected point into it.
            if (!Directory.Exists(clsPath.spsFolder))
            {
                Directory.CreateDirectory(clsPath.spsFolder);
            }

            List<string> billList = clsSpsWork.getUnsavedBillList();

            for (int i = 0; i < billList.Count; i++)
            {
            }
        }
        /// <summary>
        /// Reverses DisableMouse: it restores the saved clip rectangle, shows the cursor and
        /// removes the message filter. If DisableMouse has not run first, whatever OldRect holds at
        /// that moment is restored.
        /// </summary>
        private void EnableMouse()
        {
            Cursor.Clip = OldRect;
            Cursor.Show();
            Application.RemoveMessageFilter(this);
        }
        /// <summary>
        /// Saves the current clip rectangle, locks the cursor to a 1×1 rectangle at (50, 50), hides
        /// it and adds the message filter.
        /// </summary>
        private void DisableMouse()
        {
            OldRect = Cursor.Clip;
            BoundRect = new Rectangle(50, 50, 1, 1);
            Cursor.Clip = BoundRect;
            Cursor.Hide();
            Application.AddMessageFilter(this);
        }
        /// <summary>
        /// Looks only at key-down messages. When the grid has a current row and the product list is
        /// visible, the arrow keys, Enter and Tab move focus to the list. Every path returns false,
        /// so the message still goes on to be dispatched after focus has moved.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                DataGridViewRow drv = gridMain.CurrentRow;
                // Masks WParam with Keys.KeyCode so that the modifier bits do not affect the
                // comparison below.
                Keys keyPressed = (Keys)(int)m.WParam & Keys.KeyCode;
                if (drv != null)
                {
                    if (keyPressed == Keys.Down || keyPressed == Keys.Up || keyPressed == Keys.Enter || keyPressed == Keys.Left || keyPressed == Keys.Right || keyPressed == Keys.Tab)
                    {
                        if (ucProdLstStck.Visible)
                        {
                            ucProdLstStck.Focus();
                            return false;
                        }
                    }
                }
                return false;
            }

            return false;
        }
        /// <summary>
        /// Runs before the focused control sees command keys. Escape and PageDown are handled here
        /// only when the grid has both a current row and a current cell; every other case goes to
        /// the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (gridMain.CurrentRow != null && gridMain.CurrentCell != null)
            {
                if (keyData == Keys.Escape)
                {
                    if (gridMain.CurrentCell.IsInEditMode)
                    {
                        DataGridViewRow objdgvr = gridMain.CurrentRow;
                        string headerText = gridMain.CurrentCell.OwningColumn.Name;

                        // Applies to Escape while editing qnt or deal in a row that has a recsto
                        // value. Empty or zero-looking text ("", "0", "0.0", "0.00") returns
                        // false, so the key goes on. Any other text returns true, so the key is
                        // not passed on. A row without recsto falls through to the base handler.
                        if ((headerText == "qnt" || headerText == "deal") && objdgvr.Cells["recsto"].Value != null)
                        {
                            string curntVal = gridMain.CurrentCell.EditedFormattedValue.ToString();
                            if (curntVal == "" || curntVal == "0" || curntVal == "0.0" || curntVal == "0.00")
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
                else if (keyData == Keys.PageDown)
                {
                    // With the product list open, PageDown moves focus to the list unless the
                    // list's grid already has focus; in that case the key goes to the base
                    // handler.
                    if (ucProdLstStck.Visible)
                    {

                        if (!ucProdLstStck.GridSaleItem.Focused)
                        {
                            ucProdLstStck.Focus();
                            return true;
                        }
                    }
                    else
                    {
                        // Otherwise PageDown moves to the next row. A blank row is added if this
                        // is the last row, then Tab is sent once per remaining visible column. For
                        // example, 10 visible columns with the caret at index 4 gives 10 - (4 - 1)
                        // = 7 tabs, or 8 when NRF is hidden and product codes are shown. This is
                        // skipped for read-only rows or while the sale-rate list is visible.
                        if (!gridMain.CurrentRow.ReadOnly && !pnlSaleRateList.Visible)
                        {
                            if (gridMain.Rows.Count == gridMain.CurrentRow.Index + 1)
                            {
                                gridMain.Rows.Add();
                            }
                            int columnsToMove = gridMain.Columns.GetColumnCount(System.Windows.Forms.DataGridViewElementStates.Visible) - (gridMain.CurrentCell.ColumnIndex - 1);
                            if (clsStaticMember.IS_HIDE_NRF_IN_SALE && GstBilling.AppClass.clsStaticMember.IS_PRODUCT_CODE_IN_SALE)
                            {
                                columnsToMove = columnsToMove + 1;
                            }
                            for (int i = 0; i < columnsToMove; i++)
                            {
                                SendKeys.Send("{Tab}");
                            }
                            return true;
                        }
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtInvNo_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each non-blank change refills the list of all debtors, with the current invoice type set
        /// as SALE_CACR. If the list stays hidden and no party is loaded (ID 0), the F2 hint is
        /// shown. Blank text just hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                ucPartyList.SALE_CACR = cmbInvType.SelectedValue.ToString();
                ucPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
                if (ucPartyList.Visible == false && objAms.ID == 0)
                {
                    this.ShowMessage("No Party Found. Press F2 To Add New Party.");
                }
            }
            else
            {
                ucPartyList.Hide();
            }
        }
        /// <summary>
        /// Down moves into the party list. Escape clears the name, drops its required flag, hides
        /// the list and returns to the date. The add-party shortcut opens the party master panel
        /// with its name box focused.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ucPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtPartyName.Clear();
                txtPartyName.IsRequired = false;
                ucPartyList.Hide();
                dtInvDate.Focus();
            }
            else if (e.KeyCode == clsShortKeys.Sale_AddNewParty)
            {
                txtPartyName.IsRequired = false;
                pnlPartyMaster.Enable(true);
                pnlPartyMaster.Show();
                pnlPartyMaster.BringToFront();
                pnlPartyMaster.TxtName.Focus();
            }
        }
        /// <summary>
        /// True only for a new bill with IsBillDateCheck on whose date is earlier than the latest
        /// bill date for the current M_ID; a null latest date counts as valid.
        /// </summary>
        private bool IsWrongDate()
        {
            if (IsSave && IsBillDateCheck)
            {
                objSbt.M_ID = clsStaticMember.M_ID;
                DateTime? dtmlast = objSbt.getMaxBillDate();
                if (dtmlast != null)
                {
                    if (dtInvDate.Value.Date < dtmlast)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #region Grid Event
        /// <summary>
        /// The grid can hand the same TextBox editor to several cells. The handlers are removed
        /// before being added so that each editor holds exactly one copy; otherwise each edit would
        /// stack another copy and every key would run the handlers more than once.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.TextChanged -= new EventHandler(txtProduct_TextChanged);
                tb.TextChanged += new EventHandler(txtProduct_TextChanged);

                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Filters typed characters by column. qnt has its own numeric rule with box and case
        /// shortcuts, other listed columns use clsGridCellValidation helpers, and any column not
        /// listed accepts every key.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string headerText = gridMain.CurrentCell.OwningColumn.Name;
            if (headerText == "qnt")
            {
                // Matches digits, then at most one dot, then optional digits.
                Regex regExe = new Regex("^\\d+[.]?\\d*$");

                TextBox txt = (TextBox)sender;
                if (Char.IsControl(e.KeyChar))
                {
                    return;
                }

                char key = e.KeyChar;
                // Typing B or C in either case multiplies the current quantity by the row's
                // PPT_F_BOX or PPT_F_CASE and formats it to one decimal. For example, 3 followed
                // by B with a box factor of 12 gives "36.0". The letter itself then fails the
                // pattern check below and is dropped.
                if (key.ToString().ToUpper() == "B" && txt.Text != "")
                {
                    decimal F_BOX = Convert.ToDecimal(gridMain.CurrentRow.Cells["PPT_F_BOX"].Value);
                    txt.Text = (Convert.ToDecimal(txt.Text) * F_BOX).ToString("0.0");
                }
                else if (key.ToString().ToUpper() == "C" && txt.Text != "")
                {
                    decimal F_CASE = Convert.ToDecimal(gridMain.CurrentRow.Cells["PPT_F_CASE"].Value);
                    txt.Text = (Convert.ToDecimal(txt.Text) * F_CASE).ToString("0.0");
                }

                // The check inserts the key at the caret, appends "1" and matches the result. For
                // example, typing "." after "12" gives "12.1", which passes, while typing "." into
                // "12.5" gives "12.5.1", which fails, so the key is marked handled and not
                // inserted.
                Boolean isValidInput = regExe.IsMatch(txt.Text.Insert(txt.SelectionStart, e.KeyChar.ToString()) + "1");

                if (!isValidInput)
                {
                    e.Handled = true;
                }
            }
            else if (headerText == "deal")
            {
                GridClass.clsGridCellValidation.DealKeyPress(sender, e);
            }
            else if (headerText == "saleRate" || headerText == "cgst" || headerText == "sgst" || headerText == "igst" || headerText == "CESS%" || headerText == "CES.UNIT.FACT.")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
            else if (headerText == "dis1" || headerText == "dis2")
            {
                // When IS_MINUS_DISCOUT is set, the discount columns use the filter that also
                // accepts a minus sign.
                if (clsStaticMember.IS_MINUS_DISCOUT)
                {
                    clsGridCellValidation.decimalValueKeyPress_negative(sender, e);
                }
                else
                {
                    clsGridCellValidation.decimalValueKeyPress(sender, e);
                }
            }
            else if (headerText == "nrf")
            {
                GridClass.clsGridCellValidation.NrfKeyPress(sender, e);
            }
        }
        /// <summary>
        /// In the pname editor, each text change refills the stock product list with the trimmed
        /// text, the row's nrf value in upper case, RETWHO and 0. Any exception, including the one
        /// from a null nrf cell value, is caught and ignored so typing can continue.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    TextBox txtPname = (TextBox)sender;
                    string sPname = txtPname.Text.Trim();
                    if (sPname != "")
                    {
                        string sNrf = gridMain.CurrentRow.Cells["nrf"].Value.ToString().ToUpper();
                        ucProdLstStck.fillList(sPname, sNrf, RETWHO, 0);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Colours the cell for editing first. For pname, the product list goes below the cell when
        /// its top plus the list height stays under 400, otherwise above it. For example, a cell at
        /// Y 100 with a list height of 200 gives 300, so the list is placed at Y 253.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow drv = gridMain.Rows[e.RowIndex];
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
            string headerText = gridMain.Columns[e.ColumnIndex].Name;
            if (headerText == "pname")
            {
                Rectangle rectangle = gridMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                if (rectangle.Y + ucProdLstStck.Height < 400)
                {
                    ucProdLstStck.Location = new Point(rectangle.Location.X + 5, rectangle.Location.Y + 153);
                }
                else
                {
                    ucProdLstStck.Location = new Point(rectangle.Location.X + 5, rectangle.Y - ucProdLstStck.Height + 115);
                }
            }
            else if (headerText == "qnt")
            {
                // When the row's recsto equals recstoCellEnterValue, or that value is 0, the row's
                // current qnt is added back to the stored stock. Otherwise the stored stock is
                // shown unchanged. For example, a stored stock of 20 and a row qnt of 5 gives 25.
                // The result goes into both the ostock cell and the stock panel.
                decimal curStock = 0;
                decimal newBal = drv.Cells["qnt"].Value == null ? 0 : Convert.ToDecimal(drv.Cells["qnt"].Value);

                objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);

                if (objPpt.F_RECSTO == recstoCellEnterValue || recstoCellEnterValue == 0)
                {
                    curStock = objPpt.getCurrentStcokByRecsto() + newBal;
                }
                else
                {
                    curStock = objPpt.getCurrentStcokByRecsto();
                }
                gridMain.CurrentRow.Cells["ostock"].Value = curStock;
                pnlStock.LblStock.Text = curStock.ToString("0.0");
                clsGridCellFormating.setControlLocationBelowCell_SaleStockPnl(gridMain, pnlStock);
                pnlStock.Show();
                pnlStock.BringToFront();
                pnlStock.Enable(true);
            }
        }
        /// <summary>
        /// Hides the landing detail panel, sets the end-edit colours and then acts on the column.
        /// Amount columns recompute the row. GST, rate and discount changes may disable the grid,
        /// open a confirmation panel and return early.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            pnlItemDetailForLanding.Hide();
            string headerText = gridMain.Columns[e.ColumnIndex].Name;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;
            DataGridViewRow drv = gridMain.Rows[e.RowIndex];
            if (headerText == "pname")
            {
                if (ucProdLstStck.Visible)
                {
                    ucProdLstStck.Focus();
                }
            }
            else if (headerText == "qnt" || headerText == "deal" || headerText == "saleRate" || headerText == "dis1" || headerText == "dis2" || headerText == "cgst" || headerText == "sgst" || headerText == "igst")
            {
                // Keeps CGST and SGST equal: editing either one copies its value into the other
                // before amtCalculation runs.
                if (headerText == "cgst")
                {
                    drv.Cells["sgst"].Value = drv.Cells["cgst"].Value;
                }
                else if (headerText == "sgst")
                {
                    drv.Cells["cgst"].Value = drv.Cells["sgst"].Value;
                }

                pnlStock.Hide();
                objSaleExt.amtCalculation(drv, IsIgst);

                // Finishing an amount column on the last row adds a new blank row below it.
                if (gridMain.CurrentRow.Index == gridMain.Rows.Count - 1)
                {
                    gridMain.Rows.Add();
                }
            }

            // Under IGST the igst cell is compared with igstCellEnterValue; otherwise the cgst
            // cell is compared with cgstCellEnterValue, whichever of the two columns was edited. A
            // difference disables the grid and opens the yes/no panel with No focused.
            if (headerText == "cgst" || headerText == "igst")
            {
                if (IsIgst)
                {
                    decimal igstAfter = gridMain.Rows[e.RowIndex].Cells["igst"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["igst"].Value);
                    if (igstCellEnterValue != igstAfter)
                    {
                        gridMain.Enable(false);
                        pnlNoYesGstChange.Enable(true);
                        pnlNoYesGstChange.Show();
                        pnlNoYesGstChange.BringToFront();
                        pnlNoYesGstChange.BtnNo.Focus();
                        return; //Return as Now Show default Confirmation MSG :)To change the GST ?
                    }
                }
                else
                {
                    // The null test reads the same cgst cell that is converted, so a DBNull in
                    // cgst counts as zero.
                    decimal cgstAfter = gridMain.Rows[e.RowIndex].Cells["cgst"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["cgst"].Value);
                    if (cgstCellEnterValue != cgstAfter)
                    {
                        gridMain.Enable(false);
                        pnlNoYesGstChange.Enable(true);
                        pnlNoYesGstChange.Show();
                        pnlNoYesGstChange.BringToFront();
                        pnlNoYesGstChange.BtnNo.Focus();
                        return; //Return as Now Show default Confirmation MSG :)To change the GST ?
                    }
                }
            }

            #region BasedOnSetting [BelowCost / DiscountDiff]
            else if (headerText == "dis1" || headerText == "dis2" || headerText == "saleRate")
            {
                // A null or empty nrf counts as 'N'; only rows whose nrf starts with F skip the
                // checks below.
                char nrf = (drv.Cells["nrf"].Value == null || drv.Cells["nrf"].Value.ToString() == "") ? 'N' : drv.Cells["nrf"].Value.ToString().ToUpper()[0];

                if (nrf != 'F')
                {
                    // This profit cell is read after the amtCalculation call above has run for the
                    // same edit.
                    decimal profit = Convert.ToDecimal(drv.Cells["profit"].Value);
                    // With negative profit, a changed sale rate, dis1 or dis2 opens the below-cost
                    // warning and disables the grid; an unchanged value shows nothing.
                    if (profit < 0)
                    {
                        if (headerText == "saleRate")
                        {
                            decimal saleRateAfter = gridMain.Rows[e.RowIndex].Cells["saleRate"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["saleRate"].Value);
                            if (saleRateCellEnterValue != saleRateAfter)
                            {
                                showBelowCastWarning();
                                gridMain.Enable(false);
                                return; //Return as Now Show Belo Cost Warning
                            }
                        }
                        else if (headerText == "dis1")
                        {
                            decimal dis1After = gridMain.Rows[e.RowIndex].Cells["dis1"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["dis1"].Value);
                            if (dis1CellEnterValue != dis1After)
                            {
                                showBelowCastWarning();
                                gridMain.Enable(false);
                                return; //Return as Now Show Belo Cost Warning
                            }
                        }
                        else if (headerText == "dis2")
                        {
                            decimal dis2After = gridMain.Rows[e.RowIndex].Cells["dis2"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["dis2"].Value);
                            if (dis2CellEnterValue != dis2After)
                            {
                                showBelowCastWarning();
                                gridMain.Enable(false);
                                return; //Return as Now Show Belo Cost Warning
                            }
                        }
                    }
                    else if (headerText == "dis1")
                    {
                        // With profit zero or above, a changed dis1 on a row with a nonzero
                        // product ID loads the discount-difference panel from that row and opens
                        // it with the grid disabled.
                        int pmsId = drv.Cells["pmsid"].Value == null ? 0 : Convert.ToInt32(drv.Cells["pmsid"].Value);

                        if (pmsId != 0)
                        {
                            decimal dis1After = gridMain.Rows[e.RowIndex].Cells["dis1"].Value == DBNull.Value ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["dis1"].Value);
                            if (dis1CellEnterValue != dis1After)
                            {
                                //Show Message In case of purchase difference
                                setDiscountDiffVal(gridMain.Rows[e.RowIndex]);
                                gridMain.Enable(false);
                                showDiscountDiff();
                            }
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Copies the party ID, recsto, dis1, product ID and mfd into the panel. mfd becomes null
        /// when the cell does not hold a string.
        /// </summary>
        private void setDiscountDiffVal(DataGridViewRow gr)
        {
            pnlDiscountDiff.AMS_ID = objAms.ID;
            pnlDiscountDiff.RECSTO = Convert.ToInt32(gr.Cells["recsto"].Value);
            pnlDiscountDiff.DISC_1 = Convert.ToDecimal(gr.Cells["dis1"].Value);
            pnlDiscountDiff.PMS_ID = Convert.ToInt32(gr.Cells["pmsid"].Value);
            pnlDiscountDiff.F_MFD = gr.Cells["mfd"].Value as string;
        }
        /// <summary>
        /// Called after setDiscountDiffVal, so the panel already holds the edited row's values when
        /// it is enabled, shown, brought to the front and focused.
        /// </summary>
        private void showDiscountDiff()
        {
            pnlDiscountDiff.Enable(true);
            pnlDiscountDiff.Show();
            pnlDiscountDiff.BringToFront();
            pnlDiscountDiff.Focus();
        }
        /// <summary>
        /// Focus goes to the OK button, so pressing Enter clicks it and acknowledges the warning
        /// immediately.
        /// </summary>
        private void showBelowCastWarning()
        {
            pnlBelowCostWarning.Show();
            pnlBelowCostWarning.Enable(true);
            pnlBelowCostWarning.BringToFront();
            pnlBelowCostWarning.BtnBelowCastOK.Focus();
        }
        #endregion
    }
}
