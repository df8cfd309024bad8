/*
 * Loads the distinct PIT rows (AMS_ID, INVOICE_NO, F_RECDT, INV_TOT_AM) that have at least one PPT
 * row and a F_RECDT within a date range, optionally limited to the F_MFD values listed in
 * clsAiocdStaticMember.mfdList.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GstBilling.DbClass;
using GstBilling.AiocdMtd;

    namespace GstBilling.AiocdMtd
{
    class clsGetPitBetweenDate
    {
        internal static DataTable getPitData(DateTime stdt, DateTime enddt)
        {
            DataTable dt = new DataTable();
            SqlConnection conn = clsConMgr.GetConnecion();
            try
            {
                // BETWEEN includes both end dates, and DISTINCT merges the repeated rows the join
                // gives when a PIT row has several PPT rows.
                string query = "SELECT DISTINCT PIT.AMS_ID, PIT.INVOICE_NO, PIT.F_RECDT, PIT.INV_TOT_AM FROM PIT INNER JOIN PPT ON PIT.ID = PPT.PIT_ID WHERE (PIT.F_RECDT BETWEEN @STDT AND @ENDDT)";
                
                if (!string.IsNullOrEmpty(clsAiocdStaticMember.mfdList))
                {
                    string MFD_QUERY = "";
                    string[] mfdlist = clsAiocdStaticMember.mfdList.Split(',');
                    for (int i = 0; i < mfdlist.Length; i++)
                    {
                        MFD_QUERY += " PPT.F_MFD='" + mfdlist[i].Replace("'", "''") + "' OR";
                    }
                    // Cuts the trailing " OR", so the list "A,B" becomes PPT.F_MFD='A' OR
                    // PPT.F_MFD='B'.
                    MFD_QUERY = MFD_QUERY.Remove(MFD_QUERY.Length - 3);
                    query += " AND ("+MFD_QUERY+")";
                }
                
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.AddWithValue("@STDT", stdt);
                cmd.Parameters.AddWithValue("@ENDDT", enddt);
                conn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                dt.Load(reader);
                conn.Close();
            }
            catch (Exception)
            {               
                // On any failure the connection is closed and the table is returned as filled so
                // far, often empty.
                conn.Close();
            }
            return dt;
        }     
    }
}
