/*
 * Lists one debtor party's pending bills in an editable grid, keeps a running total of the cash
 * typed against them, and saves each bill through fmCashRealisation.saveRealisation. Show loads
 * the bills through fillGrid, which adds the recAmt and disc entry columns, and every cell edit
 * makes showTotal recompute the label. Save runs saveGrid, which checks every row before writing
 * any of them, and on success clicks Show again to reload the list.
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
    /// Cash realisation of one party: its pending credit bills are listed and the cash received
    /// and discount are entered against each bill; saving writes each bill as fmCashRealisation
    /// does.
    /// </summary>
    public partial class fmCashRealisationPartyWise : Form
    {
        public fmCashRealisationPartyWise()
        {
            InitializeComponent();
        }

        private void fmCashRealisationPartyWise_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource, so the combo binds to
            // A_NAME and ID from the start.
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_DEBTOR);
            dtDate.Value = DateTime.Now.Date;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SBT objSbt = new SBT();
            objSbt.M_ID = clsStaticMember.M_ID;
            // Convert.ToInt32 turns a null SelectedValue into 0, so clicking Show with no party
            // selected asks for party 0 instead of throwing.
            objSbt.AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            objSbt.BNAME_ID = 0;
            fillGrid(gridMain, objSbt.getPendingBillList());
            showTotal(gridMain, lblTotal);
        }

        /// <summary>
        /// Pending bills with two columns to fill: cash received (recAmt) and discount (disc).
        /// </summary>
        internal static void fillGrid(DataGridView grid, DataTable dt)
        {
            dt.Columns.Add("recAmt", typeof(decimal));
            dt.Columns.Add("disc", typeof(decimal));
            grid.DataSource = dt;
            // The grid starts out read-only. It is opened here, and then every column except
            // recAmt and disc is locked again, so only those two columns take input.
            grid.ReadOnly = false;
            foreach (DataGridViewColumn col in grid.Columns)
            {
                col.ReadOnly = col.Name != "recAmt" && col.Name != "disc";
            }
            // ID stays in the data so saveGrid can load each bill, but it is not shown.
            grid.Columns["ID"].Visible = false;
            grid.Columns["recAmt"].HeaderText = "Received";
            grid.Columns["disc"].HeaderText = "Discount";
        }

        internal static decimal showTotal(DataGridView grid, Label lblTotal)
        {
            decimal total = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Blank cells count as 0, and the discount is left out. For example, received
                // amounts of 100, blank and 250.5 show as 350.50.
                total += row.Cells["recAmt"].Value == null || row.Cells["recAmt"].Value == DBNull.Value ? 0 : Convert.ToDecimal(row.Cells["recAmt"].Value);
            }
            lblTotal.Text = total.ToString("0.00");
            return total;
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            showTotal(gridMain, lblTotal);
        }

        /// <summary>
        /// Saves every row with an amount; a row whose amount is more than its balance stops the
        /// save before anything is written.
        /// </summary>
        internal static bool saveGrid(DataGridView grid, DateTime F_DATE)
        {
            // EndEdit commits a cell that is still being typed in, so its value is checked and
            // saved.
            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
            {
                decimal paid = amountOf(row, "recAmt"), disc = amountOf(row, "disc");
                // Example: BAL 500 with 450 received and a discount of 60 gives 510, which is
                // above 500, so the save stops.
                if (paid < 0 || disc < 0 || paid + disc > Convert.ToDecimal(row.Cells["BAL"].Value))
                {
                    MessageBox.Show("Wrong Amount In Bill No. " + row.Cells["BILL_NO"].Value + ".", "Cash Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                decimal paid = amountOf(row, "recAmt"), disc = amountOf(row, "disc");
                // Rows with both amounts blank or zero are skipped. Every other bill is reloaded
                // by ID before saveRealisation writes it.
                if (paid + disc > 0)
                {
                    SBT objSbt = new SBT();
                    objSbt.ID = Convert.ToInt32(row.Cells["ID"].Value);
                    objSbt.GetSBTDetailByID();
                    fmCashRealisation.saveRealisation(objSbt, F_DATE, paid, disc);
                }
            }
            return true;
        }

        private static decimal amountOf(DataGridViewRow row, string col)
        {
            object v = row.Cells[col].Value;
            return v == null || v == DBNull.Value ? 0 : Convert.ToDecimal(v);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Before the first Show the grid has no data, so Save does nothing.
            if (gridMain.DataSource == null)
            {
                return;
            }
            if (saveGrid(gridMain, dtDate.Value.Date))
            {
                // Reloading clears the typed amounts and recomputes the total.
                btnShow_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
