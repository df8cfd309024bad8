/*
 * Edits the add/less adjustment of a sale bill record and/or an estimate record, then posts
 * matching ledger entries through FAT. The caller sets IsBill, IsEstimate, the two record IDs,
 * CACR and IsSave, then calls LoadCustom, which shows the needed panels and fills them from the
 * stored SBT rows when IsSave is false. The account box drives a ucPartyListSimple list, and a
 * selection loads the account into objAms. Validating txtRemark1 (when there is no estimate) or
 * txtAmt2 runs callSaveUpdate and hides the control. callSaveUpdate rewrites each SBT row, posts
 * FAT rows by the credit or cash path, and then clearTxt resets every field and flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GstBilling.CustomControl;
using GstBilling.CustomBindControl;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;

namespace GstBilling.UserCustomControl
{
    public partial class ucSaleAddLessAmtOnBill : UserControl
    {
        /// <summary>
        /// Holds the account picked from the party list or loaded on modify. Its ID is what
        /// sbtUpdate and the FAT methods post against, and an ID of 0 means no account is chosen.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// objSbt and objFat are shared by every load and save method. Each method sets ID (or the
        /// lookup fields) and reloads before use, and clearTxt replaces all three objects after a
        /// save.
        /// </summary>
        SBT objSbt = new SBT();
        FAT objFat = new FAT();

        public ucSaleAddLessAmtOnBill()
        {
            InitializeComponent();

            // The party list is built here rather than in the designer. It sits 5 pixels below
            // txtAccount with the same width, is tied to that box through ctr, and stays hidden
            // until text is typed.
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point(txtAccount.Location.X, txtAccount.Location.Y + txtAccount.Height + 5);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtAccount;
            pnlPartyList.Hide();
            pnlPartyList.Width = txtAccount.Width;
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);
        }

        #region Property

        /// <summary>
        /// IsEstimate and IsBill choose which panels LoadCustom shows and which records
        /// callSaveUpdate writes.
        /// </summary>
        public bool IsEstimate { get; set; }
        public bool IsBill { get; set; }
        public bool IsBillAddLess { get; set; }
        /// <summary>
        /// The record IDs loaded and rewritten for the bill and the estimate.
        /// </summary>
        public int BILL_SBT_ID { get; set; }
        public int ESTIMATE_SBT_ID { get; set; }
        /// <summary>
        /// 'R' sends posting through fatSaveUpdateCreditBill and selects the journal-book entry
        /// type in deleteFat; any other value uses the cash path.
        /// </summary>
        public char CACR { get; set; }
        /// <summary>
        /// When true, LoadCustom leaves the fields empty instead of loading the stored add/less
        /// values.
        /// </summary>
        public bool IsSave { get; set; }

        #endregion

        #region User Control Event

        /// <summary>
        /// Reloads the selected account by ID so objAms holds the full record, and shows it as name
        /// and address. Focus then moves to the remark box, which fires txtAccount's Leave and
        /// Validating.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();

            txtAccount.Text = objAms.A_NAME + "," + objAms.A_ADR;

            txtRemark1.Focus();
        }

        private void ucSaleAddLessAmtOnBill_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region Custom Function

        /// <summary>
        /// Must be called after the properties are set. When S_PTV is false, the bill panel keeps
        /// only its remark row. The debit/credit combo is refilled on every call.
        /// </summary>
        internal void LoadCustom()
        {
            if (IsEstimate == false)
            {
                pnlEstimate.Hide();
            }
            else
            {
                pnlEstimate.Show();
            }

            if (IsBill == false)
            {
                pnlBill.Hide();
            }
            else
            {
                pnlBill.Show();
            }
            if (this.IsBill && clsBsetStaticMember.S_PTV == false)
            {
                lblAccount.Hide();
                txtAccount.Hide();
                lblBillAddLess.Hide();
                txtAmt1.Hide();
                lblBillCrDr.Hide();
                cmbDebitCredit.Hide();
            }

            new clsDebitCreditCombo().fillCombo(cmbDebitCredit);

            if (IsSave == false)
            {
                if (IsBill == true)
                {
                    fillControlOnModify(this.BILL_SBT_ID, true);
                }
                if (IsEstimate == true)
                {
                    fillControlOnModify(this.ESTIMATE_SBT_ID, false);
                }
            }
        }

        /// <summary>
        /// On the bill side, the account, amount and side load only when AMS_ID3 is set, and a null
        /// side falls back to 'C'. On the estimate side, only the amount depends on AMS_ID3. The
        /// remark always loads.
        /// </summary>
        private void fillControlOnModify(int SBT_ID, bool IsBill)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            if (IsBill)
            {
                if (objSbt.AMS_ID3 != null)
                {
                    objAms.ID = objSbt.AMS_ID3.Value;
                    objAms.GetAMSDetailByID();
                    txtAccount.Text = objAms.A_NAME + ", " + objAms.A_ADR;
                    txtAmt1.Text = objSbt.ADD_LESS.ToString();
                    cmbDebitCredit.SelectedValue = objSbt.DBTCDT_ADDLESS ?? 'C';

                }
                txtRemark1.Text = objSbt.F_REMARK;
            }
            else
            {
                if (objSbt.AMS_ID3 != null)
                {
                    txtAmt2.Text = objSbt.ADD_LESS.ToString();
                }
                txtRemark2.Text = objSbt.F_REMARK;
            }
        }

        /// <summary>
        /// Every change to non-blank text refills the list with general parties matching the text.
        /// Blanking the box hides the list.
        /// </summary>
        private void txtAccount_TextChanged(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtAccount.Text, EntryStaticMember.PARTY_TYPE.ALL_GENRAL);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// Down hands keyboard focus to the list for picking, and Escape closes the list without
        /// picking.
        /// </summary>
        private void txtAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// An empty amount becomes "0" so the Convert.ToDecimal calls in later steps have a number
        /// to parse.
        /// </summary>
        private void callSaveUpdate()
        {
            if (string.IsNullOrEmpty(txtAmt1.Text))
            {
                txtAmt1.Text = "0";
            }
            // sbtUpdate runs before any posting because it deletes the FAT rows linked to the
            // record and reverses the old paid amount. Bill postings happen only when S_PTV is on,
            // and estimate postings only for a nonzero amount.
            if (IsBill)
            {
                sbtUpdate(BILL_SBT_ID, true);

                if (clsBsetStaticMember.S_PTV)
                {
                    if (CACR == 'R')
                    {
                        fatSaveUpdateCreditBill(BILL_SBT_ID, true);
                    }
                    else
                    {
                        fatSaveUpdateCashBill(BILL_SBT_ID, true);
                    }
                }
            }
            if (IsEstimate)
            {
                sbtUpdate(ESTIMATE_SBT_ID, false);
                if (Convert.ToDecimal(txtAmt2.Text) != 0)
                {
                    if (CACR == 'R')
                    {
                        fatSaveUpdateCreditBill(ESTIMATE_SBT_ID, false);
                    }
                    else
                    {
                        fatSaveUpdateCashBill(ESTIMATE_SBT_ID, false);
                    }
                }
            }

            // Resets the fields, objects and flags, so the caller must set the properties again
            // before the next LoadCustom.
            clearTxt();
        }

        /// <summary>
        /// Reloads the record and removes its old postings while AMS_ID3 still names the previous
        /// account, then resetSbt undoes the old amount. Only after that are the new values
        /// written, and ModifySBT_AddLess saves them in both branches.
        /// </summary>
        private void sbtUpdate(int SBT_ID, bool IsBill)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            deleteFat(objSbt);

            resetSbt(objSbt);

            if (IsBill)
            {
                objSbt.F_REMARK = txtRemark1.Text;
                // The bill amount is stored only with a chosen account and a nonzero value.
                // Otherwise the record stays as resetSbt left it, apart from the remark.
                if (clsBsetStaticMember.S_PTV && objAms.ID != 0 && Convert.ToDecimal(txtAmt1.Text) != 0)
                {
                    objSbt.AMS_ID3 = objAms.ID;
                    objSbt.DBTCDT_ADDLESS = cmbDebitCredit.SelectedValue.ToString()[0];
                    objSbt.ADD_LESS = Convert.ToDecimal(txtAmt1.Text);

                    // Credit writes the amount as is and debit writes it negated: 50 with 'D'
                    // gives F_PDAMT -50.
                    if (objSbt.DBTCDT_ADDLESS == 'C' && objSbt.DBTCDT_ADDLESS != null)
                    {
                        objSbt.F_PDAMT = objSbt.ADD_LESS;
                    }
                    else
                    {
                        objSbt.F_PDAMT = -objSbt.ADD_LESS;
                    }
                    objSbt.ModifySbtPaidAmt();
                }
            }
            else
            {
                // The estimate always posts against the rounding-off account, and the side follows
                // the sign. For example, 25 gives 'D' and F_PDAMT -25, while -10 gives 'C' and
                // F_PDAMT -10.
                objSbt.AMS_ID3 = EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
                objSbt.F_REMARK = txtRemark2.Text;
                objSbt.ADD_LESS = Convert.ToDecimal(txtAmt2.Text);

                if (objSbt.ADD_LESS >= 0)
                {
                    objSbt.DBTCDT_ADDLESS = 'D';
                    objSbt.F_PDAMT = -objSbt.ADD_LESS;
                }
                else
                {
                    objSbt.DBTCDT_ADDLESS = 'C';
                    objSbt.F_PDAMT = objSbt.ADD_LESS;
                }
                objSbt.ModifySbtPaidAmt();
            }
            objSbt.ModifySBT_AddLess();
        }

        /// <summary>
        /// Posts two journal-book rows under the sale add/less reference, one against the record's
        /// party and one against the chosen account (or the rounding-off account for an estimate),
        /// on opposite sides. For example, a bill amount of 100 on 'D' posts the party at 'D' -100
        /// and the account at 'C' 100.
        /// </summary>
        private void fatSaveUpdateCreditBill(int SBT_ID, bool IsBill)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            objFat.F_DATE = objSbt.F_DATE;
            objFat.V_NO = objSbt.AMS_ID;  //A Code
            objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy") + " of " + clsStaticMember.getPartyName(objSbt.AMS_ID.Value);
            objFat.ENTRY = clsFatStaticMember.JOURNAL_BOOK;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;
            objFat.A_CODE = objSbt.AMS_ID;
            // Looks up an existing row from the fields just set. If the ID is 0, a row is saved
            // only for a nonzero amount; otherwise the row is deleted at zero or modified.
            objFat.getIdFromFatSaleAddLessBased();

            if (IsBill)
            {
                if (cmbDebitCredit.SelectedValue.ToString()[0] == 'D')
                {
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -Convert.ToDecimal(txtAmt1.Text);
                }
                else
                {
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = Convert.ToDecimal(txtAmt1.Text);
                }
            }
            else
            {
                objFat.DBT_CDT = 'D';
                objFat.AMOUNT = -Convert.ToDecimal(txtAmt2.Text);
            }

            if (objFat.ID == 0)
            {
                if (IsBill)
                {
                    if (Convert.ToDecimal(txtAmt1.Text) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    if (Convert.ToDecimal(txtAmt2.Text) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
            }
            else
            {
                if (objFat.AMOUNT == 0)
                {
                    objFat.DeleteFAT();
                }
                else
                {
                    objFat.ModifyFAT();
                }
            }

            // The second lookup reuses every field from the first row and changes only A_CODE.
            if (IsBill)
            {
                objFat.A_CODE = objAms.ID;
            }
            else
            {
                objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
            }
            objFat.getIdFromFatSaleAddLessBased();

            if (IsBill)
            {
                if (cmbDebitCredit.SelectedValue.ToString()[0] == 'D')
                {
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = Convert.ToDecimal(txtAmt1.Text);
                }
                else
                {
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -Convert.ToDecimal(txtAmt1.Text);
                }
            }
            else
            {
                objFat.DBT_CDT = 'C';
                objFat.AMOUNT = Convert.ToDecimal(txtAmt2.Text);
            }

            if (objFat.ID == 0)
            {
                if (IsBill)
                {
                    if (Convert.ToDecimal(txtAmt1.Text) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    if (Convert.ToDecimal(txtAmt2.Text) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
            }
            else
            {
                if (objFat.AMOUNT == 0)
                {
                    objFat.DeleteFAT();
                }
                else
                {
                    objFat.ModifyFAT();
                }
            }
        }

        /// <summary>
        /// Posts a single party-settlement-memo row against the chosen account, or the rounding-off
        /// account for an estimate. The record's party gets no row on this path.
        /// </summary>
        private void fatSaveUpdateCashBill(int SBT_ID, bool IsBill)
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();

            objFat.F_DATE = objSbt.F_DATE;
            objFat.V_NO = objSbt.AMS_ID;  //A Code
            objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy") + " of " + clsStaticMember.getPartyName(objSbt.AMS_ID.Value);
            objFat.ENTRY = clsFatStaticMember.PARTY_SETTLMENT_MEMO;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.REF_NO = clsFatStaticMember.REF_NO_SALE_ADD_LESS;

            if (IsBill)
            {
                objFat.A_CODE = objAms.ID;
            }
            else
            {
                objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
            }
            // The same find-then-save, delete or modify rule as the credit path applies here.
            objFat.getIdFromFatSaleAddLessBased();
            if (IsBill)
            {
                if (cmbDebitCredit.SelectedValue.ToString()[0] == 'D')
                {
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = -Convert.ToDecimal(txtAmt1.Text);
                }
                else
                {
                    objFat.DBT_CDT = 'C';
                    objFat.AMOUNT = Convert.ToDecimal(txtAmt1.Text);
                }
            }
            else
            {
                objFat.DBT_CDT = 'D';
                objFat.AMOUNT = -Convert.ToDecimal(txtAmt2.Text);
            }

            if (objFat.ID == 0)
            {
                if (IsBill)
                {
                    if (Convert.ToDecimal(txtAmt1.Text) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
                else
                {
                    if (Convert.ToDecimal(txtAmt2.Text) != 0)
                    {
                        objFat.SaveFAT();
                    }
                }
            }
            else
            {
                if (objFat.AMOUNT == 0)
                {
                    objFat.DeleteFAT();
                }
                else
                {
                    objFat.ModifyFAT();
                }
            }
        }

        /// <summary>
        /// Deletes up to three rows matched by the same bill fields: one for the record's party,
        /// one for the account stored in AMS_ID3 (0 when null), and one for the rounding-off
        /// account. The entry type follows CACR, so it targets rows of the path the record was
        /// posted under.
        /// </summary>
        private void deleteFat(SBT objSbt)
        {
            objFat.F_DATE = objSbt.F_DATE;
            objFat.V_NO = objSbt.AMS_ID;  //A Code
            objFat.PARTICULAR = "Bill No. " + objSbt.BILL_NO + " Dated " + objSbt.F_DATE.ToString("dd/MM/yyyy") + " of " + clsStaticMember.getPartyName(objSbt.AMS_ID.Value);
            objFat.ENTRY = CACR == 'R' ? clsFatStaticMember.JOURNAL_BOOK : clsFatStaticMember.PARTY_SETTLMENT_MEMO;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = objSbt.BILL_NO;
            objFat.A_CODE = objSbt.AMS_ID;
            objFat.getIdFromFatSaleAddLessBased();
            objFat.DeleteFAT();

            objFat.A_CODE = objSbt.AMS_ID3 ?? 0;
            objFat.getIdFromFatSaleAddLessBased();
            objFat.DeleteFAT();

            objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Rounding_Off_Ac;
            objFat.getIdFromFatSaleAddLessBased();
            objFat.DeleteFAT();
        }

        /// <summary>
        /// Undoes the stored adjustment by passing the paid amount with the opposite sign to the
        /// one sbtUpdate wrote. It then clears the add/less fields and saves them. Nothing happens
        /// when no side is stored.
        /// </summary>
        private void resetSbt(SBT objSbt)
        {
            if (objSbt.DBTCDT_ADDLESS != null)
            {
                if (objSbt.DBTCDT_ADDLESS == 'D')
                {
                    objSbt.F_PDAMT = objSbt.ADD_LESS;
                }
                else
                {
                    objSbt.F_PDAMT = -objSbt.ADD_LESS;
                }
                objSbt.ModifySbtPaidAmt();
                objSbt.F_REMARK = "";
                objSbt.AMS_ID3 = null;
                objSbt.DBTCDT_ADDLESS = null;
                objSbt.ADD_LESS = 0;
                objSbt.ModifySBT_AddLess();
            }
        }

        /// <summary>
        /// A zero bill amount drops the account, so sbtUpdate will not attach one.
        /// </summary>
        private void txtAmt1_Validating(object sender, CancelEventArgs e)
        {
            if (clsBsetStaticMember.S_PTV && string.IsNullOrEmpty(txtAmt1.Text) == false)
            {
                if (Convert.ToDecimal(txtAmt1.Text) == 0)
                {
                    txtAccount.Clear();
                    objAms.ID = 0;
                }
            }
        }

        /// <summary>
        /// With an estimate panel shown, saving waits for txtAmt2 instead, so that both values are
        /// written in one pass.
        /// </summary>
        private void txtRemark1_Validating(object sender, CancelEventArgs e)
        {
            if (IsEstimate == false)
            {
                callSaveUpdate();
                this.Hide();
            }
        }

        /// <summary>
        /// Leaving the estimate amount is the save point whenever the estimate panel is used.
        /// </summary>
        private void txtAmt2_Validating(object sender, CancelEventArgs e)
        {
            callSaveUpdate();
            this.Hide();
        }

        /// <summary>
        /// Any key that reaches the control itself hides it without saving.
        /// </summary>
        private void ucSaleAddLessAmtOnBill_KeyDown(object sender, KeyEventArgs e)
        {
            this.Hide();
        }

        private void clearTxt()
        {
            txtRemark1.Clear();
            txtAccount.Clear();
            txtAmt1.Clear();
            txtRemark2.Clear();
            txtAmt2.Clear();

            // Fresh objects keep a later load or save from reusing the previous account, record or
            // posting state.
            objAms = new AMS();
            objSbt = new SBT();
            objFat = new FAT();

            IsSave = false;
            IsEstimate = false;
            IsBill = false;
            IsBillAddLess = false;
        }

        #endregion

        /// <summary>
        /// While matches are listed, focus returns to the list so the user can finish picking.
        /// </summary>
        private void txtAccount_Leave(object sender, EventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        /// <summary>
        /// Blocks leaving the box when a nonzero amount has no picked account and the list is
        /// closed. For example, an amount of 150 with typed but unpicked text keeps focus here.
        /// </summary>
        private void txtAccount_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtAccount.Text))
            {
                objAms.ID = 0;
            }

            if (string.IsNullOrEmpty(txtAmt1.Text) == false && Convert.ToDecimal(txtAmt1.Text) != 0 && objAms.ID == 0 && pnlPartyList.Visible == false)
            {
                e.Cancel = true;
            }
        }

    }
}
