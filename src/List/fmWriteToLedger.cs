using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;

namespace GstBilling.List
{
    /// <summary>
    /// Amounts written to the party ledger of the list (FTA rows with ENTRY WRITE_TO_LEDGER), day
    /// by day and firm by firm, beside the cash bills the sale sends to the list. A receipt
    /// credits the party (+amount), a payment debits it (-amount).
    /// </summary>
    public partial class fmWriteToLedger : Form
    {
        internal char F_COMP;
        internal int BNAME_ID;
        private clsWriteToLedgerExtension objExt = new clsWriteToLedgerExtension();

        internal const string TYPE_RECEIPT = "Receipt";
        internal const string TYPE_PAYMENT = "Payment";
    /// List > Write To Ledger: an amount written to a party's list ledger (FTA, entry
    /// WRITE_TO_LEDGER) on a date, debit or credit, with its particulars; the grid shows what was
    /// written on that date. A debit is kept as a negative amount, as the list ledger reads it.
    /// </summary>
    public class fmWriteToLedger : Form
    {
        ucFormHeaderPanel pnlTitle;
        ucPartyListSimple pnlPartyList;
        AMS objAms = new AMS();
        clsWriteToLedgerExtension objExt = new clsWriteToLedgerExtension();
        char? F_COMP;

        public fmWriteToLedger()
        {
            InitializeComponent();
        }

        private void fmWriteToLedger_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;

            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbParty.DataSource = new AMS().getSearchPartyWhitoutSearch(PARTY_TYPE.ALL_PARTY);

            cmbType.Items.Add(TYPE_RECEIPT);
            cmbType.Items.Add(TYPE_PAYMENT);
            cmbType.SelectedIndex = 0;
            DtDate.Value = DateTime.Now.Date;
        }

        internal void BtnShow_Click(object sender, EventArgs e)
        {
            BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
            showEntries();
        }

        private void showEntries()
        {
            objExt.F_DATE = DtDate.Value.Date;
            objExt.F_COMP = F_COMP;
            objExt.ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER;
            DataTable dt = objExt.getAllCashBookEntry();
            gridMain.DataSource = dt;
            decimal dayTotal = 0;
            foreach (DataRow dr in dt.Rows)
            {
                dayTotal += dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
            }
            lblTotal.Text = dayTotal.ToString("0.00");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (BNAME_ID == 0)
            {
                MessageBox.Show("Please Select Firm And Press Show.", "Write To Ledger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cmbParty.SelectedValue == null)
            {
                MessageBox.Show("Please Select Party.", "Write To Ledger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Write To Ledger";
            F_COMP = clsStaticMember.getFirmSttype(clsStaticMember.getFirmIdSingleCompany());

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtParty;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            txtParty.TextChanged -= new EventHandler(txtParty_TextChanged);
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtParty.Text = objAms.A_NAME;
            txtParty.TextChanged += new EventHandler(txtParty_TextChanged);
            objExt.A_CODE = objAms.ID;
            objExt.F_DATE = dtDate.Value.Date;
            objExt.ENTRY = clsFatStaticMember.OPENING_BALANCE;
            lblOpening.Text = "Opening : " + objExt.getOpeingBalance().ToString("0.00");
            txtParticular.Focus();
        }

        void txtParty_TextChanged(object sender, EventArgs e)
        {
            objAms.ID = 0;
            pnlPartyList.fillList(txtParty.Text, PARTY_TYPE.ALL_PARTY);
        }

        void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void BtnRefresh_Click(object sender, EventArgs e)
        {
            clear();
            fillGrid();
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            decimal amount;
            if (objAms.ID == 0)
            {
                this.ShowMessage("Please Select Party.");
                txtParty.Focus();
                return;
            }
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount <= 0)
            {
                MessageBox.Show("Please Enter Amount.", "Write To Ledger", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return;
            }
            bool IsReceipt = cmbType.Text == TYPE_RECEIPT;
            FTA objFta = new FTA();
            objFta.M_ID = clsStaticMember.M_ID;
            objFta.F_DATE = DtDate.Value.Date;
            objFta.V_NO = null;
            objFta.A_CODE = Convert.ToInt32(cmbParty.SelectedValue);
            objFta.ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER;
            objFta.PARTICULAR = txtParticular.Text.Trim() != "" ? txtParticular.Text.Trim() : (IsReceipt ? "By Cash" : "To Cash");
            objFta.DBT_CDT = IsReceipt ? 'C' : 'D';
            objFta.AMOUNT = IsReceipt ? amount : -amount;
            objFta.F_COMP = F_COMP;
            objFta.F_BDATE = DtDate.Value.Date;
            objFta.SaveFTA();

            txtParticular.Clear();
            txtAmount.Clear();
            showEntries();
            cmbParty.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show("Want To Delete Selected Entry?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                FTA objFta = new FTA();
                objFta.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);
                objFta.DeleteFTA();
                showEntries();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
                this.ShowMessage("Please Fill Amount.");
                txtAmount.Focus();
                return;
            }
            FTA objFta = new FTA();
            objFta.M_ID = clsStaticMember.M_ID;
            objFta.F_DATE = dtDate.Value.Date;
            objFta.A_CODE = objAms.ID;
            objFta.ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER;
            objFta.PARTICULAR = txtParticular.Text;
            objFta.DBT_CDT = cmbDrCr.SelectedIndex == 0 ? 'D' : 'C';
            objFta.AMOUNT = cmbDrCr.SelectedIndex == 0 ? -amount : amount;
            objFta.F_COMP = F_COMP;
            if (objFta.SaveFTA() > 0)
            {
                clear();
                fillGrid();
            }
        }

        void clear()
        {
            txtParty.TextChanged -= new EventHandler(txtParty_TextChanged);
            txtParty.Clear();
            txtParty.TextChanged += new EventHandler(txtParty_TextChanged);
            objAms.ID = 0;
            txtParticular.Clear();
            txtAmount.Clear();
            lblOpening.Text = "";
            txtParty.Focus();
        }

        void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("particular", "Particulars");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["pname"].Width = 360;
            gridMain.Columns["particular"].Width = 340;
            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// What was written to the ledger on the date, debits and credits apart, with their totals.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();
            objExt.ENTRY = clsFtaEntryMember.WRITE_TO_LEDGER;
            objExt.F_DATE = dtDate.Value.Date;
            DataTable dt = objExt.getAllCashBookEntry();
            decimal db = 0, cr = 0;
            foreach (DataRow dr in dt.Rows)
            {
                decimal amt = Convert.ToDecimal(dr["AMOUNT"]);
                gridMain.Rows.Add();
                DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                row.Cells["pname"].Value = dr["NADR"];
                row.Cells["particular"].Value = dr["PARTICULAR"];
                if (amt < 0)
                {
                    row.Cells["db"].Value = (-amt).ToString("0.00");
                    db -= amt;
                }
                else
                {
                    row.Cells["cr"].Value = amt.ToString("0.00");
                    cr += amt;
                }
            }
            if (dt.Rows.Count > 0)
            {
                gridMain.Rows.Add();
                DataGridViewRow total = gridMain.Rows[gridMain.Rows.Count - 1];
                total.Cells["particular"].Value = "Total";
                total.Cells["db"].Value = db.ToString("0.00");
                total.Cells["cr"].Value = cr.ToString("0.00");
                total.DefaultCellStyle.Font = new Font("Verdana", 10.75f, FontStyle.Bold);
            }
        }

        void fmWriteToLedger_Load(object sender, EventArgs e)
        {
            dtDate.Value = DateTime.Now.Date;
            cmbDrCr.SelectedIndex = 0;
            gridColumn();
            fillGrid();
        }

        void dtDate_Validated(object sender, EventArgs e)
        {
            fillGrid();
        }

        void fmWriteToLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                    txtParty.Focus();
                }
                else
                {
                    this.Close();
                }
            }
        }

        #region Designer generated code
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private Label label1;
        private CustomControl.MaskedDate dtDate;
        private Label label2;
        private CustomControl.AlfaCharTxtBox txtParty;
        private Label label3;
        private TextBox txtParticular;
        private Label label4;
        private CustomControl.DecimalTxtBox txtAmount;
        private CustomControl.CustomComboBox cmbDrCr;
        private Label lblOpening;
        private ucSavePanel1 ucSavePnl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDate = new GstBilling.CustomControl.MaskedDate();
            this.label2 = new System.Windows.Forms.Label();
            this.txtParty = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtParticular = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAmount = new GstBilling.CustomControl.DecimalTxtBox();
            this.cmbDrCr = new GstBilling.CustomControl.CustomComboBox();
            this.lblOpening = new System.Windows.Forms.Label();
            this.ucSavePnl = new GstBilling.UserCustomControl.ucSavePanel1();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(3, 116);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1010, 521);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.dtDate);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtParty);
            this.pnlHead2.Controls.Add(this.lblOpening);
            this.pnlHead2.Controls.Add(this.label3);
            this.pnlHead2.Controls.Add(this.txtParticular);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.txtAmount);
            this.pnlHead2.Controls.Add(this.cmbDrCr);
            this.pnlHead2.Controls.Add(this.ucSavePnl);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(3, 38);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1010, 74);
            this.pnlHead2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Date :";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "dd/MM/yyyy";
            this.dtDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtDate.Location = new System.Drawing.Point(90, 6);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(120, 26);
            this.dtDate.TabIndex = 0;
            this.dtDate.Validated += new System.EventHandler(this.dtDate_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 10);
            this.label2.Name = "label2";
            this.label2.Text = "Party :";
            // 
            // txtParty
            // 
            this.txtParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParty.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtParty.IsRequired = false;
            this.txtParty.Location = new System.Drawing.Point(290, 6);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(360, 26);
            this.txtParty.TabIndex = 1;
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Location = new System.Drawing.Point(660, 10);
            this.lblOpening.Name = "lblOpening";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 44);
            this.label3.Name = "label3";
            this.label3.Text = "Particular :";
            // 
            // txtParticular
            // 
            this.txtParticular.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParticular.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtParticular.Location = new System.Drawing.Point(90, 40);
            this.txtParticular.MaxLength = 250;
            this.txtParticular.Name = "txtParticular";
            this.txtParticular.Size = new System.Drawing.Size(300, 26);
            this.txtParticular.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(400, 44);
            this.label4.Name = "label4";
            this.label4.Text = "Amount :";
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtAmount.Location = new System.Drawing.Point(480, 40);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(110, 26);
            this.txtAmount.TabIndex = 3;
            // 
            // cmbDrCr
            // 
            this.cmbDrCr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrCr.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbDrCr.Items.AddRange(new object[] { "Debit", "Credit" });
            this.cmbDrCr.Location = new System.Drawing.Point(598, 40);
            this.cmbDrCr.Name = "cmbDrCr";
            this.cmbDrCr.Size = new System.Drawing.Size(90, 26);
            this.cmbDrCr.TabIndex = 4;
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.Location = new System.Drawing.Point(700, 36);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.TabIndex = 5;
            // 
            // fmWriteToLedger
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.pnlHead2);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmWriteToLedger";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Write To Ledger";
            this.Load += new System.EventHandler(this.fmWriteToLedger_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmWriteToLedger_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
