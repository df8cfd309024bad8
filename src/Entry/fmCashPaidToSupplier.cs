/*
 * Records cash payments made against suppliers' pending purchase bills for one firm and one date,
 * and keeps the bill, payment and ledger records in step with the grid. The user picks a date,
 * clicks Show to load that date's existing cash payments, then types a party name, picks one of
 * its pending bills and enters paid and discount amounts. When a paid or discount cell is
 * committed, memberValPit, memberValPch and memberValFat run in that order, followed by total().
 * The bill update needs the row's previous amounts (prPaid/prDisc). The ledger rows need the
 * payment id that memberValPch stores. Hidden grid columns carry every record id between calls, so
 * each row is its own unit of saved state.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.Entry
{
    public class fmCashPaidToSupplier : Form
    {
        /// <summary>
        /// Firm id, set in the constructor for a single firm or from the firm picker once it hides;
        /// used for loading, saving and the pending-bill list.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Firm type, captured with BNAME_ID and used only by showCashBalance.
        /// </summary>
        private char STTYPE;
        AMS objAms;
        PCH objPch;
        PIT objPit;
        FAT objFat;
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle ucFirmList;
        ucPartyListSimple ucPartyList;
        ucPartyPendingBill ucBillList;
        ucDeleteConfirm ucDeletePnl;
        /// <summary>
        /// Result of showCashBalance for the chosen date; the header cash label shows its negation
        /// minus the grid's paid total.
        /// </summary>
        private decimal totalOpeningBal;

        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead;
        private MaskedDate dtDate;
        private Panel panel2;
        private Button btnShow;
        private Button btnClose;
        private Label lblTotalCash;
        private Label label2;
        private Label label1;
        private Label lblTotDiscountAmt;
        private Label label10;
        private Label lblTotPaidAmt;
        private Label label8;
        private Label lblTotBalanceAmt;
        private Label label6;
        private Label lblTotBillAmt;
        private Label label4;

        /// <summary>
        /// Builds the grid schema. The six id columns hold the ids of the party, bill, payment and
        /// three ledger rows behind each row. prPaid and prDisc hold the amounts last written for
        /// the row, so later edits can be applied as differences. All eight are hidden.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billno", "Bill No.");
            gridMain.Columns.Add("billamt", "Bill Amt");
            gridMain.Columns.Add("balamt", "Balance Amt");
            gridMain.Columns.Add("paidamt", "Paid Amt");
            gridMain.Columns.Add("disamt", "Disc");
            gridMain.Columns.Add("ams_id", "ams_id");
            gridMain.Columns.Add("pit_id", "pit_id");
            gridMain.Columns.Add("pch_id", "pch_id");
            gridMain.Columns.Add("fat_id_paid", "fat_id_paid");
            gridMain.Columns.Add("fat_id_c", "fat_id_c");
            gridMain.Columns.Add("fat_id_d", "fat_id_d");
            gridMain.Columns.Add("prPaid", "");
            gridMain.Columns.Add("prDisc", "");
            gridMain.Columns["pname"].Width = 320;
            gridMain.Columns["billno"].Width = 130;
            gridMain.Columns["billamt"].Width = 130;
            gridMain.Columns["balamt"].Width = 160;
            gridMain.Columns["paidamt"].Width = 135;
            gridMain.Columns["disamt"].Width = 100;

            gridMain.Columns["ams_id"].Visible = false;
            gridMain.Columns["pit_id"].Visible = false;
            gridMain.Columns["pch_id"].Visible = false;
            gridMain.Columns["fat_id_paid"].Visible = false;
            gridMain.Columns["fat_id_c"].Visible = false;
            gridMain.Columns["fat_id_d"].Visible = false;
            gridMain.Columns["prPaid"].Visible = false;
            gridMain.Columns["prDisc"].Visible = false;

            // Bill number and amounts come from the chosen bill and are never typed; only party,
            // paid and discount cells accept input.
            gridMain.Columns["billno"].ReadOnly = true;
            gridMain.Columns["billamt"].ReadOnly = true;
            gridMain.Columns["balamt"].ReadOnly = true;

            ((DataGridViewTextBoxColumn)gridMain.Columns["paidamt"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)gridMain.Columns["disamt"]).MaxInputLength = 10;

            gridMain.Columns["billamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["paidamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["disamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The same column set gets either the big-font or the normal purchase grid styling,
            // depending on a global setting.
            if (clsStaticMember.IsBigFont)
                clsGridDesign.GridDesign_Purchase_BigFont(gridMain, false);
            else
                clsGridDesign.GridDesign_Purchase(gridMain, false);
        }

        /// <summary>
        /// Creates the overlay controls in code, centred on the form's designer size, and wires
        /// their events. The party list, bill list and delete prompt start hidden and appear during
        /// grid editing.
        /// </summary>
        public fmCashPaidToSupplier()
        {
            InitializeComponent();

            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Supplier Bill Clearence Through Cash";

            // With more than one firm, the header and grid stay disabled until the firm picker
            // hides, and ucFirmList_VisibleChanged then sets BNAME_ID and STTYPE. With one firm
            // both are read here at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlHead.Enabled = false;
                this.gridMain.Enabled = false;
                ucFirmList = new ucFirmSelectSingle();
                ucFirmList.Location = new System.Drawing.Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.VisibleChanged += new EventHandler(this.ucFirmList_VisibleChanged);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                this.dtDate.Focus();
            }

            ucPartyList = new ucPartyListSimple();
            ucPartyList.Location = new System.Drawing.Point((this.Width - ucPartyList.Width) / 2, (this.Height - ucPartyList.Height) / 2);
            Controls.Add(ucPartyList);
            ucPartyList.ctr = this.gridMain;
            ucPartyList.Hide();
            // Picking a party fills the row's party cells and then opens that party's pending
            // bills.
            ucPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);

            ucBillList = new ucPartyPendingBill();
            ucBillList.Location = new System.Drawing.Point((this.Width - ucBillList.Width) / 2, (this.Height - ucBillList.Height) / 2);
            Controls.Add(ucBillList);
            ucBillList.ctr = this.gridMain;
            ucBillList.Hide();
            ucBillList.onItemSelect += new EventHandler(ucBillList_onItemSelect);
            // Showing or hiding the bill list locks or unlocks the header and grid, so it acts as
            // a modal step inside the form.
            ucBillList.VisibleChanged += new EventHandler(ucBillList_VisibleChanged);

            ucDeletePnl = new ucDeleteConfirm();
            ucDeletePnl.Location = new System.Drawing.Point((this.Width - ucDeletePnl.Width) / 2, (this.Height - ucDeletePnl.Height) / 2);
            Controls.Add(ucDeletePnl);
            ucDeletePnl.Hide();
            ucDeletePnl.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            ucDeletePnl.BtnNo.Click += new EventHandler(this.BtnNo_Click);
            // The Yes and No buttons decide whether a saved payment whose paid amount was cleared
            // to zero is removed or restored.
            ucDeletePnl.VisibleChanged += new EventHandler(ucDeletePnl_VisibleChanged);
        }

        /// <summary>
        /// Disables the header and grid while the bill list is up, and gives focus back to the grid
        /// when it closes. The handle check skips changes raised before the form's handle exists.
        /// </summary>
        private void ucBillList_VisibleChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (ucBillList.Visible)
                {
                    this.pnlHead.Enabled = false;
                    this.gridMain.Enabled = false;
                }
                else
                {
                    this.pnlHead.Enabled = true;
                    this.gridMain.Enabled = true;
                    this.gridMain.Focus();
                }
            }
        }

        /// <summary>
        /// Same lock-and-restore behaviour as the bill list, for the delete prompt.
        /// </summary>
        private void ucDeletePnl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (ucDeletePnl.Visible)
                {
                    this.pnlHead.Enabled = false;
                    this.gridMain.Enabled = false;
                }
                else
                {
                    this.pnlHead.Enabled = true;
                    this.gridMain.Enabled = true;
                    this.gridMain.Focus();
                }
            }
        }

        /// <summary>
        /// Declining the delete puts back the last saved paid and discount amounts from
        /// prPaid/prDisc. Nothing in the stores is changed, since no save ran for the zero entry.
        /// </summary>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            gridMain.CurrentRow.Cells["paidamt"].Value = gridMain.CurrentRow.Cells["prPaid"].Value;
            gridMain.CurrentRow.Cells["disamt"].Value = gridMain.CurrentRow.Cells["prDisc"].Value;
            gridMain.Focus();
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["disamt"];
            ucDeletePnl.Hide();
        }

        /// <summary>
        /// Confirming the delete reverses the row's saved effects before removing it.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            // With paid already zero (the prompt only opens then) and the discount forced to zero,
            // the three save steps run as a reversal. memberValPit sends minus the previous
            // amounts to the bill. memberValPch deletes the payment because the amount is not
            // above zero. memberValFat deletes the paid and discount ledger rows.
            gridMain.CurrentRow.Cells["disamt"].Value = ("0.00");
            memberValPit();
            memberValPch();
            memberValFat();
            total();
            // The row is removed only after the saves, because each save method reads
            // gridMain.CurrentRow.
            gridMain.Rows.RemoveAt(gridMain.CurrentRow.Index);
            ucDeletePnl.Hide();
            // After the removal CurrentRow is whichever row the grid moved to, and the cursor goes
            // to its party cell.
            gridMain.CurrentCell = this.gridMain.CurrentRow.Cells["pname"];
        }

        /// <summary>
        /// Fills the row from the chosen bill and proposes paying its whole balance.
        /// </summary>
        private void ucBillList_onItemSelect(object sender, EventArgs e)
        {
            objPit.ID = ucBillList.PIT_ID;
            objPit.GetPITDetailByID();
            gridMain.CurrentRow.Cells["pit_id"].Value = (objPit.ID);
            gridMain.CurrentRow.Cells["billno"].Value = (objPit.INVOICE_NO);
            gridMain.CurrentRow.Cells["billamt"].Value = (objPit.INV_TOT_AM.ToString("0.00"));
            // The balance is the invoice total less the paid, last-paid and discount amounts
            // stored on the bill, e.g. 1000 - (300 + 100 + 50) = 550.00.
            gridMain.CurrentRow.Cells["balamt"].Value = ((objPit.INV_TOT_AM - (objPit.F_PDAMT + objPit.F_LASPDAMT + objPit.F_DISC)).ToString("0.00"));
            gridMain.CurrentRow.Cells["paidamt"].Value = gridMain.CurrentRow.Cells["balamt"].Value;
            // Moves straight to the paid cell so the proposed amount can be accepted or changed.
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["paidamt"];
        }

        /// <summary>
        /// Sets the row's party and opens its pending bills. If the row already holds a saved
        /// payment for another choice, that payment is first undone and the row's ids are cleared.
        /// </summary>
        private void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            // A saved row is reversed the same way as a confirmed delete: amounts go to zero and
            // the three save steps undo the bill, payment and ledger writes. Bill number is still
            // set at this point, which memberValFat needs in order to run.
            if (gridMain.CurrentRow.Cells["pch_id"].Value != null)
            {
                gridMain.CurrentRow.Cells["paidamt"].Value = ("0");
                gridMain.CurrentRow.Cells["disamt"].Value = ("0");
                memberValPit();
                memberValPch();
                memberValFat();
                total();

                gridMain.CurrentRow.Cells["billno"].Value = (null);
                gridMain.CurrentRow.Cells["billamt"].Value = (null);
                gridMain.CurrentRow.Cells["balamt"].Value = (null);
                // Zero previous amounts make the next save treat the row as fresh, so the full new
                // amounts go to the new bill.
                gridMain.CurrentRow.Cells["prPaid"].Value = ("0");
                gridMain.CurrentRow.Cells["prDisc"].Value = ("0");
                gridMain.CurrentRow.Cells["ams_id"].Value = (null);
                gridMain.CurrentRow.Cells["pit_id"].Value = (null);
                gridMain.CurrentRow.Cells["pch_id"].Value = (null);
                gridMain.CurrentRow.Cells["fat_id_paid"].Value = (null);
                gridMain.CurrentRow.Cells["fat_id_c"].Value = (null);
                gridMain.CurrentRow.Cells["fat_id_d"].Value = (null);
            }
            objAms.ID = ucPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            gridMain.CurrentRow.Cells["ams_id"].Value = (objAms.ID);
            gridMain.CurrentRow.Cells["pname"].Value = (objAms.A_NAME + ", " + objAms.A_ADR);

            ucBillList.AMS_ID = objAms.ID;
            ucBillList.BNAME_ID = BNAME_ID;
            // Whether the bill list is visible after filling is taken as the sign that the party
            // has pending bills for this firm.
            ucBillList.fillList();
            if (ucBillList.Visible == true)
                ucBillList.Focus();
            else
                MessageBox.Show("There Are No Pending Bill Exits For Given Party.", "Cash Paid To Supplier", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Runs the single-firm setup once the firm picker is dismissed: enables the form, takes
        /// the chosen firm and its type, and adds the firm name to the title.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (!ucFirmList.Visible)
                {
                    this.pnlHead.Enabled = true;
                    this.gridMain.Enabled = true;
                    this.dtDate.Focus();
                    BNAME_ID = ucFirmList.BNAME_ID;
                    STTYPE = ucFirmList.F_STTYPE;
                    ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
                }
            }
        }

        /// <summary>
        /// The data objects are created here, before any grid or overlay handler can run, and are
        /// reused for every row and call afterward.
        /// </summary>
        private void fmCashPaidToSupplier_Load(object sender, EventArgs e)
        {
            objAms = new AMS();
            objPch = new PCH();
            objPit = new PIT();
            objFat = new FAT();

            gridColumn();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the date's saved cash payments and moves into the grid for a new entry.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Validation is detached while rows are loaded and the current cell is moved in code,
            // so the party-name checks do not fire on those moves. It is attached again at the
            // end, leaving one subscription.
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            pnlHead.Enable(false);
            gridMain.Enable(true);
            fillGrid();
            gridMain.Focus();
            // The cursor goes to the last row's party cell, ready to start a new payment.
            gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["pname"];
            gridMain.BeginEdit(true);
            total();
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
        }

        /// <summary>
        /// The grid reuses its editing TextBox across cells, so the handlers are removed before
        /// being added to keep one copy of each.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt = e.Control as TextBox;
            if (txt != null)
            {
                txt.TextChanged -= new EventHandler(txtBox_TextChanged);
                txt.TextChanged += new EventHandler(txtBox_TextChanged);
                txt.KeyPress -= new KeyPressEventHandler(this.txtBox_KeyPress);
                txt.KeyPress += new KeyPressEventHandler(this.txtBox_KeyPress);
            }
        }

        /// <summary>
        /// Only the amount columns get the decimal key filter; the party name accepts any text.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string columnName = gridMain.CurrentCell.OwningColumn.Name;
            if (columnName == "paidamt" || columnName == "disamt")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Each change to a non-blank party name refreshes the party list with the trimmed text,
        /// searching all creditor parties.
        /// </summary>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            if (gridMain.CurrentCell.OwningColumn.Name == "pname")
            {
                string partyName = ((TextBox)sender).Text.Trim();
                if (partyName != "")
                {
                    ucPartyList.fillList(partyName, EntryStaticMember.PARTY_TYPE.ALL_CREDTOR);
                }
            }
        }

        /// <summary>
        /// Escape outside edit mode leaves the grid and returns to the date, which lets the user
        /// reload another date.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !gridMain.IsCurrentCellInEditMode)
            {
                pnlHead.Enable(true);
                dtDate.Focus();
                gridMain.Enable(false);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the cash payments saved for this firm and date, and recovers each
        /// row's ledger ids.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            objPch.BNAME_ID = BNAME_ID;
            objPch.F_DATE = dtDate.Value.Date;
            // The filter text matches the F_CHQNO that memberValPch stores, so payments saved here
            // are the ones this query finds.
            objPch.F_CHQNO = "Cash Payment";
            DataTable dt = objPch.getAllPchForCashPaidToSupplier();
            DataRow drPch;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                drPch = dt.Rows[i];
                // Grid cells are filled by column position in the query result, skipping position
                // 3. The balance and previous amounts below are read by column name.
                gridMain.Rows[i].Cells["pname"].Value = dt.Rows[i].ItemArray[0];
                gridMain.Rows[i].Cells["billno"].Value = dt.Rows[i].ItemArray[1];
                gridMain.Rows[i].Cells["billamt"].Value = dt.Rows[i].ItemArray[2];
                gridMain.Rows[i].Cells["paidamt"].Value = dt.Rows[i].ItemArray[4];
                gridMain.Rows[i].Cells["disamt"].Value = dt.Rows[i].ItemArray[5];
                gridMain.Rows[i].Cells["pch_id"].Value = dt.Rows[i].ItemArray[6];
                gridMain.Rows[i].Cells["pit_id"].Value = dt.Rows[i].ItemArray[7];
                gridMain.Rows[i].Cells["ams_id"].Value = dt.Rows[i].ItemArray[8];

                objPit.ID = Convert.ToInt32(drPch["PIT_ID"]);
                objPit.GetPITDetailByID();

                // The row's own saved payment and discount are added back, so the balance is what
                // was open before this payment. For example, an invoice total of 1000 with stored
                // paid 600 and discount 50, of which this payment is 400 and 50, gives 1000 - 650
                // + 400 + 50 = 800.
                decimal balanceAmt = objPit.INV_TOT_AM - (objPit.F_PDAMT + objPit.F_DISC) + Convert.ToDecimal(drPch["F_AMOUNT"]) + Convert.ToDecimal(drPch["F_DISC"]);
                gridMain.Rows[i].Cells["balamt"].Value = balanceAmt;
                gridMain.Rows[i].Cells["prPaid"].Value = drPch["F_AMOUNT"];
                gridMain.Rows[i].Cells["prDisc"].Value = drPch["F_DISC"];

                // Both ledger lookups below use this payment id and entry type.
                objFat.F_CONTROL = Convert.ToInt32(gridMain.Rows[i].Cells["pch_id"].Value);
                objFat.ENTRY = clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT;

                // The ledger ids are not stored with the payment. The paid entry is looked up as
                // the debit of the paid amount on the party's account, as the discount credit is
                // on that account too. The discount credit is saved right after the discount
                // debit in memberValFat, so when the debit row is found, for example with id 120,
                // the credit is taken as 121. Changing that save order breaks this lookup.
                if (Convert.ToDecimal(gridMain.Rows[i].Cells["disamt"].Value) > 0)
                {
                    objFat.A_CODE = clsAmsStaticMember.Purchase_Discount_Ac;
                    objFat.getIdFromFatCashPaidToSupplier();
                    gridMain.Rows[i].Cells["fat_id_c"].Value = (objFat.ID + 1);
                    gridMain.Rows[i].Cells["fat_id_d"].Value = (objFat.ID);
                    // The paid row is then searched on the party account, debit side, firm type,
                    // date and the negated paid amount, which is how memberValFat stores it.
                    objFat.A_CODE = Convert.ToInt32(gridMain.Rows[i].Cells["ams_id"].Value);
                    objFat.DBT_CDT = 'D';
                    objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                    objFat.F_DATE = dtDate.Value.Date;
                    objFat.AMOUNT = -Convert.ToDecimal(drPch["F_AMOUNT"]);
                    objFat.getIdFromFatChequeIssueToSupplier();
                    gridMain.Rows[i].Cells["fat_id_paid"].Value = (objFat.ID);
                }
                else
                {
                    // Without a discount, only the paid row exists, and it is found by the party
                    // account alone.
                    objFat.A_CODE = Convert.ToInt32(gridMain.Rows[i].Cells["ams_id"].Value);
                    objFat.getIdFromFatCashPaidToSupplier();
                    gridMain.Rows[i].Cells["fat_id_paid"].Value = (objFat.ID);
                }
            }
            gridMain.PerformLayout();
        }

        /// <summary>
        /// Applies to the bill only the change since the last save. For example, with prPaid 400
        /// and a new paid amount of 500, F_PDAMT is 100. Each part is skipped when unchanged, and
        /// nothing runs before a bill is chosen.
        /// </summary>
        private void memberValPit()
        {
            if (gridMain.CurrentRow.Cells["pit_id"].Value != null)
            {
                objPit.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["pit_id"].Value);

                decimal paidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                decimal prPaid = Convert.ToDecimal(gridMain.CurrentRow.Cells["prPaid"].Value);
                decimal prDisc = Convert.ToDecimal(gridMain.CurrentRow.Cells["prDisc"].Value);

                if (paidAmt != prPaid)
                {
                    objPit.F_PDAMT = -prPaid + paidAmt;
                    objPit.ModifyPitPaidAmt();
                }

                decimal discAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                if (discAmt != prDisc)
                {
                    objPit.F_DISC = -prDisc + discAmt;
                    objPit.ModifyPitDiscountAmt();
                }
            }
        }

        /// <summary>
        /// Writes the payment record. A positive paid amount saves a new record or modifies the one
        /// in pch_id. A zero or negative amount deletes it.
        /// </summary>
        private void memberValPch()
        {
            if (gridMain.CurrentRow.Cells["paidamt"].Value != null)
            {
                decimal amt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);

                if (amt > 0)
                {
                    objPch.M_ID = clsStaticMember.M_ID;
                    objPch.BNAME_ID = BNAME_ID;
                    objPch.F_DATE = dtDate.Value.Date;
                    objPch.PIT_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["pit_id"].Value);
                    objPch.ENTRY = clsPchEntryMember.ENTRY;
                    objPch.DBT_CDT = 'D';
                    objPch.F_AMOUNT = (amt);
                    objPch.F_CHQNO = "Cash Payment";
                    // A cash payment carries no bank.
                    objPch.BANK_ID = null;
                    objPch.F_DISC = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);

                    if (gridMain.CurrentRow.Cells["pch_id"].Value == null)
                    {
                        // The new id is kept in the row, so later edits modify this record and
                        // memberValFat can link its ledger rows to it.
                        gridMain.CurrentRow.Cells["pch_id"].Value = objPch.SavePCH();
                    }
                    else
                    {
                        objPch.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["pch_id"].Value);
                        objPch.ModifyPCH();
                    }
                }
                else
                {
                    objPch.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["pch_id"].Value);
                    objPch.DeletePCH();
                }
            }
        }

        /// <summary>
        /// Writes up to three ledger rows for the row, reusing one object. Date, entry, firm type,
        /// bill date, bill number and payment id stay set across all three; account, side, text,
        /// amount and id change. With paid 500 and discount 20 it writes -500 debit to the party,
        /// -20 debit to the discount account, then +20 credit to the party.
        /// </summary>
        private void memberValFat()//paid and discount fat
        {
            // Runs only after a bill is chosen, since the text and bill date come from it.
            if (gridMain.CurrentRow.Cells["billno"].Value != null)
            {
                objFat.F_DATE = (dtDate.Value.Date);
                objFat.V_NO = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                objFat.A_CODE = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                objFat.ENTRY = (clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT);
                objFat.F_COMP = (clsStaticMember.getFirmSttype(BNAME_ID));
                objFat.DBT_CDT = ('D');

                objPit.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["pit_id"].Value);
                objPit.GetPITDetailByID();

                objFat.F_BDATE = (objPit.INV_DATE.Date);
                objFat.F_BILLNO = gridMain.CurrentRow.Cells["billno"].Value.ToString();
                // Links each ledger row to the payment, which fillGrid relies on to find them
                // again.
                objFat.F_CONTROL = Convert.ToInt32(gridMain.CurrentRow.Cells["pch_id"].Value);

                decimal paidAmt;
                if (gridMain.CurrentRow.Cells["paidamt"].Value != null)
                {
                    paidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                    if (paidAmt > 0)
                    {
                        objFat.PARTICULAR = ("To Cash Payment Ag.Inv." + gridMain.CurrentRow.Cells["billno"].Value.ToString());
                        objFat.AMOUNT = (-paidAmt);
                        if (gridMain.CurrentRow.Cells["fat_id_paid"].Value == null)
                        {
                            gridMain.CurrentRow.Cells["fat_id_paid"].Value = (objFat.SaveFAT());
                        }
                        else
                        {
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_paid"].Value);
                            objFat.ModifyFAT();
                        }
                    }
                    else if (gridMain.CurrentRow.Cells["fat_id_paid"].Value != null)
                    {
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_paid"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fat_id_paid"].Value = (null);
                    }
                }

                decimal discAmt = 0;
                if (gridMain.CurrentRow.Cells["disamt"].Value != null)
                {
                    discAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                    if (discAmt > 0)
                    {
                        // The discount debit goes to the purchase discount account and is saved
                        // just before the party credit below, the order the fillGrid lookup
                        // depends on.
                        objFat.A_CODE = (clsAmsStaticMember.Purchase_Discount_Ac);
                        objFat.PARTICULAR = ("To Discount Allowed on Invoice No. " + gridMain.CurrentRow.Cells["billno"].Value.ToString() + " Dated:" + objPit.INV_DATE.ToString("dd/MM/yyyy"));
                        objFat.AMOUNT = (-discAmt);
                        if (gridMain.CurrentRow.Cells["fat_id_d"].Value == null)
                        {
                            gridMain.CurrentRow.Cells["fat_id_d"].Value = (objFat.SaveFAT());
                        }
                        else
                        {
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_d"].Value);
                            objFat.ModifyFAT();
                        }
                    }
                    else if (gridMain.CurrentRow.Cells["fat_id_d"].Value != null)
                    {
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_d"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fat_id_d"].Value = (null);

                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_c"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fat_id_c"].Value = (null);
                    }
                }

                // discAmt stays zero when the discount cell is empty, so no credit row is written
                // then.
                if (discAmt > 0)
                {
                    objFat.A_CODE = (Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value));
                    objFat.DBT_CDT = ('C');
                    objFat.PARTICULAR = ("By Discount Allowed on Invoice No. " + gridMain.CurrentRow.Cells["billno"].Value.ToString() + " Dated:" + objPit.INV_DATE.ToString("dd/MM/yyyy"));
                    objFat.AMOUNT = (discAmt);

                    if (gridMain.CurrentRow.Cells["fat_id_c"].Value == null)
                    {
                        gridMain.CurrentRow.Cells["fat_id_c"].Value = (objFat.SaveFAT());
                    }
                    else
                    {
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_c"].Value);
                        objFat.ModifyFAT();
                    }
                }
            }
        }

        /// <summary>
        /// Commits an edited amount to the stores, or offers to delete when the paid amount was
        /// cleared on a saved row.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;
            string columnName = gridMain.CurrentCell.OwningColumn.Name;

            if (columnName == "paidamt" || columnName == "disamt")
            {
                //if amt is 0 then show message like this 'Do you want to delete this record? y/n
                if (Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value) == 0)
                {
                    // A zero amount on a row that was never saved needs no prompt, since there is
                    // nothing to remove.
                    if (gridMain.CurrentRow.Cells["pch_id"].Value != null)
                        ucDeletePnl.Show();
                }
                else
                {
                    memberValPit();
                    memberValPch();
                    memberValFat();
                    total();
                    // The previous amounts are updated only after memberValPit has used them as
                    // its baseline; doing it earlier would make the next edit's difference wrong.
                    gridMain.Rows[e.RowIndex].Cells["prPaid"].Value = gridMain.Rows[e.RowIndex].Cells["paidamt"].Value;
                    gridMain.Rows[e.RowIndex].Cells["prDisc"].Value = gridMain.Rows[e.RowIndex].Cells["disamt"].Value;
                }
            }
            else if (columnName == "pname")
            {
                if (ucPartyList.Visible)
                    ucPartyList.Focus();
            }
            // Cash label example: totalOpeningBal -5000 and total paid 1200 give 5000 - 1200 =
            // 3800.00.
            lblTotalCash.Text = (-totalOpeningBal - Convert.ToDecimal(lblTotPaidAmt.Text)).ToString("0.00");
        }

        /// <summary>
        /// Fills empty amount cells with zero on entering a row, so conversions and totals read
        /// zero rather than null.
        /// </summary>
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
                return;
            if (gridMain.CurrentRow.Cells["paidamt"].Value == null)
                gridMain.CurrentRow.Cells["paidamt"].Value = (("0.00"));
            if (gridMain.CurrentRow.Cells["disamt"].Value == null)
                gridMain.CurrentRow.Cells["disamt"].Value = (("0.00"));
        }

        /// <summary>
        /// Recomputes the four footer totals from the grid columns, with two decimals.
        /// </summary>
        void total()
        {
            lblTotBillAmt.Text = (clsGridCalculation.ColumnValue(gridMain, "billamt").ToString("0.00"));
            lblTotBalanceAmt.Text = (clsGridCalculation.ColumnValue(gridMain, "balamt").ToString("0.00"));
            lblTotPaidAmt.Text = (clsGridCalculation.ColumnValue(gridMain, "paidamt").ToString("0.00"));
            lblTotDiscountAmt.Text = (clsGridCalculation.ColumnValue(gridMain, "disamt").ToString("0.00"));
        }

        /// <summary>
        /// Shows the edit colours and, for the party cell, places the party list just below the
        /// cell being edited.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                string colNm = gridMain.CurrentCell.OwningColumn.Name;
                gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
                gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;

                if (colNm == "pname")
                {
                    clsGridCellFormating.setControlLocationBelowCell(gridMain, ucPartyList);
                }
            }
        }

        /// <summary>
        /// While the party list is open, Down moves into it and Escape closes it and returns to the
        /// grid. Returning false leaves the key unmarked as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ucPartyList.Visible)
            {
                if (keyData == Keys.Down)
                {
                    ucPartyList.Focus();
                    return false;
                }
                else if (keyData == Keys.Escape && ucPartyList.Visible)
                {
                    ucPartyList.Hide();
                    gridMain.Focus();
                    return false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void gridMain_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Paid and discount stay read-only until a bill is chosen, and the discount stays
        /// read-only while paid is zero. Editable cells open for editing as soon as they are
        /// entered.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string colName = gridMain.Columns[e.ColumnIndex].Name;
            if (colName == "paidamt" || colName == "disamt")
            {
                if (gridMain.Rows[e.RowIndex].Cells["pit_id"].Value == null)
                {
                    gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                }
                else
                {
                    gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                }
            }

            if (Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value) == 0)
            {
                gridMain.CurrentRow.Cells["disamt"].ReadOnly = true;
            }
            else
            {
                gridMain.CurrentRow.Cells["disamt"].ReadOnly = false;
            }

            if (!gridMain.Rows[e.RowIndex].ReadOnly && !gridMain[e.ColumnIndex, e.RowIndex].ReadOnly)
                gridMain.BeginEdit(true);
        }

        /// <summary>
        /// Validation is turned off first so the date prompt does not run as focus leaves during
        /// the close.
        /// </summary>
        private void dtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtDate.CausesValidation = false;
                this.Close();
            }
        }

        private void fmCashPaidToSupplier_Shown(object sender, EventArgs e)
        {
            dtDate.Focus();
        }

        /// <summary>
        /// The party cell cannot be left blank, or left with typed text while no party is chosen
        /// and no list is open. Amount cells are checked against the row's balance.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string colName = gridMain.Columns[e.ColumnIndex].Name;
            if (colName == "pname")
            {
                if (gridMain.IsCurrentCellInEditMode)
                {
                    if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                    }
                    else if (!ucPartyList.Visible && !ucBillList.Visible && (gridMain.Rows[e.RowIndex].Cells["ams_id"].Value) == null)
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                        this.ShowMessage("No Item Found By Given Name.");
                    }
                }
            }
            else if (colName == "paidamt" || colName == "disamt")
            {
                if (gridMain.Rows[e.RowIndex].Cells["balamt"].EditedFormattedValue != (object)"")
                {
                    decimal balanceAmt = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["balamt"].EditedFormattedValue);

                    //AMT.IS NULL IN THAT CASE (NULL) CONVERT.CONVERT_TYPE_ERROR >> TO (INT32)
                    decimal paidAmt = string.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue);
                    if (colName == "paidamt")
                    {
                        // An excess payment is rejected outright, or only after confirmation when
                        // the global excess-pay setting allows it; the default button is No.
                        if (paidAmt > balanceAmt)
                        {
                            if (clsStaticMember.IS_EXCESS_PAY)
                            {
                                DialogResult dlrs = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (dlrs == DialogResult.No)
                                    e.Cancel = true;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        //AMT.IS NULL IN THAT CASE (NULL) CONVERT.CONVERT_TYPE_ERROR >> TO (INT32)
                        decimal discAmt = string.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue);
                        // Paid plus discount is limited by the balance, checked only when a
                        // discount is entered. For example, balance 550, paid 540 and discount 20
                        // give 560, which is over.
                        if ((paidAmt + discAmt) > balanceAmt && discAmt != 0)
                        {
                            if (clsStaticMember.IS_EXCESS_PAY)
                            {
                                DialogResult dlrs = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (dlrs == DialogResult.No)
                                    e.Cancel = true;
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation when the date is not today's. The cash balance is recomputed
        /// either way, and the label starts from it with no payments subtracted.
        /// </summary>
        private void dtDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DateTime.Now.Date != dtDate.Value.Date)
            {
                DialogResult dlrs = MessageBox.Show("System Date Not Matching, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlrs == DialogResult.No)
                    e.Cancel = true;
            }
            showCashBalance();
            lblTotalCash.Text = (-totalOpeningBal).ToString("0.00");
        }

        /// <summary>
        /// The opening cash balance at the financial-year start date, plus the negated cash book
        /// total for the selected date, gives totalOpeningBal. For example, opening 2000 and cash
        /// book total 3000 give -3000 + 2000 = -1000.
        /// </summary>
        private void showCashBalance()
        {
            clsCashBookExtension objCashbook = new clsCashBookExtension();
            objCashbook.F_DATE = clsStaticMember.STDT;
            objCashbook.F_COMP = STTYPE;
            objCashbook.A_CODE = clsAmsStaticMember.OPENING_CASH;
            objCashbook.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            decimal openingBalance = objCashbook.getOpeingBalance();

            objCashbook.F_DATE = dtDate.Value.Date;
            decimal totalOpenAmt = objCashbook.getTotalAmountCashBookWork();
            totalOpenAmt *= -1;
            totalOpeningBal = (totalOpenAmt + openingBalance);
        }

        /// <summary>
        /// Releases designer components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the header, grid and footer panels. It wires the grid events,
        /// including the CellValidating subscription that btnShow_Click detaches and restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.pnlHead = new Panel();
            this.lblTotalCash = new Label();
            this.label2 = new Label();
            this.btnShow = new Button();
            this.btnClose = new Button();
            this.dtDate = new MaskedDate();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.lblTotDiscountAmt = new Label();
            this.label10 = new Label();
            this.lblTotPaidAmt = new Label();
            this.label8 = new Label();
            this.lblTotBalanceAmt = new Label();
            this.label6 = new Label();
            this.lblTotBillAmt = new Label();
            this.label4 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 90);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 503);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowEnter += new DataGridViewCellEventHandler(this.gridMain_RowEnter);
            this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.SelectionChanged += new EventHandler(this.gridMain_SelectionChanged);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.lblTotalCash);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.btnShow);
            this.pnlHead.Controls.Add(this.btnClose);
            this.pnlHead.Controls.Add(this.dtDate);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead.Location = new System.Drawing.Point(7, 37);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1002, 47);
            this.pnlHead.TabIndex = 0;
            // 
            // lblTotalCash
            // 
            this.lblTotalCash.AutoSize = true;
            this.lblTotalCash.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCash.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTotalCash.Location = new System.Drawing.Point(195, 15);
            this.lblTotalCash.Name = "lblTotalCash";
            this.lblTotalCash.Size = new System.Drawing.Size(47, 18);
            this.lblTotalCash.TabIndex = 36;
            this.lblTotalCash.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label2.Location = new System.Drawing.Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 18);
            this.label2.TabIndex = 35;
            this.label2.Text = "Total Cash Balance :";
            // 
            // btnShow
            // 
            this.btnShow.Anchor = AnchorStyles.Bottom;
            this.btnShow.BackColor = System.Drawing.Color.Gold;
            this.btnShow.FlatStyle = FlatStyle.Popup;
            this.btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.ForeColor = System.Drawing.Color.Black;
            this.btnShow.Location = new System.Drawing.Point(535, 8);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(73, 29);
            this.btnShow.TabIndex = 1;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.Gold;
            this.btnClose.FlatStyle = FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(618, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 29);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDate.IsMaxMin = true;
            this.dtDate.Location = new System.Drawing.Point(382, 10);
            this.dtDate.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinDate = new DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(130, 26);
            this.dtDate.TabIndex = 0;
            this.dtDate.Validating += new System.ComponentModel.CancelEventHandler(this.dtDate_Validating);
            this.dtDate.KeyDown += new KeyEventHandler(this.dtDate_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(319, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date :";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Info;
            this.panel2.Controls.Add(this.lblTotDiscountAmt);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lblTotPaidAmt);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lblTotBalanceAmt);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblTotBillAmt);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(7, 594);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 44);
            this.panel2.TabIndex = 2;
            // 
            // lblTotDiscountAmt
            // 
            this.lblTotDiscountAmt.AutoSize = true;
            this.lblTotDiscountAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDiscountAmt.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTotDiscountAmt.Location = new System.Drawing.Point(892, 13);
            this.lblTotDiscountAmt.Name = "lblTotDiscountAmt";
            this.lblTotDiscountAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotDiscountAmt.TabIndex = 44;
            this.lblTotDiscountAmt.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label10.Location = new System.Drawing.Point(746, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 18);
            this.label10.TabIndex = 43;
            this.label10.Text = "Discount Amt. :";
            // 
            // lblTotPaidAmt
            // 
            this.lblTotPaidAmt.AutoSize = true;
            this.lblTotPaidAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotPaidAmt.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTotPaidAmt.Location = new System.Drawing.Point(608, 13);
            this.lblTotPaidAmt.Name = "lblTotPaidAmt";
            this.lblTotPaidAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotPaidAmt.TabIndex = 42;
            this.lblTotPaidAmt.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label8.Location = new System.Drawing.Point(499, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 18);
            this.label8.TabIndex = 41;
            this.label8.Text = "Paid Amt. :";
            // 
            // lblTotBalanceAmt
            // 
            this.lblTotBalanceAmt.AutoSize = true;
            this.lblTotBalanceAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotBalanceAmt.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTotBalanceAmt.Location = new System.Drawing.Point(368, 13);
            this.lblTotBalanceAmt.Name = "lblTotBalanceAmt";
            this.lblTotBalanceAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotBalanceAmt.TabIndex = 40;
            this.lblTotBalanceAmt.Text = "0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label6.Location = new System.Drawing.Point(229, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(134, 18);
            this.label6.TabIndex = 39;
            this.label6.Text = "Balacne Amt. :";
            // 
            // lblTotBillAmt
            // 
            this.lblTotBillAmt.AutoSize = true;
            this.lblTotBillAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotBillAmt.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTotBillAmt.Location = new System.Drawing.Point(97, 13);
            this.lblTotBillAmt.Name = "lblTotBillAmt";
            this.lblTotBillAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotBillAmt.TabIndex = 38;
            this.lblTotBillAmt.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label4.Location = new System.Drawing.Point(6, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 18);
            this.label4.TabIndex = 37;
            this.label4.Text = "Bill Amt. :";
            // 
            // fmCashPaidToSupplier
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmCashPaidToSupplier";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Supplier Bill Clearence Through Cash";
            this.Load += new EventHandler(this.fmCashPaidToSupplier_Load);
            this.Shown += new EventHandler(this.fmCashPaidToSupplier_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
