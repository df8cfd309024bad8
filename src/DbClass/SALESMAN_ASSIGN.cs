using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    /// <summary>
    /// One row of the SALESMAN_ASSIGN table: the salesman (SALESMEN_ID, a party of AMS) that a
    /// party (AMS_ID) is assigned to for a third-party provider (PROVIDER).
    /// </summary>
    public class SALESMAN_ASSIGN
    {
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        public int AMS_ID;
        public int SALESMEN_ID;
        public string PROVIDER;

        /// <summary>
        /// The provider's assignments with the salesman's name (SALESMAN).
        /// </summary>
        internal DataTable getAssignListByProviderMoreDetails()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SALESMAN_ASSIGN.ID, SALESMAN_ASSIGN.AMS_ID, SALESMAN_ASSIGN.SALESMEN_ID, AMS.A_NAME AS SALESMAN FROM SALESMAN_ASSIGN " +
                    "INNER JOIN AMS ON SALESMAN_ASSIGN.SALESMEN_ID=AMS.ID WHERE SALESMAN_ASSIGN.PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@PROVIDER", (object)PROVIDER ?? DBNull.Value);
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
