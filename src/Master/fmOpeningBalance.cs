/*
 * Lists every account of the chosen type with its stored opening balance in the chosen firm, lets
 * the user edit the amount and side in the grid, and writes the grid back row by row. setMember
 * loads the shared objOpBalExt with user, entry, date and firm before both the read in fillGrid
 * and the write in BtnSave_Click. Changing either combo, Refresh, or a save reloads the grid from
 * the database, so unsaved edits are lost.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Master
{
    /// <summary>
    /// Fill Opening Balance: the accounts of the chosen type with their opening balance in the
    /// chosen firm. Each balance is one FAT row of entry OPENING_BALANCE dated the day before the
    /// year start; a debit is stored negative, a credit positive, and zero leaves no row.
    /// </summary>
    public partial class fmOpeningBalance : Form
    {
        GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Shared by reading and saving; setMember resets its key fields before each use, and save
        /// also sets A_CODE, DBT_CDT and AMOUNT per row.
        /// </summary>
        clsOpeingBalanceExt objOpBalExt = new clsOpeingBalanceExt();

        public fmOpeningBalance()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Fill Opening Balance";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        /// <summary>
        /// The hidden id column carries the AMS ID that save uses as A_CODE.
        /// </summary>
        private void fmOpeningBalance_Load(object sender, EventArgs e)
        {
            gridMain.Columns.Add("name", "Account Name");
            gridMain.Columns.Add("amt", "Amount");
            DataGridViewComboBoxColumn drcr = new DataGridViewComboBoxColumn();
            drcr.Name = "drcr"; drcr.HeaderText = "Debit/Credit";
            drcr.DisplayMember = "TXT"; drcr.ValueMember = "ID";
            drcr.DataSource = new CustomBindControl.clsDebitCreditCombo().getTable();
            gridMain.Columns.Add(drcr);
            gridMain.Columns.Add("id", "id");
            gridMain.Columns["name"].ReadOnly = true;
            gridMain.Columns["name"].Width = 420;
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00";
            gridMain.Columns["id"].Visible = false;
            clsGridDesign.GridDesign_Purchase(gridMain, false);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;

            // The combo handlers are attached only after the items are filled and the index is
            // set, so those steps fire no fill and the explicit fillGrid at the end loads the grid
            // once.
            cmbType.Items.AddRange(new object[] { "All", "General", "Creditor", "Debtor" });
            new CustomBindControl.clsFirmComBox().fillCombo(cmbFirm);
            cmbType.SelectedIndex = 0;
            cmbType.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            cmbFirm.SelectedIndexChanged += new EventHandler(cmb_SelectedIndexChanged);
            fillGrid();
        }

        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void setMember()
        {
            objOpBalExt.M_ID = clsStaticMember.M_ID;
            objOpBalExt.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            objOpBalExt.F_DATE = clsStaticMember.STDT.AddDays(-1);
            // fillGrid calls this only after checking that a firm is selected; the firm id is
            // turned into F_COMP through getFirmSttype.
            objOpBalExt.F_COMP = clsStaticMember.getFirmSttype(Convert.ToInt32(cmbFirm.SelectedValue));
        }

        private void fillGrid()
        {
            // The grid is cleared before the firm check, so with no firm selected it stays empty.
            gridMain.Rows.Clear();
            if (cmbFirm.SelectedValue == null)
            {
                return;
            }
            setMember();
            AMS objAms = new AMS();
            objAms.A_NAME = "";
            // All four lookups take this query; NME joins name and address and is used both to
            // sort and to show the account.
            string qry = "SELECT ID,(A_NAME+', '+A_ADR) AS NME FROM AMS";
            DataTable dtAc, dtBal;
            // The index follows the order of the four items: All, General, Creditor, Debtor.
            if (cmbType.SelectedIndex == 1)
            {
                dtAc = objAms.getAmsAll_Fr_ChngFldWise_GnrlAc_Like_Name(qry);
                dtBal = objOpBalExt.getAllOpeingBalanceEntry_GenralAc();
            }
            else if (cmbType.SelectedIndex == 2)
            {
                // Creditor and Debtor narrow AMS by the BAL_ID of their GL code, while General and
                // All set no BAL_ID.
                objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_CREADITORS);
                dtAc = objAms.getAmsAll_Fr_ChngFldWise_DbrOrCdr_Like_Name(qry);
                dtBal = objOpBalExt.getAllOpeingBalanceEntry_CreditorAc();
            }
            else if (cmbType.SelectedIndex == 3)
            {
                objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(clsBalStaticMember.SUNDRY_DEBTOR_AC);
                dtAc = objAms.getAmsAll_Fr_ChngFldWise_DbrOrCdr_Like_Name(qry);
                dtBal = objOpBalExt.getAllOpeingBalanceEntry_DebitorAc();
            }
            else
            {
                dtAc = objAms.getAmsAll_Fr_ChngFldWise_Like_Name(qry);
                dtBal = objOpBalExt.getAllOpeingBalanceEntry_AllAc();
            }
            dtAc.DefaultView.Sort = "NME";
            foreach (DataRowView r in dtAc.DefaultView)
            {
                // Each row starts as 0 credit and is overwritten when a balance row has the same
                // AMS_ID. For example, AMOUNT -1500 shows as 1500 with 'D'. If several balance
                // rows match, the last one wins.
                gridMain.Rows.Add(r["NME"], 0m, 'C', r["ID"]);
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                foreach (DataRow b in dtBal.Rows)
                {
                    if (Convert.ToInt32(b["AMS_ID"]) == Convert.ToInt32(r["ID"]))
                    {
                        decimal amt = Convert.ToDecimal(b["AMOUNT"]);
                        row.Cells["amt"].Value = Math.Abs(amt);
                        row.Cells["drcr"].Value = amt < 0 ? 'D' : 'C';
                    }
                }
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being typed in, so its value is saved too.
            gridMain.EndEdit();
            setMember();
            objOpBalExt.PARTICULAR = "";
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                decimal amt;
                // A blank or non-numeric amount counts as zero, so that account's balance is
                // deleted and not written again.
                if (row.Cells["amt"].Value == null || !decimal.TryParse(row.Cells["amt"].Value.ToString(), out amt))
                {
                    amt = 0;
                }
                objOpBalExt.A_CODE = Convert.ToInt32(row.Cells["id"].Value);
                // The balance is written again each time: the old row goes first, so a zero clears it.
                objOpBalExt.DeleteFat_OpeingBalance();
                if (amt != 0)
                {
                    // With no side chosen, the row is saved as a credit; 250 marked 'D' is stored
                    // as -250.
                    char drcr = row.Cells["drcr"].Value == null ? 'C' : Convert.ToChar(row.Cells["drcr"].Value);
                    objOpBalExt.DBT_CDT = drcr;
                    objOpBalExt.AMOUNT = drcr == 'D' ? -amt : amt;
                    objOpBalExt.SaveFAT();
                }
            }
            // The reload shows what was stored, so a cleared row comes back as 0 credit.
            fillGrid();
            MessageBox.Show("Saved Successfully.", "Fill Opening Balance", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fmOpeningBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these shortcuts work from any control. Save and
            // refresh need Ctrl with their keys, and Escape alone closes the form.
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                this.BtnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                this.BtnRefresh_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape || (e.Control && e.KeyCode == clsShortKeys.CloseKey))
            {
                this.BtnClose_Click(sender, e);
            }
        }
    }
}
