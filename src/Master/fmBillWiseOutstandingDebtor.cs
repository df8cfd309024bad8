/*
 * Lets the user enter or correct rows of bill number, date, party, bill amount and balance for one
 * numbered sheet, storing each row as one SBT record of type F_BILLTYPE_OPEING. The constructor
 * adds four overlay controls: the firm picker, the party list, the delete confirmation and the
 * next-sheet prompt. The firm comes from the picker or, with a single firm row, is read at once.
 * The sheet number is then validated: an existing sheet loads its rows read-only, and the next
 * free number starts an empty grid. A row is written to the database when editing ends in its
 * balance cell. Escape offers a new sheet, and a zero balance or the Delete key removes a stored
 * row. Every method shares the one objSbt instance, so each sets the fields it needs before
 * calling into it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;

namespace GstBilling.Master
{
    public partial class fmBillWiseOutstandingDebtor : Form
    {
        /// <summary>
        /// Receives the id chosen in the party list, then is loaded so its name and address can be
        /// written into the grid row.
        /// </summary>
        private AMS objAms = new AMS();
        /// <summary>
        /// Shared by every query, save and delete; fields set by an earlier call stay on the
        /// object, so each method sets its own filter fields (M_ID, F_COMP, BIL_TAXABL, F_BILLTYPE,
        /// F_QUOT) before calling.
        /// </summary>
        private SBT objSbt = new SBT();
        /// <summary>
        /// Firm id and its type, set in the constructor when there is one firm row, or when the
        /// firm picker hides; they must be set before getNextSheetNo or any save runs.
        /// </summary>
        private int BNAME_ID;
        private char F_STTYPE;
        /// <summary>
        /// Fixed for this form and passed with every sheet query and save, so all rows read and
        /// written here carry this value.
        /// </summary>
        private char BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
        
        public fmBillWiseOutstandingDebtor()
        {
            InitializeComponent();

            // The overlays are created here, not in the designer, and centred with (Width - width)
            // / 2; with the borderless 1016-pixel form and a 400-pixel control, X is (1016 - 400)
            // / 2 = 308.
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Bill Wise Outstanding Of Debtor";

            // With more than one firm row the picker is shown and the sheet number waits until it
            // hides; with one row (or none) the firm is read immediately and the next sheet number
            // filled in.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                ucFirmList = new UserCustomControl.ucFirmSelectSingle();
                ucFirmList.IsMultiFirm = false;
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                setNextSheetNo();
            }

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = gridMain;
            pnlPartyList.Hide();
            // Raised when a party is picked; the handler fills the current grid row and moves on
            // to the bill amount.
            pnlPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);


            ucDeletePnl = new UserCustomControl.ucDeleteConfirm();
            ucDeletePnl.Location = new Point((this.Width - ucDeletePnl.Width) / 2, (this.Height - ucDeletePnl.Height) / 2);
            this.Controls.Add(ucDeletePnl);
            ucDeletePnl.Hide();
            // Yes deletes the current row's record, and No keeps it; the visibility handler locks
            // the grid while the panel is open.
            ucDeletePnl.BtnYes.Click += new EventHandler(BtnYes_Click);
            ucDeletePnl.BtnNo.Click += new EventHandler(BtnNo_Click);
            ucDeletePnl.VisibleChanged += new EventHandler(ucDeletePnl_VisibleChanged);


            pnlNextSheetEnter = new UcCommon.ucEnterNextSheet();
            pnlNextSheetEnter.Location = new Point((this.Width - pnlNextSheetEnter.Width) / 2, (this.Height - pnlNextSheetEnter.Height) / 2);
            this.Controls.Add(pnlNextSheetEnter);
            pnlNextSheetEnter.Hide();
            // No closes the form; Yes clears the grid and starts another sheet.
            pnlNextSheetEnter.BtnNoNextSheet.Click += new EventHandler(BtnNoNextSheet_Click);
            pnlNextSheetEnter.BtnYesNextSheet.Click += new EventHandler(BtnYesNextSheet_Click);
        }

        /// <summary>
        /// While the confirmation is open the grid and the next-sheet prompt are disabled, so keys
        /// reach only the confirmation; once it hides both are enabled again and the grid takes
        /// focus.
        /// </summary>
        private void ucDeletePnl_VisibleChanged(object sender, EventArgs e)
        {
            if (ucDeletePnl.Visible)
            {
                pnlNextSheetEnter.Enabled = false;
                gridMain.Enabled = false;
            }
            else
            {
                pnlNextSheetEnter.Enabled = true;
                gridMain.Enabled = true;
                gridMain.Focus();
            }
        }

        /// <summary>
        /// Resets the totals, unlocks the sheet-number header and fills in the next free number;
        /// the grid stays disabled until that number passes txtSheetNo_Validating again.
        /// </summary>
        private void BtnYesNextSheet_Click(object sender, EventArgs e)
        {
            lblTotBillAmt.Text = "0.00";
            lblBalTotal.Text = "0.00";
            pnlHead2.Enable(true);
            // Focus moves first so txtSheetNo_Enter sets IsRequired again before the number is
            // written.
            txtSheetNo.Focus();
            setNextSheetNo();
            pnlNextSheetEnter.Hide();
            gridMain.Rows.Clear();
            gridMain.Enable(false);
        }

        private void BtnNoNextSheet_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps the row; in the end-edit path the row was already saved with balance 0 before this
        /// panel opened, so that stored value stays.
        /// </summary>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            ucDeletePnl.Hide();
            gridMain.Enable(true);
            gridMain.Focus();
        }

        /// <summary>
        /// The panel opens only for rows whose sbtId is set, so the id read here identifies an
        /// existing record; the record is deleted first, then the grid row, and the totals are
        /// summed again.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = gridMain.CurrentRow;
            if (row == null) return;
            objSbt.ID = Convert.ToInt32(row.Cells["sbtId"].Value);
            objSbt.DeleteSBT();

            gridMain.Rows.RemoveAt(gridMain.CurrentRow.Index);
            showTotal();
            ucDeletePnl.Hide();
            gridMain.Enable(true);
            gridMain.Focus();
        }

        /// <summary>
        /// Writes the party id into the hidden amsid cell, which CellValidating checks for
        /// partyName, and shows "name, address" in the visible cell. Cells looked up by column name
        /// ignore case, so amsid and amsId reach the same column.
        /// </summary>
        void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            
            gridMain.CurrentRow.Cells["amsid"].Value = objAms.ID;
            gridMain.CurrentRow.Cells["partyName"].Value = objAms.A_NAME + ", " + objAms.A_ADR;
          
            // Moves straight to the bill amount and opens the editor with its text selected.
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["billAmt"];
            gridMain.BeginEdit(true);

        }
        /// <summary>
        /// Acts only when the picker hides; the firm must be known before setNextSheetNo, because
        /// the query filters on F_STTYPE.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (!ucFirmList.Visible)
            {
                F_STTYPE = ucFirmList.F_STTYPE;
                BNAME_ID = ucFirmList.BNAME_ID;
                txtSheetNo.Focus();
                setNextSheetNo();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region all functions
        /// <summary>
        /// Handles keys before the grid sees them, and only when the grid has a current row. While
        /// the party list is open, arrows, Enter and Tab send focus into the list, and Escape
        /// closes it. With the list closed, Tab is intercepted to reopen a locked row or to offer
        /// deletion; all other keys go on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            DataGridViewRow r = gridMain.CurrentRow;
            if (r != null)
            {
                string colName = gridMain.CurrentCell.OwningColumn.Name;
                if (pnlPartyList.Visible == true)
                {
                    if (keyData == Keys.Down || keyData == Keys.Return || keyData == Keys.Tab || keyData == Keys.Up)
                    {
                        if (pnlPartyList.Visible == true) pnlPartyList.Focus();
                        return false;
                    }
                    else if (keyData == Keys.Escape && pnlPartyList.Visible == true)
                    {
                        pnlPartyList.Hide();
                        gridMain.Focus();
                        return false;
                    }
                   
                }
                else if (keyData == Keys.Tab)
                {
                    // Reads the edited text so a value still being typed counts; empty text counts
                    // as 0.
                    decimal balAmt = r.Cells["balAmt"].EditedFormattedValue as string == "" ? 0 :
                        Convert.ToDecimal(r.Cells["balAmt"].EditedFormattedValue);

                    // A row locked by RowValidating is reopened by Tab and editing restarts at its
                    // bill number; returning true consumes the key.
                    if (gridMain.CurrentRow.ReadOnly)
                    {
                        gridMain.CurrentRow.ReadOnly = false;
                        gridMain.CurrentCell = gridMain.CurrentRow.Cells["billNo"];
                        gridMain.BeginEdit(true);
                        return true;
                    }

                    // A stored row whose balance is 0, for example one loaded from the sheet and
                    // then set to 0, opens the delete confirmation instead of moving on.
                    if (balAmt == 0 && r.Cells["sbtid"].Value != null)
                    {
                        gridMain.Enabled = false;
                        pnlNextSheetEnter.Enabled = false;
                        ucDeletePnl.Show();
                        ucDeletePnl.BtnNo.Focus();
                        gridMain.EndEdit();
                        return false;
                    }
                    return false;
                }
            }
             return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds seven columns; amsid and sbtid are hidden and hold the party id and the SBT
        /// record id, which mark a row as stored.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("partyName", "Party Name/Address");
            gridMain.Columns.Add("billAmt", "Bill Amount");
            gridMain.Columns.Add("balAmt", "Balance Amount");

            gridMain.Columns.Add("amsid", "amsid");
            gridMain.Columns.Add("sbtid", "sbtid");
            gridMain.Columns["billNo"].Width = 100;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["partyName"].Width = 470;
            gridMain.Columns["billAmt"].Width = 140;
            gridMain.Columns["balAmt"].Width = 160;

            ((DataGridViewTextBoxColumn)gridMain.Columns["billNo"]).MaxInputLength = 6;
            ((DataGridViewTextBoxColumn)gridMain.Columns["billAmt"]).MaxInputLength = 12;
            ((DataGridViewTextBoxColumn)gridMain.Columns["balAmt"]).MaxInputLength = 12;

            // Amounts are right-aligned, and CellFormatting shows them with two decimals.
            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; 

            gridMain.Columns["sbtid"].Visible = false;
            gridMain.Columns["amsid"].Visible = false;

            clsGridDesign.GridDesign_Purchase(gridMain, true);
        }


        /// <summary>
        /// Columns are built here, before any sheet can be loaded; the grid stays disabled until a
        /// sheet number is accepted.
        /// </summary>
        private void fmBillWiseOutstandingDebtor_Load(object sender, EventArgs e)
        {
            gridMain.Enable(false);
            gridColumn();
        }

        /// <summary>
        /// Colours the cell being edited and, for partyName, places the party list just below the
        /// cell or, when too little grid height is left, above it.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;

            if (colName == "partyName")
            {
                Rectangle rect = gridMain.GetCellDisplayRectangle(gridMain.CurrentCell.ColumnIndex, 
                                    gridMain.CurrentCell.RowIndex, true);
                // Example: grid height 520, cell Y 400 and list height 200 leave 120, which is
                // less than 200, so the list goes above the cell at Y 400 + 88 - 200 = 288.
                if ((gridMain.Size.Height - rect.Y) >= pnlPartyList.Height)
                {
                    pnlPartyList.Location = new Point(rect.X, rect.Location.Y +
                       gridMain.Location.Y + gridMain.RowTemplate.Height);
                }
                else
                {
                    pnlPartyList.Location = new Point(rect.X, rect.Location.Y +
                       gridMain.Location.Y - pnlPartyList.Height);
                }
            }
           
        }
       
        /// <summary>
        /// The row is written to the database only here, when editing of balAmt ends, after the
        /// earlier columns of the row have passed CellValidating.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            string colName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            DataGridViewRow r = gridMain.Rows[e.RowIndex];
            if (colName == "balAmt")
            {
                // The value is read as text, so a number loaded from the database reads the same
                // as an edited one. An empty or zero balance on a stored row is saved as 0 and then
                // asks to delete the row; on an unstored row nothing is saved. Any other balance
                // saves or updates the row.
                string balAmt = Convert.ToString(r.Cells["balAmt"].Value);
                if (balAmt == "" || Convert.ToDecimal(balAmt) == 0)
                {
                    if (r.Cells["sbtId"].Value != null)
                    {
                        // An empty balance becomes "0" so the decimal conversions in
                        // memberValSetSbt get a number.
                        if (balAmt == "") r.Cells["balAmt"].Value = "0";
                        memberValSetSbt();
                        ucDeletePnl.Show();
                        ucDeletePnl.Enable(true);
                        ucDeletePnl.BringToFront();
                        ucDeletePnl.BtnNo.Focus();
                    }
                }
                else
                {
                    memberValSetSbt();
                }
                // Totals are summed again after every balance edit, whether or not anything was
                // saved.
                showTotal();
            }
        }

        /// <summary>
        /// The editing TextBox serves every column, so the current column is checked; only
        /// party-name text fills the debtor list, and blank text leaves the list unchanged.
        /// </summary>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "partyName")
            {
                string searchValue = ((TextBox)sender).Text.Trim();
                if (searchValue != "")
                {
                    pnlPartyList.fillList(searchValue, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
                }
            }
        }

        /// <summary>
        /// Limits typed characters in the two amount columns to what decimalValueKeyPress allows.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "billAmt" || colName == "balAmt")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }

        /// <summary>
        /// The grid can hand out the same editing TextBox for later cells, so each handler is
        /// removed before it is added, which keeps exactly one subscription.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtBox = e.Control as TextBox;
            if (txtBox != null)
            {
                txtBox.TextChanged -= new EventHandler(txtBox_TextChanged);
                txtBox.TextChanged += new EventHandler(txtBox_TextChanged);

                txtBox.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                txtBox.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        /// <summary>
        /// Focus goes to the sheet number only when no firm picker is open. The designer sets
        /// AutoValidate to Disable; from here on, a cancelled Validating keeps focus in its
        /// control.
        /// </summary>
        private void fmBillWiseOutstandingDebtor_Shown(object sender, EventArgs e)
        {
            if (ucFirmList == null)
            {
                txtSheetNo.Focus();
            }
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        }

        /// <summary>
        /// Copies the current row into objSbt and inserts or updates it. The paid amount is the
        /// bill minus the balance; for example, a bill of 1000.00 with 250.00 left gives F_PDAMT
        /// 750.00. The bill number, date, party id and both amounts must already be filled in.
        /// </summary>
        private void memberValSetSbt()
        {
            DataGridViewRow r = gridMain.CurrentRow;

            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = BNAME_ID;
            objSbt.F_COMP = F_STTYPE;
            objSbt.CASH_CRDT = 'R';
            objSbt.F_QUOT = txtSheetNo.Text;
            objSbt.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING;

            objSbt.BILL_NO = r.Cells["billNo"].Value.ToString();
            // The date cell holds text in British day/month/year form, the form CellValidating
            // accepts, and only the date part is kept.
            objSbt.F_DATE = clsDate.getDateFormStr_British(r.Cells["date"].Value.ToString()).Date;
            objSbt.AMS_ID = Convert.ToInt32(r.Cells["amsId"].Value);
            objSbt.BIL_TOT_AM = Convert.ToDecimal(r.Cells["billAmt"].Value);
            objSbt.F_PDAMT = objSbt.BIL_TOT_AM - Convert.ToDecimal(r.Cells["balAmt"].Value);
            objSbt.BIL_TAXABL = BIL_TAXABL;
            objSbt.F_TIME = DateTime.Now;

            // A new row takes the id returned by SaveSBT into sbtId, so later edits of the same
            // row take the update branch.
            if (r.Cells["sbtId"].Value == null)
            {
                r.Cells["sbtId"].Value = objSbt.SaveSBT();
            }
            else
            {
                objSbt.ID = Convert.ToInt32(r.Cells["sbtId"].Value);
                objSbt.ModifySBT();
                objSbt.updateSbtPaidAmtOpeingBill();
            }
        }

        /// <summary>
        /// Changes only how values are shown: amounts get two decimals (1250.5 shows as 1250.50),
        /// and bill numbers are shown in upper case. The blank new row is skipped.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string colName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            if ((colName == "billAmt" || colName == "balAmt"))
            {
                if (e.RowIndex != gridMain.NewRowIndex)
                {
                    if (e.Value != null)
                    {
                        double val = double.Parse(e.Value.ToString());
                        e.Value = val.ToString("0.00");
                    }
                }
            }
            else if (colName == "billNo")
            {
                if (e.RowIndex != gridMain.NewRowIndex)
                {
                    if (e.Value != null)
                    {
                        e.Value = e.Value.ToString().ToUpper();
                    }
                }
            }
        }
        
        /// <summary>
        /// Sums each amount column over the grid and shows it with two decimals.
        /// </summary>
        private void showTotal()
        {
            lblBalTotal.Text = clsGridCalculation.ColumnValue(gridMain, "balAmt").ToString("0.00");
            lblTotBillAmt.Text = clsGridCalculation.ColumnValue(gridMain, "billAmt").ToString("0.00");
        }

        /// <summary>
        /// Checks run only while the cell is in edit mode, so moving across cells without editing
        /// them, as on locked rows, is not checked. Each failed check cancels the move and shows a
        /// message.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string colName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            DataGridViewRow r = gridMain.Rows[e.RowIndex];
            if (gridMain.CurrentCell.IsInEditMode)
            {
                if (colName == "billNo")
                {
                   
                    string billNo = e.FormattedValue as string;
                    if (!clsRegex.IsBillNumberMatched(billNo))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Valid Bill No.!!!");
                        return;
                    }
                }
                else if (colName == "date")
                {
                    string brDate = e.FormattedValue as string;
                    if (!clsRegex.IsBritishDateMatched(brDate))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Date In Valid Format(DD/MM/YYYYY)!!!");
                        return;
                    }

                    string[] brDates = brDate.Split('/');
                    // The day must fit the month: 31/04 fails because April has 30 days, and 29/02
                    // passes only in a leap year. A date that fits is accepted only if it is
                    // earlier than clsStaticMember.STDT.
                    if (Convert.ToInt32(brDates[0]) <= DateTime.DaysInMonth(Convert.ToInt32(brDates[2]), Convert.ToInt32(brDates[1])))
                    {
                        DateTime dt = clsDate.getDateFormStr_British(brDate);
                        if (dt >= clsStaticMember.STDT)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Please Enter Date In Valid Date!!!");
                            return;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Date In Valid Date!!!");
                        return;
                    }
                }

                else if (colName == "partyName")
                {
                    string val = e.FormattedValue as string;
                    // A party needs both a chosen id and text, but the check is skipped while the
                    // party list is open, so a selection in progress is not blocked.
                    if (r.Cells["amsId"].Value == null || val == "")
                    {
                        if (!pnlPartyList.Visible)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Please Enter Party Name!!!");
                            return;
                        }
                    }
                }

                else if (colName == "billAmt")
                {
                    string val = e.FormattedValue as string;
                    // An empty or zero bill amount is rejected.
                    if (val == "" || Convert.ToDecimal(val) == 0)
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Bill Amount!!!");
                        return;
                    }
                }

                else if (colName == "balAmt")
                {
                    // The balance must be present and between 0 and the bill amount; with a bill
                    // of 1000, a balance of 1200 is refused. A balance of 0 passes here and then
                    // leads to the delete offer in CellEndEdit.
                    decimal billAmt = Convert.ToDecimal(r.Cells["billAmt"].Value);
                    string val = e.FormattedValue as string;
                    if (val != "")
                    {
                        decimal balAmt = Convert.ToDecimal(val);
                        if (balAmt > billAmt)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Please Enter Valid Balance Amount!!!");
                            return;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Balance Amount!!!");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Editable cells open their editor as soon as they are entered. Locked rows switch the
        /// grid to whole-row selection so they show as one block; editable rows use cell selection.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string colName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            if (!gridMain.Rows[e.RowIndex].ReadOnly && !gridMain[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                gridMain.BeginEdit(true);
            }
            if (gridMain.Rows[e.RowIndex].ReadOnly)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>
        /// Leaving a row locks it, except while the party list or the delete confirmation is open,
        /// so the row stays editable while one of those is in use. Tab unlocks it again in
        /// ProcessCmdKey.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!pnlPartyList.Visible && !ucDeletePnl.Visible)
            {
                gridMain.Rows[e.RowIndex].ReadOnly = true;
            }
        }

        #region sheet no
        private void setNextSheetNo()
        {
            txtSheetNo.Text = getNextSheetNo().ToString();
        }
        /// <summary>
        /// The next sheet is the highest stored number for this firm type and bill type plus one; a
        /// stored maximum of 7 gives 8.
        /// </summary>
        private int getNextSheetNo()
        {
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.F_COMP = F_STTYPE;
            objSbt.BIL_TAXABL = BIL_TAXABL;
            objSbt.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING;
            return objSbt.getMaxSheetNo() + 1;
        }
        #endregion

        /// <summary>
        /// Escape closes the form; IsRequired is cleared first, and txtSheetNo_Enter sets it back
        /// whenever the box gets focus.
        /// </summary>
        private void txtSheetNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtSheetNo.IsRequired = false;
                this.Close();
            }
        }

        private void txtSheetNo_Enter(object sender, EventArgs e)
        {
            txtSheetNo.IsRequired = true;
        }

        /// <summary>
        /// An existing sheet number loads its rows. A new number is accepted only if it equals the
        /// next free number: with 8 next, typing 10 gives "Wrong Sheet No." An empty box passes
        /// without any action.
        /// </summary>
        private void txtSheetNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSheetNo.Text))
            {
                objSbt.M_ID = clsStaticMember.M_ID;
                objSbt.F_COMP = F_STTYPE;
                objSbt.BIL_TAXABL = BIL_TAXABL;
                objSbt.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING;
                objSbt.F_QUOT = txtSheetNo.Text;

                if (objSbt.IsSheetNoExits())
                {
                    pnlHead2.Enable(false);
                    fillGrid();
                    gridMain.Enable(true);
                    gridMain.PerformLayout();
                    // The last grid row is the blank new row, so entry continues below the loaded
                    // rows.
                    gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["billNo"];
                    gridMain.BeginEdit(false);
                    showTotal();
                }
                else
                {
                    if (Convert.ToInt32(txtSheetNo.Text) != getNextSheetNo())
                    {
                        e.Cancel = true;
                        this.ShowMessage("Wrong Sheet No.!!!");
                        return;
                    }
                    else
                    {
                        pnlHead2.Enable(false);
                        gridMain.Enable(true);
                        gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["billNo"];
                        gridMain.BeginEdit(false);
                    }
                }
            }
        }

        /// <summary>
        /// CellValidating is detached while rows are added, so the loaded values and the moves of
        /// the current cell do not trigger the entry checks; it is attached again at the end.
        /// </summary>
        private void fillGrid()
        {
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            gridMain.Rows.Clear();
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.F_COMP = F_STTYPE;
            objSbt.BIL_TAXABL = BIL_TAXABL;
            objSbt.F_BILLTYPE = clsSbtEntryMember.F_BILLTYPE_OPEING;
            objSbt.F_QUOT = txtSheetNo.Text;

            DataTable dtOpeingBill = objSbt.getAllOpeingBillBySheetNo();
            foreach (DataRow r in dtOpeingBill.Rows)
            {
                gridMain.Rows.Add();
                // The blank new row stays last, so the row just added sits at Count - 2: an empty
                // grid has 1 row, and after Add it has 2, with the new data at index 0.
                DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 2];

                gridRow.Cells["billNo"].Value = r["BILL_NO"];
                gridRow.Cells["date"].Value = r["F_DATE"];
                gridRow.Cells["partyName"].Value = r["ADR"];
                gridRow.Cells["billAmt"].Value = r["BIL_TOT_AM"];
                gridRow.Cells["balAmt"].Value = r["BAL"];
                gridRow.Cells["amsId"].Value = r["AMS_ID"];
                gridRow.Cells["sbtId"].Value = r["ID"];
                // Loaded rows start locked; Tab unlocks one for editing.
                gridRow.ReadOnly = true;
            }
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
        }

        /// <summary>
        /// Escape disables the grid and opens the next-sheet prompt. Delete asks for confirmation,
        /// then deletes only a row that has an sbtid: its record goes first, then the grid row, and
        /// the totals are summed again.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlNextSheetEnter.Enable(true);
                pnlNextSheetEnter.Show();
                pnlNextSheetEnter.BringToFront();
                pnlNextSheetEnter.BtnYesNextSheet.Focus();

                gridMain.Enable(false);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DialogResult result1 = MessageBox.Show("Are you sure want to delete?",
                           "Confirm",
                           MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    DataGridViewRow row = gridMain.CurrentRow;
                    if (row == null) return;
                    if (row.Cells["sbtid"].Value == null) return;
                    objSbt.ID = Convert.ToInt32(row.Cells["sbtid"].Value);
                    objSbt.DeleteSBT();

                    gridMain.Rows.RemoveAt(row.Index);
                    showTotal();
                }
            }
        }

        #endregion
    }
}
