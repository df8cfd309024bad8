/*
 * Keeps a numbered sheet of outstanding invoice balances owed to creditors, one grid row per
 * invoice, and saves each row as soon as its balance is entered. A firm is first fixed, either
 * through the firm picker overlay or directly when only one firm row exists. The user then enters
 * a sheet number: an existing sheet loads its rows read-only, and a new sheet must be the next
 * number after the stored maximum. Leaving the balance cell inserts or updates the row's record
 * through the shared objPit and refreshes the totals. Overlay panels for party lookup, delete
 * confirmation and "next sheet" disable the grid while they are up.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
#region NameSpace Declaration.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace GstBilling.Master
{
    public partial class fmBillWiseOutstandingCreditor : Form
    {
        #region Variable Decalaration.
        /// <summary>
        /// Overlay controls are created in the constructor and then shown or hidden as needed; none
        /// is recreated later.
        /// </summary>
        private ucFormHeaderPanel ucHeader = null;
        private ucFirmSelectSingle ucFirmList = null;
        private ucPartyListSimple pnlPartyList = null;
        private ucDeleteConfirm ucDeletePnl = null;
        private UcCommon.ucEnterNextSheet pnlNextSheetEnter = null;
        /// <summary>
        /// Firm id and its type, set either from the firm picker when it closes or from the single
        /// firm in the constructor, and copied into objPit before every sheet or record call.
        /// </summary>
        private int BNAME_ID;
        private char F_STTYPE;
        /// <summary>
        /// One party object and one record object are reused across all calls, so each method sets
        /// the members it relies on (M_ID, F_STTYPE, F_REMARK, ID) just before calling into them.
        /// </summary>
        AMS objAms = new AMS();
        PIT objPit = new PIT();
        #endregion

        #region Constructor.
        public fmBillWiseOutstandingCreditor()
        {
            InitializeComponent();
            
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Bill Wise Outstanding Of Creditor";
             
            // With more than one firm row the sheet number is left blank until the picker is
            // hidden; otherwise it is filled in here.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                ucFirmList = new ucFirmSelectSingle();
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

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // The party list is given the grid as its target control.
            pnlPartyList.ctr = gridMain;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);
            
            
            ucDeletePnl = new ucDeleteConfirm();
            ucDeletePnl.Location = new Point((this.Width - ucDeletePnl.Width) / 2, (this.Height - ucDeletePnl.Height) / 2);
            this.Controls.Add(ucDeletePnl);
            ucDeletePnl.Hide();
            ucDeletePnl.BtnYes.Click += new EventHandler(BtnYes_Click);
            ucDeletePnl.BtnNo.Click += new EventHandler(BtnNo_Click);
            ucDeletePnl.VisibleChanged += new EventHandler(ucDeletePnl_VisibleChanged);

            pnlNextSheetEnter = new UcCommon.ucEnterNextSheet();
            pnlNextSheetEnter.Location = new Point((this.Width - pnlNextSheetEnter.Width) / 2, (this.Height - pnlNextSheetEnter.Height) / 2);
            this.Controls.Add(pnlNextSheetEnter);
            pnlNextSheetEnter.Hide();


            pnlNextSheetEnter.BtnNoNextSheet.Click += new EventHandler(BtnNoNextSheet_Click);
            pnlNextSheetEnter.BtnYesNextSheet.Click += new EventHandler(BtnYesNextSheet_Click);
        }



        #endregion

        #region Controls Events.
        /// <summary>
        /// While the delete prompt is up, the grid and the next-sheet panel are disabled so keys
        /// cannot reach them; hiding it restores both and returns focus to the grid.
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
        /// Starts a fresh sheet: totals reset, header panel unlocked, the next free sheet number
        /// proposed, and the grid emptied and locked until the new sheet number is validated.
        /// </summary>
        private void BtnYesNextSheet_Click(object sender, EventArgs e)
        {
            lblTotBillAmt.Text = "0.00";
            lblBalTotal.Text = "0.00";

            pnlHead2.Enable(true);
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
        private void BtnNo_Click(object sender, EventArgs e)
        {
            ucDeletePnl.Hide();
            gridMain.Enable(true);
            gridMain.Focus();
        }
        /// <summary>
        /// Deletes the stored record of the current row, then removes the row and recomputes the
        /// totals.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            DataGridViewRow objRow = gridMain.CurrentRow;
            if (objRow == null) { return; }
            
            objPit.ID = Convert.ToInt32(objRow.Cells["pitId"].Value);
            objPit.DeletePIT();

            gridMain.Rows.RemoveAt(gridMain.CurrentRow.Index);
            showTotal();
            ucDeletePnl.Hide();

            gridMain.Enable(true);
            gridMain.Focus();
        }
        /// <summary>
        /// Loads the chosen party's details, stores its id in the hidden amsid column, shows "name,
        /// address" in the party cell, and moves editing on to the invoice amount.
        /// </summary>
        private void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();

            gridMain.CurrentRow.Cells["amsid"].Value = objAms.ID;
            gridMain.CurrentRow.Cells["partyName"].Value = objAms.A_NAME + ", " + objAms.A_ADR;
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["billAmt"];
            gridMain.BeginEdit(true);
        }
        /// <summary>
        /// Acts only when the picker is hidden, meaning a firm has been chosen; the sheet number
        /// depends on the firm type, so it is computed only after F_STTYPE is copied.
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
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Handles keys before the grid does. With the party list open, navigation keys send focus
        /// to the list and Escape closes it. Otherwise Tab either unlocks a read-only row for
        /// editing or, on a saved row whose balance reads zero, opens the delete prompt.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            DataGridViewRow objRow = gridMain.CurrentRow;

            if (objRow != null)
            {
                string strColumnName = gridMain.CurrentCell.OwningColumn.Name;

                if (pnlPartyList.Visible)
                {
                    // Returning false lets the key continue through normal processing after focus
                    // has moved to the list.
                    if (keyData == Keys.Down || keyData == Keys.Return || keyData == Keys.Tab || keyData == Keys.Up)
                    {
                        if (pnlPartyList.Visible) { pnlPartyList.Focus(); }
                        return false;
                    }
                    if (keyData == Keys.Escape)
                    {
                        if (pnlPartyList.Visible)
                        {
                            pnlPartyList.Hide();
                            gridMain.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    if (keyData == Keys.Tab)
                    {
                        // EditedFormattedValue holds the text being typed, so a balance still in
                        // edit is checked before it is committed; an empty cell counts as zero.
                        decimal deBalAmt = (objRow.Cells["balAmt"].EditedFormattedValue as string == "" ? 0 : Convert.ToDecimal(objRow.Cells["balAmt"].EditedFormattedValue));

                       
                        // A row loaded or already left is read-only; Tab reopens it at the invoice
                        // number, and returning true keeps the grid from also moving to the next
                        // cell.
                        if (gridMain.CurrentRow.ReadOnly == true)
                        {
                            gridMain.CurrentRow.ReadOnly = false;
                            gridMain.CurrentCell = gridMain.CurrentRow.Cells["billNo"];
                            gridMain.BeginEdit(true);
                            return true;
                        }

                        // A zero balance on a row that already has a record id is treated as a
                        // request to delete that record.
                        if (deBalAmt == 0)
                        {
                            if (objRow.Cells["pitId"].Value != null)
                            {
                                gridMain.Enabled = false;
                                pnlNextSheetEnter.Enabled = false;

                                ucDeletePnl.Show();
                                ucDeletePnl.BtnNo.Focus();
                                // Ending the edit commits the typed zero into the cell before the
                                // prompt takes over.
                                gridMain.EndEdit();
                                return false;
                            }
                        }

                        return false;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Builds the columns once at load; amsid and pitId are hidden and carry the party id and
        /// the saved record id that the rest of the code keys on.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("billNo", "Invoice No.");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("recDate", "Rec-Date");
            gridMain.Columns.Add("partyName", "Party Name/Address");
            gridMain.Columns.Add("billAmt", "Invoice Amount");
            gridMain.Columns.Add("balAmt", "Balance Amount");
            gridMain.Columns.Add("amsid", "amsid");
            gridMain.Columns.Add("pitId", "pitId");

            gridMain.Columns["billNo"].Width = 140;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["recDate"].Width = 110;
            gridMain.Columns["partyName"].Width = 400;
            gridMain.Columns["billAmt"].Width = 110;
            gridMain.Columns["balAmt"].Width = 110;

            (gridMain.Columns["billNo"] as DataGridViewTextBoxColumn).MaxInputLength = 16;
            (gridMain.Columns["billAmt"] as DataGridViewTextBoxColumn).MaxInputLength = 12;
            (gridMain.Columns["balAmt"] as DataGridViewTextBoxColumn).MaxInputLength = 12;
            gridMain.Columns["billAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["pitId"].Visible = false;
            gridMain.Columns["amsid"].Visible = false;
            // Shared styling for the grid is applied after the columns exist.
            clsGridDesign.GridDesign_Purchase(gridMain,true);
        }
        /// <summary>
        /// The grid stays locked until a valid sheet number is entered.
        /// </summary>
        private void fmBillWiseOutstandingDebtor_Load(object sender, EventArgs e)
        {
            gridMain.Enable(false);

            gridColumn();
        }
        /// <summary>
        /// Colors the cell being edited. For the party column it places the party list just below
        /// the cell, or just above it when the space under the cell within the grid is less than
        /// the list's height.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string strColumnName = gridMain.CurrentCell.OwningColumn.Name;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;

            if (strColumnName == "partyName")
            {
                Rectangle rect = gridMain.GetCellDisplayRectangle(gridMain.CurrentCell.ColumnIndex,
                                                  gridMain.CurrentCell.RowIndex, true);
                if ((
                    this.gridMain.Size.Height - rect.Y) >= pnlPartyList.Height)
                {
                    pnlPartyList.Location = new Point(rect.X, rect.Location.Y + gridMain.Location.Y + gridMain.RowTemplate.Height);
                }
                else
                {
                    pnlPartyList.Location = new Point(rect.X, rect.Location.Y + gridMain.Location.Y - pnlPartyList.Height);
                }
            }
        }
        /// <summary>
        /// Restores the cell's colors and, when the balance cell is left, saves the row and
        /// refreshes the totals.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            string strCurColName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            DataGridViewRow objRow = gridMain.Rows[e.RowIndex];

            if (strCurColName == "balAmt")
            {
                string strBalAmt = Convert.ToString(objRow.Cells["balAmt"].Value);
                // A zero balance is saved only on a row saved before, and the user is then asked
                // whether to delete it.
                if (strBalAmt == "" || Convert.ToDecimal(strBalAmt)==0)
                {
                    // A new row with zero or empty balance is not saved at all.
                    if (objRow.Cells["pitId"].Value != null)
                    {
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
                showTotal();
            }
        }
        /// <summary>
        /// Each non-blank change in the party cell refilters the party list with creditor parties
        /// matching the typed text.
        /// </summary>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            string strColumnName = gridMain.CurrentCell.OwningColumn.Name;
            if (strColumnName == "partyName")
            {
                string strPartyName = (sender as TextBox).Text.Trim();
                if (strPartyName != "")
                {
                    pnlPartyList.fillList(strPartyName, PARTY_TYPE.ALL_CREDTOR);

                   
                }
            }
        }  
        /// <summary>
        /// Invoice number and date keep every key; both amount columns pass keys through the shared
        /// decimal filter, which may reject them.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string strColumnName = gridMain.CurrentCell.OwningColumn.Name;

            if (strColumnName == "billNo") { return; }
            if (strColumnName == "date") { return; }
            else if (strColumnName == "billAmt" || strColumnName == "balAmt")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }
        /// <summary>
        /// The editing TextBox can be handed out again for later cells, so each handler is removed
        /// before being added to keep it attached once.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtBox = e.Control as TextBox;
            if (txtBox != null)
            {
                txtBox.TextChanged -= new System.EventHandler(this.txtBox_TextChanged);
                txtBox.TextChanged += new System.EventHandler(this.txtBox_TextChanged);
                txtBox.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                txtBox.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }
        /// <summary>
        /// Validation on focus change is turned on only after the form is shown, since the designer
        /// starts it disabled; focus goes to the sheet number only when no firm picker is waiting
        /// for input.
        /// </summary>
        private void fmBillWiseOutstandingDebtor_Shown(object sender, EventArgs e)
        {
            if (ucFirmList == null)
            {
                txtSheetNo.Focus();
            }
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            
        }
        /// <summary>
        /// Copies the current row into objPit and inserts it when the row has no record id yet,
        /// storing the returned id in pitId, or updates the record with that id otherwise. The
        /// sheet number is stored in F_REMARK, which is how rows are later found again by sheet.
        /// </summary>
        private void memberValSetSbt()
        {
            DataGridViewRow objRow = gridMain.CurrentRow;
            
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.BNAME_ID = BNAME_ID;
            objPit.F_STTYPE = F_STTYPE;
            objPit.F_CACR = 'R';
            objPit.F_REMARK = txtSheetNo.Text;
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_NORMAL;
            objPit.INVOICE_NO = objRow.Cells["billNo"].Value.ToString();
            objPit.INV_DATE = clsDate.getDateFormStr_British(objRow.Cells["date"].Value.ToString()).Date;
            objPit.F_RECDT = clsDate.getDateFormStr_British(objRow.Cells["recDate"].Value.ToString()).Date;
            // The due date is set to the same value as the received date.
            objPit.F_DUEDT = clsDate.getDateFormStr_British(objRow.Cells["recDate"].Value.ToString()).Date;
            objPit.AMS_ID = Convert.ToInt32(objRow.Cells["amsId"].Value);
            objPit.INV_TOT_AM = Convert.ToDecimal(objRow.Cells["billAmt"].Value);
            // Amount already paid is derived as invoice amount minus balance, e.g. 1000 and 250
            // give 750.
            objPit.F_LASPDAMT = objPit.INV_TOT_AM - Convert.ToDecimal(objRow.Cells["balAmt"].Value);
            if (objRow.Cells["pitId"].Value == null)
            {
                objRow.Cells["pitId"].Value = objPit.SavePIT();
            }
            else
            {
                objPit.ID = Convert.ToInt32(objRow.Cells["pitId"].Value);
                objPit.ModifyPIT();
            }
        }
        /// <summary>
        /// Display only: amounts are shown with two decimals and invoice numbers in upper case,
        /// while the stored cell values stay unchanged; the new-row placeholder is skipped.
        /// </summary>
        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string strColName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;

            if (strColName == "billAmt" || strColName == "balAmt")
            {
                if (e.RowIndex != gridMain.NewRowIndex)
                {
                    if (e.Value == null) { ; }
                    else
                    {
                        double value = double.Parse(e.Value.ToString());
                        e.Value = value.ToString("0.00");
                    }
                }
            }
            else if (strColName == "billNo")
            {
                if (e.RowIndex != gridMain.NewRowIndex)
                {
                    if (e.Value != null)
                    {
                        e.Value = (e.Value.ToString()).ToUpper();
                    }
                }
            }
        }
        /// <summary>
        /// Both labels show column totals for the whole grid, as computed by
        /// clsGridCalculation.ColumnValue, with two decimals.
        /// </summary>
        private void showTotal()
        {
            lblBalTotal.Text = clsGridCalculation.ColumnValue(gridMain, "balAmt").ToString("0.00");
            lblTotBillAmt.Text = clsGridCalculation.ColumnValue(gridMain, "billAmt").ToString("0.00");
        }
        /// <summary>
        /// Checks a cell only while it is being edited, so values put in by code pass through
        /// unchecked. Cancelling keeps the user in the cell and shows the matching message.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string strColName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            DataGridViewRow objCurRow = gridMain.Rows[e.RowIndex];

            if (gridMain.CurrentCell.IsInEditMode)
            {
                if (strColName == "date" || strColName == "recDate")
                {
                    string ctrlText = e.FormattedValue as string;

                    if (!clsRegex.IsBritishDateMatched(ctrlText))
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Date In Valid Format(DD/MM/YYYYY)!!!");
                        return;
                    }
                    else
                    {
                        string[] arrDate = ctrlText.Split('/');

                        // The regex fixes the shape; this catches impossible days, e.g. 31/04/yyyy
                        // fails because April has 30 days.
                        if (Convert.ToInt32(arrDate[0]) > DateTime.DaysInMonth(Convert.ToInt32(arrDate[2]), Convert.ToInt32(arrDate[1])))
                        {
                            e.Cancel = true;
                            this.ShowMessage("Please Enter Date In Valid Date!!!");
                            return;
                        }
                        else
                        {
                           
                            DateTime dtDate = clsDate.getDateFormStr_British(ctrlText);

                            // Only dates strictly before clsStaticMember.STDT are accepted; that
                            // date itself and anything later are refused.
                            if (dtDate>= clsStaticMember.STDT)
                            {
                                e.Cancel = true;
                                this.ShowMessage("Please Enter Date In Valid Date!!!");
                                return;
                            }
                        }
                    }
                }
                else if (strColName == "partyName")
                {
                    string ctrlText = e.FormattedValue as string;
                    // The party counts as chosen only when an id sits in amsId; while the list is
                    // open, leaving the cell is allowed so focus can move into the list.
                    if (objCurRow.Cells["amsId"].Value == null || ctrlText=="")
                    {
                        if (!pnlPartyList.Visible)
                        {
                            e.Cancel = true;
                            this.ShowMessage("Please Enter Party Name!!!");
                            return;
                        }
                       
                    }

                }
                else if (strColName == "billAmt")
                {
                    string strBillAmt = e.FormattedValue as string;
                    if (strBillAmt == "" || Convert.ToDecimal(strBillAmt) == 0)
                    {
                        e.Cancel = true;
                        this.ShowMessage("Please Enter Bill Amount!!!");
                        return;
                    }
                }
                else if (strColName == "balAmt")
                {
                    // The balance may not exceed the invoice amount already in the row; equal is
                    // allowed, meaning nothing paid.
                    decimal deBillAmt = Convert.ToDecimal(objCurRow.Cells["billAmt"].Value);
                    string strBalAmt = e.FormattedValue as string;
                    if (strBalAmt != "")
                    {
                        decimal deBalAmt = Convert.ToDecimal(strBalAmt);

                        if (deBalAmt > deBillAmt)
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
        /// Entering an editable cell on an editable row starts editing at once. A read-only row is
        /// selected whole, and other rows switch back to single-cell selection.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string strColName = gridMain[e.ColumnIndex, e.RowIndex].OwningColumn.Name;
            if (!gridMain.Rows[e.RowIndex].ReadOnly)
            {
                if (!gridMain[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    gridMain.BeginEdit(true);
                }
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
        /// A row becomes read-only once it is left, except while the party list or delete prompt is
        /// open, since those steps still need the row open.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!pnlPartyList.Visible && !ucDeletePnl.Visible)
            {
                gridMain.Rows[e.RowIndex].ReadOnly = true; 
            }
        }
        #endregion

        #region user defined method.  
        private void setNextSheetNo()
        {
            txtSheetNo.Text = getNextSheetNo().ToString();
        }
        /// <summary>
        /// The next sheet for the current firm type is the stored maximum plus one, e.g. maximum 7
        /// gives 8.
        /// </summary>
        private int getNextSheetNo()
        {
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.F_STTYPE = F_STTYPE;
            return objPit.getMaxSheetNo() + 1;
        }
        /// <summary>
        /// IsRequired is turned off before closing so the required sheet number does not hold the
        /// form open.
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
        /// An existing sheet is loaded and opened at its last row; a sheet that does not exist is
        /// accepted only if it is exactly the next number, so sheets stay consecutive.
        /// </summary>
        private void txtSheetNo_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSheetNo.Text))
            {
                objPit.M_ID = clsStaticMember.M_ID;
                objPit.F_STTYPE = F_STTYPE;
                objPit.F_REMARK = txtSheetNo.Text;
                
                if (objPit.IsSheetNoExits())
                {
                    pnlHead2.Enable(false);
                    fillGrid();
                    gridMain.Enable(true);
                    gridMain.PerformLayout();

                    // The last row is where new entries are typed, below any loaded rows.
                    gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count -1].Cells["billNo"];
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
        /// Fills the grid with every record stored under the current sheet number, each row locked
        /// read-only. Cell validation is unhooked during the load so the assigned values are not
        /// checked and reattached at the end.
        /// </summary>
        private void fillGrid()
        {
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            gridMain.Rows.Clear();
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.F_STTYPE = F_STTYPE;
            objPit.F_REMARK = txtSheetNo.Text;

            DataTable dtPitRec = objPit.getAllOpeingBillBySheetNo();

            for (int i = 0; i < dtPitRec.Rows.Count; i++)
            {
                DataRow drPitRec = dtPitRec.Rows[i];

                gridMain.Rows.Add();
                // Count - 2 is the row just added, with the new-row placeholder after it as the
                // last row.
                DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 2];
                dr.Cells["billNo"].Value = drPitRec["INVOICE_NO"];
                dr.Cells["date"].Value = drPitRec["F_DATE"];
                dr.Cells["recDate"].Value = drPitRec["F_RECDT"];
                dr.Cells["partyName"].Value = drPitRec["ADR"];
                dr.Cells["billAmt"].Value = drPitRec["BIL_TOT_AM"];
                dr.Cells["balAmt"].Value = drPitRec["BAL"];
                dr.Cells["amsId"].Value = drPitRec["AMS_ID"];
                dr.Cells["pitId"].Value = drPitRec["ID"];
                dr.ReadOnly = true;
            }
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
        }
        /// <summary>
        /// Escape offers to start another sheet and locks the grid meanwhile. Delete asks for
        /// confirmation and removes only rows that already have a stored record.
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
                DialogResult eRes = MessageBox.Show("Are you sure want to delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (eRes == System.Windows.Forms.DialogResult.Yes)
                {
                    DataGridViewRow objRow = gridMain.CurrentRow;
                    if (objRow == null) { return; }
                    if (objRow.Cells["pitId"].Value == null) { return; }
                    objPit.ID = Convert.ToInt32(objRow.Cells["pitId"].Value);
                    objPit.DeletePIT();

                    gridMain.Rows.RemoveAt(objRow.Index);
                    showTotal();
                }
               
            }
        }
        /// <summary>
        /// Any change to the date cell copies it into the received date when it is not empty, so a
        /// later edit of the date overwrites a received date typed before.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string strColName = gridMain.Columns[e.ColumnIndex].Name;
            DataGridViewRow objCurRow = gridMain.Rows[e.RowIndex];

            if (strColName == "date")
            {
                if (objCurRow.Cells["date"].Value != null && objCurRow.Cells["date"].Value.ToString() != "")
                {
                    objCurRow.Cells["recDate"].Value = objCurRow.Cells["date"].Value;
                }
            }
        }
        #endregion


        
    }
}
