/*
 * Edits the order and the hide flag of the sale product list columns. Load builds one grid row per
 * name in columns and takes INDX and VSBLE from the saved SCRL rows of that type. A name with no
 * saved row gets its position plus one and an unchecked Hide. Save replaces every row of the type
 * with the grid contents, then reloads the shared clsStaticMember.dtScrl table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Scroll Settings > Sale Product List: the place (INDX) of each column of the sale
    /// product list and whether it is hidden (VSBLE, as the list reads it), kept in SCRL under
    /// the sale product list type.
    /// </summary>
    public partial class fmSaleProductListScrollSett : Form
    {
        private ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// These names are the CNAME keys in SCRL, and their order gives the default index.
        /// </summary>
        private readonly string[] columns = { "Batch", "Expiry", "Company", "Stock", "M.R.P.", "St.Rate", "Trade", "Dist.Rate", "Box", "Net.Rate", "Discount", "Discount 2", "Sale-Deal", "CGST", "SGST", "IGST", "Case", "HSN" };

        public fmSaleProductListScrollSett()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sale Product List Scroll Setting";
        }

        private void fmSaleProductListScrollSett_Load(object sender, EventArgs e)
        {
            SCRL objScrl = new SCRL();
            objScrl.TYP = clsScrlStaticMember.SALE_PRODUCT_LIST;
            DataTable dt = objScrl.SelectAllSCRLbyType();
            for (int i = 0; i < columns.Length; i++)
            {
                // The name is quoted in the filter, so the dots, spaces and hyphens in names such
                // as "Discount 2" need no escaping.
                DataRow[] saved = dt.Select("CNAME='" + columns[i] + "'");
                // Example: "Stock" with no saved row shows index 4 and an unchecked Hide box.
                gridMain.Rows.Add(columns[i], saved.Length > 0 ? saved[0]["INDX"] : i + 1, saved.Length > 0 && Convert.ToBoolean(saved[0]["VSBLE"]));
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value is read in the loop below.
            gridMain.EndEdit();
            SCRL objScrl = new SCRL();
            objScrl.TYP = clsScrlStaticMember.SALE_PRODUCT_LIST;
            // Old rows are deleted before the inserts, so each name ends up stored once. The one
            // objScrl is reused, and its fields are overwritten for each row.
            objScrl.DeleteSCRLbyType();
            foreach (DataGridViewRow row in gridMain.Rows)
            {
                objScrl.CNAME = row.Cells["cname"].Value.ToString();
                objScrl.INDX = Convert.ToInt32(row.Cells["indx"].Value);
                // An unchecked cell that was never touched holds null, which Convert.ToBoolean
                // turns into false.
                objScrl.VSBLE = Convert.ToBoolean(row.Cells["hide"].Value);
                objScrl.SaveSCRL();
            }
            // Refreshes the shared table so that other screens reading dtScrl see the new setting.
            clsStaticMember.dtScrl = objScrl.SelectAllSCRL();
            MessageBox.Show("Setting Saved.", "Scroll Setting", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
