using System;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.StaticMember;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Reads and marks the retail sales kept on the other (retail) server, reached through
    /// clsConMgr_Ret. Retail item rows not yet made into a whole-sale bill have IS_BILMK=0.
    /// </summary>
    class clsSaleFromOtherServer
    {
        public DataTable getDataTable(string qry)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = clsConMgr_Ret.GetConnecion())
            {
                SqlDataAdapter da = new SqlDataAdapter(qry, con);
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Retail item rows of the current year on the other server that are not yet billed,
        /// with their product name and packing, in bill order.
        /// </summary>
        public DataTable SelectAllSPT_by_SbtId()
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = clsConMgr_Ret.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("SELECT SPT.*, PMS.P_NAME, PMS.P_PACKING, PMS.P_CODE, PMS.F_MFD, PMS.P_DIVISION AS F_DIVISION, PMS.F_CASE FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN PMS ON SPT.PMS_ID = PMS.ID WHERE SBT.F_CANCEL=0 AND SPT.IS_BILMK=0 AND SPT.F_BILLTYPE=@F_BILLTYPE AND SBT.M_ID=@M_ID ORDER BY SPT.SBT_ID, SPT.ID", con);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", clsSptEntryMember.F_BILLTYPE_RETAIL_SALE.ToString());
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Marks one retail item row on the other server as billed (true) or free again (false).
        /// </summary>
        public void updateBilMakeSpt(int SPT_ID, bool IS_BILMK)
        {
            using (SqlConnection con = clsConMgr_Ret.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("UPDATE SPT SET IS_BILMK=@IS_BILMK WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@IS_BILMK", IS_BILMK);
                cmd.Parameters.AddWithValue("@ID", SPT_ID);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
