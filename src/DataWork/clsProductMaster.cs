/*
 * Lists the distinct products found in PPT rows joined through SPT to SBT rows dated within a
 * range, for the current M_ID and stock type, optionally limited to a list of manufacturers. Each
 * product is then filled in with rate, MRP, HSN code and GST from its PPT row with the highest
 * F_RECSTO. getProductBetweenDateFinal is the entry point: it runs the range query, loads all of
 * PPT once, and matches each product in memory. Static application members supply the stockist
 * code, manufacturer list, M_ID and stock type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.BeltaNor;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.DataWork
{
    class clsProductMaster
    {
        private static DataTable getProductBetweenDate(DateTime stdt, DateTime enddt)
        {
            SqlConnection conn = clsConMgr.GetConnecion();
            DataTable dt = new DataTable();
            try
            {
                string query = "";
                string[] arr = null;
                // With no manufacturer list set, the query has no F_MFD filter.
                if (string.IsNullOrEmpty(clsAppStaticMember.mfd))
                {
                    query = "SELECT DISTINCT @STK_CODE AS STK_CODE, LEFT(PPT.F_MFD, 3) AS COMP_CODE, PPT.F_MFD AS COMP_NAME, PPT.PMS_ID AS PROD_CODE, PPT.P_NAME AS PROD_NAME, PPT.P_PACKING AS PACK_NAME," +
                        " '' AS PRODUCT_IUC FROM PPT INNER JOIN SPT ON PPT.F_RECSTO = SPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE     (SBT.F_DATE BETWEEN @STDT AND @ENDDT)  AND SBT.M_ID=@M_ID AND PPT.F_STTYPE=@F_STTYPE";
                }
                else
                {
                    string company = "";
                    // A list of 300 characters or more falls back to the unfiltered query, and arr
                    // stays null so no @MFD parameters are added.
                    if (clsAppStaticMember.mfd.Length < 300)
                    {
                        arr = clsAppStaticMember.mfd.Split(',');
                        for (int i = 0; i < arr.Length; i++)
                        {
                            // Each manufacturer gets its own numbered parameter, so names are
                            // never spliced into the SQL text; "A,B" gives " PPT.F_MFD=@MFD0 OR
                            // PPT.F_MFD=@MFD1 OR".
                            company = company + " PPT.F_MFD=@MFD" + i + " OR";
                        }
                        // Drops the trailing " OR" (three characters) so the OR chain ends on a
                        // comparison.
                        company = company.Remove(company.Length - 3);
                        query = "SELECT DISTINCT @STK_CODE AS STK_CODE, LEFT(PPT.F_MFD, 3) AS COMP_CODE, PPT.F_MFD AS COMP_NAME, PPT.PMS_ID AS PROD_CODE, PPT.P_NAME AS PROD_NAME, PPT.P_PACKING AS PACK_NAME," +
                            " '' AS PRODUCT_IUC FROM PPT INNER JOIN SPT ON PPT.F_RECSTO = SPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE (" + company + ") AND  (SBT.F_DATE BETWEEN @STDT AND @ENDDT)  AND SBT.M_ID=@M_ID AND PPT.F_STTYPE=@F_STTYPE";
                    }
                    else
                    {
                        query = "SELECT DISTINCT @STK_CODE AS STK_CODE, LEFT(PPT.F_MFD, 3) AS COMP_CODE, PPT.F_MFD AS COMP_NAME, PPT.PMS_ID AS PROD_CODE, PPT.P_NAME AS PROD_NAME, PPT.P_PACKING AS PACK_NAME," +
                            " '' AS PRODUCT_IUC FROM PPT INNER JOIN SPT ON PPT.F_RECSTO = SPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE     (SBT.F_DATE BETWEEN @STDT AND @ENDDT)  AND SBT.M_ID=@M_ID AND PPT.F_STTYPE=@F_STTYPE";
                    }
                }
                SqlCommand cmd = new SqlCommand(query, conn);
                // A null stockist code is sent as DBNull, since AddWithValue cannot take a bare
                // null.
                cmd.Parameters.AddWithValue("@STK_CODE", (object)clsAppStaticMember.stockiest_code ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@STDT", stdt);
                cmd.Parameters.AddWithValue("@ENDDT", enddt);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", clsAppStaticMember.F_COMP.ToString());
                if (arr != null)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        // Parameter names must match the indexes used when the OR chain was built.
                        cmd.Parameters.AddWithValue("@MFD" + i, arr[i]);
                    }
                }
                conn.Open();
                SqlDataReader reader = cmd.ExecuteReader();
                dt.Load(reader);
                conn.Close();

                // The price and tax columns start empty and are filled by
                // getProductBetweenDateFinal.
                dt.Columns.Add("PTS", typeof(decimal));
                dt.Columns.Add("PTR", typeof(decimal));
                dt.Columns.Add("MRP", typeof(decimal));
                dt.Columns.Add("HSNCODE", typeof(string));
                dt.Columns.Add("GST", typeof(string));
                // Places the new columns at ordinals 6 to 10, after PACK_NAME, which pushes
                // PRODUCT_IUC to ordinal 11.
                dt.Columns["PTS"].SetOrdinal(6);
                dt.Columns["PTR"].SetOrdinal(7);
                dt.Columns["MRP"].SetOrdinal(8);
                dt.Columns["HSNCODE"].SetOrdinal(9);
                dt.Columns["GST"].SetOrdinal(10);

            }
            catch (Exception e)
            {
                conn.Close();
                // On failure the user sees the exception and the table is still returned, with
                // whatever it held at that point.
                System.Windows.Forms.MessageBox.Show(e.ToString());

            }
            return dt;
        }

        internal static DataTable getProductBetweenDateFinal(DateTime stdt, DateTime enddt)
        {
            // Only the date parts are passed, so times of day on the inputs are ignored.
            DataTable dtProd = getProductBetweenDate(stdt.Date, enddt.Date);
            // Sorting by F_RECSTO descending puts the newest PPT row for each product first, which
            // the lookup below relies on. If any of the three GST rates is NULL, the SQL sum is
            // NULL.
            DataTable dtPpt = DbClass.clsQueryClass.getDataTable("SELECT PMS_ID AS P_CODE,F_RECSTO,F_TRADE,F_STRATE,F_MRP,F_HSN,(F_CGSTRATE+F_SGSTRATE+F_IGSTRATE) AS GST FROM PPT ORDER BY F_RECSTO DESC,P_CODE");
            for (int i = 0; i < dtProd.Rows.Count; i++)
            {
                DataRow row = dtProd.Rows[i];
                DataRow dr = getLatestRateMrpEtc(dtPpt, Convert.ToInt32(row["PROD_CODE"]));
                if (dr != null)
                {
                    row["PTS"] = dr["F_STRATE"];
                    row["PTR"] = dr["F_TRADE"];
                    row["MRP"] = dr["F_MRP"];
                    row["HSNCODE"] = dr["F_HSN"];
                    // A NULL GST sum is stored as "0".
                    if(dr["GST"]==DBNull.Value)
                    {
                        row["GST"] = "0";
                    }
                    else
                    {
                        row["GST"] = dr["GST"];
                    }
                }
            }
            return dtProd;
        }
        private static DataRow getLatestRateMrpEtc(DataTable dtPpt, int P_CODE)
        {
            DataRow dr = null;
            try
            {
                // Returns the first, and so newest, matching row. If P_CODE cannot be read as an
                // int, the exception is swallowed and the product keeps empty rate columns.
                dr = dtPpt.AsEnumerable().Where(r => r.Field<int>("P_CODE") == P_CODE).FirstOrDefault();
            }
            catch (Exception)
            {
            }
            return dr;
        }
    }
}
