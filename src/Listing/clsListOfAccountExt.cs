/*
 * Reads account rows (ID, name, address, city, district, GSTIN, mobile) from the AMS table through
 * the inherited connection con and returns them in a DataTable sorted by name. One method returns
 * every row, one returns only rows whose BAL_ID equals the inherited BAL_ID, and one returns rows
 * whose BAL_ID is not in a comma-separated list. Each method opens con just for its query and
 * closes it again. On any exception it closes the connection, shows the full exception text in a
 * message box and still returns the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.Listing
{
    class clsListOfAccountExt : DbClass.AMS
    {
        /// <summary>
        /// BAL_ID is an inherited member, so it must be set on this object before the call; the
        /// query uses it as a parameter.
        /// </summary>
        internal DataTable getPartyListNoTransection_Debitro_Or_Creditor()
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                    "SELECT ID,A_NAME, A_ADR, A_CITY, A_DIST, A_GSTIN,A_MOBILE" +
                    " FROM AMS WHERE BAL_ID=@BAL_ID ORDER BY A_NAME", con);

                cmd.Parameters.AddWithValue("@BAL_ID", BAL_ID);
                con.Open();
                var Dr = cmd.ExecuteReader();
                // DataTable.Load reads the whole reader, so the connection can be closed
                // immediately afterwards.
                dt.Load(Dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Same columns and order as the filtered query, with no WHERE clause, so every account is
        /// returned.
        /// </summary>
        internal DataTable getPartyListNoTransection_All()
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                    "SELECT ID,A_NAME, A_ADR, A_CITY, A_DIST, A_GSTIN,A_MOBILE" +
                    " FROM AMS ORDER BY A_NAME", con);
                con.Open();
                var Dr = cmd.ExecuteReader();
                dt.Load(Dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getPartyListNoTransection_Genral(string balId)
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                cmd.Connection = con;
                List<string> paramNames = new List<string>();
                if (!string.IsNullOrEmpty(balId))
                {
                    string[] ids = balId.Split(',');
                    for (int i = 0; i < ids.Length; i++)
                    {
                        string paramName = "@BAL_ID" + i;
                        paramNames.Add(paramName);
                        cmd.Parameters.AddWithValue(paramName, ids[i].Trim().Trim('\''));
                    }
                }
                // The IN list contains only generated parameter names, so no value text from balId
                // is put into the SQL.
                cmd.CommandText = "SELECT ID,A_NAME, A_ADR, A_CITY, A_DIST, A_GSTIN,A_MOBILE" +
                    " FROM AMS WHERE BAL_ID NOT IN(" + string.Join(",", paramNames) + ") ORDER BY A_NAME";
                con.Open();
                var Dr = cmd.ExecuteReader();
                dt.Load(Dr);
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
