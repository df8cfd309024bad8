/*
 * Records a payment that a customer sent by RTGS/NEFT against their pending sales bills. The user
 * enters a reference number, date, bank account and party, and the grid then lists that party's
 * bills: first the entries already stored for this reference, party, bank and date, then the bills
 * still pending. Each Paid/Disc cell is written to storage as soon as its edit ends, through the
 * SBT, CHQ and FAT objects: the bill's paid total, one cheque-style row per bill, a party credit
 * per bill linked to a single bank debit for the whole reference, and a discount credit/debit
 * pair. Typing "?" as the reference lists existing entries and reloads one in modify mode (IsSave
 * false), where changing the bank or date rewrites the stored rows. Hidden grid columns keep each
 * row's record ids and last saved amounts, so later edits modify or delete those records instead
 * of adding new ones.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GstBilling.UserCustomControl;
using GstBilling.UcCommon;
using GstBilling.GridClass;
using GstBilling.CustomControl;
using GstBilling.EntryExupStaticMember;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Entry
{
    public partial class fmPaymentRecivedThroughRtgs : Form
    {
        /// <summary>
        /// Firm id used to filter bills and cheque rows and to look up the firm's F_COMP value. It
        /// comes from the firm picker, or from getFirmIdSingleCompany when only one firm exists.
        /// </summary>
        int BNAME_ID = 0;
        /// <summary>
        /// Party account currently chosen. An ID of 0 means no party, which BtnYes_Click and
        /// gridMain_CellEndEdit refuse before writing anything.
        /// </summary>
        DbClass.AMS objAms;
        /// <summary>
        /// Bank account, also loaded as an AMS record. Its ID becomes F_BCODE on every cheque row
        /// and the account of the bank debit FAT row.
        /// </summary>
        DbClass.AMS objBank;
        /// <summary>
        /// Shared data objects reused by every query and save. Their properties are overwritten
        /// before each call, so each method must set every property its call relies on rather than
        /// trust values left by an earlier method.
        /// </summary>
        DbClass.CHQ objChq;
        DbClass.SBT objSbt;
        DbClass.FAT objFat;
        /// <summary>
        /// Overlay panels created in the constructor and shown over the form as needed.
        /// </summary>
        UserCustomControl.ucFormHeaderPanel ucHeader;
        UserCustomControl.ucFirmSelectSingle ucFirmList;
        UserCustomControl.ucDeleteConfirm ucDeletePnl;
        UcCommon.ucEscapeFromEnterModePnl pnlEsceEnterMode;
        /// <summary>
        /// Party and bank pickers are the same control type. Each is bound to its text box through
        /// ctr and raises onItemSelect when an account is chosen.
        /// </summary>
        UserCustomControl.ucPartyListSimple pnlPartyList;
        UserCustomControl.ucPartyListSimple pnlBankList;
        /// <summary>
        /// Baseline values of an entry loaded in modify mode. BANK_ID_MOD and REC_DT_MOD are
        /// compared with the current bank and date to decide whether stored rows must be rewritten.
        /// </summary>
        int AMS_ID_MOD = 0, BANK_ID_MOD = 0;
        DateTime REC_DT_MOD;
        /// <summary>
        /// Id of the single FAT bank-debit row for the whole reference number, with 0 meaning none
        /// saved yet. Each party credit row stores it as F_CONTROL, and memberValFatPaidAmt saves,
        /// modifies or deletes that row depending on it.
        /// </summary>
        int fat_id_d = 0;

        /// <summary>
        /// Only paidamt and disamt are visible and editable. In the hidden columns, prPaidamt and
        /// prDisamt hold the amounts last written to storage (memberValSbt computes deltas from
        /// them and BtnNo_Click restores from them). The id columns hold the SBT, party, CHQ and
        /// FAT record ids, where a null id means that record was never saved for the row.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("billno", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billamt", "Bill Amt");
            gridMain.Columns.Add("balamt", "Balance Amt");
            gridMain.Columns.Add("paidamt", "Paid Amt");
            gridMain.Columns.Add("disamt", "Disc Amt");
            gridMain.Columns.Add("prPaidamt", "");
            gridMain.Columns.Add("prDisamt", "");
            gridMain.Columns.Add("sbt_id", "sbt_id");
            gridMain.Columns.Add("ams_id", "ams_id");
            gridMain.Columns.Add("chq_id", "chq_id");
            gridMain.Columns.Add("fat_id_c", "fat_id_c");
            gridMain.Columns.Add("fat_id_d", "fat_id_d");
            gridMain.Columns.Add("fat_id_dis_c", "fat_id_dis_c");
            gridMain.Columns.Add("fat_id_dis_d", "fat_id_dis_d");

            gridMain.Columns["billno"].Width = 100;
            gridMain.Columns["pname"].Width = 400;
            gridMain.Columns["billamt"].Width = 120;
            gridMain.Columns["balamt"].Width = 120;
            gridMain.Columns["paidamt"].Width = 120;
            gridMain.Columns["disamt"].Width = 120;

            gridMain.Columns["prPaidamt"].Visible = false;
            gridMain.Columns["prDisamt"].Visible = false;
            gridMain.Columns["ams_id"].Visible = false;
            gridMain.Columns["sbt_id"].Visible = false;
            gridMain.Columns["chq_id"].Visible = false;
            gridMain.Columns["fat_id_d"].Visible = false;
            gridMain.Columns["fat_id_c"].Visible = false;
            gridMain.Columns["fat_id_dis_d"].Visible = false;
            gridMain.Columns["fat_id_dis_c"].Visible = false;

            gridMain.Columns["billno"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["billamt"].ReadOnly = true;
            gridMain.Columns["balamt"].ReadOnly = true;

            ((DataGridViewTextBoxColumn)gridMain.Columns["paidamt"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)gridMain.Columns["disamt"]).MaxInputLength = 10;

            gridMain.Columns["billamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["paidamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["disamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Rows come only from fillGridOldChq and fillGridFresh, so the user can neither add
            // nor delete rows.
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;

            // Applied after all columns exist, so the shared styling reaches every column.
            GstBilling.GridClass.clsGridDesign.GridDesign_Purchase(gridMain, false);
        }
        
            
        /// <summary>
        /// True in new-entry mode and false once an existing reference is loaded from the "?" list.
        /// fillGrid, bank selection, txtBank_Validating and recDt_Validating all branch on it, and
        /// clearTxt and btnRefresh_Click set it back to true.
        /// </summary>
        bool IsSave = true;
        public fmPaymentRecivedThroughRtgs()
        {
            InitializeComponent();
            this.ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(this.ucHeader);
            this.ucHeader.LblTitle.Text = "Payment Recived Through RTGS/NEFT";

            // With more than one firm, the header stays disabled until a firm is picked.
            // ucFirmList_VisibleChanged re-enables it and takes BNAME_ID when the picker hides.
            if (GstBilling.AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlHead.Enabled = false;
                this.ucFirmList = new ucFirmSelectSingle();
                // Overlays are centred on the form. For example, a 400-pixel-wide panel on this
                // 1016-pixel, borderless form gets x = (1016 - 400) / 2 = 308.
                this.ucFirmList.Location = new Point((this.Width - this.ucFirmList.Width) / 2, (this.Height - this.ucFirmList.Height) / 2);
                this.Controls.Add(this.ucFirmList);
                this.ucFirmList.Show();
                this.ucFirmList.BringToFront();
                this.ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                BNAME_ID = GstBilling.AppClass.clsStaticMember.getFirmIdSingleCompany();
            }

            // Asks whether to remove a saved payment. gridMain_CellEndEdit shows it when Paid is
            // set to zero on a row that already has a cheque row.
            this.ucDeletePnl = new UserCustomControl.ucDeleteConfirm();
            this.ucDeletePnl.Location = new Point((this.Width - this.ucDeletePnl.Width) / 2, (this.Height - this.ucDeletePnl.Height) / 2);
            this.Controls.Add(this.ucDeletePnl);
            this.ucDeletePnl.Hide();
            this.ucDeletePnl.BtnYes.Click += new EventHandler(BtnYes_Click);
            this.ucDeletePnl.BtnNo.Click += new EventHandler(BtnNo_Click);
            this.ucDeletePnl.VisibleChanged += new EventHandler(ucDeletePnl_VisibleChanged);

            // Asks whether to abandon the current entry. gridMain_KeyDown shows it on Escape.
            this.pnlEsceEnterMode = new UcCommon.ucEscapeFromEnterModePnl();
            this.pnlEsceEnterMode.Location = new Point((this.Width - this.pnlEsceEnterMode.Width) / 2, (this.Height - this.pnlEsceEnterMode.Height) / 2);
            this.Controls.Add(this.pnlEsceEnterMode);
            this.pnlEsceEnterMode.Hide();
            this.pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += new EventHandler(BtnNoEscpeFromEntering_Click);
            this.pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += new EventHandler(BtnYesEscpeFromEntering_Click);

            // Party picker, filled with debtor accounts as txtParty is typed into.
            this.pnlPartyList = new UserCustomControl.ucPartyListSimple();
            this.pnlPartyList.Location = new Point((this.Width - this.pnlPartyList.Width) / 2, (this.Height - this.pnlPartyList.Height) / 2);
            this.Controls.Add(this.pnlPartyList);
            this.pnlPartyList.ctr = txtParty;
            this.pnlPartyList.Hide();
            this.pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            // Bank picker, filled with general accounts as txtBank is typed into.
            this.pnlBankList = new UserCustomControl.ucPartyListSimple();
            this.pnlBankList.Location = new Point((this.Width - this.pnlBankList.Width) / 2, (this.Height - this.pnlBankList.Height) / 2);
            this.Controls.Add(this.pnlBankList);
            this.pnlBankList.ctr = txtBank;
            this.pnlBankList.Hide();
            this.pnlBankList.onItemSelect += new EventHandler(pnlBankList_onItemSelect);
        }
        /// <summary>
        /// Loads the chosen party into objAms and the text box, then fills the grid at once.
        /// fillGridOldChq filters by bank, date and reference number, so these must already be set;
        /// txtParty_Enter insists on the bank first.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtParty.Text = objAms.A_NAME + "," + objAms.A_ADR;
            fillGrid();
        }

        /// <summary>
        /// Order matters here: stored entries are added first, so fillGridFresh's
        /// IsBillAlreadyExitsInGrid check skips those bills instead of listing them twice.
        /// </summary>
        void fillGrid()
        {
            fillGridOldChq();
            fillGridFresh();
            if (this.gridMain.Rows.Count > 0)
            {
                if (IsSave == true)
                {
                    // New entry: the header is locked and editing moves to the grid.
                    pnlHead.Enable(false);
                    total();
                    gridMain.Enable(true);
                    gridMain.Focus();
                }
                else
                {
                    // Modify mode: the grid starts disabled and focus goes to the date, so the
                    // date and bank can be changed first. Ref no and party are locked for a loaded
                    // entry.
                    gridMain.ClearSelection();
                    gridMain.Enable(false);
                    recDt.Focus();
                    total();

                    txtRefNo.Enabled = false;
                    txtParty.Enabled = false;
                }
            }
            else
            {
                // Neither stored entries nor pending bills exist, so the user must pick another
                // party.
                this.ShowMessage("No Pending Bill Found. Of Given Party.");
                txtParty.Focus();
            }
        }
        /// <summary>
        /// In new-entry mode, picking a bank just moves on to the party. In modify mode it unlocks
        /// the grid. If the bank differs from BANK_ID_MOD, it rewrites the bank id on every cheque
        /// row of REF_NO_MOD and moves the bank debit FAT row (fat_id_d) to the new account.
        /// Updating BANK_ID_MOD afterwards means picking the same bank again writes nothing.
        /// </summary>
        void pnlBankList_onItemSelect(object sender, EventArgs e)
        {
            objBank.ID = pnlBankList.objAms.ID;
            objBank.GetAMSDetailByID();

            txtBank.Text = objBank.A_NAME + "," + objBank.A_ADR;

            if (IsSave == true)
            {
                txtParty.Focus();
            }
            else
            {
                pnlHead.Enable(false);
                this.gridMain.Enable(true);
                this.gridMain.Focus();
                if (objBank.ID != BANK_ID_MOD)
                {
                    objChq.F_BCODE = objBank.ID;
                    objChq.F_CHQNO = REF_NO_MOD;
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
                    objChq.updateBankIdRtgs();

                    // fat_id_d is filled by fillGridOldChq from the credit rows' F_CONTROL. A
                    // value of 0 means no bank debit row was located, so only the cheque rows were
                    // updated.
                    if (this.fat_id_d != 0)
                    {
                        objFat.ID = fat_id_d;
                        objFat.GetFATDetailByID();
                        objFat.A_CODE = objBank.ID;
                        objFat.ModifyFAT();
                    }
                    else
                    {
                        this.ShowMessage("Bank Id Not Found...");
                    }
                    BANK_ID_MOD = objBank.ID;
                }

            }

        }
        /// <summary>
        /// Abandons the entry on screen. clearTxt only resets the form, so amounts already written
        /// by earlier cell edits stay stored.
        /// </summary>
        void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            clearTxt();
        }
        /// <summary>
        /// Back to the grid if it has rows, otherwise back to the header to start over.
        /// </summary>
        void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                pnlEsceEnterMode.Hide();
                gridMain.Focus();
            }
            else
            {
                pnlHead.Enable(true);
                txtRefNo.Focus();
            }
        }

        /// <summary>
        /// While the confirm panel is up, the header and grid are disabled, so the current row
        /// cannot change before Yes or No acts on CurrentRow.
        /// </summary>
        void ucDeletePnl_VisibleChanged(object sender, EventArgs e)
        {
            if (ucDeletePnl.Visible == true)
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
        /// <summary>
        /// Cancels the removal: puts back the last saved amounts from the hidden columns and locks
        /// the row again.
        /// </summary>
        void BtnNo_Click(object sender, EventArgs e)
        {
            this.gridMain.CurrentRow.Cells["paidamt"].Value = this.gridMain.CurrentRow.Cells["prPaidamt"].Value;
            this.gridMain.CurrentRow.Cells["disamt"].Value = this.gridMain.CurrentRow.Cells["prDisamt"].Value;
            gridMain.Focus();
            this.gridMain.CurrentCell = this.gridMain.CurrentRow.Cells["billno"];
            this.gridMain.CurrentRow.ReadOnly = true;
            this.ucDeletePnl.Hide();
        }

        /// <summary>
        /// Removes the payment on the current row, whose Paid value is already zero. Discount is
        /// forced to 0 and total() runs first, because memberValFatPaidAmt takes the bank debit
        /// amount from lblTotPaidAmt. The calls then delete the cheque row, reverse the bill's paid
        /// total, rewrite the bank debit with the new total, drop this row's party credit, and drop
        /// the discount pair. For example, with prPaidamt 500 and prDisamt 20, memberValSbt applies
        /// -500 and then -20 to the bill.
        /// </summary>
        void BtnYes_Click(object sender, EventArgs e)
        {
            if (this.txtRefNo.Text.Trim() == "")
            {
                this.ShowMessage("Please Enter Ref. No.");
                return;
            }
            if (this.txtBank.Text.Trim() == "")
            {
                this.ShowMessage("Please Enter Bank.");
                return;
            }
            if (this.txtParty.Text.Trim() == "")
            {
                this.ShowMessage("Please Enter Party/Ladger.");
                return;
            }
            if (objBank.ID == 0)
            {
                this.ShowMessage("Please Enter Bank.");
                return;
            }
            if (objAms.ID == 0)
            {
                this.ShowMessage("Please Enter Party/Ladger.");
                return;
            }

            var ROW = this.gridMain.CurrentRow;

            ROW.Cells["disamt"].Value = "0.00";
            total();

            deleCheqRow();
            memberValSbt();
            memberValChq();
            memberValFatPaidAmt();
            memberValFatDiscount();

            // Resets the baselines and ids so the row looks unsaved. A later edit then creates new
            // records and computes its delta from zero.
            ROW.Cells["prPaidamt"].Value = "0";
            ROW.Cells["prDisamt"].Value = "0";
            ROW.Cells["chq_id"].Value = null;
            ROW.Cells["fat_id_c"].Value = null;
            ROW.Cells["fat_id_d"].Value = null;

            ROW.Cells["fat_id_dis_c"].Value = null;
            ROW.Cells["fat_id_dis_d"].Value = null;

            this.ucDeletePnl.Hide();

            if (gridMain.Rows.Count == 0)
            {
                clearTxt();
            }
        }

        /// <summary>
        /// When the firm picker closes, the chosen firm's name is added to the title and its id
        /// becomes BNAME_ID for every later query.
        /// </summary>
        void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (this.ucFirmList.Visible == false)
            {
                this.ucHeader.LblTitle.Text = this.ucHeader.LblTitle.Text + " (" + this.ucFirmList.FIRM_NAME + ")";
                pnlHead.Enabled = true;
                gridMain.Enabled = true;
                txtRefNo.Focus();

                this.BNAME_ID = this.ucFirmList.BNAME_ID;
            }
            else
            {
                pnlHead.Enabled = false;
            }
        }
        /// <summary>
        /// Tab on a locked row of the focused grid opens that row for editing. It jumps to paidamt
        /// (column lookup by name ignores case), unlocks the row and starts editing. When the row
        /// has no party credit FAT row yet, Paid is prefilled with the balance; for example, an
        /// unpaid bill with balance 1250.00 shows 1250.00. Returning true consumes the Tab. For Tab
        /// in any other case, false is returned without calling the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (this.gridMain.CurrentRow != null && this.gridMain.Focused && this.gridMain.CurrentRow.ReadOnly == true)
                {
                    gridMain.CurrentCell = gridMain.CurrentRow.Cells["paidAmt"];
                    if (this.gridMain.CurrentRow.Cells["fat_id_c"].Value == null)
                    {
                        this.gridMain.CurrentRow.Cells["paidamt"].Value = this.gridMain.CurrentRow.Cells["balamt"].Value;
                    }
                    this.gridMain.CurrentRow.ReadOnly = false;
                    this.gridMain.CurrentCell.ReadOnly = false;
                    gridMain.BeginEdit(true);
                    return true;
                }
                else
                    return false;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// The data objects are created here, before anything that queries with them. The grid
        /// stays disabled until a party is chosen, and the reference box gets the next free number.
        /// </summary>
        private void fmCashPaidToSupplier_Load(object sender, EventArgs e)
        {
            lblTotPaidAmtAuto.Hide();
            txtTotPaidAmt.Hide();
            listRtgs.Hide();

            objAms = new DbClass.AMS();
            objChq = new CHQ();
            objSbt = new SBT();
            objFat = new FAT();
            objBank = new DbClass.AMS();
            
            this.gridColumn();
            
            gridMain.Enable(false);

            txtRefNo.Focus();
            questionListColumn();
            setNextRefNo();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// DataGridView reuses its editing TextBox across cells, so each handler is removed before
        /// it is added. This keeps one subscription per control no matter how many edits start.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            System.Windows.Forms.TextBox tb = e.Control as System.Windows.Forms.TextBox;
            if (tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);

                tb.KeyDown -= new KeyEventHandler(txtBox_KeyDown);
                tb.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            }
        }
        void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Only the two amount columns get the decimal key filter; other columns are read-only
        /// anyway.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string columnName = gridMain.CurrentCell.OwningColumn.Name;
            if (columnName == "paidamt" || columnName == "disamt")
            {
                GstBilling.GridClass.clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }
        /// <summary>
        /// Escape outside edit mode asks whether to leave the entry. No gets focus, so pressing
        /// Enter keeps the user in the grid.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this.gridMain.CurrentCell != null && gridMain.CurrentCell.IsInEditMode == false)
            {
                pnlEsceEnterMode.Enable(true);
                pnlEsceEnterMode.Show();
                pnlEsceEnterMode.BringToFront();
                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
            }
        }
        /// <summary>
        /// Loads cheque rows already stored for the current reference, party, bank and date. Each
        /// becomes a locked row whose saved amounts are copied into prPaidamt/prDisamt, along with
        /// the ids of its CHQ row and FAT rows. txtRefNo is overwritten with each row's stored
        /// F_CHQNO.
        /// </summary>
        private void fillGridOldChq()
        {
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.BNAME_ID = BNAME_ID;
            objChq.F_BCODE = objBank.ID;
            objChq.AMS_ID = this.objAms.ID;
            objChq.DATE = recDt.Value.Date;
            objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
            objChq.F_CHQNO = txtRefNo.Text;
            DataTable dt = objChq.GetAllRtgsEntryByPartyBankDate();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    this.gridMain.Rows.Add();
                    DataGridViewRow row = this.gridMain.Rows[this.gridMain.Rows.Count - 1];

                    this.txtRefNo.Text = dr["F_CHQNO"].ToString();
                    row.Cells["billno"].Value = dr["BILL_NO"];
                    row.Cells["pname"].Value = dr["PNAME"];
                    row.Cells["billamt"].Value = dr["BIL_TOT_AM"];

                    objSbt.ID = Convert.ToInt32(dr["SBT_ID"]);
                    objSbt.GetSBTDetailByID();

                    // Shows the balance as it was before this entry. memberValSbt adds both paid
                    // and discount to F_PDAMT, so both are added back. Example: bill 1000, earlier
                    // payments 380, this entry paid 300 with discount 20, so F_PDAMT is 700 and
                    // the balance is 1000 - 700 + 300 + 20 = 620.
                    gridMain.Rows[i].Cells["balAmt"].Value = objSbt.BIL_TOT_AM - objSbt.F_PDAMT + Convert.ToDecimal(dr["AMOUNT"]) + Convert.ToDecimal(dr["F_DISC"]);

                    row.Cells["paidamt"].Value = dr["AMOUNT"];
                    row.Cells["disamt"].Value = dr["F_DISC"];
                    row.Cells["prpaidamt"].Value = dr["AMOUNT"];
                    row.Cells["prdisamt"].Value = dr["F_DISC"];
                    row.Cells["sbt_id"].Value = dr["SBT_ID"];
                    row.Cells["ams_id"].Value = dr["AMS_ID"];
                    row.Cells["chq_id"].Value = dr["ID"];
                    row.ReadOnly = true;

                    // The party credit row is found by bill number, paid reference kind, party,
                    // entry type, side 'C' and the reference number as GID.
                    row.Cells["fat_id_c"].Value = getFatIdNotBank(dr["BILL_NO"].ToString(), clsFatStaticMember.REF_NO_RTGS_PAID, this.objAms.ID, clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK, 'C',dr["F_CHQNO"].ToString());

                    objFat.ID = Convert.ToInt32(row.Cells["fat_id_c"].Value);
                    objFat.GetFATDetailByID();
                    // The credit row's F_CONTROL is the bank debit row's id. Each row overwrites
                    // fat_id_d, so it ends with the last row's value.
                    row.Cells["fat_id_d"].Value = objFat.F_CONTROL;
                    fat_id_d = (int)objFat.F_CONTROL;

                    //DISCOUNT
                    if (Convert.ToDecimal(dr["F_DISC"]) > 0)
                    {
                        // The discount pair is looked up only when a discount was stored.
                        // Otherwise both ids stay null, and a later discount edit saves a new
                        // pair.
                        row.Cells["fat_id_dis_c"].Value = this.getFatIdNotBank(dr["BILL_NO"].ToString(), clsFatStaticMember.REF_NO_RTGS_DISCOUNT, this.objAms.ID, clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT, 'C',dr["F_CHQNO"].ToString());
                        row.Cells["fat_id_dis_d"].Value = this.getFatIdNotBank(dr["BILL_NO"].ToString(), clsFatStaticMember.REF_NO_RTGS_DISCOUNT, clsAmsStaticMember.Sales_Discount_Ac, clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT, 'D',dr["F_CHQNO"].ToString());
                    }
                }
                gridMain.PerformLayout();
            }
        }
        /// <summary>
        /// Loads lookup fields into the shared objFat, calls getIdFromFatRtgs and returns the
        /// resulting objFat.ID. The lookup fields remain set on objFat afterwards.
        /// </summary>
        private int getFatIdNotBank(string F_BILLNO, string REF_NO, int A_CODE, string ENTRY, char DBT_CDT, string GID)
        {
            objFat.M_ID = AppClass.clsStaticMember.M_ID;
            objFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(BNAME_ID);
            objFat.F_BILLNO = F_BILLNO;
            objFat.REF_NO = REF_NO;
            objFat.A_CODE = A_CODE;
            objFat.ENTRY = ENTRY;
            objFat.DBT_CDT = DBT_CDT;
            objFat.GID = GID;
            objFat.getIdFromFatRtgs();
            return objFat.ID;
        }
        /// <summary>
        /// Adds the party's pending bills with their current balance (BAL), skipping any bill
        /// already listed from a stored entry. These rows have no CHQ or FAT ids and empty hidden
        /// amounts, which Convert.ToDecimal reads as 0.
        /// </summary>
        private void fillGridFresh()
        {
            objSbt.M_ID = AppClass.clsStaticMember.M_ID;
            objSbt.BNAME_ID = BNAME_ID;
            objSbt.AMS_ID = objAms.ID;

            DataTable dt = objSbt.getPendingBillList_WithPartyName();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];

                    if (this.IsBillAlreadyExitsInGrid(dr["BILL_NO"].ToString()) == false)
                    {
                        this.gridMain.Rows.Add();
                        DataGridViewRow row = this.gridMain.Rows[this.gridMain.Rows.Count - 1];

                        row.Cells["billno"].Value = dr["BILL_NO"];
                        row.Cells["pname"].Value = dr["PNAME"];
                        row.Cells["billamt"].Value = dr["BIL_TOT_AM"];
                        row.Cells["balamt"].Value = dr["BAL"];
                        row.Cells["ams_id"].Value = dr["AMS_ID"];
                        row.Cells["sbt_id"].Value = dr["ID"];

                        row.ReadOnly = true;
                    }

                }
                gridMain.PerformLayout();
            }
        }
        /// <summary>
        /// Linear scan comparing bill number text. It relies on every row having billno set, which
        /// both fill methods do.
        /// </summary>
        private bool IsBillAlreadyExitsInGrid(string billNo)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                if (this.gridMain.Rows[i].Cells["billno"].Value.ToString() == billNo)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns to new-entry mode with an empty grid and zero totals, today's date and the next
        /// reference number. Resetting fat_id_d makes the next payment save a new bank debit row.
        /// No stored record is touched.
        /// </summary>
        private void clearTxt()
        {
            IsSave = true;
            pnlHead.Enable(true);
            txtRefNo.Focus();

            this.txtRefNo.Clear();
            this.txtBank.Clear();
            this.txtParty.Clear();

            clsDate.setCurrentMasked(recDt);
            objAms.ID = 0;
            objBank.ID = 0;
            
            this.gridMain.Rows.Clear();
            this.lblTotDiscountAmt.Text = "0.00";
            this.lblTotPaidAmt.Text = "0.00";

            fat_id_d = 0;

            pnlEsceEnterMode.Hide();
            pnlPartyList.Hide();
            pnlBankList.Hide();

            setNextRefNo();
        }
        /// <summary>
        /// Proposes the next reference number from getMaxRefNo for RTGS entries.
        /// </summary>
        private void setNextRefNo()
        {
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
            txtRefNo.Text = objChq.getMaxRefNo().ToString();
        }
        /// <summary>
        /// Deletes the current row's cheque row when it has one; the chq_id cell itself is left for
        /// the caller to clear.
        /// </summary>
        private void deleCheqRow()
        {
            if (gridMain.CurrentRow.Cells["chq_id"].Value != null)
            {
                objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                objChq.DeleteCHQ();
            }
        }
        /// <summary>
        /// Moves the bill's stored paid total by the change since the last save. Paid and discount
        /// each count toward F_PDAMT, and each change is sent as its own delta in a separate
        /// ModifySbtPaidAmt call. Example: prPaidamt 300 changed to 500 sends 200, and prDisamt 0
        /// changed to 25 sends 25. A fresh row's empty baselines read as 0, so its first save sends
        /// the full amounts.
        /// </summary>
        private void memberValSbt()
        {
            if (gridMain.CurrentRow.Cells["sbt_id"].Value != null)
            {
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);

                decimal newPaidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                decimal oldPaidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["prPaidamt"].Value);
                decimal oldDisAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["prDisamt"].Value);

                if (newPaidAmt != oldPaidAmt)
                {
                    objSbt.F_PDAMT = -oldPaidAmt + newPaidAmt;
                    objSbt.ModifySbtPaidAmt();
                }

                decimal newDisAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                if (newDisAmt != oldDisAmt)
                {
                    objSbt.F_PDAMT = -oldDisAmt + newDisAmt;
                    objSbt.ModifySbtPaidAmt();
                }
            }
        }
        /// <summary>
        /// Keeps one credit CHQ row per bill under this reference, dated from recDt and carrying
        /// the bank id, the discount and the paid amount. A positive amount saves a new row
        /// (storing the returned id in chq_id) or modifies the existing one. A zero or negative
        /// amount deletes the row.
        /// </summary>
        private void memberValChq()
        {
            if (gridMain.CurrentRow.Cells["paidamt"].Value != null)
            {
                decimal PD_AMT = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                if (PD_AMT > 0)
                {
                    objChq.AMS_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.BNAME_ID = BNAME_ID;
                    objChq.DATE = recDt.Value.Date;
                    objChq.SBT_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                    objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
                    objChq.DBT_CDT = 'C';
                    objChq.F_CHQNO = txtRefNo.Text;
                    objChq.PARTICULAR = "";
                    objChq.F_BANK = "";
                    objChq.F_CHQDT = recDt.Value.Date;
                    objChq.F_BCODE = objBank.ID;
                    objChq.F_BDATE = recDt.Value.Date;
                    objChq.F_DISC = gridMain.CurrentRow.Cells["disamt"].Value == null ? 0 : Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                    objChq.AMOUNT = PD_AMT;
                    objChq.REF_NO = "";
                    objChq.F_CONTROL = 0;

                    if (gridMain.CurrentRow.Cells["chq_id"].Value == null)
                    {
                        gridMain.CurrentRow.Cells["chq_id"].Value = objChq.SaveCHQ();
                    }
                    else
                    {
                        objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                        objChq.ModifyCHQ();
                    }
                }
                else
                {
                    objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                    objChq.DeleteCHQ();
                }
            }
        }
        /// <summary>
        /// Keeps the discount as a FAT pair under the reference number: a party credit of +disc and
        /// a Sales_Discount_Ac debit of -disc, both tied to the bill and to fat_id_d through
        /// F_CONTROL. It runs after memberValFatPaidAmt, so fat_id_d already holds the current bank
        /// debit id. Example: a discount of 25 gives +25 on the party and -25 on the discount
        /// account.
        /// </summary>
        private void memberValFatDiscount()
        {
            if (gridMain.CurrentRow.Cells["billno"].Value != null)
            {
                objFat.F_DATE = recDt.Value.Date;
                objFat.V_NO = objAms.ID;
                objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);

                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                objSbt.GetSBTDetailByID();

                // The bill's own date, taken from its SBT record, goes into F_BDATE and into the
                // particular text.
                objFat.F_BDATE = objSbt.F_DATE.Date;;
                objFat.F_BILLNO = gridMain.CurrentRow.Cells["billno"].Value.ToString();
                objFat.F_CONTROL = fat_id_d;
                objFat.REF_NO = clsFatStaticMember.REF_NO_RTGS_DISCOUNT;
                objFat.PARTICULAR = "Discount Allowed on Invoice No. " + gridMain.CurrentRow.Cells["billno"].Value.ToString() + " Dated:" + objSbt.F_DATE.ToString("dd/MM/yyyy");
                objFat.GID = txtRefNo.Text;

                decimal F_AMT = 0;
                if (this.gridMain.CurrentRow.Cells["disamt"].Value != null)
                {

                    F_AMT = Convert.ToDecimal(this.gridMain.CurrentRow.Cells["disamt"].Value);

                    //SAVE
                    if (F_AMT > 0)
                    {
                        objFat.DBT_CDT = 'C';
                        objFat.A_CODE = objAms.ID;
                        objFat.AMOUNT = F_AMT;
                        // Both rows are created together when no pair exists yet; otherwise the
                        // stored pair ids are modified with the same amounts.
                        if (this.gridMain.CurrentRow.Cells["fat_id_dis_c"].Value == null)
                        {
                            this.gridMain.CurrentRow.Cells["fat_id_dis_c"].Value = objFat.SaveFAT();

                            objFat.DBT_CDT = 'D';
                            objFat.A_CODE = clsAmsStaticMember.Sales_Discount_Ac;
                            objFat.AMOUNT = -F_AMT;
                            this.gridMain.CurrentRow.Cells["fat_id_dis_d"].Value = objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_dis_c"].Value);
                            objFat.ModifyFAT();


                            objFat.DBT_CDT = 'D';
                            objFat.A_CODE = clsAmsStaticMember.Sales_Discount_Ac;
                            objFat.AMOUNT = -F_AMT;
                            objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_dis_d"].Value);
                            objFat.ModifyFAT();
                        }
                    }

                    //DELETE
                    else
                    {
                        // A discount of zero removes both rows of an existing pair and clears
                        // their ids, so a later discount starts a new pair.
                        if (this.gridMain.CurrentRow.Cells["fat_id_dis_c"].Value != null)
                        {
                            objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_dis_c"].Value);
                            objFat.DeleteFAT();
                            this.gridMain.CurrentRow.Cells["fat_id_dis_c"].Value = null;

                            objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_dis_d"].Value);
                            objFat.DeleteFAT();
                            this.gridMain.CurrentRow.Cells["fat_id_dis_d"].Value = null;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Writes two kinds of FAT rows. The first is the bank debit for the whole reference,
        /// carrying the total from lblTotPaidAmt as a negative amount. Its particular lists the
        /// bill number of every CHQ row under this reference, so it must run after memberValChq to
        /// include the current bill. Example: two bills paid 1000 and 500 give one bank row of
        /// -1500 with both bill numbers in its text.
        /// </summary>
        private void memberValFatPaidAmt()
        {
            if (gridMain.CurrentRow.Cells["billno"].Value != null)
            {
                decimal F_AMT = 0;

                string particular = "RTGS Against Bill No. ";
                objChq.M_ID = AppClass.clsStaticMember.M_ID;
                objChq.F_CHQNO = this.txtRefNo.Text;
                objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
                DataTable dt = objChq.getAllChqByRefNo();
                if ( dt.Rows.Count > 0)
                {

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        objSbt.ID = Convert.ToInt32(dt.Rows[i]["SBT_ID"]);
                        objSbt.GetSBTDetailByID();
                        particular = particular + " " + objSbt.BILL_NO;
                    }                   
                }

                // The bank row is not tied to any bill, so its bill date, bill number and control
                // id are null.
                objFat.F_DATE = recDt.Value.Date;
                objFat.V_NO = objAms.ID;
                objFat.ENTRY = clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                objFat.F_BDATE = null;
                objFat.F_BILLNO = null;
                objFat.F_CONTROL = null;

                objFat.REF_NO = clsFatStaticMember.REF_NO_RTGS_PAID;
                objFat.PARTICULAR = particular;

                objFat.DBT_CDT = 'D';
                objFat.A_CODE = objBank.ID;
                decimal BankAmt = Convert.ToDecimal(this.lblTotPaidAmt.Text);
                objFat.AMOUNT = -BankAmt;
                objFat.GID = txtRefNo.Text;
                // A positive total saves the bank row the first time and modifies it afterwards. A
                // total of zero deletes it and resets fat_id_d.
                if (BankAmt > 0)
                {
                    if (fat_id_d == 0)
                    {
                        fat_id_d = objFat.SaveFAT();
                    }
                    else
                    {
                        objFat.ID = fat_id_d;
                        objFat.ModifyFAT();
                    }
                }
                else
                {
                    if (fat_id_d != 0)
                    {
                        objFat.ID = fat_id_d;
                        objFat.DeleteFAT();
                        fat_id_d = 0;
                    }
                }

                // Second part: the party credit for the current bill, linked to the bank row by
                // F_CONTROL. A positive Paid saves or modifies it through fat_id_c; zero or empty
                // deletes it.
                objFat.F_DATE = recDt.Value.Date;
                objFat.V_NO = objAms.ID;
                objFat.ENTRY = clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                // objSbt is reloaded for the current bill because the loop above left it on the
                // last CHQ row's bill.
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                objSbt.GetSBTDetailByID();
                objFat.F_BDATE = objSbt.F_DATE.Date;;
                objFat.F_BILLNO = gridMain.CurrentRow.Cells["billno"].Value.ToString();;
                objFat.F_CONTROL = fat_id_d;

                objFat.REF_NO = clsFatStaticMember.REF_NO_RTGS_PAID;
                objFat.PARTICULAR =  "RTGS Against Bill No." + gridMain.CurrentRow.Cells["billno"].Value.ToString() + " Dated:" + objSbt.F_DATE.ToString("dd/MM/yyyy");               
                objFat.GID = txtRefNo.Text;
                
                if (this.gridMain.CurrentRow.Cells["paidamt"].Value != null)
                {
                    F_AMT = Convert.ToDecimal(this.gridMain.CurrentRow.Cells["paidamt"].Value);

                    //SAVE
                    if (F_AMT > 0)
                    {
                        objFat.DBT_CDT = 'C';
                        objFat.A_CODE = objAms.ID;
                        objFat.AMOUNT = F_AMT;
                        if (this.gridMain.CurrentRow.Cells["fat_id_c"].Value == null)
                        {
                            this.gridMain.CurrentRow.Cells["fat_id_c"].Value = objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_c"].Value);
                            objFat.ModifyFAT();
                        }
                    }
                    //DELETE
                    else
                    {
                        if (this.gridMain.CurrentRow.Cells["fat_id_c"].Value != null)
                        {
                            objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_c"].Value);
                            objFat.DeleteFAT();
                            this.gridMain.CurrentRow.Cells["fat_id_c"].Value = null;
                        }
                    }

                }
                else
                {
                    if (this.gridMain.CurrentRow.Cells["fat_id_c"].Value != null)
                    {
                        objFat.ID = Convert.ToInt32(this.gridMain.CurrentRow.Cells["fat_id_c"].Value);
                        objFat.DeleteFAT();
                        this.gridMain.CurrentRow.Cells["fat_id_c"].Value = null;
                    }
                }

            }
        }
        /// <summary>
        /// Runs after each committed cell edit. Nothing is written unless the reference number,
        /// bank and party are all filled and chosen.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.txtRefNo.Text.Trim() == "")
            {
                this.ShowMessage("Please Enter Ref. No.");
                txtRefNo.Focus();
                return;
            }
            if (this.txtBank.Text.Trim() == "")
            {
                this.ShowMessage("Please Enter Bank.");
                txtBank.Focus();
                return;
            }
            if (this.txtParty.Text.Trim() == "")
            {
                this.ShowMessage("Please Enter Party/Ladger.");
                txtParty.Focus();
                return;
            }
            if (objBank.ID == 0)
            {
                this.ShowMessage("Please Enter Bank.");
                txtBank.Focus();
                return;
            }
            if (objAms.ID == 0)
            {
                this.ShowMessage("Please Enter Party/Ladger.");
                txtParty.Focus();
                return;
            }
                      
            // Marks the edited cell with the end-edit colours, so changed cells stay visible.
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            string columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "paidamt" || columnName == "disamt")
            {
                // Zero Paid on a row that has a cheque row asks for confirmation, and BtnYes_Click
                // does the removal. Zero Paid on an unsaved row writes nothing. Otherwise totals
                // are recomputed first, the four writers run in the order their dependencies need,
                // and the saved amounts become the new baseline.
                if (Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["paidamt"].Value) == 0)
                {
                    if (gridMain.Rows[e.RowIndex].Cells["chq_id"].Value != null)
                    {
                        ucDeletePnl.Show();
                    }
                }
                else
                {
                    total();
                    memberValSbt();
                    memberValChq();
                    memberValFatPaidAmt();
                    memberValFatDiscount();

                    gridMain.Rows[e.RowIndex].Cells["prPaidamt"].Value = gridMain.Rows[e.RowIndex].Cells["paidamt"].Value;
                    gridMain.Rows[e.RowIndex].Cells["prDisamt"].Value = gridMain.Rows[e.RowIndex].Cells["disamt"].Value;
                }

                // After Paid, editing continues straight into Disc on the same row.
                if (columnName == "paidamt")
                {
                    gridMain.CurrentCell = gridMain.Rows[e.RowIndex].Cells["disamt"];
                    gridMain.BeginEdit(true);
                }
            }
        }
        private void gridMain_SelectionChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Sums both columns to two decimals. lblTotPaidAmt is also the source of the bank debit
        /// amount in memberValFatPaidAmt.
        /// </summary>
        private void total()
        {
            lblTotPaidAmt.Text = GridClass.clsGridCalculation.ColumnValue(this.gridMain, "paidamt").ToString("0.00");
            lblTotDiscountAmt.Text = GridClass.clsGridCalculation.ColumnValue(this.gridMain, "disamt").ToString("0.00");
        }
        /// <summary>
        /// Editing colours; gridMain_CellEndEdit replaces them with the end-edit colours.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
        }
        /// <summary>
        /// Locked rows are selected whole, while unlocked rows switch to cell selection so single
        /// amount cells can be edited.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = gridMain.CurrentCell.OwningColumn.Name;

            if (gridMain.Rows[e.RowIndex].ReadOnly == true)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }
        /// <summary>
        /// Resets the header text, grid, bank debit id and mode. Unlike clearTxt, it leaves the
        /// party text, date and account ids as they are and does not propose a reference number.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            pnlHead.Enable(true);
            this.txtRefNo.Clear();
            this.txtBank.Clear();
            this.gridMain.Rows.Clear();
            fat_id_d = 0;
            IsSave = true;
            txtRefNo.Focus();
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
        }
        
        private void txtSheetNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape in the reference box closes the form after clearing its required flag.
        /// txtRefNo_Enter sets the flag again.
        /// </summary>
        private void txtChequeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtRefNo.IsRequired = false;
                this.Close();
            }
        }
        private void chqDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Escape in the date closes the form with validation turned off on the date control.
        /// </summary>
        private void recDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                recDt.CausesValidation = false;
                this.Close();
            }
        }
        /// <summary>
        /// Down arrow moves focus into the bank picker so the user can choose with the keyboard.
        /// </summary>
        private void txtBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlBankList.Visible == true)
                {
                    txtBank.IsRequired = false;
                    Close();
                }
                else
                {
                    pnlBankList.Hide();
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                pnlBankList.Focus();
            }
        }
        private void txtParticular_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Once bills are listed, leaving this box moves focus into the grid.
        /// </summary>
        private void txtParticular_Validating(object sender, CancelEventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                gridMain.Focus();
            }
        }
        /// <summary>
        /// Puts the caret in the reference box once the form is visible.
        /// </summary>
        private void fmChequeRealisation_Shown(object sender, EventArgs e)
        {
            txtRefNo.Focus();
        }

        /// <summary>
        /// Each change re-filters the party picker by the typed text among debtor accounts.
        /// Clearing the text hides the picker.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtParty.Text, PARTY_TYPE.ALL_DEBTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }
        /// <summary>
        /// Leaving the box while the picker is open moves focus into the picker instead of on to
        /// the next field.
        /// </summary>
        private void txtParty_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible == true)
            {
                pnlPartyList.Focus();
            }
        }
        /// <summary>
        /// Bank choices come from general accounts and are filtered by the typed text.
        /// </summary>
        private void txtBank_TextChanged(object sender, EventArgs e)
        {
            if (txtBank.Text.Trim() != "")
            {
                pnlBankList.fillList(txtBank.Text, PARTY_TYPE.ALL_GENRAL);
            }
            else
            {
                pnlBankList.Hide();
            }
        }
        /// <summary>
        /// In modify mode, finishing with the bank unlocks the grid for further editing.
        /// </summary>
        private void txtBank_Validating(object sender, CancelEventArgs e)
        {
            if (this.pnlBankList.Visible == true)
            {
                pnlBankList.Focus();
            }
            else
            {
                if (IsSave == false)
                {
                    gridMain.Enable(true);
                    gridMain.Focus();
                }
            }
        }
        /// <summary>
        /// Escape first closes the picker if it is open; a second Escape closes the form.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible == true)
                {
                    pnlPartyList.Hide();
                }
                else
                {
                    txtParty.IsRequired = false;
                    this.Close();
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Reads EditedFormattedValue because the typed text is not yet committed to the cell. Paid
        /// above the balance, or Paid plus Disc above it when Disc is positive, asks for
        /// confirmation with No as the default. Answering No cancels, which keeps the editor open.
        /// Example: balance 1000, paid 900, disc 150 gives 1050 and triggers the prompt.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "paidamt" || columnName == "disamt")
            {
                if (gridMain.IsCurrentCellInEditMode)
                {
                    decimal billAmt = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["balamt"].EditedFormattedValue);
                    decimal paidAmt = string.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue);
                    if (columnName == "paidamt")
                    {
                        if (paidAmt > billAmt)
                        {
                            DialogResult result = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        decimal disAmt = string.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue);
                        if (paidAmt + disAmt > billAmt && disAmt > 0)
                        {
                            DialogResult result = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
            }
        }
        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
           
        }
        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void gridMain_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
           
        }
        private void gridMain_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
           
        }
        /// <summary>
        /// Every row locks again when the user leaves it, so Tab through ProcessCmdKey is needed to
        /// edit it again.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].ReadOnly = true;
        }
        /// <summary>
        /// KeyPreview is set, so the form sees keys first. The first Escape in the grid opens the
        /// escape panel, and an Escape while that panel is visible closes the form.
        /// </summary>
        private void fmPaymentRecivedThroughRtgs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this.pnlEsceEnterMode.Visible == true)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Restores the required flag that txtChequeNo_KeyDown clears before closing.
        /// </summary>
        private void txtRefNo_Enter(object sender, EventArgs e)
        {
            txtRefNo.IsRequired = true;
        }

        /// <summary>
        /// The header texts match the DataTable column names that fillQuestionList reads.
        /// </summary>
        private void questionListColumn()
        {
            this.listRtgs.Columns.Add("Date", 120);
            this.listRtgs.Columns.Add("Ref.No.", 160);
            this.listRtgs.Columns.Add("Party Name", 320);
            this.listRtgs.Columns.Add("Bank Name", 270);
            this.listRtgs.Columns.Add("Amount", 120, HorizontalAlignment.Right);

            this.listRtgs.GridLines = true;
        }
        /// <summary>
        /// Lists existing RTGS entries for the firm over the grid area, with focus on the list and
        /// the first item selected. With no entries, a message is shown and focus goes back to the
        /// reference box.
        /// </summary>
        private void fillQuestionList()
        {
            objChq.BNAME_ID = BNAME_ID;
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
            DataTable dt = objChq.selectAllRtgsQuestionMark();
            if (dt.Rows.Count > 0)
            {
                listRtgs.Items.Clear();

                //Add row in list view
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ListViewItem item = new ListViewItem(dr["Date"].ToString());
                    item.SubItems.Add(dr["Ref.No."].ToString());
                    item.SubItems.Add(dr["Party Name"].ToString());
                    item.SubItems.Add(dr["Bank Name"].ToString());
                    item.SubItems.Add(dr["Amount"].ToString());
                    listRtgs.Items.Add(item);
                }
                listRtgs.Show();
                listRtgs.BringToFront();
                listRtgs.Focus();
                listRtgs.Items[0].Selected = true;
            }
            else
            {
                this.ShowMessage("No Record Found...");
                txtRefNo.Focus();
            }
        }
        /// <summary>
        /// Loads the chosen entry by its reference number (second column). The first cheque row
        /// supplies the date, party and bank, and the form switches to modify mode before fillGrid.
        /// The loaded values are then kept as the baseline for later bank and date changes.
        /// </summary>
        private void onQuestionListSelect()
        {
            int index = listRtgs.FocusedItem.Index;

            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
            objChq.F_CHQNO = listRtgs.Items[index].SubItems[1].Text;
            DataTable dt = objChq.getAllChqByRefNo();
            if (dt.Rows.Count > 0)
            {
                IsSave = false;
                this.txtRefNo.Text = listRtgs.Items[index].SubItems[1].Text;
                // The stored date text is parsed with getDateFormStr_American.
                this.recDt.Value = clsDate.getDateFormStr_American(dt.Rows[0]["DATE"].ToString());
                objAms.ID = Convert.ToInt32(dt.Rows[0]["AMS_ID"]);
                objAms.GetAMSDetailByID();
                this.txtParty.Text = objAms.A_NAME + "," + objAms.A_ADR;

                objBank.ID = Convert.ToInt32(dt.Rows[0]["F_BCODE"]);
                objBank.GetAMSDetailByID();
                this.txtBank.Text = objBank.A_NAME + "," + objBank.A_ADR;
                listRtgs.Hide();
                fillGrid();
                REF_NO_MOD = txtRefNo.Text;
                AMS_ID_MOD = objAms.ID;
                BANK_ID_MOD = objBank.ID;
                REC_DT_MOD = recDt.Value.Date;
            }
            else
            {
                this.ShowMessage("Error...");
            }
        }
        private void txtRefNo_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Escape hides the list and returns to the reference box; Enter loads the focused entry.
        /// </summary>
        private void listRtgs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.listRtgs.Hide();
                this.Enable(true);
                txtRefNo.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                onQuestionListSelect();
            }
        }
        private void listRtgs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            onQuestionListSelect();
        }
        /// <summary>
        /// "?" opens the list of existing entries. Any other non-empty number is checked against
        /// stored RTGS entries, with a message and refocus on a match, but validation is not
        /// cancelled. An empty box is ignored.
        /// </summary>
        private void txtRefNo_Validating(object sender, CancelEventArgs e)
        {
            if (txtRefNo.Text.Trim() != "")
            {
                if (txtRefNo.Text == "?")
                {
                    fillQuestionList();
                }
                else
                {
                    if (IsRefNoExits())
                    {
                        this.ShowMessage("Ref.No. Already Exits, Check Using ?...");
                        txtRefNo.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Checks whether any RTGS cheque row already uses the typed reference number.
        /// </summary>
        private bool IsRefNoExits()
        {
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
            objChq.F_CHQNO = txtRefNo.Text;
            return objChq.IsRtgsRefNoExits();
        }
        /// <summary>
        /// Reference number of the loaded entry, used to address its CHQ rows when the bank or date
        /// changes. It stays empty in new-entry mode.
        /// </summary>
        string REF_NO_MOD = "";
        /// <summary>
        /// The bank must be chosen (both text and id) before the party, because choosing a party
        /// immediately runs fillGridOldChq filtered by bank. Otherwise the required flag is dropped
        /// and focus returns to the bank box.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (this.txtBank.Text.Trim() == "" || objBank.ID == 0)
            {
                this.ShowMessage("Please Enter Bank Name First.");
                this.txtParty.IsRequired = false;
                this.txtParty.BackColor = clsColor.CcEndEditBackClr;
                this.txtBank.Focus();
            }
            else
            {
                this.txtParty.IsRequired = true;
            }
        }
        /// <summary>
        /// In modify mode, a date that differs from REC_DT_MOD moves the entry's CHQ rows and its
        /// FAT rows to the new date. The old date is passed as F_ENDDT to ModifyDateRtgs, and the
        /// baseline is then updated. In new-entry mode, a date other than today asks for
        /// confirmation, and No keeps focus on the date.
        /// </summary>
        private void recDt_Validating(object sender, CancelEventArgs e)
        {
            if ( IsSave == false)
            {
                DateTime temp = this.recDt.Value;
                if (temp.Date != REC_DT_MOD.Date)
                {
                    objChq.DATE = recDt.Value.Date;
                    objChq.F_CHQDT = recDt.Value.Date;
                    objChq.F_CHQNO = REF_NO_MOD;
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.ENTRY = clsChqEntryMember.RTGS_ENTRY;
                    objChq.updateDateRtgs();

                    objFat.F_DATE = recDt.Value.Date;
                    objFat.M_ID = AppClass.clsStaticMember.M_ID;
                    objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                    objFat.ENTRY = clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                    objFat.V_NO = objAms.ID;
                    objFat.GID = txtRefNo.Text;
                    objFat.F_ENDDT = REC_DT_MOD.Date;
                    objFat.REF_NO = clsFatStaticMember.REF_NO_RTGS_PAID;
                    objFat.ModifyDateRtgs();
                    REC_DT_MOD = recDt.Value.Date;
                }
            }
            else
            {
                DateTime temp = System.DateTime.Now;
                if (temp.Date != recDt.Value.Date)
                {
                    DialogResult result1 = MessageBox.Show("System Date Not Maching, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result1 == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }
    }
}
