/*
 * Records self-breakage entries: a serial number, date and remark in the header, and a grid of
 * product lines with a quantity and a breakage-type letter, stored through RPT. The constructor
 * builds popup panels (product search, breakage types, the '?' list of past entries, an
 * already-exists prompt, a stock hint and, with several firms, a firm picker), and they report
 * back through events. Validating txtRpt either generates the next number, opens the '?' list, or
 * offers to correct or delete an existing entry. Grid events handle product lookup, stock display
 * and row totals through clsSelfBreakageExtension, and Save walks the grid to save, modify or
 * delete each row. IsSave, IsQuestionMarkMode, BNAME_ID and the single objRpt are shared by all
 * these handlers, and methods that fill rows unhook CellEnter and CellValidating and then hook
 * them back on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Entry
{
    public partial class fmSelfBreakage : Form, IMessageFilter
    {
        /// <summary>
        /// Compared against the message id in PreFilterMessage.
        /// </summary>
        private const uint WM_KEYDOWN = 0x100;

        /// <summary>
        /// Set only by the Alt force-close shortcut after the user confirms, and read only by
        /// FormClosing.
        /// </summary>
        private bool IsForceClose;
        /// <summary>
        /// True from typing '?' in txtRpt until an item is chosen or clearTxt runs. It decides
        /// whether Correct and Delete take their serial from the list's current row or from txtRpt,
        /// and validateBillNoInDb does nothing while it is set.
        /// </summary>
        private bool IsQuestionMarkMode;
        /// <summary>
        /// Firm id, taken from the single firm or from the picker. rptDefaultMemberSet copies it
        /// into objRpt and the question list, and setMemberValRpt writes it on every saved row.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Read once in Load and passed to the product search and to the PPT stock lookup in
        /// fillAutoExpiry.
        /// </summary>
        private char RETWHO;

        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle ucFirmList;
        private ucProductListStock ucProdLstStck;
        private ucBreakageTypeList pnlBrakgTyp;
        private ucSelfBreakgeQustionMarkList pnlQuestionList;
        private ucAlreadyExitsCommanPnl pnlAlreadyExits;
        private ucCurrentStockPnl pnlStock;

        /// <summary>
        /// True while a new entry is being typed and false once Correct loads an existing one.
        /// clearTxt sets it back to true. It gates Refresh, the grid's Escape prompt, the remark
        /// auto-select prompt and which rule FormClosing applies.
        /// </summary>
        private bool IsSave = true;
        /// <summary>
        /// One shared instance serves every RPT read and write. Callers set the members they need
        /// just before each call, so any member not overwritten keeps the value left by the
        /// previous call.
        /// </summary>
        private RPT objRpt = new RPT();
        private PPT objPpt = new PPT();
        private clsSelfBreakageExtension objSelfBreakExt = new clsSelfBreakageExtension();

        /// <summary>
        /// Runs for each message of the application while registered: Load adds the filter and
        /// FormClosed removes it. For an arrow or Tab key-down it only moves focus to the product
        /// list when that list is visible. Every branch returns false, so no message is ever
        /// swallowed.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                // The low 16 bits of WParam hold the virtual-key code. Masking gives the bare Keys
                // value without modifier flags.
                Keys keyCode = (Keys)((int)m.WParam & 0xFFFF);
                if (keyCode == Keys.Down || keyCode == Keys.Tab || keyCode == Keys.Up || keyCode == Keys.Left || keyCode == Keys.Right)
                {
                    if (ucProdLstStck.Visible)
                    {
                        ucProdLstStck.Focus();
                        return false;
                    }
                }
                return false;
            }
            return false;
        }

        public fmSelfBreakage()
        {
            InitializeComponent();
            // Incremented here and decremented in FormClosed, so the two must stay paired.
            clsMdiStatic.SELF_BREAKAGE_OPEN_CNT += 1;

            //..............For Header
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Self Breakage";

            //......For SAVE
            pnlSave.BtnSave.Click += new System.EventHandler(BtnSave_Click);
            pnlSave.BtnRefresh.Click += new System.EventHandler(BtnRefresh_Click);
            pnlSave.BtnClose.Click += new System.EventHandler(BtnClose_Click);

            //.............Product List while typing in product Name
            ucProdLstStck = new ucProductListStock();
            // The form is borderless, so Width and Height match the 1016x640 client size. The list
            // is 976 wide and 250 high, centred at x=(1016-976)/2=20 and y=(640-250)/2=195.
            ucProdLstStck.Width = this.Width - 40;
            ucProdLstStck.Height = 250;
            ucProdLstStck.Location = new Point((this.Width - ucProdLstStck.Width) / 2, (this.Height - ucProdLstStck.Height) / 2);
            this.Controls.Add(ucProdLstStck);

            ucProdLstStck.ctr = gridMain;
            ucProdLstStck.Hide();

            // Tab or a double-click in the list copies the chosen product into the grid, and
            // Escape hides the list and returns to the grid.
            ucProdLstStck.GridSaleItem.KeyDown += new System.Windows.Forms.KeyEventHandler(GridSaleItem_KeyDown);
            ucProdLstStck.GridSaleItem.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridSaleItem_CellMouseDoubleClick);

            //........BrakType List Panel
            pnlBrakgTyp = new ucBreakageTypeList();
            pnlBrakgTyp.IsFresh = false;
            pnlBrakgTyp.Location = new Point((this.Width - pnlBrakgTyp.Width) / 2, (this.Height - pnlBrakgTyp.Height) / 2);
            this.Controls.Add(pnlBrakgTyp);

            pnlBrakgTyp.ctr = gridMain;
            // The selected type goes into the current row's "f" cell. The grid is re-enabled here
            // because gridMain_CellValidating disabled it when the type was empty.
            pnlBrakgTyp.onItemSelect += new System.EventHandler(pnlBrakgTyp_onItemSelect);

            //.............. Qsn Mark List
            pnlQuestionList = new ucSelfBreakgeQustionMarkList();
            pnlQuestionList.ctr = txtRpt;
            pnlQuestionList.Location = new Point((this.Width - pnlQuestionList.Width) / 2, (this.Height - pnlQuestionList.Height) / 2);
            this.Controls.Add(pnlQuestionList);

            pnlQuestionList.onItemSelect += new System.EventHandler(pnlQuestionList_onItemSelect);
            // Whenever the list hides, by selection or otherwise, the form is enabled again and
            // the cursor returns to txtRpt.
            pnlQuestionList.VisibleChanged += new System.EventHandler(pnlQuestionList_VisibleChanged);

            //........Already Exits
            pnlAlreadyExits = new ucAlreadyExitsCommanPnl();
            pnlAlreadyExits.Location = new Point((this.Width - pnlAlreadyExits.Width) / 2, (this.Height - pnlAlreadyExits.Height) / 2);
            this.Controls.Add(pnlAlreadyExits);

            // The three buttons load the entry for correction, delete it, or return without
            // change.
            pnlAlreadyExits.BtnCorrect.Click += new System.EventHandler(AlreadyExitsBtnCorrect_Click);
            pnlAlreadyExits.BtnClose.Click += new System.EventHandler(AlreadyExitsBtnClose_Click);
            pnlAlreadyExits.BtnDelete.Click += new System.EventHandler(AlreadyExitsBtnDelete_Click);

            //.......Stock Panel
            pnlStock = new ucCurrentStockPnl();
            this.Controls.Add(pnlStock);
            pnlStock.Hide();

            //........Firm List
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                ucFirmList = new ucFirmSelectSingle();
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                ucFirmList.onItemSelect += new System.EventHandler(ucFirmList_onItemSelect);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
            }
            else
            {
                txtRpt.Focus();
                this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                rptDefaultMemberSet();
            }

            // Shown only after the user accepts the auto-select prompt in txtRemark_Validating.
            pnlAutoExpiry.Hide();
       
        }

        private void pnlQuestionList_VisibleChanged(object sender, System.EventArgs e)
        {
            if (pnlQuestionList.Visible == false)
            {
                this.Enable(true);
                txtRpt.Focus();
            }
        }

        private void ucFirmList_onItemSelect(object sender, System.EventArgs e)
        {
            // The firm name is appended to the title. BNAME_ID is stored before
            // rptDefaultMemberSet, so the question list and objRpt receive the chosen firm.
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
            this.BNAME_ID = ucFirmList.BNAME_ID;
            this.Enable(true);
            txtRpt.Focus();
            rptDefaultMemberSet();
        }

        private void pnlQuestionList_onItemSelect(object sender, System.EventArgs e)
        {
            // Serial, remark and date are copied from the list's current row. The form is then
            // disabled except for the header, and question-mark mode ends.
            txtRpt.Text = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["RPT No."].Value.ToString();
            txtRemark.Text = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Remark"].Value.ToString();
            dtDate.Value = clsDate.getDateFormStr_British(pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Date"].Value.ToString());
            this.Enable(false);
            ucHeader.Enable(true);
            txtRpt.Focus();
            IsQuestionMarkMode = false;
        }

        private void AlreadyExitsBtnDelete_Click(object sender, System.EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter does not delete.
            DialogResult ds = MessageBox.Show("Are You Sure Want To Delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (ds == DialogResult.Yes)
            {

                // From the '?' list, the serial and date come from the selected row, and that row
                // is removed from the list before the database delete. Otherwise the serial is
                // txtRpt's text, and the date and remark are reloaded from the database.
                if (IsQuestionMarkMode == true)
                {
                    objRpt.F_RPTNO = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["RPT No."].Value.ToString();
                    objRpt.F_DATE = clsDate.getDateFormStr_British(pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Date"].Value.ToString());
                    pnlQuestionList.GridQuestionMarkList.Rows.RemoveAt(pnlQuestionList.GridQuestionMarkList.CurrentRow.Index);
                }
                else
                {
                    objRpt.F_RPTNO = txtRpt.Text;
                    objRpt.get_Date_By_RptNo();
                    dtDate.Value = objRpt.F_DATE;
                    objRpt.get_Remark_By_RptNo();
                    txtRemark.Text = objRpt.F_REMARK;
                }

                // Stock is restored from the per-row quantities of this serial. Those quantities
                // are fetched before DeleteRPT_RptNo removes the rows.
                clsUpdateStockBulk.DeleteSelfBreakage(objRpt.getResctoQnt_RptNo());
                objRpt.DeleteRPT_RptNo();
                // If the '?' list is still open the user returns to it; otherwise the form is
                // reset for a new entry.
                if (pnlQuestionList.Visible)
                {
                    pnlAlreadyExits.Hide();
                    pnlQuestionList.Enable(true);
                    pnlQuestionList.GridQuestionMarkList.Focus();
                }
                else
                {
                    pnlAlreadyExits.Hide();
                    this.Enable(true);
                    txtRpt.Focus();
                    clearTxt();
                }
            }
        }

        private void AlreadyExitsBtnClose_Click(object sender, System.EventArgs e)
        {
            // Returns to the '?' list if it is open, or else to the serial box.
            if (pnlQuestionList.Visible)
            {
                pnlAlreadyExits.Hide();
                pnlQuestionList.Enable(true);
                pnlQuestionList.GridQuestionMarkList.Focus();
            }
            else
            {
                pnlAlreadyExits.Hide();
                this.Enable(true);
                txtRpt.Focus();
            }
        }

        private void AlreadyExitsBtnCorrect_Click(object sender, System.EventArgs e)
        {

            //.........Fill Data
            if (IsQuestionMarkMode)
            {
                txtRpt.Text = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["RPT No."].Value.ToString();
                txtRemark.Text = pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Remark"].Value.ToString();
                dtDate.Value = clsDate.getDateFormStr_British(pnlQuestionList.GridQuestionMarkList.CurrentRow.Cells["Date"].Value.ToString());
            }
            else
            {
                objRpt.F_RPTNO = txtRpt.Text;
                objRpt.get_Date_By_RptNo();
                dtDate.Value = objRpt.F_DATE;
                objRpt.get_Remark_By_RptNo();
                txtRemark.Text = objRpt.F_REMARK;
            }

            //.........Fill Grid
            IsSave = false;
            fillGrid();

            //........Set Enable True
            pnlAlreadyExits.Hide();
            pnlQuestionList.Hide();
            // Only the header, the grid and the save panel stay usable, so the serial, date and
            // remark cannot change during correction.
            this.Enable(false);
            ucHeader.Enable(true);
            gridMain.Enable(true);
            pnlSave.Enable(true);

            gridMain.PerformLayout();
            gridMain.Focus();
            // RowCount - 1 is the grid's last row, the empty row that showGrandTotal also leaves
            // out of the item count. The cursor lands in its product cell, ready to add a line.
            gridMain.FirstDisplayedScrollingRowIndex = gridMain.RowCount - 1;
            gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["pname"];
            gridMain.BeginEdit(true);

            showGrandTotal();
        }

        private void pnlBrakgTyp_onItemSelect(object sener, System.EventArgs e)
        {
            gridMain.Enabled = true;
            gridMain.CurrentRow.Cells["f"].Value = pnlBrakgTyp.SELECTED_VAL;
        }

        private void GridSaleItem_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // productSelectedFromList receives the list, the grid and the stock panel and copies
            // the chosen product into the grid.
            objSelfBreakExt.productSelectedFromList(ucProdLstStck, gridMain, pnlStock);
        }

        private void GridSaleItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    objSelfBreakExt.productSelectedFromList(ucProdLstStck, gridMain, pnlStock);
                    break;
                case Keys.Escape:
                    ucProdLstStck.Hide();
                    gridMain.Focus();
                    break;

            }
        }

        private void BtnClose_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BtnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            // Allowed only for a new entry. The grid is passed to revertStockOnReferesh before
            // clearTxt empties it, because the rows are its input.
            if (IsSave == true)
            {
                objSelfBreakExt.revertStockOnReferesh(gridMain);
                clearTxt();
            }
            else
            {
                MessageBox.Show("You Are In Edit Mode, Please Save First.", "Self Breakage", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void BtnSave_Click(System.Object sender, System.EventArgs e)
        {
            // CellValidating is detached so that leaving the current cell during save runs no
            // prompts or stock updates. Every early return attaches it again, and on success
            // clearTxt attaches it.
            this.gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);

            if (string.IsNullOrEmpty(txtRpt.Text))
            {
                this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
                txtRpt.Focus();
                return;
            }

            // Save is refused only when both the quantity column total and the amount label are
            // zero. For example, a quantity total of 0 and a label of "0.00" block the save.
            if (GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "qnt") == 0 && Convert.ToDecimal(pnlTotalAmount.LblTotalAmount.Text) == 0)
            {
                MessageBox.Show("Please Fill Product Quantity, Unable To Save.", "Self Breakage", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
                gridMain.Focus();
                return;
            }
            // Rows are written first; the message and the reset follow.
            setMemberValRpt();
            MessageBox.Show("Record Saved Successfully.", "Self Breakage", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            clearTxt();
        }

        private void fmSelfBreakage_Load(object sender, System.EventArgs e)
        {
            // The date starts at the current date. The message filter registered next is removed
            // in FormClosed.
            clsDate.setCurrentMasked(dtDate);
            Application.AddMessageFilter(this);

            // RETWHO is read before the grid columns are built and before any product search uses
            // it.
            this.RETWHO = clsStaticMember.getF_RETWHO_FIRST_COMP();
            objSelfBreakExt.gridColumn(gridMain);
            if (ucFirmList != null)
            {
                // While the firm picker is showing, only the header and the picker accept input.
                if (ucFirmList.Visible)
                {
                    this.Enable(false);
                    ucHeader.Enable(true);
                    ucFirmList.Enable(true);
                }
            }
        }


        /// <summary>
        /// Applies the editing colours. A product cell places the search list below itself, and a
        /// quantity cell shows the stock panel with the quantity available for that row.
        /// </summary>
        private void gridMain_CellBeginEdit(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;

            string colName = gridMain.Columns[e.ColumnIndex].Name;
            switch (colName)
            {
                case "pname":
                    clsGridCellFormating.setControlLocationBelowCell(gridMain, ucProdLstStck);
                    break;
                case "qnt":
                    decimal stok = 0;

                    // A row already saved (rptid set) shows the database stock for its recsto plus
                    // the quantity currently in the cell. For example, stock 8 with a saved 2
                    // displays "10.0". A new row shows its ostock value, and if neither value
                    // exists the panel shows "0.0".
                    if (gridMain.CurrentRow.Cells["rptid"].Value != null)
                    {
                        objPpt.F_RECSTO = Convert.ToInt32(gridMain.CurrentRow.Cells["recsto"].Value);
                        stok = objPpt.getCurrentStcokByRecsto();

                        // Add old previous qnt in stock
                        stok += Convert.ToDecimal(gridMain.CurrentCell.FormattedValue.ToString());
                    }
                    else if (gridMain.CurrentRow.Cells["ostock"].Value != null)
                    {
                        stok = Convert.ToDecimal(gridMain.CurrentRow.Cells["ostock"].Value);
                    }

                    pnlStock.LblStock.Text = stok.ToString("0.0");
                    GstBilling.GridClass.clsGridCellFormating.setControlLocationBelowCell(gridMain, pnlStock);
                    pnlStock.Show();
                    pnlStock.BringToFront();
                    pnlStock.Enable(true);
                    break;
                default:
                    break;
            }
        }

        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The same editing TextBox is reused across cells. Removing each handler before adding
            // it keeps one copy attached, however many times a cell is edited.
            if (e.Control as TextBox != null)
            {
                TextBox txt = e.Control as TextBox;

                txt.TextChanged -= new EventHandler(txtProduct_TextChanged);
                txt.TextChanged += new EventHandler(txtProduct_TextChanged);

                txt.KeyPress -= new KeyPressEventHandler(this.txtBox_KeyPress);
                txt.KeyPress += new KeyPressEventHandler(this.txtBox_KeyPress);
            }
        }

        private void txtBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys are filtered by column: numeric input for the quantity, breakage-type letters
            // for "f", and nothing for other columns.
            switch (gridMain.CurrentCell.OwningColumn.Name)
            {
                case "qnt":
                    clsGridCellValidation.decimalValueKeyPress(sender, e);
                    break;
                case "f":
                    clsGridCellValidation.charValue_SelfBrkgType_KeyPress(sender, e);
                    break;
                default:
                    break;
            }
        }

        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Searching happens only in the product column and only for non-blank trimmed text.
            // The list is re-queried on each keystroke and enabled only if the fill left it
            // visible.
            string colName = gridMain.CurrentCell.OwningColumn.Name;

            if (colName == "pname")
            {
                string str = ((TextBox)sender).Text.Trim();
                if (str != "")
                {
                    ucProdLstStck.fillList(str, "N", RETWHO, 0);
                    objSelfBreakExt.hideProductListColumn(ucProdLstStck);
                    if (ucProdLstStck.Visible)
                    {
                        ucProdLstStck.Enable(true);
                    }
                }
            }
        }

        private void gridMain_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The column name comes from the current cell, not from e.ColumnIndex.
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            if (colName == "qnt")
            {
                // A finished quantity edit recalculates that row, hides the stock hint and
                // refreshes the totals.
                objSelfBreakExt.gridCalculation(gridMain.Rows[e.RowIndex], false);
                pnlStock.Hide();
                showGrandTotal();
            }
        }

        private void gridMain_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the product column reacts. Navigation keys and Enter move focus into the
                // visible search list, and Escape hides that list.
                if (gridMain.CurrentCell.OwningColumn.Name == "pname")
                {
                    if (e.KeyCode == Keys.Down && ucProdLstStck.Visible == true)
                    {
                        ucProdLstStck.Focus();
                    }
                    else if (e.KeyCode == Keys.Up && ucProdLstStck.Visible == true)
                    {
                        ucProdLstStck.Focus();
                    }
                    else if (e.KeyCode == Keys.Left && ucProdLstStck.Visible == true)
                    {
                        ucProdLstStck.Focus();
                    }
                    else if (e.KeyCode == Keys.Right && ucProdLstStck.Visible == true)
                    {
                        ucProdLstStck.Focus();
                    }
                    else if (e.KeyCode == Keys.Return && ucProdLstStck.Visible == true)
                    {
                        ucProdLstStck.Focus();
                    }
                    else if (e.KeyCode == Keys.Escape && ucProdLstStck.Visible == true)
                    {
                        ucProdLstStck.Hide();
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Only Fired When Save is True
                        if (IsSave == false)
                        {
                            return;
                        }

                        if (ucProdLstStck.Visible)
                        {
                            return;
                        }

                        // Escape while a cell is being edited only leaves edit mode and does not
                        // prompt.
                        if (gridMain.CurrentCell.IsInEditMode)
                        {
                            return;
                        }

                        // Yes runs Refresh through its button, which restores stock and clears the
                        // form. No puts the cursor back on the last row's product cell.
                        DialogResult res = MessageBox.Show("Do You Want To Escape From Entering Mode?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (res == DialogResult.Yes)
                        {
                            pnlSave.BtnRefresh.PerformClick();
                        }
                        else
                        {
                            gridMain.Focus();
                            gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["pname"];
                            gridMain.BeginEdit(true);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        private void gridMain_CellFormatting(System.Object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // The helper receives the index of the "f" column, so only breakage-type values are
            // shown in capitals.
            clsGridCellFormating.gridCellValueCaptilize(sender, e, gridMain.Columns["f"].Index);
        }

        private void gridMain_CellValidating(System.Object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "f")
            {
                // An empty, editable type cell disables the grid and opens the type list.
                // Validation is not cancelled; pnlBrakgTyp_onItemSelect fills the cell and
                // re-enables the grid.
                if (gridMain.CurrentCell.ReadOnly == false && string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    gridMain.Enabled = false;
                    pnlBrakgTyp.Enable(true);
                    pnlBrakgTyp.Show();
                    pnlBrakgTyp.Focus();
                    pnlBrakgTyp.BringToFront();

                    return;
                }
            }
            else if (colName == "qnt" || colName == "pname")
            {
                // An empty product or quantity cancels the cell change and keeps the cell in edit
                // mode, so these cells cannot be left blank while editing.
                if (gridMain.IsCurrentCellInEditMode && !gridMain.CurrentCell.ReadOnly)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                        return;
                    }

                    if (colName == "qnt")
                    {
                        // A non-empty quantity goes to updateStock together with the proposed
                        // value in e and the stock panel.
                        objSelfBreakExt.updateStock(gridMain, e, pnlStock);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the form for a new entry. CellEnter and CellValidating are detached while rows
        /// are cleared and focus moves, so none of their prompts fire, and are attached again at
        /// the end.
        /// </summary>
        private void clearTxt()
        {
            gridMain.CellEnter -= new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);

            IsSave = true;
            IsQuestionMarkMode = false;
            this.Enable(true);
            txtRpt.Clear();
            txtRemark.Clear();

            // After Rows.Clear the grid keeps only its empty new row, so showGrandTotal then
            // reports 0 items and 0.00.
            gridMain.Rows.Clear();
            txtRpt.Focus();
            showGrandTotal();
            showLastSerial();

            clsDate.setCurrentMasked(dtDate);

            // rptDefaultMemberSet also refreshes the last-serial label.
            rptDefaultMemberSet();

            gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
        }

        /// <summary>
        /// Header values are set once, then each grid row goes through objRpt. Only rows with
        /// pmsid, qnt and f all non-null are written, so the trailing empty row is skipped.
        /// </summary>
        private void setMemberValRpt()
        {
            objRpt.F_RPTNO = txtRpt.Text;
            objRpt.F_DATE = dtDate.Value.Date;
            objRpt.F_REMARK = txtRemark.Text;

            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            objRpt.F_STHCHAR = 'U';
            objRpt.F_TAX = false;
            objRpt.F_CANCEL = false;

            // Each row's call uses the same objRpt, so members not assigned in a given iteration
            // still hold the previous row's value.
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                if (gridMain.Rows[i].Cells["pmsid"].Value != null && gridMain.Rows[i].Cells["qnt"].Value != null && gridMain.Rows[i].Cells["f"].Value != null)
                {
                    objRpt.PMS_ID = Convert.ToInt32(gridMain.Rows[i].Cells["pmsid"].Value);
                    if (gridMain.Rows[i].Cells["batNo"].Value != null)
                    {
                        objRpt.BAT_NO = gridMain.Rows[i].Cells["batNo"].Value.ToString();
                    }
                    objRpt.S_QNT = Convert.ToDecimal(gridMain.Rows[i].Cells["qnt"].Value);
                    objRpt.AMOUNT = Convert.ToDecimal(gridMain.Rows[i].Cells["amt"].Value);
                    objRpt.F_MRP = Convert.ToDecimal(gridMain.Rows[i].Cells["mrp"].Value);
                    if (gridMain.Rows[i].Cells["exp"].Value != null)
                    {
                        objRpt.F_EXP = gridMain.Rows[i].Cells["exp"].Value.ToString();
                    }
                    // Only the first character of the type is stored; "B" gives 'B'.
                    objRpt.F_STAT = gridMain.Rows[i].Cells["f"].Value.ToString()[0];
                    // A cell holding DBNull gives null. A cell whose Value is plain null goes to
                    // Convert.ToInt32, which yields 0.
                    objRpt.F_DBCODE = gridMain.Rows[i].Cells["amsid"].Value == DBNull.Value ? (int?)null : Convert.ToInt32(gridMain.Rows[i].Cells["amsid"].Value);
                    objRpt.F_RECSTO = Convert.ToInt32(gridMain.Rows[i].Cells["recsto"].Value);
                    objRpt.F_TRADE = Convert.ToDecimal(gridMain.Rows[i].Cells["trade"].Value);
                    objRpt.F_PINVNO = gridMain.Rows[i].Cells["invNo"].Value.ToString();
                    objRpt.F_PINVDT = clsDate.getDateFormStr_British(gridMain.Rows[i].Cells["invDt"].Value.ToString());

                    if (gridMain.Rows[i].Cells["pdeal"].Value != null)
                    {
                        objRpt.F_PDEAL = gridMain.Rows[i].Cells["pdeal"].Value.ToString();
                    }
                    objRpt.BNAME_ID = this.BNAME_ID;
                    objRpt.F_STRATE = Convert.ToDecimal(gridMain.Rows[i].Cells["presstrate"].Value);
                    // The total of the whole amount column, so every row of one entry carries the
                    // same value.
                    objRpt.F_TOT_AMT = clsGridCalculation.ColumnValue(gridMain, "amt");

                    //........For GST
                    objRpt.F_CGSTRATE = Convert.ToDecimal(gridMain.Rows[i].Cells["cgst"].Value);
                    objRpt.F_SGSTRATE = Convert.ToDecimal(gridMain.Rows[i].Cells["sgst"].Value);
                    objRpt.F_IGSTRATE = Convert.ToDecimal(gridMain.Rows[i].Cells["igst"].Value);
                    objRpt.F_CGST = Convert.ToDecimal(gridMain.Rows[i].Cells["amtCgst"].Value);
                    objRpt.F_SGST = Convert.ToDecimal(gridMain.Rows[i].Cells["amtSgst"].Value);
                    objRpt.F_IGST = Convert.ToDecimal(gridMain.Rows[i].Cells["amtIgst"].Value);
                    objRpt.F_HSN = gridMain.Rows[i].Cells["hsn"].Value == null ? "" : gridMain.Rows[i].Cells["hsn"].Value.ToString();

                    // A row without rptid is new and is saved only with a non-zero quantity. A
                    // loaded row is modified, or deleted when its quantity has been set to 0, so
                    // zeroing a corrected line removes it.
                    if (gridMain.Rows[i].Cells["rptid"].Value == null)
                    {
                        // Save
                        if (objRpt.S_QNT != 0)
                        {
                            objRpt.SaveRPT();
                        }
                    }
                    else
                    {
                        objRpt.ID = Convert.ToInt32(gridMain.Rows[i].Cells["rptid"].Value);
                        // Modify
                        if (objRpt.S_QNT != 0)
                        {
                            objRpt.ModifyRPT();
                        }
                        else
                        {
                            objRpt.DeleteRPT();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the saved lines for the serial and date in txtRpt and dtDate. Grid events are
        /// detached while the rows are written.
        /// </summary>
        private void fillGrid()
        {
            objRpt.F_RPTNO = txtRpt.Text;
            objRpt.F_DATE = dtDate.Value.Date;
            DataTable dt = objRpt.getAllRpt_SelfBreakage_By_RptNo();

            if (dt.Rows.Count > 0)
            {
                gridMain.CellEnter -= new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
                gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);

                // Rows are addressed by the loop index, which matches the row that Rows.Add
                // creates only when the grid held no entered rows beforehand.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    DataRow dr = dt.Rows[i];

                    gridMain.Rows[i].Cells["pname"].Value = dr["P_NAME"];
                    gridMain.Rows[i].Cells["pack"].Value = dr["P_PACKING"];
                    gridMain.Rows[i].Cells["pmsid"].Value = dr["PMS_ID"];
                    gridMain.Rows[i].Cells["batNo"].Value = dr["BAT_NO"];
                    gridMain.Rows[i].Cells["qnt"].Value = dr["S_QNT"];
                    gridMain.Rows[i].Cells["amt"].Value = dr["AMOUNT"];
                    gridMain.Rows[i].Cells["mrp"].Value = dr["F_MRP"];
                    gridMain.Rows[i].Cells["exp"].Value = dr["F_EXP"];
                    gridMain.Rows[i].Cells["f"].Value = dr["F_STAT"];
                    gridMain.Rows[i].Cells["amsid"].Value = dr["F_DBCODE"];
                    gridMain.Rows[i].Cells["recsto"].Value = dr["F_RECSTO"];
                    gridMain.Rows[i].Cells["trade"].Value = dr["F_TRADE"];
                    gridMain.Rows[i].Cells["invNo"].Value = dr["F_PINVNO"];
                    gridMain.Rows[i].Cells["invDt"].Value = dr["F_PINVDT"];
                    gridMain.Rows[i].Cells["pdeal"].Value = dr["F_PDEAL"];
                    gridMain.Rows[i].Cells["presstrate"].Value = dr["F_STRATE"];
                    gridMain.Rows[i].Cells["amt"].Value = dr["AMOUNT"];

                    //.......For GST
                    gridMain.Rows[i].Cells["cgst"].Value = dr["F_CGSTRATE"];
                    gridMain.Rows[i].Cells["sgst"].Value = dr["F_SGSTRATE"];
                    gridMain.Rows[i].Cells["igst"].Value = dr["F_IGSTRATE"];
                    gridMain.Rows[i].Cells["amtCgst"].Value = dr["F_CGST"];
                    gridMain.Rows[i].Cells["amtSgst"].Value = dr["F_SGST"];
                    gridMain.Rows[i].Cells["amtIgst"].Value = dr["F_IGST"];

                    // Available stock for a re-edited line adds back the saved quantity. For
                    // example, stock 8 and S_QNT 2 give 10.
                    gridMain.Rows[i].Cells["ostock"].Value = Convert.ToDecimal(dr["Stock"]) + Convert.ToDecimal(dr["S_QNT"]);
                    // lqnt keeps the saved quantity and rptid marks the row as existing, which
                    // setMemberValRpt uses to modify or delete it instead of inserting.
                    gridMain.Rows[i].Cells["lqnt"].Value = dr["S_QNT"];
                    gridMain.Rows[i].Cells["rptid"].Value = dr["ID"];
                    gridMain.Rows[i].Cells["hsn"].Value = dr["F_HSN"];

                    // The product of a saved line cannot be changed, only its quantity and type.
                    gridMain.Rows[i].Cells["pname"].ReadOnly = true;
                }
                gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
                gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            }
        }

        private void gridMain_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            // Quantity and type become read-only on a row whose product is still empty, so a row
            // cannot hold a quantity without a product.
            if (colName == "qnt" || colName == "f")
            {
                if (string.IsNullOrEmpty(gridMain.CurrentRow.Cells["pname"].FormattedValue.ToString()))
                {
                    gridMain.CurrentCell.ReadOnly = true;
                }
                else
                {
                    gridMain.CurrentCell.ReadOnly = false;
                }
            }

            if (colName == "pname" || colName == "qnt" || colName == "f")
            {
                // Entering an empty editable product, quantity or type cell opens the editor at
                // once.
                if (string.IsNullOrEmpty(gridMain.CurrentRow.Cells[colName].FormattedValue.ToString()) && gridMain.CurrentCell.ReadOnly == false)
                {
                    gridMain.BeginEdit(true);
                }
            }
        }

        private void txtRpt_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Ctrl with SaveKey or
        /// End saves, Ctrl+RestKey refreshes and Ctrl+CloseKey closes.
        /// </summary>
        private void fmSelfBreakage_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey | e.KeyCode == Keys.End)
                {
                    BtnSave_Click(sender, e);
                    return;
                }
            }
            if (e.Control & e.KeyCode == clsShortKeys.RestKey)
            {
                BtnRefresh_Click(sender, e);
                return;
            }
            if (e.Control & e.KeyCode == clsShortKeys.CloseKey)
            {
                BtnClose_Click(sender, e);
                return;
            }
            // Force close needs Alt with its key and a confirmation. It sets IsForceClose before
            // Close so that FormClosing allows it in modify mode.
            if (e.Alt && e.KeyCode == clsShortKeys.Sale_ForceClose)
            {
                DialogResult ds;
                ds = MessageBox.Show("Are You Want To Close Forcefully?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ds == DialogResult.Yes)
                {
                    IsForceClose = true;
                    this.Close();
                    return;
                }
            }
            else if (e.KeyCode == Keys.Escape && pnlAutoExpiry.Visible)
            {
                this.Enable(true);
                txtRpt.Focus();
                pnlAutoExpiry.Hide();
            }
        }

        /// <summary>
        /// Pushes the entry type, M_ID and current BNAME_ID into the question list and objRpt, then
        /// updates the last-serial label. It must run after BNAME_ID is known.
        /// </summary>
        private void rptDefaultMemberSet()
        {
            this.pnlQuestionList.F_ENTRY = GstBilling.AppClass.clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            this.pnlQuestionList.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
            this.pnlQuestionList.BNAME_ID = BNAME_ID;

            this.objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            this.objRpt.M_ID = clsStaticMember.M_ID;
            this.objRpt.BNAME_ID = BNAME_ID;

            showLastSerial();
        }

        private void txtRpt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty serial is replaced by the next number under the stored serial's first
            // letter. When no entry exists yet, the user is asked to type a letter and the box is
            // marked required.
            if (string.IsNullOrEmpty(txtRpt.Text))
            {
                if (!objRpt.IsSelfBrkgeFirstEntry())
                {
                    txtRpt.Text = getNewRptNo(objRpt.getSelfBrkgSerial()[0]);
                }
                else
                {
                    this.ShowMessage("This Is First Entry, Please Define Serial No. (Like A-Z).");
                    txtRpt.IsRequired = true;
                    return;
                }
            }

            // '?' opens the list of past entries. The grid is disabled first and re-enabled only
            // if the list finds no records.
            if (txtRpt.Text == "?")
            {
                IsQuestionMarkMode = true;
                gridMain.Enabled = false;
                pnlQuestionList.fillGrid();
                if (pnlQuestionList.Visible)
                {
                    this.Enable(false);
                    ucHeader.Enable(true);
                    pnlQuestionList.Enable(true);
                    pnlQuestionList.GridQuestionMarkList.Focus();
                }
                else
                {
                    gridMain.Enabled = true;
                    this.ShowMessage("No Record Found.");
                    txtRpt.Focus();
                }
                return;
            }

            txtRpt.Text = txtRpt.Text.ToUpper();
            // A single letter must pass IsSingleCharString. It then becomes the next number when
            // this is the first entry or when it equals the stored serial. For example, with
            // stored serial "A", typing "a" becomes "A" and is expanded, while "b" becomes "B" and
            // is refused.
            if (txtRpt.Text.Length == 1)
            {
                if (!clsRegex.IsSingleCharString(txtRpt.Text))
                {
                    this.ShowMessage("Must Start With Single Char (A-Z).");
                    txtRpt.Focus();
                    return;
                }

                if (objRpt.IsSelfBrkgeFirstEntry())
                {
                    txtRpt.Text = getNewRptNo(txtRpt.Text[0]);
                    return;
                }

                if (txtRpt.Text == objRpt.getSelfBrkgSerial())
                {
                    txtRpt.Text = getNewRptNo(txtRpt.Text[0]);
                    return;
                }

                this.ShowMessage("First Entry Will Defined Serial.");
                txtRpt.Focus();
                return;
            }

            if (txtRpt.Text.Trim() != "")
            {
                // A longer serial must match the bill-number pattern. For a first entry it is
                // replaced by the next number for its first letter.
                if (!clsRegex.IsBillNumberMatched(txtRpt.Text))
                {
                    this.ShowMessage("Wrong Serial No. Format.Try Other On.");
                    txtRpt.Focus();
                    return;
                }

                if (objRpt.IsSelfBrkgeFirstEntry())
                {
                    txtRpt.Text = getNewRptNo(txtRpt.Text[0]);
                    return;
                }

                // With the right first letter, text equal to the next number is accepted as a new
                // entry and is not checked further. Any other number is looked up in the database.
                if (txtRpt.Text[0] == objRpt.getSelfBrkgSerial()[0])
                {
                    if (txtRpt.Text != getNewRptNo(txtRpt.Text[0]))
                    {
                        validateBillNoInDb();
                        return;
                    }
                }
                else
                {
                    this.ShowMessage("First Entry Will Defined Serial.");
                    txtRpt.Focus();
                    return;
                }
            }
            else
            {
                this.ShowMessage("Please Enter Self Breakage Serial.");
            }
        }

        /// <summary>
        /// Does nothing in question-mark mode. An existing serial opens the correct/delete/close
        /// panel, with the grid and form disabled except for the header. A serial that is neither
        /// the next number nor already stored is refused.
        /// </summary>
        private void validateBillNoInDb()
        {
            if (!IsQuestionMarkMode)
            {
                objRpt.F_RPTNO = txtRpt.Text;
                if (objRpt.IsSelfBrkgeAlreadyExits())
                {
                    gridMain.CurrentCell = null;
                    gridMain.Enabled = false;
                    this.Enable(false);
                    ucHeader.Enable(true);
                    pnlAlreadyExits.Show();
                    pnlAlreadyExits.BringToFront();
                    pnlAlreadyExits.Enable(true);
                    pnlAlreadyExits.BtnCorrect.Focus();
                    return;
                }
                MessageBox.Show("Wrong Serial No.");
                txtRpt.Focus();
            }
        }

        private void showGrandTotal()
        {
            // The amount column total is shown with two decimals.
            pnlTotalAmount.LblTotalAmount.Text = GstBilling.GridClass.clsGridCalculation.ColumnValue(gridMain, "amt").ToString("0.00");
            // The grid's trailing empty row is left out; three entered rows plus that row show
            // "3".
            pnlTotalItem.LblTotalItem.Text = (gridMain.Rows.Count - 1).ToString();
            pnlTotalItem.Enable(true);
            pnlTotalAmount.Enable(true);
        }


        /// <summary>
        /// F_RPTNO is set to the bare letter as the prefix for getMaxBillNo, and the next number is
        /// built from that maximum and the prefix. This overwrites objRpt.F_RPTNO, so later callers
        /// set it again.
        /// </summary>
        private string getNewRptNo(char rptNo)
        {
            objRpt.F_RPTNO = rptNo.ToString();
            return clsBillGenrate.getNextBillNo(objRpt.getMaxBillNo(), rptNo.ToString());
        }


        private void showLastSerial()
        {
            // When no entry exists the label is left unchanged. Otherwise it shows the highest
            // number under the stored serial, again overwriting F_RPTNO.
            if (!objRpt.IsSelfBrkgeFirstEntry())
            {
                objRpt.F_RPTNO = objRpt.getSelfBrkgSerial();

                lblLastSerialNo.Text = objRpt.getMaxBillNo();
            }
        }

        private void txtRpt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clears the IsRequired flag that txtRpt_Enter set, then closes.
                txtRpt.IsRequired =  false;
                this.Close();
            }
        }

        private void dtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Turns off validation for the date box, then closes.
                dtDate.CausesValidation = false;
                this.Close();
            }
        }

        private void txtRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void fmSelfBreakage_Shown(object sender, EventArgs e)
        {
            // Both Shown and every activation return the cursor to the serial box.
            txtRpt.Focus();
        }

        private void fmSelfBreakage_Activated(object sender, EventArgs e)
        {
            txtRpt.Focus();
        }

        private void txtRpt_Enter(object sender, EventArgs e)
        {
            // Set on every entry into the box and cleared again by Escape in txtRpt_KeyDown.
            txtRpt.IsRequired = true;
        }

        private void dtDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void fmSelfBreakage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Undoes the counter increment from the constructor and the message filter added in
            // Load.
            GstBilling.EntryStaticMember.clsMdiStatic.SELF_BREAKAGE_OPEN_CNT -= 1;
            Application.RemoveMessageFilter(this);
        }

        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void fmSelfBreakage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // For a new entry, closing is blocked while the grid has any entered row besides its
            // empty one, and IsForceClose is not consulted here. In modify mode only a force close
            // gets through.
            if (IsSave)
            {
                if (gridMain.Rows.Count > 1)
                {
                    MessageBox.Show("Please Refresh To Close.", "Self Breakage", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
            else
            {
                if (IsForceClose == false)
                {
                    MessageBox.Show("You Are In Modify Mode, Please Save First.", "Self Breakage", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
        }

        private void txtRemark_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Asked each time the remark loses focus, and only for a new entry. Yes disables the
            // form and opens the expiry-range panel at its start date.
            if (IsSave == true)
            {
                DialogResult res = MessageBox.Show("Want To Auto Select Item?", "Self Breakage", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    this.Enable(false);
                    pnlAutoExpiry.Show();
                    pnlAutoExpiry.Enable(true);
                    pnlAutoExpiry.BringToFront();
                    dtStdt.Focus();
                }
            }
        }

        private void btnSearchExpiry_Click(object sender, EventArgs e)
        {
            DateTime ed = dtEndDt.Value;
            // An end date earlier than the start is refused; equal dates are allowed.
            if (ed.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }

            // Grid events are detached while auto-filled rows are added and the cursor is placed,
            // then attached again.
            gridMain.CellEnter -= new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);

            fillAutoExpiry();
            this.Enable(true);
            // The header stays disabled, so serial, date and remark are fixed once items are
            // auto-filled.
            pnlHead2.Enable(false);

            gridMain.PerformLayout();
            gridMain.Focus();
            gridMain.FirstDisplayedScrollingRowIndex = gridMain.RowCount - 1;
            gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["pname"];
            gridMain.BeginEdit(true);

            gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);

            pnlAutoExpiry.Hide();
        }


        /// <summary>
        /// Selects stock lots of this M_ID and the firm's stock type that have stock above 0 and an
        /// expiry stored as five characters shaped "dd/dd". Each lot is added as a full-quantity
        /// breakage line with type "B".
        /// </summary>
        private void fillAutoExpiry()
        {
            this.objPpt.F_STTYPE = GstBilling.AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
            string strSearch = "SELECT PPT.P_NAME, PPT.P_PACKING, PPT.F_EXPDT, (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13) AS STOCK, (AMS.A_NAME+', '+AMS.A_ADR+', '+AMS.A_CITY) AS ADR, PPT.ID FROM PPT INNER JOIN AMS ON PPT.AMS_ID = AMS.ID " + "WHERE PPT.M_ID='" + GstBilling.AppClass.clsStaticMember.M_ID + "' AND PPT.F_STTYPE='" + GstBilling.AppClass.clsStaticMember.getFirmSttype(BNAME_ID) + "' AND (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)>0 AND (PPT.F_EXPDT IS NOT NULL) " + " AND (LEN(PPT.F_EXPDT)=5) AND (PPT.F_EXPDT LIKE '%[0-9][0-9]/[0-9][0-9]%') ";

            // The expiry is rebuilt before the cast, for example "03/24" becomes "03/01/2024". The
            // bounds are passed in yyyyMMdd form, for example 07/10/2024 becomes '20241007', and
            // BETWEEN includes both ends.
            strSearch += " AND (CAST(LEFT(F_EXPDT,2)+'/01/20'+RIGHT(F_EXPDT,2) AS DATETIME) BETWEEN '" + dtStdt.Value.Date.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "' AND '" + dtEndDt.Value.Date.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture) + "')";

            strSearch += " ORDER BY P_NAME,P_PACKING";


            DataTable dt = clsQueryClass.getDataTable(strSearch);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each line is written to the row just added, after any lines already entered.
                // Auto-fill is only offered in new-entry mode.
                int newRowIndex = gridMain.Rows.Add();
                DataGridViewRow dr = gridMain.Rows[newRowIndex];

                objPpt.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                // The full details of each lot come from a second lookup by its PPT id; only the
                // first returned row is used.
                DataRow dr2 = objPpt.SelectPpt_Stock_By_ID(RETWHO).Rows[0];

                dr.Cells["amsid"].Value = dr2["AMS_ID"];
                dr.Cells["pmsid"].Value = dr2["PMS_ID"];
                dr.Cells["pptid"].Value = dr2["ID"];

                dr.Cells["pname"].Value = dr2["Product Name"];
                dr.Cells["pack"].Value = dr2["Packing"];
                dr.Cells["batNo"].Value = dr2["Batch"];
                dr.Cells["mrp"].Value = dr2["M.R.P."];
                dr.Cells["exp"].Value = dr2["Expiry"];
                dr.Cells["invNo"].Value = dr2["Inv.No."];
                dr.Cells["invDt"].Value = dr2["Inv.Date"];
                dr.Cells["trade"].Value = dr2["Trade"];

                dr.Cells["ostock"].Value = dr2["Stock"];
                dr.Cells["recsto"].Value = dr2["F_RECSTO"];
                dr.Cells["lqnt"].Value = "0";

                //......For GST
                dr.Cells["cgst"].Value = dr2["CGST"];
                dr.Cells["sgst"].Value = dr2["SGST"];
                dr.Cells["igst"].Value = dr2["IGST"];
                dr.Cells["presstrate"].Value = dr2["St.Rate"];
                dr.Cells["dis1"].Value = dr2["Discount"];
                dr.Cells["dis2"].Value = dr2["Discount 2"];
                dr.Cells["pdeal"].Value = dr2["Purchase-Deal"];
                dr.Cells["hsn"].Value = dr2["HSN"];

                // The whole available stock becomes the breakage quantity, and lqnt "0" records
                // that nothing was saved before.
                dr.Cells["qnt"].Value = dr2["Stock"];
                dr.Cells["f"].Value = "B";
                // Stock is adjusted for the auto-filled quantity, then the row's amounts are
                // calculated.
                objSelfBreakExt.updateStock_AutoFill(dr);
                objSelfBreakExt.gridCalculation(dr, false);
            }

            // Totals are refreshed once after all rows are added.
            showGrandTotal();
       }
    }
}
