using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Products sold to a party with their stock (fillDetails); IsAll false keeps those still in
    /// stock. The screen takes the product from gridSoldProduct.
    /// </summary>
    public partial class ucSaleProductSoldToParty : UserControl
    {
        public ucSaleProductSoldToParty()
        {
            InitializeComponent();
        }
        internal int AMS_ID;
        internal bool IsAll;

        internal void fillDetails()
        {
            SqlCommand cmd = new SqlCommand("SELECT PMS.P_NAME AS [Product Name],PMS.P_PACKING AS [Packing],SUM(SPT.S_QNT) AS [Sold Qty],(SELECT ISNULL(SUM(PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13),0) FROM PPT WHERE PPT.PMS_ID=PMS.ID) AS [Stock] FROM SPT INNER JOIN PMS ON SPT.PMS_ID=PMS.ID WHERE SPT.M_ID=@M_ID AND SPT.AMS_ID=@AMS_ID GROUP BY PMS.ID,PMS.P_NAME,PMS.P_PACKING ORDER BY PMS.P_NAME");
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
            DataTable dt = getTable(cmd);
            if (!IsAll)
            {
                // Only the products that still have stock.
                dt.DefaultView.RowFilter = "[Stock] > 0";
                dt = dt.DefaultView.ToTable();
            }
            gridSoldProduct.DataSource = dt;
            gridSoldProduct.Columns["Product Name"].Width = 300;
        }

        /// <summary>
        /// Runs the command on the company database and returns its rows.
        /// </summary>
        private DataTable getTable(SqlCommand cmd)
        {
            DataTable dt = new DataTable();
            SqlConnection con = clsConMgr.GetConnecion();
            cmd.Connection = con;
            try
            {
                con.Open();
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
    }
}
