/*
 * A Windows Forms screen records a sale bill given only by its totals per GST rate. Saving writes
 * one SBT bill row and then a set of FAT ledger rows. It also lists the screen's bills for the
 * chosen date and loads a double-clicked bill's saved figures back into the outward panel. The
 * constructor's arguments fix the two bill types, the cash/credit flag and the ledger reference.
 * Subclasses change only the grid columns and how a bill is shown, and may create cmbAccount,
 * which switches both the listing and the ledger posting to the account form. The bill must be
 * saved before the ledger rows, because its returned ID is stamped on each of them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Entry
{
    /// <summary>
    /// Plain sale entry: a sale bill kept by its totals only (taxable value and tax by GST rate,
    /// entered in the outward panel), with no item lines and no stock. The bill goes to SBT
    /// with a plain bill type and to FAT as a debit to the party and credits to the sales and
    /// tax accounts. The day's bills are listed; a double-click shows a bill's figures.
    /// Outward services and advance plain sale are the same screen with their own bill types
    /// and ledger entry.
    /// </summary>
    public partial class fmPlainSale : Form
    {
        /// <summary>
        /// Bill types written to SBT.F_BILLTYPE for a local and an IGST bill; showBills lists only
        /// bills carrying one of these two, and they are set only by the constructor.
        /// </summary>
        private char F_BILLTYPE_LOCAL;
        private char F_BILLTYPE_IGST;
        /// <summary>
        /// Stored on the bill and also picks the FAT entry kind: cash sale when it equals
        /// CASH_CRDT_CASH, otherwise credit sale.
        /// </summary>
        private char CASH_CRDT;
        /// <summary>
        /// Put on every FAT row this screen writes.
        /// </summary>
        private string REF_NO;
        private clsPlainSaleExt objExt = new clsPlainSaleExt();
        /// <summary>
        /// The account the bill's exempt and taxable amounts are credited to (SBT.F_ACD), taken by
        /// outward services; a plain sale has none and credits them to the sale accounts.
        /// </summary>
        protected ComboBox cmbAccount;

        /// <summary>
        /// Plain sale is a credit bill with the plain bill types.
        /// </summary>
        public fmPlainSale()
            : this("Plain Sale Entry", clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL, clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST, clsSbtEntryMember.CASH_CRDT_CREDIT, clsFatStaticMember.REF_NO_PLAIN_SALE)
        {
        }

        /// <summary>
        /// The title replaces the form text after InitializeComponent, so each subclass shows its
        /// own caption on the shared layout.
        /// </summary>
        protected fmPlainSale(string title, char _F_BILLTYPE_LOCAL, char _F_BILLTYPE_IGST, char _CASH_CRDT, string _REF_NO)
        {
            InitializeComponent();
            this.Text = title;
            F_BILLTYPE_LOCAL = _F_BILLTYPE_LOCAL;
            F_BILLTYPE_IGST = _F_BILLTYPE_IGST;
            CASH_CRDT = _CASH_CRDT;
            REF_NO = _REF_NO;
        }

        private void fmPlainSale_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_DEBTOR);
            gridColumn(gridMain);
            dtDate.Value = DateTime.Now.Date;
            // Called directly so the visible panel matches the checkbox's starting state before
            // the user ever toggles it.
            chkIgst_CheckedChanged(sender, e);
            showBills();
        }

        private void chkIgst_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one panel is visible; save reads its figures from the panel that matches
            // chkIgst, not from whichever one holds data.
            pnlIgst.Visible = chkIgst.Checked;
            pnlLocal.Visible = !chkIgst.Checked;
        }

        private void dtDate_ValueChanged(object sender, EventArgs e)
        {
            showBills();
        }

        /// <summary>
        /// The bills of this screen's type on the chosen date.
        /// </summary>
        private void showBills()
        {
            // Rows are cleared first so the list never mixes bills of an earlier date or an
            // earlier save.
            gridMain.Rows.Clear();
            DataTable dt = new DataTable();
            using (System.Data.SqlClient.SqlConnection con = clsConMgr.GetConnecion())
            {
                // The party join is inner, so a bill whose party is missing from AMS is not
                // listed; the account join is left, so a bill whose F_ACD matches no AMS row still
                // appears, with a null ACNAME.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT SBT.ID, SBT.BILL_NO, SBT.BIL_TOT_AM, SBT.AMS_ID, AMS.A_NAME + ', ' + AMS.A_ADR AS PNAME, SBT.F_ACD, AC.A_NAME + ', ' + AC.A_ADR AS ACNAME FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID LEFT JOIN AMS AC ON SBT.F_ACD = AC.ID " +
                    "WHERE SBT.M_ID=@M_ID AND SBT.F_DATE=@F_DATE AND (SBT.F_BILLTYPE=@F_BILLTYPE_LOCAL OR SBT.F_BILLTYPE=@F_BILLTYPE_IGST) ORDER BY SBT.ID", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", dtDate.Value.Date);
                // The char bill types are compared as strings.
                cmd.Parameters.AddWithValue("@F_BILLTYPE_LOCAL", F_BILLTYPE_LOCAL.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE_IGST", F_BILLTYPE_IGST.ToString());
                con.Open();
                // The reader is fully loaded inside the using block, so the connection is closed
                // before the grid is filled.
                dt.Load(cmd.ExecuteReader());
            }
            foreach (DataRow dr in dt.Rows)
            {
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Add()];
                row.Cells["billNo"].Value = dr["BILL_NO"];
                row.Cells["partyName"].Value = dr["PNAME"];
                row.Cells["billAmt"].Value = Convert.ToDecimal(dr["BIL_TOT_AM"]).ToString("0.00");
                row.Cells["amsid"].Value = dr["AMS_ID"];
                row.Cells["sbtid"].Value = dr["ID"];
                // Only a screen that has created cmbAccount fills the account cells.
                if (cmbAccount != null)
                {
                    row.Cells["accountOf"].Value = dr["ACNAME"];
                    row.Cells["acid"].Value = dr["F_ACD"];
                }
            }
        }

        private void gridMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            SBT objSbt = new SBT();
            objSbt.ID = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["sbtid"].Value);
            // The bill is read back to learn its type, and chkIgst is set to match it, so the
            // figures land in the matching panel and a later save reads that same panel.
            objSbt.GetSBTDetailByID();
            chkIgst.Checked = objSbt.F_BILLTYPE == F_BILLTYPE_IGST;
            showBill(objSbt.ID, chkIgst.Checked, pnlLocal, pnlIgst);
        }

        /// <summary>
        /// Whatever columns this builds must include the cell names showBills writes (billNo,
        /// partyName, billAmt, amsid, sbtid and, with an account, accountOf and acid).
        /// </summary>
        protected virtual void gridColumn(DataGridView grid)
        {
            objExt.mainGridColumn(grid);
        }

        /// <summary>
        /// Puts the saved figures of the bill SBT_ID in the outward panel.
        /// </summary>
        protected virtual void showBill(int SBT_ID, bool IsIgst, UserCustomControl.ucSaleOutwardIntraState pnlLocal, UserCustomControl.ucSaleOutwardInterState pnlIgst)
        {
            if (IsIgst)
            {
                objExt.setSbtIgstMember(pnlIgst, SBT_ID);
            }
            else
            {
                objExt.setSbtLocalMember(pnlLocal, SBT_ID);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless a party is chosen, the trimmed bill number is non-empty and
            // the visible panel's grand total is above zero.
            string billNo = txtBillNo.Text.Trim();
            bool IsIgst = chkIgst.Checked;
            decimal total = IsIgst ? pnlIgst.GrandTotal : pnlLocal.GrandTotal;
            if (cmbParty.SelectedValue == null || billNo == "" || total <= 0)
            {
                MessageBox.Show("Please Enter Party, Bill No. And Amounts.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            AMS objAms = new AMS();
            objAms.ID = Convert.ToInt32(cmbParty.SelectedValue);
            // The party is loaded for its GSTIN, which decides the invoice kind below.
            objAms.GetAMSDetailByID();

            // Taxable value and tax of each rate: index 0 to 3 for 5, 12, 18 and 28%; a local bill
            // has its CGST and SGST.
            decimal exempt, adjust, qnt;
            decimal[] taxable, cgst, sgst, igst;
            string hsn, remark, company;
            if (IsIgst)
            {
                exempt = pnlIgst.ExemputedPurchase; adjust = pnlIgst.Adjest; qnt = pnlIgst.Qantity;
                taxable = new[] { pnlIgst.TaxVal5, pnlIgst.TaxVal12, pnlIgst.TaxVal18, pnlIgst.TaxVal28 };
                igst = new[] { pnlIgst.Igst5, pnlIgst.Igst12, pnlIgst.Igst18, pnlIgst.Igst28 };
                // The tax type a bill does not use is a zero-filled array, so the ledger loop's
                // rows for it are skipped as zero amounts.
                cgst = new decimal[4]; sgst = new decimal[4];
                hsn = pnlIgst.HSN; remark = pnlIgst.Remark; company = pnlIgst.Company;
            }
            else
            {
                exempt = pnlLocal.ExemputedPurchase; adjust = pnlLocal.Adjest; qnt = pnlLocal.Qantity;
                taxable = new[] { pnlLocal.TaxVal5, pnlLocal.TaxVal12, pnlLocal.TaxVal18, pnlLocal.TaxVal28 };
                cgst = new[] { pnlLocal.Cgst2, pnlLocal.Cgst6, pnlLocal.Cgst9, pnlLocal.Cgst14 };
                sgst = new[] { pnlLocal.Sgst2, pnlLocal.Sgst6, pnlLocal.Sgst9, pnlLocal.Sgst14 };
                igst = new decimal[4];
                hsn = pnlLocal.HSN; remark = pnlLocal.Remark; company = pnlLocal.Company;
            }

            SBT objSbt = new SBT();
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = BNAME_ID;
            objSbt.F_DATE = dtDate.Value.Date;
            objSbt.BILL_NO = billNo;
            objSbt.AMS_ID = objAms.ID;
            objSbt.CASH_CRDT = CASH_CRDT;
            objSbt.BIL_TOT_AM = total;
            // A party with no GSTIN gets the sale invoice kind; one with a GSTIN gets the tax
            // invoice kind.
            objSbt.BIL_TAXABL = string.IsNullOrEmpty(objAms.A_GSTIN) ? clsSbtEntryMember.BIL_TAXABL_SALE_INV : clsSbtEntryMember.BIL_TAXABL_TAX_INV;
            objSbt.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
            objSbt.F_BILLTYPE = IsIgst ? F_BILLTYPE_IGST : F_BILLTYPE_LOCAL;
            objSbt.F_ROUND = adjust;
            // The exempt amount is kept in F_SGSTAM0.
            objSbt.F_SGSTAM0 = exempt;
            objSbt.F_TQTY = qnt;
            objSbt.F_HSN = hsn;
            objSbt.F_REMARK = remark;
            objSbt.F_COMPANY = company;
            // Zero means no account; this value decides below whether the taxable amounts go to
            // one account or to the per-rate sale accounts.
            objSbt.F_ACD = cmbAccount == null ? 0 : Convert.ToInt32(cmbAccount.SelectedValue);
            objSbt.F_TIME = DateTime.Now;
            // Only the fields of the bill's own tax type are filled.
            if (IsIgst)
            {
                objSbt.F_IGSTAM5 = taxable[0]; objSbt.F_IGST5 = igst[0];
                objSbt.F_IGSTAM12 = taxable[1]; objSbt.F_IGST12 = igst[1];
                objSbt.F_IGSTAM18 = taxable[2]; objSbt.F_IGST18 = igst[2];
                objSbt.F_IGSTAM28 = taxable[3]; objSbt.F_IGST28 = igst[3];
            }
            else
            {
                objSbt.F_TCSG5 = taxable[0]; objSbt.F_CGST5 = cgst[0]; objSbt.F_SGST5 = sgst[0];
                objSbt.F_TCSG12 = taxable[1]; objSbt.F_CGST12 = cgst[1]; objSbt.F_SGST12 = sgst[1];
                objSbt.F_TCSG18 = taxable[2]; objSbt.F_CGST18 = cgst[2]; objSbt.F_SGST18 = sgst[2];
                objSbt.F_TCSG28 = taxable[3]; objSbt.F_CGST28 = cgst[3]; objSbt.F_SGST28 = sgst[3];
            }
            // SaveSBT's return value becomes the bill ID that every FAT row carries as F_CONTROL,
            // so this must run before any ledger row.
            objSbt.ID = objSbt.SaveSBT();

            // One FAT object is reused for all rows; saveFatRow overwrites only the account, side,
            // amount and narration, so the fields set here are shared by every row.
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = objSbt.F_DATE;
            objFat.F_BDATE = objSbt.F_DATE;
            objFat.F_BILLNO = billNo;
            objFat.V_NO = objAms.ID;
            objFat.F_CONTROL = objSbt.ID;
            objFat.F_COMP = objSbt.F_COMP;
            objFat.REF_NO = REF_NO;
            objFat.ENTRY = CASH_CRDT == clsSbtEntryMember.CASH_CRDT_CASH ? clsFatStaticMember.CASH_SALE : clsFatStaticMember.CREDIT_SALE;
            // The party row is a debit written with a negated total. For example, a local bill of
            // 1000 at 18% with tax 90 + 90 gives a debit of -1180, against credits of 1000, 90 and
            // 90 that add up to 1180.
            saveFatRow(objFat, objAms.ID, 'D', -total, "To Sale Bill No. " + billNo);
            string by = "By Sale Bill No. " + billNo;
            if (objSbt.F_ACD != 0)
            {
                // One credit of the exempt and taxable amounts to the bill's account, as the
                // outward services import posts it.
                saveFatRow(objFat, objSbt.F_ACD, 'C', exempt + taxable[0] + taxable[1] + taxable[2] + taxable[3], by);
            }
            else
            {
                // With no account, the exempt amount is credited to the 0% sale account, and each
                // rate's taxable value is credited in the loop below.
                saveFatRow(objFat, clsAmsStaticMember.GST_0_Percent_SALE_Ac, 'C', exempt, by);
            }
            // The side follows the adjustment's sign: a negative adjustment goes as a debit and
            // keeps its negative amount, like the party row. A zero adjustment writes no row.
            saveFatRow(objFat, clsAmsStaticMember.Rounding_Off_Ac, adjust >= 0 ? 'C' : 'D', adjust, by);
            int[] saleAc = IsIgst
                ? new[] { clsAmsStaticMember.IGST_5Percent_SALE_Ac, clsAmsStaticMember.IGST_12Percent_SALE_Ac, clsAmsStaticMember.IGST_18Percent_SALE_Ac, clsAmsStaticMember.IGST_28Percent_SALE_Ac }
                : new[] { clsAmsStaticMember.CGST_SGST_5Percent_SALE_Ac, clsAmsStaticMember.CGST_SGST_12Percent_SALE_Ac, clsAmsStaticMember.CGST_SGST_18Percent_SALE_Ac, clsAmsStaticMember.CGST_SGST_28Percent_SALE_Ac };
            int[] igstAc = { clsAmsStaticMember.IGST_5Percent__Ac, clsAmsStaticMember.IGST_12Percent_Ac, clsAmsStaticMember.IGST_18Percent_Ac, clsAmsStaticMember.IGST_28Percent_Ac };
            int[] cgstAc = { clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac, clsAmsStaticMember.CGST_6Percent_12Percent_Ac, clsAmsStaticMember.CGST_9Percent_18Percent_Ac, clsAmsStaticMember.CGST_14Percent_28Percent_Ac };
            int[] sgstAc = { clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac, clsAmsStaticMember.SGST_6Percent_12Percent_Ac, clsAmsStaticMember.SGST_9Percent_18Percent_Ac, clsAmsStaticMember.SGST_14Percent_28Percent_Ac };
            // Index i walks the four rates together. For the 18% example, i = 2 credits 1000 to
            // the CGST/SGST 18% sale account, 90 to the CGST 9% account and 90 to the SGST 9%
            // account; the zero IGST amount writes nothing.
            for (int i = 0; i < 4; i++)
            {
                // With an account, the taxable values were already credited in the single row
                // above and are not posted again.
                if (objSbt.F_ACD == 0)
                {
                    saveFatRow(objFat, saleAc[i], 'C', taxable[i], by);
                }
                saveFatRow(objFat, igstAc[i], 'C', igst[i], by);
                saveFatRow(objFat, cgstAc[i], 'C', cgst[i], by);
                saveFatRow(objFat, sgstAc[i], 'C', sgst[i], by);
            }

            // Only the bill number is cleared; the party, the date and the panel figures stay as
            // they were for the next entry.
            txtBillNo.Clear();
            showBills();
        }

        /// <summary>
        /// One ledger row of the bill; a zero amount is not written.
        /// </summary>
        private static void saveFatRow(FAT objFat, int A_CODE, char DBT_CDT, decimal AMOUNT, string PARTICULAR)
        {
            // Skipping zeros keeps unused rates, the unused tax type and a zero exempt or rounding
            // amount out of the ledger.
            if (AMOUNT == 0)
            {
                return;
            }
            objFat.A_CODE = A_CODE;
            objFat.DBT_CDT = DBT_CDT;
            objFat.AMOUNT = AMOUNT;
            objFat.PARTICULAR = PARTICULAR;
            objFat.SaveFAT();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// Outward services/others: a plain bill with the outward services bill types, booked to the
    /// account it takes.
    /// </summary>
    public class fmOutwardServices : fmPlainSale
    {
        /// <summary>
        /// Its own extension object supplies this screen's grid columns and bill display in place
        /// of objExt.
        /// </summary>
        private clsOutwardExtension objOutwardExt = new clsOutwardExtension();

        /// <summary>
        /// The base constructor has already run InitializeComponent, so Controls already holds the
        /// designer's controls to shift.
        /// </summary>
        public fmOutwardServices()
            : base("Outward Services/Others", clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL, clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST, clsSbtEntryMember.CASH_CRDT_CREDIT, clsFatStaticMember.REF_NO_OUTWARD_SRV)
        {
            // The account row goes under the party's, from all parties as Inward Services/Others
            // takes its account; the amounts, the list and the buttons move down by it.
            foreach (Control ctr in Controls)
            {
                // Every control at or below y 80 moves down 33 pixels to free the row the account
                // controls take at y 78 to 81. They are added after this loop, so they are not
                // moved.
                if (ctr.Top >= 80)
                {
                    ctr.Top += 33;
                }
            }
            // The form grows by the same 33 pixels so the shifted buttons stay inside it.
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 33);
            Label lblAccount = new Label();
            lblAccount.AutoSize = true;
            lblAccount.Location = new System.Drawing.Point(12, 81);
            lblAccount.Text = "Account :";
            // Assigning the protected field makes cmbAccount non-null, which turns on the account
            // cells in showBills and the single account credit on save.
            cmbAccount = new ComboBox();
            cmbAccount.Location = new System.Drawing.Point(110, 78);
            cmbAccount.Name = "cmbAccount";
            cmbAccount.Size = new System.Drawing.Size(330, 24);
            cmbAccount.TabIndex = 8;
            cmbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAccount.DisplayMember = "A_NAME";
            cmbAccount.ValueMember = "ID";
            // Any party can be picked here, while the party combo lists debtors only.
            cmbAccount.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_PARTY);
            Controls.Add(lblAccount);
            Controls.Add(cmbAccount);
        }

        /// <summary>
        /// Replaces the plain sale columns; they must still hold the cell names showBills uses,
        /// including the account ones.
        /// </summary>
        protected override void gridColumn(DataGridView grid)
        {
            objOutwardExt.mainGridColumn(grid);
        }

        protected override void showBill(int SBT_ID, bool IsIgst, UserCustomControl.ucSaleOutwardIntraState pnlLocal, UserCustomControl.ucSaleOutwardInterState pnlIgst)
        {
            if (IsIgst)
            {
                objOutwardExt.setSbtIgstMember(pnlIgst, SBT_ID);
            }
            else
            {
                objOutwardExt.setSbtLocalMember(pnlLocal, SBT_ID);
            }
        }
    }

    /// <summary>
    /// Advance plain sale: a plain bill paid in advance, so it is a cash bill (cash sale entry).
    /// </summary>
    public class fmAdvancePlainSale : fmPlainSale
    {
        /// <summary>
        /// Same plain bill types and ledger reference as a plain sale, but a cash bill, so its
        /// ledger rows are posted as a cash sale.
        /// </summary>
        public fmAdvancePlainSale()
            : base("Advance Plain Sale", clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL, clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST, clsSbtEntryMember.CASH_CRDT_CASH, clsFatStaticMember.REF_NO_PLAIN_SALE)
        {
        }
    }
}
