/*
 * Changes the bill type of one bill number, within the current M_ID, on both SBT and SPT. The new
 * type is whole-sale local or whole-sale IGST, chosen in the combo box. The combo order fixes the
 * mapping: index 0 is local and index 1 is IGST. Only rows that already hold one of those two
 * types are touched, so rows with the same number and another bill type stay as they are.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Sale State Change: a whole-sale bill of the working year is made an intra-state or an
    /// inter-state bill (its bill type on the bill and its lines), as Purchase State Change does
    /// for purchases.
    /// </summary>
    public partial class fmSaleStateChange : Form
    {
        public fmSaleStateChange()
        {
            InitializeComponent();
        }

        private void fmSaleStateChange_Load(object sender, EventArgs e)
        {
            cmbState.Items.Add("Intra-State");
            cmbState.Items.Add("Inter-State");
            cmbState.SelectedIndex = 0;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            char billType = cmbState.SelectedIndex == 0 ? clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL : clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST;
            int cnt = 0;
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                con.Open();
                // Both tables are updated on one open connection, and cnt adds up the rows each
                // statement affects. For example, one matching SBT row and three matching SPT rows
                // report 4.
                foreach (string table in new[] { "SBT", "SPT" })
                {
                    SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET F_BILLTYPE=@F_BILLTYPE WHERE BILL_NO=@BILL_NO AND M_ID=@M_ID AND F_BILLTYPE IN (@LOCAL,@IGST)", con);
                    cmd.Parameters.AddWithValue("@F_BILLTYPE", billType.ToString());
                    cmd.Parameters.AddWithValue("@BILL_NO", txtBillNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                    cmd.Parameters.AddWithValue("@LOCAL", clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL.ToString());
                    cmd.Parameters.AddWithValue("@IGST", clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST.ToString());
                    cnt += cmd.ExecuteNonQuery();
                }
            }
            lblStatus.Text = cnt + " Record(s) Changed.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
