/*
 * Loads price rows from the PPT table for a date range into a DataTable, optionally narrowed to
 * the manufacturers listed in a comma-separated static setting. The SQL text is chosen first, then
 * the same parameter set is bound for every variant. The query result is read in full, and the
 * connection is closed on both the success and the error path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.BeltaNor;
using GstBilling.AppClass;

namespace GstBilling.DataWork
{
    class clsPriceData
    {
        /// <summary>
        /// If the query fails, the exception text is shown in a message box and an empty table is
        /// returned, so callers cannot tell a failure from no matching rows.
        /// </summary>
        internal static DataTable getPriceDataBetweenDate(DateTime stdt, DateTime enddt)
        {
            SqlConnection con = clsConMgr.GetConnecion();
            DataTable dt = new DataTable();
            try
            {
                string Sql = "";
                // Stays empty unless the manufacturer filter is built, so the binding loop below
                // adds no @MFD parameters for the other two queries.
                string[] split = new string[0];
                if (string.IsNullOrEmpty(clsAppStaticMember.mfd) == true)
                {
                    // CONVERT style 103 renders the invoice date as dd/mm/yyyy text.
                    Sql = "SELECT DISTINCT @STK_CODE AS STK_CODE, CONVERT(VARCHAR(10), F_DATE, 103) AS INV_DATE, PMS_ID AS PROD_CODE, P_NAME AS PROD_NAME, P_PACKING AS PACK_SIZE, F_MFD AS COMP_NAME, LEFT(F_MFD, 3) AS COMP_CODE, BAT_NO AS BATCHNUM, F_EXPDT AS EXP_DATE, F_STRATE AS PTS, F_TRADE AS PTR, F_MRP AS MRP, F_HSN AS HSNCODE, F_CGSTRATE + F_SGSTRATE + F_IGSTRATE AS GST FROM PPT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND M_ID=@M_ID AND PPT.F_STTYPE=@F_STTYPE";
                }
                else
                {
                    string COMP = "";
                    // A setting of 300 characters or more drops the manufacturer filter entirely
                    // and falls back to the unfiltered query.
                    if (clsAppStaticMember.mfd.Length < 300)
                    {
                        split = clsAppStaticMember.mfd.Split(new Char[] { ',' });
                        for (int i = 0; i < split.Length; i++)
                            COMP += " PPT.F_MFD=@MFD" + i + " OR";

                        // Strips the trailing " OR", so for "A,B" the text becomes "
                        // PPT.F_MFD=@MFD0 OR PPT.F_MFD=@MFD1".
                        COMP = COMP.Remove(COMP.Length - 3);
                        Sql = "SELECT DISTINCT @STK_CODE AS STK_CODE, CONVERT(VARCHAR(10), F_DATE, 103) AS INV_DATE, PMS_ID AS PROD_CODE, P_NAME AS PROD_NAME, P_PACKING AS PACK_SIZE, F_MFD AS COMP_NAME, LEFT(F_MFD, 3) AS COMP_CODE, BAT_NO AS BATCHNUM, F_EXPDT AS EXP_DATE, F_STRATE AS PTS, F_TRADE AS PTR, F_MRP AS MRP, F_HSN AS HSNCODE, F_CGSTRATE + F_SGSTRATE + F_IGSTRATE AS GST FROM PPT WHERE (" + COMP + ")  AND (F_DATE BETWEEN @STDT AND @ENDDT) AND M_ID=@M_ID AND PPT.F_STTYPE=@F_STTYPE";
                    }
                    else
                    {
                        Sql = "SELECT DISTINCT @STK_CODE AS STK_CODE, CONVERT(VARCHAR(10), F_DATE, 103) AS INV_DATE, PMS_ID AS PROD_CODE, P_NAME AS PROD_NAME, P_PACKING AS PACK_SIZE, F_MFD AS COMP_NAME, LEFT(F_MFD, 3) AS COMP_CODE, BAT_NO AS BATCHNUM, F_EXPDT AS EXP_DATE, F_STRATE AS PTS, F_TRADE AS PTR, F_MRP AS MRP, F_HSN AS HSNCODE, F_CGSTRATE + F_SGSTRATE + F_IGSTRATE AS GST FROM PPT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND M_ID=@M_ID AND PPT.F_STTYPE=@F_STTYPE";
                    }
                }
                SqlCommand cmd = new SqlCommand(Sql, con);
                // The stockist code is selected as a constant column, and a null code is sent as
                // DBNull so the command still runs.
                cmd.Parameters.AddWithValue("@STK_CODE", (object)clsAppStaticMember.stockiest_code ?? DBNull.Value);
                for (int i = 0; i < split.Length; i++)
                    cmd.Parameters.AddWithValue("@MFD" + i, split[i]);
                cmd.Parameters.AddWithValue("@STDT", stdt);
                cmd.Parameters.AddWithValue("@ENDDT", enddt);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", clsAppStaticMember.F_COMP.ToString());
                con.Open();
                SqlDataReader rs = cmd.ExecuteReader();
                dt.Load(rs);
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
