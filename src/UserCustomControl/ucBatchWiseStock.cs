using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Stock of each batch of the products whose name starts with the text typed.
    /// </summary>
    public partial class ucBatchWiseStock : UserControl
    {
        public ucBatchWiseStock()
        {
            InitializeComponent();
        }
        public CustomControl.AlfaCharTxtBox TxtProductName
        {
            get { return txtProductName; }
        }
        private void txtProductName_TextChanged(object sender, EventArgs e)
        {
            if (txtProductName.Text.Length == 0)
            {
                gridStock.DataSource = null;
                return;
            }
            SqlCommand cmd = new SqlCommand("SELECT P_NAME AS [Product Name],P_PACKING AS [Packing],BAT_NO AS [Batch],F_EXPDT AS [Expiry],F_MRP AS [MRP],(P_QNT-F_QNT13+F_BQNT13) AS [Stock] FROM PPT WHERE M_ID=@M_ID AND P_NAME LIKE @P_NAME+'%' AND (P_QNT-F_QNT13+F_BQNT13)>0 ORDER BY P_NAME,F_EXPDT");
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@P_NAME", txtProductName.Text);
            gridStock.DataSource = getTable(cmd);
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
