/*
 * Lets the user enter one account's opening balance for each firm, as an amount plus Debit/Credit,
 * and saves these as opening-balance FAT entries. Load builds the columns and one row per firm.
 * The host sets objAms, calls fillGridOpingBal to show the stored values and calls saveOpBal to
 * replace them. Both map each row's firm ID to F_COMP through getFirmSttype and share objOpBalExt.
 * Stored debit amounts are negative; the grid shows the absolute amount with D or C.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    public partial class ucOpeingBalFill : UserControl
    {
        #region varaiable

        /// <summary>
        /// Must be set before fillGridOpingBal or saveOpBal, since both read its ID.
        /// </summary>
        internal DbClass.AMS objAms;
        /// <summary>
        /// Shared by the load and save paths, so each of them sets every field it depends on.
        /// </summary>
        Master.clsOpeingBalanceExt objOpBalExt = new Master.clsOpeingBalanceExt();
       

        #endregion

        #region Constructor
        public ucOpeingBalFill()
        {
            InitializeComponent();
        }
        #endregion

        #region property

        public CustomControl.CustomButton BtnContinue
        {
            get { return btnContinue; }
            set { btnContinue = value; }
        }

        public DataGridView GrdMapping
        {
            get { return gridMain; }
            set { gridMain = value; }
        }
        #endregion

        #region gridColumn
        /// <summary>
        /// Other methods find cells by these column names; bnameId holds the hidden firm ID for
        /// each row.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("firmName", "Firm Name");
            gridMain.Columns.Add("amt", "Amount");
            DataGridViewComboBoxColumn drcr = new DataGridViewComboBoxColumn();
            drcr.Name = "drcr"; drcr.HeaderText = "Debit/Credit";
            drcr.DisplayMember = "TXT"; drcr.ValueMember = "ID";
            drcr.DataSource = new CustomBindControl.clsDebitCreditCombo().getTable();
            gridMain.Columns.Add(drcr);
            gridMain.Columns.Add("bnameId", "bnameId");
            gridMain.Columns["firmName"].ReadOnly = true;
            gridMain.Columns["bnameId"].Visible = false;
            gridMain.Columns["firmName"].Width = 330;
            gridMain.Columns["amt"].Width = 120;
            gridMain.Columns["drcr"].Width = 120;
            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00";
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GridClass.clsGridDesign.GridDesign_Purchase(gridMain, false);
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            ((DataGridViewTextBoxColumn)gridMain.Columns["amt"]).MaxInputLength = 15;


        }
        #endregion

         #region ucSttypeMapping_Load
        /// <summary>
        /// The columns must exist before fillGrid adds rows and sets cells by column name.
        /// </summary>
        private void ucSttypeMapping_Load(object sender, EventArgs e)
        {
            this.gridColumn();
            this.fillGrid();
            
        }
        #endregion

        #region fillGrid
        /// <summary>
        /// Clears the grid and adds one row per firm; amt and drcr stay empty until
        /// fillGridOpingBal fills them.
        /// </summary>
        private void fillGrid()
        {
            this.gridMain.Rows.Clear();
            DataTable dt = AppClass.clsStaticMember.dtFirmNameIdOnlyAllFirm;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    this.gridMain.Rows.Add();
                    DataGridViewRow row = this.gridMain.Rows[this.gridMain.Rows.Count - 1];
                    row.Cells["firmName"].Value = dr["N_NAME"];
                    row.Cells["bnameId"].Value = dr["ID"];
                }
            }
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// Hide keeps the control and its grid values, so it can be shown again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region gridMain_EditingControlShowing
        /// <summary>
        /// The handler is removed before it is added, so the same editing TextBox, reused across
        /// cells, never has it attached twice.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtBox = e.Control as TextBox;
            if (txtBox != null)
            {

                txtBox.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                txtBox.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }

        }
        #endregion

        #region txtBox_KeyPress
        /// <summary>
        /// Key filtering applies only to the amt column.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string column = gridMain.CurrentCell.OwningColumn.Name;
            if (column == "amt")
            {
                GridClass.clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }
        #endregion


        /// <summary>
        /// A stored balance of -250 is shown as 250 with 'D'; zero or positive amounts are shown as
        /// they are with 'C'.
        /// </summary>
        internal void fillGridOpingBal()
        {
            objOpBalExt.A_CODE = objAms.ID;
            objOpBalExt.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
            objOpBalExt.M_ID = AppClass.clsStaticMember.M_ID;
            foreach (DataGridViewRow row in this.gridMain.Rows)
            {
                objOpBalExt.F_COMP = AppClass.clsStaticMember.getFirmSttype(Convert.ToInt32(row.Cells["bnameId"].Value));
                decimal amt = objOpBalExt.getOpeingBalance_WithoutDate();

                if (amt < 0)
                {
                    row.Cells["amt"].Value = -amt;
                    row.Cells["drcr"].Value = 'D';
                }
                else
                {
                    row.Cells["amt"].Value = amt;
                    row.Cells["drcr"].Value = 'C';
                }
            }
        }
        #region saveOpBal
        internal void saveOpBal()
        {
            memberValFat();


        }
        #endregion
        #region memberValFat
        /// <summary>
        /// Opening entries are dated one day before STDT.
        /// </summary>
        private void memberValFat()
        {
            objOpBalExt.M_ID = AppClass.clsStaticMember.M_ID;
            objOpBalExt.F_DATE = AppClass.clsStaticMember.STDT.AddDays(-1);
            objOpBalExt.A_CODE = objAms.ID;
            objOpBalExt.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
            objOpBalExt.PARTICULAR = "";
            DataGridViewRow row;
            string drcr = "D";
            decimal amt = 0;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                row = gridMain.Rows[i];
                // An empty Debit/Credit cell is treated as credit.
                drcr = gridMain.Rows[i].Cells["drcr"].Value == null ? "C" : gridMain.Rows[i].Cells["drcr"].Value.ToString();
                objOpBalExt.F_COMP = AppClass.clsStaticMember.getFirmSttype(Convert.ToInt32(row.Cells["bnameId"].Value));
                object amtValue = row.Cells["amt"].Value;
                // A blank amount counts as 0.
                amt = string.IsNullOrWhiteSpace(Convert.ToString(amtValue)) ? 0 : Convert.ToDecimal(amtValue);
                // Deletion runs for every row before any write, so saving replaces the firm's
                // entry, and an amount of 0 leaves only the deletion in effect.
                objOpBalExt.DeleteFat_OpeingBalance();

                if (amt != 0)
                {
                    // A debit is stored negated, so 100 D becomes AMOUNT -100 with DBT_CDT 'D'.
                    // This matches fillGridOpingBal reading negative amounts back as D.
                    if (drcr == "D")
                    {
                        objOpBalExt.DBT_CDT = 'D';
                        objOpBalExt.AMOUNT = -amt;
                        objOpBalExt.SaveFAT();
                    }
                    else
                    {
                        objOpBalExt.DBT_CDT = 'C';
                        objOpBalExt.AMOUNT = amt;
                        objOpBalExt.SaveFAT();

                    }

                }
            }





        }
        #endregion

    }

   

}
