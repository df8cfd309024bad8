using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.GstReports.EwayBill
{
    /// <summary>
    /// e-Way Bill: the tax or sale invoices of the chosen firm and period; the ticked ones ("sel.")
    /// go into one e-way bill JSON file (clsCreateEwayBillJson) for the portal's bulk upload. The
    /// screen is the e-Invoice one.
    /// </summary>
    public class fmEwayBill : E_Invoice.fmEinvoice
    {
        public fmEwayBill()
        {
            this.cmbType.Items.Clear();
            this.cmbType.Items.AddRange(new object[] { "Tax Invoice", "Sale Invoice" });
            this.pnlTitle.LblTitle.Text = "e-Way Bill";
            this.Name = "fmEwayBill";
            this.Text = "e-Way Bill";
        }

        protected override DataTable billTable()
        {
            SBT objSbt = new SBT();
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.BNAME_ID = BNAME_ID;
            objSbt.BIL_TAXABL = cmbType.SelectedIndex == 0 ? clsSbtEntryMember.BIL_TAXABL_TAX_INV : clsSbtEntryMember.BIL_TAXABL_SALE_INV;
            objSbt.F_CANCEL = false;
            objSbt.F_DATE = picker1.Value.Date;
            objSbt.ENDDT = picker2.Value.Date;
            return objSbt.getAllTaxInvBetweenDate();
        }

        protected override void createJson()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (gridMain.Rows.Count > 0 && fbd.ShowDialog() == DialogResult.OK)
            {
                saveJson(fbd.SelectedPath);
                MessageBox.Show("Json Created Successfully.", "e-Way Bill", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The ticked rows as one e-way bill file in the folder, named after the last bill.
        /// </summary>
        internal void saveJson(string folderPath)
        {
            clsCreateEwayBillJson.SaveJson(gridMain, folderPath, BNAME_ID);
        }
    }
}
