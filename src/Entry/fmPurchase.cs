/*
 * Records a purchase bill typed into an item grid and posts it to three stores. The constructor
 * fixes the form as local or inter-state and as normal or distribution. Each grid edit recomputes
 * its line through rowCalculation and the footer through showTotal. Save checks the header and the
 * lines, recomputes every line and sums taxable value and tax per GST slab. It then writes the
 * bill header first and uses its new ID for each stock line and each account posting.
 * fmReceiptFromBranch reuses the whole form, filling the grid from a branch transfer bill and
 * fixing the cash/credit kind.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;

namespace GstBilling.Entry
{
    /// <summary>
    /// Purchase invoice (local or IGST, normal or distribution): the bill is kept in PIT with its
    /// taxable value and tax by GST rate, each item line becomes a stock batch in PPT (a new
    /// F_RECSTO holding the quantity and the free quantity), and the purchase and tax accounts
    /// are debited in FAT, the supplier credited for a credit bill. Print prints the bill last saved.
    /// </summary>
    public partial class fmPurchase : Form
    {
        /// <summary>
        /// Bill kind and tax kind are fixed at construction and copied into the saved header and
        /// into each stock line.
        /// </summary>
        private char F_BILLTYPE;
        private char F_EXUP;
        /// <summary>
        /// True for inter-state bills. It chooses IGST over CGST/SGST in line tax, header fields,
        /// stock fields and ledger accounts, and picks which creditors are offered.
        /// </summary>
        private bool IsIgst;
        /// <summary>
        /// Product master, loaded once on Load; it backs the product column and the name lookup in
        /// getPmsId.
        /// </summary>
        private DataTable dtProduct;
        /// <summary>
        /// ID of the bill last saved in this form, 0 until a save. Print uses it after the grid has
        /// been cleared.
        /// </summary>
        private int PIT_ID;
        /// <summary>
        /// The GST slabs. A line's position in this array picks the header fields and accounts for
        /// its rate, so the four-entry arrays in btnSave_Click and saveFat follow the same order.
        /// </summary>
        private static readonly decimal[] RATES = { 5, 12, 18, 28 };

        public fmPurchase(char _F_BILLTYPE, char _F_EXUP)
        {
            InitializeComponent();
            F_BILLTYPE = _F_BILLTYPE;
            F_EXUP = _F_EXUP;
            // Inter-state is read from the tax kind alone; any other F_EXUP value is treated as
            // local.
            IsIgst = _F_EXUP == clsPitEntryMember.F_EXUP_IGST;
            this.Text = (F_BILLTYPE == clsPitEntryMember.F_BILLTYPE_DISTRIBUTION ? "Distribution Purchase Invoice" : "Purchase Invoice")
                + (IsIgst ? " (Inter-State)" : " (Intra-State)");
        }

        private void fmPurchase_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            // Only creditors of the matching tax kind are listed, so a local bill cannot pick an
            // inter-state creditor.
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(IsIgst ? PARTY_TYPE.CREDTOR_IGST : PARTY_TYPE.CREDTOR_LOCAL);
            cmbInvType.Items.Add("Credit");
            cmbInvType.Items.Add("Cash");
            // Index 0 is Credit. getF_CACR compares the shown text, so these strings must match
            // the one tested there.
            cmbInvType.SelectedIndex = 0;
            dtInvDate.Value = DateTime.Now.Date;
            dtRecDate.Value = DateTime.Now.Date;
            // Loaded before gridColumn, which binds the product column to this table.
            dtProduct = new PMS().SelectAllPMS();
            gridColumn();
        }

        private void gridColumn()
        {
            // The product column stores the product ID as the cell value and shows the product's
            // name.
            DataGridViewComboBoxColumn colProduct = new DataGridViewComboBoxColumn();
            colProduct.Name = "pmsid";
            colProduct.HeaderText = "Product";
            colProduct.DataSource = dtProduct;
            colProduct.DisplayMember = "P_NAME";
            colProduct.ValueMember = "ID";
            colProduct.Width = 250;
            gridMain.Columns.Add(colProduct);
            gridMain.Columns.Add("batch", "Batch");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("qnt", "Qty");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("srate", "Sale Rate");
            gridMain.Columns.Add("disc", "Disc%");
            gridMain.Columns.Add("gst", "GST%");
            gridMain.Columns.Add("hsn", "HSN");
            gridMain.Columns.Add("taxable", "Taxable");
            gridMain.Columns.Add("tax", "GST");
            gridMain.Columns.Add("amt", "Amount");
            // These computed columns are filled only by rowCalculation, never typed.
            gridMain.Columns["taxable"].ReadOnly = true;
            gridMain.Columns["tax"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;
            gridMain.ReadOnly = false;
            // Leaves an empty new row at the end of the grid; every loop over the rows skips it.
            gridMain.AllowUserToAddRows = true;
            gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Reads a cell as a number. An empty or non-numeric cell counts as 0, so a blank discount
        /// means none and a blank quantity gives a zero line.
        /// </summary>
        internal static decimal cellValue(DataGridViewRow row, string col)
        {
            decimal v;
            return decimal.TryParse(Convert.ToString(row.Cells[col].Value), out v) ? v : 0;
        }

        /// <summary>
        /// Line amount: quantity times rate less the discount, rounded to paise, is the taxable
        /// value; the GST on it is split into equal CGST and SGST halves (each rounded) for a local
        /// bill, or taken whole as IGST.
        /// </summary>
        internal static void rowCalculation(DataGridViewRow row, bool IsIgst)
        {
            // Math.Round on decimal rounds a half to the even digit: 10 × 12.35 less 5% is
            // 117.325, stored as 117.32.
            decimal taxable = Math.Round(cellValue(row, "qnt") * cellValue(row, "rate") * (1 - cellValue(row, "disc") / 100), 2);
            decimal gst = cellValue(row, "gst");
            // A local line's tax is twice a rounded half, so CGST and SGST are each whole paise.
            // It can differ by a paisa from IGST: taxable 100.25 at 5% gives 2 × 2.51 = 5.02
            // locally, against 5.01 as IGST.
            decimal tax = IsIgst ? Math.Round(taxable * gst / 100, 2) : 2 * Math.Round(taxable * gst / 200, 2);
            row.Cells["taxable"].Value = taxable.ToString("0.00");
            row.Cells["tax"].Value = tax.ToString("0.00");
            row.Cells["amt"].Value = (taxable + tax).ToString("0.00");
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = gridMain.Rows[e.RowIndex];
            if (Type.GetType("Mono.Runtime") != null && row.IsNewRow)
            {
                // Mono reads the new row's cells empty until the grid has ended its edit, after this
                // event: the line is taken up once it has.
                BeginInvoke(new DataGridViewCellEventHandler(gridMain_CellEndEdit), sender, e);
                return;
            }
            // Only a product change sets the defaults. Edits to other columns just recompute the
            // line and totals, so a typed MRP, sale rate or GST stays until the product changes
            // again.
            if (gridMain.Columns[e.ColumnIndex].Name == "pmsid" && row.Cells["pmsid"].Value != null)
            {
                // A picked product brings its MRP, sale rate and GST rate as defaults.
                PMS objPms = new PMS();
                objPms.ID = getPmsId(row);
                objPms.GetPMSDetailByID();
                row.Cells["mrp"].Value = objPms.F_MRP;
                row.Cells["srate"].Value = objPms.F_TRADE;
                // The product's full GST rate is used for both bill kinds; rowCalculation halves
                // it for a local bill.
                row.Cells["gst"].Value = objPms.F_IGST;
            }
            rowCalculation(row, IsIgst);
            showTotal();
        }

        /// <summary>
        /// The line's product. Under Mono the product list's cell keeps the picked product's shown
        /// name as its value where .NET keeps its ID (and a cell holding an ID refuses the next
        /// pick), so there the ID is that of the first product of that name, as .NET's cell takes it.
        /// </summary>
        private int getPmsId(DataGridViewRow row)
        {
            object value = row.Cells["pmsid"].Value;
            if (Type.GetType("Mono.Runtime") != null && value is string)
            {
                // Single quotes are doubled so that a name containing one still forms a valid
                // filter expression.
                value = dtProduct.Select("P_NAME = '" + ((string)value).Replace("'", "''") + "'")[0]["ID"];
            }
            return Convert.ToInt32(value);
        }

        protected virtual char getF_CACR()
        {
            // fmReceiptFromBranch overrides this with a fixed kind. Here any text other than
            // "Cash" counts as credit.
            return cmbInvType.Text == "Cash" ? clsPitEntryMember.F_CACR_CASH : clsPitEntryMember.F_CACR_CREDIT;
        }

        /// <summary>
        /// Adds a filled item line and works out its amounts.
        /// </summary>
        protected void addLine(int PMS_ID, string batch, string exp, decimal qnt, decimal free, decimal rate, decimal mrp, decimal saleRate, decimal disc, decimal gst)
        {
            // Rows.Add places the line before the grid's empty new row.
            int r = gridMain.Rows.Add();
            DataGridViewRow row = gridMain.Rows[r];
            // An int value matches the product column's ValueMember, so the cell shows the
            // product's name.
            row.Cells["pmsid"].Value = PMS_ID;
            row.Cells["batch"].Value = batch;
            row.Cells["exp"].Value = exp;
            // "0.##" drops trailing zeros: 10.50 shows as 10.5.
            row.Cells["qnt"].Value = qnt.ToString("0.##");
            row.Cells["free"].Value = free.ToString("0.##");
            row.Cells["rate"].Value = rate.ToString("0.00");
            row.Cells["mrp"].Value = mrp.ToString("0.00");
            row.Cells["srate"].Value = saleRate.ToString("0.00");
            row.Cells["disc"].Value = disc.ToString("0.##");
            row.Cells["gst"].Value = gst.ToString("0.##");
            rowCalculation(row, IsIgst);
            showTotal();
        }

        private void showTotal()
        {
            decimal taxable = 0, tax = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.IsNewRow) continue;
                taxable += cellValue(row, "taxable");
                tax += cellValue(row, "tax");
            }
            lblTaxable.Text = taxable.ToString("0.00");
            lblGst.Text = tax.ToString("0.00");
            lblTotal.Text = (taxable + tax).ToString("0.00");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Ends any cell edit in progress so its value is in the grid before the checks and the
            // sums.
            gridMain.EndEdit();
            // The supplier and the invoice number are required; the firm is taken as currently
            // selected.
            if (cmbParty.SelectedValue == null || txtInvNo.Text.Trim() == "")
            {
                MessageBox.Show("Please Enter Supplier And Invoice No.", "Purchase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int lines = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.IsNewRow) continue;
                // A line needs a product and some stock: quantity plus free above zero, so a line
                // of only free goods passes. This also keeps P_QNT above zero for the net-rate
                // division in savePptLine.
                if (row.Cells["pmsid"].Value == null || cellValue(row, "qnt") + cellValue(row, "free") <= 0)
                {
                    MessageBox.Show("Please Complete Line " + (row.Index + 1) + ".", "Purchase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Every line is recomputed here so that the saved amounts follow the current
                // cells, not an earlier edit.
                rowCalculation(row, IsIgst);
                lines++;
            }
            if (lines == 0)
            {
                MessageBox.Show("Please Enter Items.", "Purchase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Refreshes the footer, whose total becomes the bill amount below.
            showTotal();

            int BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            int AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            char F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            char F_CACR = getF_CACR();
            string invNo = txtInvNo.Text.Trim();

            // Taxable value and tax of each GST rate (index 0 to 3 for 5, 12, 18 and 28%).
            decimal exempt = 0;
            decimal[] taxable = new decimal[4], tax = new decimal[4];
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.IsNewRow) continue;
                // Decimal equality ignores trailing zeros, so a GST cell of 18.00 finds slab 2.
                // Rates outside the four slabs, 0 included, give -1 and fall into exempt.
                int slab = Array.IndexOf(RATES, cellValue(row, "gst"));
                if (slab < 0)
                {
                    // Only the taxable value of such a line is gathered here; it goes to F_TGST0
                    // and to the 0% purchase account.
                    exempt += cellValue(row, "taxable");
                }
                else
                {
                    taxable[slab] += cellValue(row, "taxable");
                    tax[slab] += cellValue(row, "tax");
                }
            }
            // Read back from the footer just refreshed: the taxable value plus the tax of all
            // lines.
            decimal total = Convert.ToDecimal(lblTotal.Text);

            PIT objPit = new PIT();
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.BNAME_ID = BNAME_ID;
            objPit.AMS_ID = AMS_ID;
            objPit.INVOICE_NO = invNo;
            objPit.INV_DATE = dtInvDate.Value.Date;
            objPit.F_RECDT = dtRecDate.Value.Date;
            objPit.F_BILLTYPE = F_BILLTYPE;
            objPit.F_EXUP = F_EXUP;
            objPit.F_CACR = F_CACR;
            objPit.F_STTYPE = F_STTYPE;
            objPit.INV_TOT_AM = total;
            // Starts at 0 and is summed from the lines' quantities below; free quantity is not
            // counted.
            objPit.F_TQTY = 0;
            objPit.F_REMARK = objPit.F_HSN = objPit.F_CRNOTE = objPit.F_DBNOTE = objPit.F_EXPNARR = "";
            objPit.F_TGST0 = exempt;
            if (IsIgst)
            {
                objPit.F_IGSTAM5 = taxable[0]; objPit.F_IGST5 = tax[0];
                objPit.F_IGSTAM12 = taxable[1]; objPit.F_IGST12 = tax[1];
                objPit.F_IGSTAM18 = taxable[2]; objPit.F_IGST18 = tax[2];
                objPit.F_IGSTAM28 = taxable[3]; objPit.F_IGST28 = tax[3];
            }
            else
            {
                // Each slab's local tax is a sum of doubled halves, so halving it gives exact
                // paise for CGST and SGST.
                objPit.F_TCSG5 = taxable[0]; objPit.F_CGST5 = objPit.F_SGST5 = tax[0] / 2;
                objPit.F_TCSG12 = taxable[1]; objPit.F_CGST12 = objPit.F_SGST12 = tax[1] / 2;
                objPit.F_TCSG18 = taxable[2]; objPit.F_CGST18 = objPit.F_SGST18 = tax[2] / 2;
                objPit.F_TCSG28 = taxable[3]; objPit.F_CGST28 = objPit.F_SGST28 = tax[3] / 2;
            }
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (!row.IsNewRow) objPit.F_TQTY += cellValue(row, "qnt");
            }
            // The header is saved first because its new ID is the parent key of every stock line
            // and the control number of every ledger row.
            objPit.SavePIT();
            // Kept for Print, because the grid and invoice number are cleared below.
            PIT_ID = objPit.ID;

            int sNo = 0;
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                if (row.IsNewRow) continue;
                // Serial numbers start at 1 and follow grid order.
                savePptLine(row, objPit, ++sNo);
            }
            saveFat(objPit, taxable, tax, exempt);

            // After a save, only the invoice number and the lines are cleared; firm, supplier,
            // dates and bill kind stay for the next bill.
            txtInvNo.Clear();
            gridMain.Rows.Clear();
            showTotal();
        }

        /// <summary>
        /// One stock batch for the line, filled as the purchase imports fill theirs: a new F_RECSTO whose
        /// stock (P_QNT) is the quantity and the free quantity, the deal "quantity+free" in F_PDEAL; the
        /// purchase rate in F_STRATE, the sale rate in F_TRADE and F_CTRADE (the distribution rate), the
        /// net rate (amount with tax over the stock) in F_QNT.
        /// </summary>
        private void savePptLine(DataGridViewRow row, PIT objPit, int sNo)
        {
            // The product is read again to copy its name, packing and F_MFD onto the stock line.
            PMS objPms = new PMS();
            objPms.ID = getPmsId(row);
            objPms.GetPMSDetailByID();
            decimal qnt = cellValue(row, "qnt"), free = cellValue(row, "free"), gst = cellValue(row, "gst");
            decimal taxable = cellValue(row, "taxable"), tax = cellValue(row, "tax");

            PPT objPpt = new PPT();
            objPpt.M_ID = clsStaticMember.M_ID;
            objPpt.PIT_ID = objPit.ID;
            objPpt.INVOICE_NO = objPit.INVOICE_NO;
            objPpt.AMS_ID = objPit.AMS_ID;
            objPpt.PMS_ID = objPms.ID;
            objPpt.S_NO = sNo;
            objPpt.P_NAME = objPms.P_NAME;
            objPpt.P_PACKING = objPms.P_PACKING;
            objPpt.F_MFD = objPms.F_MFD;
            objPpt.BAT_NO = Convert.ToString(row.Cells["batch"].Value);
            objPpt.F_EXPDT = Convert.ToString(row.Cells["exp"].Value);
            // Both the purchased quantity and the stock quantity hold quantity plus free.
            objPpt.PUR_QNT = qnt + free;
            objPpt.P_QNT = qnt + free;
            // 10 bought with 2 free gives "10+2"; with no free goods the deal is left empty.
            objPpt.F_PDEAL = free == 0 ? "" : qnt.ToString("0.##") + "+" + free.ToString("0.##");
            objPpt.F_QNT13 = 0;
            objPpt.F_BQNT13 = 0;
            objPpt.F_TRADE = cellValue(row, "srate");
            objPpt.F_CTRADE = cellValue(row, "srate");
            objPpt.F_MRP = cellValue(row, "mrp");
            objPpt.F_STRATE = cellValue(row, "rate");
            objPpt.F_DISC_BEF = cellValue(row, "disc");
            // The number is taken per line just before that line's save, so each batch gets the
            // next one.
            objPpt.F_RECSTO = objPpt.getNextRecsto();
            objPpt.F_UNIT = objPpt.F_BOX = objPpt.F_CASE = 1;
            objPpt.F_HSN = Convert.ToString(row.Cells["hsn"].Value);
            objPpt.F_WHATREP = 'N';
            objPpt.F_DATE = objPit.INV_DATE;
            objPpt.F_RECDT = objPit.F_RECDT;
            objPpt.F_STTYPE = objPit.F_STTYPE;
            objPpt.F_CACR = objPit.F_CACR.Value;
            objPpt.F_NORMAL = clsPptEntryMember.F_NORMAL_NORMAL;
            objPpt.F_EXUP = objPit.F_EXUP;
            if (IsIgst)
            {
                objPpt.F_IGSTRATE = gst;
                objPpt.F_IGSTAMT = taxable;
                objPpt.F_IGST = tax;
            }
            else
            {
                // A local line halves the rate and the tax but records the full taxable value as
                // both the CGST and the SGST base: 18% on 1000 gives 9% and 90 on each side.
                objPpt.F_CGSTRATE = objPpt.F_SGSTRATE = gst / 2;
                objPpt.F_CGSTAMT = objPpt.F_SGSTAMT = taxable;
                objPpt.F_CGST = objPpt.F_SGST = tax / 2;
            }
            objPpt.F_GSTAMT = tax;
            objPpt.AMOUNT = taxable + tax;
            // Net cost per stock unit: an amount of 134.40 over 10 + 2 gives 11.20. P_QNT is above
            // zero because of the check in btnSave_Click.
            objPpt.F_QNT = objPpt.AMOUNT / objPpt.P_QNT;
            objPpt.SavePPT();
        }

        private void saveFat(PIT objPit, decimal[] taxable, decimal[] tax, decimal exempt)
        {
            FAT objFat = new FAT();
            objFat.M_ID = clsStaticMember.M_ID;
            // Ledger rows are dated by the receipt date, with the invoice date as the bill date.
            objFat.F_DATE = objPit.F_RECDT;
            objFat.F_BDATE = objPit.INV_DATE;
            objFat.F_BILLNO = objPit.INVOICE_NO;
            objFat.V_NO = objPit.AMS_ID;
            objFat.F_CONTROL = objPit.ID;
            objFat.F_COMP = objPit.F_STTYPE;
            objFat.REF_NO = clsFatStaticMember.REF_NO_PURCHASE;
            // Any kind other than cash, the branch receipt's included, is booked as a credit
            // purchase and credits the supplier with the bill total.
            objFat.ENTRY = objPit.F_CACR == clsPitEntryMember.F_CACR_CASH ? clsFatStaticMember.CASH_PURCHASE : clsFatStaticMember.CREDIT_PURCHASE;
            if (objPit.F_CACR != clsPitEntryMember.F_CACR_CASH)
            {
                // The supplier's credit row carries the positive total, while every debit row
                // below passes its amount negated.
                saveFatRow(objFat, objPit.AMS_ID, 'C', objPit.INV_TOT_AM, "By Purchase Inv. No. " + objPit.INVOICE_NO);
            }

            string to = "To Purchase Inv. No. " + objPit.INVOICE_NO;
            saveFatRow(objFat, clsAmsStaticMember.GST_0_Percent_PURCHASE_Ac, 'D', -exempt, to);
            // The purchase, IGST, CGST and SGST account arrays follow the order of RATES, so index
            // i posts slab i.
            int[] purchaseAc = IsIgst
                ? new int[] { clsAmsStaticMember.IGST_5Percent_PURCHASE__Ac, clsAmsStaticMember.IGST_12Percent_PURCHASE_Ac, clsAmsStaticMember.IGST_18Percent_PURCHASE_Ac, clsAmsStaticMember.IGST_28Percent_PURCHASE_Ac }
                : new int[] { clsAmsStaticMember.CGST_SGST_5Percent_PURCHASE__Ac, clsAmsStaticMember.CGST_SGST_12Percent_PURCHASE_Ac, clsAmsStaticMember.CGST_SGST_18Percent_PURCHASE_Ac, clsAmsStaticMember.CGST_SGST_28Percent_PURCHASE_Ac };
            int[] igstAc = { clsAmsStaticMember.IGST_5Percent__Ac, clsAmsStaticMember.IGST_12Percent_Ac, clsAmsStaticMember.IGST_18Percent_Ac, clsAmsStaticMember.IGST_28Percent_Ac };
            int[] cgstAc = { clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac, clsAmsStaticMember.CGST_6Percent_12Percent_Ac, clsAmsStaticMember.CGST_9Percent_18Percent_Ac, clsAmsStaticMember.CGST_14Percent_28Percent_Ac };
            int[] sgstAc = { clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac, clsAmsStaticMember.SGST_6Percent_12Percent_Ac, clsAmsStaticMember.SGST_9Percent_18Percent_Ac, clsAmsStaticMember.SGST_14Percent_28Percent_Ac };
            for (int i = 0; i < RATES.Length; i++)
            {
                // For each slab, the purchase account gets the taxable value and the tax accounts
                // get the tax, whole as IGST or halved between CGST and SGST as in the header.
                saveFatRow(objFat, purchaseAc[i], 'D', -taxable[i], to);
                if (IsIgst)
                {
                    saveFatRow(objFat, igstAc[i], 'D', -tax[i], to);
                }
                else
                {
                    saveFatRow(objFat, cgstAc[i], 'D', -tax[i] / 2, to);
                    saveFatRow(objFat, sgstAc[i], 'D', -tax[i] / 2, to);
                }
            }
        }

        private static void saveFatRow(FAT objFat, int? A_CODE, char DBT_CDT, decimal AMOUNT, string PARTICULAR)
        {
            // A zero amount writes no row, so a bill at a single rate posts only that rate's
            // accounts.
            if (AMOUNT == 0)
            {
                return;
            }
            // The same FAT object is reused: each call overwrites these four fields on top of the
            // shared ones set in saveFat, then saves one row.
            objFat.A_CODE = A_CODE;
            objFat.DBT_CDT = DBT_CDT;
            objFat.AMOUNT = AMOUNT;
            objFat.PARTICULAR = PARTICULAR;
            objFat.SaveFAT();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Does nothing until a bill has been saved in this form.
            if (PIT_ID != 0)
            {
                new Printing.Entry.clsPurchasePrint().printToPrinter(PIT_ID, 12, 1);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// Receipt from branch: the goods of a transfer to branch bill (TBT and its lines TPT) taken
    /// in as a purchase from the branch, cash/credit kind F_CACR_RECIPT_FRM_BRNCH.
    /// </summary>
    public class fmReceiptFromBranch : fmPurchase
    {
        private TextBox txtTransferNo;
        private Button btnLoad;

        /// <summary>
        /// Fixed as a normal local bill, so only local creditors are offered and the tax is split
        /// into CGST and SGST.
        /// </summary>
        public fmReceiptFromBranch()
            : base(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_LOCAL)
        {
            this.Text = "Receipt From Branch";
            Label lblTransferNo = new Label();
            lblTransferNo.AutoSize = true;
            lblTransferNo.Text = "Transfer No. :";
            // The added controls sit below the form's designed layout, and the form grows by 40 to
            // make room.
            lblTransferNo.Location = new System.Drawing.Point(12, 430);
            txtTransferNo = new TextBox();
            txtTransferNo.Name = "txtTransferNo";
            txtTransferNo.Location = new System.Drawing.Point(120, 427);
            txtTransferNo.Size = new System.Drawing.Size(120, 24);
            btnLoad = new Button();
            btnLoad.Name = "btnLoad";
            btnLoad.Text = "&Load";
            btnLoad.Location = new System.Drawing.Point(250, 424);
            btnLoad.Size = new System.Drawing.Size(80, 28);
            btnLoad.Click += new EventHandler(btnLoad_Click);
            this.Height += 40;
            this.Controls.Add(lblTransferNo);
            this.Controls.Add(txtTransferNo);
            this.Controls.Add(btnLoad);
        }

        protected override char getF_CACR()
        {
            // saveFat treats this kind as not cash, so the supplier is credited.
            return clsPitEntryMember.F_CACR_RECIPT_FRM_BRNCH;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            TBT objTbt = new TBT();
            objTbt.M_ID = clsStaticMember.M_ID;
            // The transfer bill is looked up by its number within the current M_ID; an ID of 0
            // means it was not found.
            objTbt.BILL_NO = txtTransferNo.Text.Trim();
            objTbt.getTbtIdByBillNo();
            if (objTbt.ID == 0)
            {
                MessageBox.Show("Transfer Bill Not Found.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            TPT objTpt = new TPT();
            objTpt.TBT_ID = objTbt.ID;
            // Lines are appended after any already in the grid.
            foreach (DataRow dr in objTpt.SelectAllTPT_by_TbtId().Rows)
            {
                decimal free;
                // A blank or non-numeric free quantity leaves free at 0.
                decimal.TryParse(Convert.ToString(dr["F_QNT"]), out free);
                // The transfer rate serves as both the purchase and the sale rate. The GST rate is
                // the transfer's CGST plus SGST rate: 9 + 9 gives 18, which matches a slab.
                addLine(Convert.ToInt32(dr["PMS_ID"]), Convert.ToString(dr["BAT_NO"]), Convert.ToString(dr["F_EXPDT"]),
                    Convert.ToDecimal(dr["S_QNT"]), free, Convert.ToDecimal(dr["F_RATE"]), Convert.ToDecimal(dr["F_MRP"]),
                    Convert.ToDecimal(dr["F_RATE"]), Convert.ToDecimal(dr["F_DISC"]),
                    Convert.ToDecimal(dr["F_CGSTRATE"]) + Convert.ToDecimal(dr["F_SGSTRATE"]));
            }
        }
    }
}
