/*
 * Records a supplier's credit note for returned goods as one bill row and a set of ledger rows. On
 * load the firm and creditor lists are bound and the date is set to today. Every edit of a taxable
 * box or the IGST tick recomputes the shown total through getTotal. Save validates the entry,
 * splits each rate's taxable value into IGST or equal CGST and SGST halves, writes the PIT row,
 * then reuses one FAT object for every ledger line. Only the note number and amounts are cleared
 * afterwards; firm, supplier and date stay for the next note.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Entry
{
    /// <summary>
    /// Credit note received from a supplier for goods returned: kept as a purchase bill row (PIT,
    /// F_BILLTYPE PURCHASE_RETRUN) with its taxable value and tax by GST rate, and posted as a
    /// debit to the supplier and credits to the purchase and tax accounts of each rate.
    /// </summary>
    public partial class fmCreditNotePurchaseReturn : Form
    {
        /// <summary>
        /// Rates in percent, index-aligned with taxables(), the igst and cgst arrays, and the four
        /// account arrays in save; the 0% value comes from txtTax0 on its own because it carries no
        /// tax.
        /// </summary>
        private static readonly decimal[] RATES = { 5, 12, 18, 28 };

        public fmCreditNotePurchaseReturn()
        {
            InitializeComponent();
        }

        private void fmCreditNotePurchaseReturn_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_CREDTOR);
            dtDate.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Empty or non-numeric text counts as 0, so a half-typed value never throws while the
        /// total refreshes on each keystroke.
        /// </summary>
        private static decimal valueOf(TextBox txt)
        {
            decimal v;
            return decimal.TryParse(txt.Text, out v) ? v : 0;
        }

        private decimal[] taxables()
        {
            return new decimal[] { valueOf(txtTax5), valueOf(txtTax12), valueOf(txtTax18), valueOf(txtTax28) };
        }

        /// <summary>
        /// Tax on a taxable value at a rate, rounded to paise; the CGST and SGST halves are each
        /// rounded on their own.
        /// </summary>
        internal static decimal halfTax(decimal taxable, decimal rate)
        {
            // Example: taxable 1001 at 5% gives 25.025, which Math.Round's default to-even
            // rounding makes 25.02; CGST plus SGST is then 50.04, while IGST on the same value is
            // 50.05.
            return Math.Round(taxable * rate / 2 / 100, 2);
        }

        /// <summary>
        /// Builds the total from the same rounded tax amounts that save posts, so the shown total
        /// and the credited lines agree.
        /// </summary>
        private decimal getTotal()
        {
            decimal total = valueOf(txtTax0);
            decimal[] tax = taxables();
            for (int i = 0; i < RATES.Length; i++)
            {
                decimal half = halfTax(tax[i], RATES[i]);
                // With IGST ticked the tax is rounded once on the full rate; otherwise it is the
                // two rounded halves added.
                total += tax[i] + (chkIgst.Checked ? Math.Round(tax[i] * RATES[i] / 100, 2) : half + half);
            }
            return total;
        }

        private void txtTax_TextChanged(object sender, EventArgs e)
        {
            lblTotal.Text = getTotal().ToString("0.00");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string crNo = txtCrNote.Text.Trim();
            decimal total = getTotal();
            // The total is checked as a sum, so it must be above zero overall rather than in each
            // box.
            if (crNo == "" || cmbParty.SelectedValue == null || total <= 0)
            {
                MessageBox.Show("Please Enter Supplier, Credit Note No. And Amount.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            int AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            bool IsIgst = chkIgst.Checked;
            decimal[] tax = taxables();
            // Sized to match RATES; for each rate only one of the two arrays holds a nonzero
            // value, chosen by IsIgst.
            decimal[] igst = new decimal[4], cgst = new decimal[4];
            for (int i = 0; i < RATES.Length; i++)
            {
                cgst[i] = IsIgst ? 0 : halfTax(tax[i], RATES[i]);
                igst[i] = IsIgst ? Math.Round(tax[i] * RATES[i] / 100, 2) : 0;
            }

            PIT objPit = new PIT();
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.BNAME_ID = BNAME_ID;
            objPit.AMS_ID = AMS_ID;
            objPit.INVOICE_NO = crNo;
            objPit.INV_DATE = dtDate.Value.Date;
            objPit.F_RECDT = dtDate.Value.Date;
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
            objPit.F_EXUP = IsIgst ? clsPitEntryMember.F_EXUP_IGST : clsPitEntryMember.F_EXUP_LOCAL;
            objPit.F_CACR = clsPitEntryMember.F_CACR_CREDIT;
            objPit.F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            objPit.INV_TOT_AM = total;
            // Chained assignment sets all five text fields to the empty string.
            objPit.F_REMARK = objPit.F_HSN = objPit.F_CRNOTE = objPit.F_DBNOTE = objPit.F_EXPNARR = "";
            objPit.F_TGST0 = valueOf(txtTax0);
            // Only the IGST field group or the CGST/SGST field group is filled, following the
            // tick.
            if (IsIgst)
            {
                objPit.F_IGSTAM5 = tax[0]; objPit.F_IGST5 = igst[0];
                objPit.F_IGSTAM12 = tax[1]; objPit.F_IGST12 = igst[1];
                objPit.F_IGSTAM18 = tax[2]; objPit.F_IGST18 = igst[2];
                objPit.F_IGSTAM28 = tax[3]; objPit.F_IGST28 = igst[3];
            }
            else
            {
                objPit.F_TCSG5 = tax[0]; objPit.F_CGST5 = objPit.F_SGST5 = cgst[0];
                objPit.F_TCSG12 = tax[1]; objPit.F_CGST12 = objPit.F_SGST12 = cgst[1];
                objPit.F_TCSG18 = tax[2]; objPit.F_CGST18 = objPit.F_SGST18 = cgst[2];
                objPit.F_TCSG28 = tax[3]; objPit.F_CGST28 = objPit.F_SGST28 = cgst[3];
            }
            objPit.SavePIT();

            // Header fields are set once here; saveFat overwrites the per-line fields before each
            // save, so these must be set before its first call.
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_DATE = dtDate.Value.Date;
            objFat.V_NO = AMS_ID;
            objFat.ENTRY = clsFatStaticMember.CREDIT_PURCHASE;
            objFat.REF_NO = clsFatStaticMember.REF_NO_CREDIT_NOTE_OF_PURCHASE_RETURN;
            objFat.F_COMP = objPit.F_STTYPE;
            objFat.F_BDATE = dtDate.Value.Date;
            objFat.F_BILLNO = crNo;
            // The supplier line is written first, on side 'D', with the note total negated.
            saveFat(objFat, AMS_ID, 'D', -total, "To Credit Note No. " + crNo);
            string by = "By Credit Note No. " + crNo;
            saveFat(objFat, clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac, 'C', objPit.F_TGST0, by);
            // The purchase accounts depend on IGST; the tax account arrays below follow the same
            // rate order.
            int[] purchaseAc = IsIgst
                ? new int[] { clsAmsStaticMember.IGST_5Percent_PURCHASE__Ac, clsAmsStaticMember.IGST_12Percent_PURCHASE_Ac, clsAmsStaticMember.IGST_18Percent_PURCHASE_Ac, clsAmsStaticMember.IGST_28Percent_PURCHASE_Ac }
                : new int[] { clsAmsStaticMember.CGST_SGST_5Percent_PURCHASE__Ac, clsAmsStaticMember.CGST_SGST_12Percent_PURCHASE_Ac, clsAmsStaticMember.CGST_SGST_18Percent_PURCHASE_Ac, clsAmsStaticMember.CGST_SGST_28Percent_PURCHASE_Ac };
            int[] igstAc = { clsAmsStaticMember.IGST_5Percent__Ac, clsAmsStaticMember.IGST_12Percent_Ac, clsAmsStaticMember.IGST_18Percent_Ac, clsAmsStaticMember.IGST_28Percent_Ac };
            int[] cgstAc = { clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac, clsAmsStaticMember.CGST_6Percent_12Percent_Ac, clsAmsStaticMember.CGST_9Percent_18Percent_Ac, clsAmsStaticMember.CGST_14Percent_28Percent_Ac };
            int[] sgstAc = { clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac, clsAmsStaticMember.SGST_6Percent_12Percent_Ac, clsAmsStaticMember.SGST_9Percent_18Percent_Ac, clsAmsStaticMember.SGST_14Percent_28Percent_Ac };
            // Each rate posts its taxable value to its purchase account, then either one IGST line
            // or equal CGST and SGST lines.
            for (int i = 0; i < RATES.Length; i++)
            {
                saveFat(objFat, purchaseAc[i], 'C', tax[i], by);
                if (IsIgst)
                {
                    saveFat(objFat, igstAc[i], 'C', igst[i], by);
                }
                else
                {
                    saveFat(objFat, cgstAc[i], 'C', cgst[i], by);
                    saveFat(objFat, sgstAc[i], 'C', cgst[i], by);
                }
            }

            txtCrNote.Clear();
            // Clearing each tax box fires TextChanged, so lblTotal falls back to 0.00.
            txtTax0.Clear(); txtTax5.Clear(); txtTax12.Clear(); txtTax18.Clear(); txtTax28.Clear();
        }

        /// <summary>
        /// One ledger row of the note; a zero amount is not written.
        /// </summary>
        private static void saveFat(FAT objFat, int A_CODE, char DBT_CDT, decimal AMOUNT, string PARTICULAR)
        {
            // Example: a note with goods only at 12% under CGST/SGST writes the supplier line plus
            // three credits, skipping the 0% line and the other rates.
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
}
