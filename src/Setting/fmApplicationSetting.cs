/*
 * Loads the single application-settings row into a type list, a firm list and eleven check boxes,
 * and writes them back on Save. Load must run before Save, because it fills objAppSet, including
 * the ID taken from the first row, and ModifyAPPSET updates that same object. When no row exists,
 * Save stays disabled, so no update is tried without an ID. After a successful update, the type,
 * the firm and four of the flags are copied into clsStaticMember.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Setting
{
    /// <summary>
    /// Application settings (the APPSET row): the kind of business, the default firm and the
    /// options of the entry screens. Saving writes the row and sets the values the screens read.
    /// </summary>
    public partial class fmApplicationSetting : Form
    {
        /// <summary>
        /// Shared by Load and Save, it holds the ID and the values last read, so Save modifies the
        /// same row that Load found.
        /// </summary>
        private APPSET objAppSet = new APPSET();

        public fmApplicationSetting()
        {
            InitializeComponent();
        }

        private void fmApplicationSetting_Load(object sender, EventArgs e)
        {
            // The type list is built in code: ID holds the clsAppSetEntryMember constant that Save
            // stores as APP_TYPE, and TXT holds the text shown.
            DataTable dtType = new DataTable();
            dtType.Columns.Add("ID");
            dtType.Columns.Add("TXT");
            dtType.Rows.Add(clsAppSetEntryMember.APP_TYPE_PHARAM_DISTRIBUTION, "Pharma Distribution");
            dtType.Rows.Add(clsAppSetEntryMember.APP_TYPE_PHARAM_WHOLESALE, "Pharma Wholesale");
            dtType.Rows.Add(clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL, "Pharma Retail");
            dtType.Rows.Add(clsAppSetEntryMember.APP_TYPE_PAINT, "Paint");
            dtType.Rows.Add(clsAppSetEntryMember.APP_TYPE_FMCG, "FMCG");
            dtType.Rows.Add(clsAppSetEntryMember.APP_TYPE_BAGS, "Bags");
            cmbAppType.DataSource = dtType;
            cmbAppType.DisplayMember = "TXT";
            cmbAppType.ValueMember = "ID";

            // The firm list shows N_NAME, and its ID is the value stored in DEFLT_FIRM.
            cmbFirm.DataSource = new BNAME().fillFirmMainNameIdOnlyAll();
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";

            // Only the first returned row is used; its ID picks the record that
            // GetAPPSETDetailByID reads into objAppSet.
            DataTable dtAppSet = objAppSet.SelectAllAPPSET();
            if (dtAppSet.Rows.Count > 0)
            {
                objAppSet.ID = Convert.ToInt32(dtAppSet.Rows[0]["ID"]);
                objAppSet.GetAPPSETDetailByID();
                cmbAppType.SelectedValue = objAppSet.APP_TYPE;
                // A null DEFLT_FIRM leaves the firm selection as binding left it.
                if (objAppSet.DEFLT_FIRM.HasValue)
                    cmbFirm.SelectedValue = objAppSet.DEFLT_FIRM.Value;
                chkSaleGstRate.Checked = objAppSet.IS_SALE_GSTRATE;
                chkCrDiff.Checked = objAppSet.IS_CR_DIFF;
                chkPurPDeal.Checked = objAppSet.IS_PUR_PDEAL;
                chkPurSDeal.Checked = objAppSet.IS_PUR_SDEAL;
                chkSaleDeal.Checked = objAppSet.IS_SALE_DEAL;
                chkSlfBrkg.Checked = objAppSet.IS_SLF_BRKG;
                chkUnsaleble.Checked = objAppSet.IS_UNSALEBLE;
                chkPlnPurchase.Checked = objAppSet.IS_PLN_PURCHASE;
                chkPlnSale.Checked = objAppSet.IS_PLN_SALE;
                chkPlnCn.Checked = objAppSet.IS_PLN_CN;
                chkPlnDn.Checked = objAppSet.IS_PLN_DN;
            }
            else
            {
                // Without a row there is no ID to modify, so saving is blocked and the reason is
                // shown.
                btnSave.Enabled = false;
                lblStatus.Text = "Application Setting Not Found.";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            objAppSet.APP_TYPE = cmbAppType.SelectedValue.ToString();
            // An empty firm list gives a null SelectedValue, which is stored as a null default
            // firm rather than the 0 Convert.ToInt32 would return.
            objAppSet.DEFLT_FIRM = cmbFirm.SelectedValue == null ? (int?)null : Convert.ToInt32(cmbFirm.SelectedValue);
            objAppSet.IS_SALE_GSTRATE = chkSaleGstRate.Checked;
            objAppSet.IS_CR_DIFF = chkCrDiff.Checked;
            objAppSet.IS_PUR_PDEAL = chkPurPDeal.Checked;
            objAppSet.IS_PUR_SDEAL = chkPurSDeal.Checked;
            objAppSet.IS_SALE_DEAL = chkSaleDeal.Checked;
            objAppSet.IS_SLF_BRKG = chkSlfBrkg.Checked;
            objAppSet.IS_UNSALEBLE = chkUnsaleble.Checked;
            objAppSet.IS_PLN_PURCHASE = chkPlnPurchase.Checked;
            objAppSet.IS_PLN_SALE = chkPlnSale.Checked;
            objAppSet.IS_PLN_CN = chkPlnCn.Checked;
            objAppSet.IS_PLN_DN = chkPlnDn.Checked;
            // The static members change only when the update reports at least one affected row;
            // otherwise no message is shown and the old values stay in effect.
            if (objAppSet.ModifyAPPSET() > 0)
            {
                // Copies the type, the firm and the GST-rate and deal flags; the
                // credit-difference, breakage, unsaleable and plain-entry flags are not copied
                // here.
                clsStaticMember.APP_TYPE = objAppSet.APP_TYPE;
                clsStaticMember.DEFLT_FIRM = objAppSet.DEFLT_FIRM;
                clsStaticMember.IS_SALE_GSTRATE = objAppSet.IS_SALE_GSTRATE;
                clsStaticMember.IS_PUR_PDEAL = objAppSet.IS_PUR_PDEAL;
                clsStaticMember.IS_PUR_SDEAL = objAppSet.IS_PUR_SDEAL;
                clsStaticMember.IS_SALE_DEAL = objAppSet.IS_SALE_DEAL;
                lblStatus.Text = "Saved.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
