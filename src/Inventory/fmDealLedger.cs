/*
 * Shows a WinForms report of one product's deal ledger for a firm between two dates. The
 * constructor adds a header panel, a firm picker (only when the firm table has more than one row;
 * otherwise the firm id and type are read directly) and hidden company and product lookup panels,
 * each tied to its text box through ctr and onItemSelect. Picking a product loads its record into
 * objPms, and picking companies writes their joined codes into txtMfd. Show checks the date range,
 * then fillGrid passes the product id, firm and dates to clsDealLedgerExt, which rebuilds the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Inventory
{
    public class fmDealLedger : Form
    {
        /// <summary>
        /// Holds the chosen product; its ID feeds fillGrid, and txtProduct_Validating reads it to
        /// decide whether the company box is turned off.
        /// </summary>
        DbClass.PMS objPms = new DbClass.PMS();
        UserCustomControl.ucFormHeaderPanel pnlTitle;
        UserCustomControl.ucFirmSelectSingle pnlFirmList;
        UserCustomControl.ucProductCompanyListChk pnlCompanyLst;
        UserCustomControl.ucProductListSimple pnlProductList;

        /// <summary>
        /// Null when no firm type applies, including when the firm picker returns id 0.
        /// </summary>
        Char? F_STTYPE;
        int BNAME_ID;

        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel pnlHead2;
        private CustomControl.AlfaCharTxtBox txtMfd;
        private Label label1;
        private CustomControl.CustomComboBox cmbOption;
        private Label label7;
        private CustomControl.MaskedDate dtEndDt;
        private Label label4;
        private CustomControl.MaskedDate dtStdt;
        private Label label5;
        private UserCustomControl.ucReportButton pnlReportBtn;
        private CustomControl.AlfaCharTxtBox txtProduct;
        private Label label2;

        public fmDealLedger()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Deal Ledger";
            // With more than one firm row the user must pick a firm first; with one or none the
            // else branch takes the firm id and type without a picker.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centres the panel in the form, e.g. a 400-wide panel on the 1016-wide borderless
                // form sits at x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                cmbOption.Focus();
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            pnlCompanyLst = new ucProductCompanyListChk();
            pnlCompanyLst.Location = new Point((this.Width - pnlCompanyLst.Width) / 2, (this.Height - pnlCompanyLst.Height) / 2);
            this.Controls.Add(pnlCompanyLst);
            // ctr tells the lookup panel which text box it serves.
            pnlCompanyLst.ctr = txtMfd;
            pnlCompanyLst.Hide();
            pnlCompanyLst.onItemSelect += new EventHandler(pnlCompanyLst_onItemSelect);

            pnlProductList = new ucProductListSimple();
            pnlProductList.Location = new Point((this.Width - pnlProductList.Width) / 2, (this.Height - pnlProductList.Height) / 2);
            this.Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += new EventHandler(productList_onItemSelect);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
            
            // Adds product-company autocomplete to the company text box.
            AppClass.clsAutoComplete objBill = new clsAutoComplete();
            objBill.ProductCompany(txtMfd);
        }

        void productList_onItemSelect(object sender, EventArgs e)
        {
            // Copies only the id from the panel's own record, then reloads the details into the
            // form's objPms, so the box shows e.g. "Name [Packing]".
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            dtStdt.Focus();
        }

        void pnlCompanyLst_onItemSelect(object sender, EventArgs e)
        {
            // Undoes the form disabling done in txtMfd_Validating when the company panel opened.
            this.Enable(true);
            dtStdt.Focus();
            DataTable dt = null;
            var lst = from r in pnlCompanyLst.dt.AsEnumerable() where r.Field<bool>("CHK") select r;
            // CopyToDataTable throws on an empty sequence, so when nothing is ticked dt stays null
            // and txtMfd keeps its old text.
            if (lst.Any())
            {
                dt = lst.CopyToDataTable();
            }
            if (dt != null)
            {
                string mfdCode = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    mfdCode = mfdCode + "," + dt.Rows[i]["F_MFD"].ToString();
                }
                if (mfdCode.Length > 0)
                {
                    // Drops the leading comma the loop adds: ticked codes A and B build ",A,B" and
                    // become "A,B".
                    mfdCode = mfdCode.Remove(0, 1);
                }
                txtMfd.Text = mfdCode;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime endDate = dtEndDt.Value;
            // Only the date parts are compared, so a start and end on the same day pass.
            if (endDate.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // Appends the picked firm's name to the form title.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0)
            {
                F_STTYPE = null;
            }
            this.Enable(true);
            cmbOption.Focus();
        }

        /// <summary>
        /// Builds the header-only layout shown on load; fillGrid clears these columns and lets
        /// clsDealLedgerExt create its own. The closing column's header follows cmbOption: index 0
        /// means quantity, anything else amount. The widths total 990, within the 1008-wide grid.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("inv", "Rec. No." + Environment.NewLine + "Sale Inv.");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("rec", "Free" + Environment.NewLine + "Receipt");
            gridMain.Columns.Add("issue", "Issue" + Environment.NewLine + "Free");
            if (cmbOption.SelectedIndex == 0)
            {
                gridMain.Columns.Add("close", "Cl.Bal." + Environment.NewLine + "Quantity");
            }
            else
            {
                gridMain.Columns.Add("close", "Cl.Bal." + Environment.NewLine + "In Amt.");
            }
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.DefaultCellStyle.BackColor = SystemColors.Info;
            gridMain.ReadOnly = true;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["inv"].Width = 150;
            gridMain.Columns["pname"].Width = 430;
            gridMain.Columns["rec"].Width = 100;
            gridMain.Columns["issue"].Width = 100;
            gridMain.Columns["close"].Width = 100;
        }

        /// <summary>
        /// The chosen product's ledger between the dates, built by clsDealLedgerExt in its order:
        /// opening, the receipts and issues of each kind, the running closing and the total.
        /// </summary>
        void fillGrid()
        {
            clsDealLedgerExt objExt = new clsDealLedgerExt();
            objExt.PMS_ID = objPms.ID;
            objExt.BNAME_ID = BNAME_ID;
            objExt.F_STTYPE = F_STTYPE;
            objExt.STDT = dtStdt.Value.Date;
            objExt.ENDDT = dtEndDt.Value.Date;
            // Clearing rows and columns first keeps repeated Show clicks from stacking columns or
            // rows.
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            objExt.gridColumn(gridMain);
            objExt.fillOpeingQnt(gridMain);
            objExt.fillPurchase(gridMain);
            objExt.fillSaleReturn_GoodsReturn(gridMain);
            objExt.fillSale(gridMain);
            objExt.fillSaleFree(gridMain);
            objExt.fillSaleReplacement(gridMain);
            objExt.fillPurchaseReturn(gridMain);
            objExt.fillClosing(gridMain);
            objExt.fillTotal(gridMain);
        }
        #region FORM LOAD
        private void fmDealLedger_Load(object sender, EventArgs e)
        {
            // Set before gridColumn because the closing column's header reads this index.
            cmbOption.SelectedIndex = 0;
            gridColumn();
        }
        #endregion
        #region CONTROL EVENT

        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Each edit refills the product list with the typed text; an emptied box hides it.
            if (!string.IsNullOrEmpty(txtProduct.Text))
            {
                pnlProductList.fillList(txtProduct.Text);
            }
            else
            {
                pnlProductList.Hide();
            }
        }

        private void txtProduct_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
            // Once a product is chosen, the company filter is switched off and emptied, which also
            // stops txtMfd_Validating from opening the company panel, since it checks Enabled.
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text))
            {
                txtMfd.Enable(false);
                txtMfd.Clear();
            }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // The first Escape closes an open product list; a second one closes the form after
            // clearing IsRequired on the product box.
            if (e.KeyCode == Keys.Escape)
            {
                if (pnlProductList.Visible)
                {
                    pnlProductList.Hide();
                }
                else
                {
                    txtProduct.IsRequired = false;
                    this.Close();
                }
                return;
            }

            // Down arrow moves focus into the open product list.
            if (e.KeyCode == Keys.Down && pnlProductList.Visible)
            {
                pnlProductList.Focus();
            }
        }

        private void txtMfd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An enabled, empty company box opens the company panel and disables the rest of the
            // form until a selection re-enables it.
            if (txtMfd.Enabled && string.IsNullOrEmpty(txtMfd.Text))
            {
                pnlCompanyLst.fillFieldList();
                this.Enable(false);
                pnlCompanyLst.Enable(true);
                pnlCompanyLst.Show();
                pnlCompanyLst.BringToFront();
                pnlCompanyLst.Focus();
            }
        }

        private void txtMfd_Enter(object sender, EventArgs e)
        {
            // Validation is switched back on whenever the company box gets focus or Shift is
            // pressed in it.
            txtMfd.CausesValidation = true;
        }

        private void txtMfd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                txtMfd.CausesValidation = true;
            }
        }

        private void fmDealLedger_Shown(object sender, EventArgs e)
        {
            // The firm picker, when shown, takes first focus; otherwise the option combo does.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                pnlFirmList.Focus();
            }
            else
            {
                cmbOption.Focus();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the combo's items give index 0 "In Quantity" and 1 "In Amount", both
        /// date pickers are limited to 2020–2050, and the product and company boxes get their
        /// TextChanged, KeyDown, Enter and Validating handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead2 = new System.Windows.Forms.Panel();
            this.txtProduct = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMfd = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOption = new GstBilling.CustomControl.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dtEndDt = new GstBilling.CustomControl.MaskedDate();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStdt = new GstBilling.CustomControl.MaskedDate();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlReportBtn = new GstBilling.UserCustomControl.ucReportButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 109);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1008, 526);
            this.gridMain.TabIndex = 1;
            // 
            // pnlHead2
            // 
            this.pnlHead2.BackColor = System.Drawing.SystemColors.Info;
            this.pnlHead2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead2.Controls.Add(this.txtProduct);
            this.pnlHead2.Controls.Add(this.label2);
            this.pnlHead2.Controls.Add(this.txtMfd);
            this.pnlHead2.Controls.Add(this.label1);
            this.pnlHead2.Controls.Add(this.cmbOption);
            this.pnlHead2.Controls.Add(this.label7);
            this.pnlHead2.Controls.Add(this.dtEndDt);
            this.pnlHead2.Controls.Add(this.label4);
            this.pnlHead2.Controls.Add(this.dtStdt);
            this.pnlHead2.Controls.Add(this.label5);
            this.pnlHead2.Controls.Add(this.pnlReportBtn);
            this.pnlHead2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlHead2.Location = new System.Drawing.Point(4, 33);
            this.pnlHead2.Name = "pnlHead2";
            this.pnlHead2.Size = new System.Drawing.Size(1008, 74);
            this.pnlHead2.TabIndex = 0;
            // 
            // txtProduct
            // 
            this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtProduct.IsRequired = false;
            this.txtProduct.Location = new System.Drawing.Point(337, 6);
            this.txtProduct.MaxLength = 100;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(345, 26);
            this.txtProduct.TabIndex = 1;
            this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.txtProduct.Validating += new System.ComponentModel.CancelEventHandler(this.txtProduct_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.label2.Location = new System.Drawing.Point(262, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "Product :";
            // 
            // txtMfd
            // 
            this.txtMfd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfd.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.txtMfd.IsRequired = false;
            this.txtMfd.Location = new System.Drawing.Point(859, 6);
            this.txtMfd.MaxLength = 50;
            this.txtMfd.Name = "txtMfd";
            this.txtMfd.Size = new System.Drawing.Size(115, 26);
            this.txtMfd.TabIndex = 2;
            this.txtMfd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMfd_KeyDown);
            this.txtMfd.Enter += new System.EventHandler(this.txtMfd_Enter);
            this.txtMfd.Validating += new System.ComponentModel.CancelEventHandler(this.txtMfd_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(712, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 17);
            this.label1.TabIndex = 35;
            this.label1.Text = "Product Company :";
            // 
            // cmbOption
            // 
            this.cmbOption.BackColor = System.Drawing.Color.Yellow;
            this.cmbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOption.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.cmbOption.FormattingEnabled = true;
            this.cmbOption.Items.AddRange(new object[] {
            "In Quantity",
            "In Amount"});
            this.cmbOption.Location = new System.Drawing.Point(121, 6);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Size = new System.Drawing.Size(115, 26);
            this.cmbOption.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 17);
            this.label7.TabIndex = 33;
            this.label7.Text = "Option :";
            // 
            // dtEndDt
            // 
            this.dtEndDt.CustomFormat = "dd/MM/yyyy";
            this.dtEndDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtEndDt.IsMaxMin = true;
            this.dtEndDt.Location = new System.Drawing.Point(339, 37);
            this.dtEndDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtEndDt.Name = "dtEndDt";
            this.dtEndDt.Size = new System.Drawing.Size(130, 26);
            this.dtEndDt.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(262, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "To Date :";
            // 
            // dtStdt
            // 
            this.dtStdt.CustomFormat = "dd/MM/yyyy";
            this.dtStdt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.dtStdt.IsMaxMin = true;
            this.dtStdt.Location = new System.Drawing.Point(121, 37);
            this.dtStdt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtStdt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtStdt.Name = "dtStdt";
            this.dtStdt.Size = new System.Drawing.Size(130, 26);
            this.dtStdt.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 17);
            this.label5.TabIndex = 30;
            this.label5.Text = "From Date :";
            // 
            // pnlReportBtn
            // 
            this.pnlReportBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlReportBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportBtn.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.pnlReportBtn.Location = new System.Drawing.Point(671, 34);
            this.pnlReportBtn.Name = "pnlReportBtn";
            this.pnlReportBtn.Size = new System.Drawing.Size(310, 34);
            this.pnlReportBtn.TabIndex = 5;
            // 
            // fmDealLedger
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
            this.Name = "fmDealLedger";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Deal Ledger";
            this.Load += new System.EventHandler(this.fmDealLedger_Load);
            this.Shown += new System.EventHandler(this.fmDealLedger_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead2.ResumeLayout(false);
            this.pnlHead2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
