/*
 * Lists AMS party rows whose FIX_ID is NULL, sorted by A_NAME, using one of three filters: a
 * single BAL_ID, no BAL_ID filter, or a list of BAL_IDs to leave out. The class derives from AMS
 * and uses that class's connection and BAL_ID field. Each query opens the connection, loads the
 * rows into a DataTable and closes it. Errors show a message box and return an empty table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.DbClass;

namespace GstBilling.Master
{
    class clsDeletePartyMaster : AMS
    {
        /// <summary>
        /// Callers set the inherited BAL_ID field before calling.
        /// </summary>
        internal DataTable getPartyListNoTransection_Debitro_Or_Creditor()
        {
            DataTable dt = new DataTable();
            try
            {
                string strCommand = "SELECT ID,A_NAME, A_ADR, A_CITY, A_DIST,A_DL_NO, A_GSTIN FROM AMS WHERE BAL_ID=@BAL_ID AND (FIX_ID IS NULL) ORDER BY A_NAME";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                cmd.Parameters.AddWithValue("@BAL_ID", BAL_ID);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                dt.Load(sdr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getPartyListNoTransection_All()
        {
            DataTable dt = new DataTable();
            try
            {
                string strCommand = "SELECT ID,A_NAME, A_ADR, A_CITY, A_DIST,A_DL_NO, A_GSTIN FROM AMS WHERE (FIX_ID IS NULL) ORDER BY A_NAME";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                dt.Load(sdr);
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
                SqlCommand cmd = new SqlCommand();
                // The list is split on commas with empty pieces dropped, then spaces and single
                // quotes are trimmed, and each value is bound to its own parameter. Example: "'3',
                // '7'" gives @BAL_ID0 = "3" and @BAL_ID1 = "7".
                string[] balIds = (balId ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> paramNames = new List<string>();
                for (int i = 0; i < balIds.Length; i++)
                {
                    string paramName = "@BAL_ID" + i;
                    paramNames.Add(paramName);
                    cmd.Parameters.AddWithValue(paramName, balIds[i].Trim().Trim('\''));
                }
                // The example above produces BAL_ID NOT IN(@BAL_ID0,@BAL_ID1). For null, empty or
                // all-comma input no parameters exist and the text becomes NOT IN(), which SQL
                // Server rejects; that error is shown and an empty table is returned.
                string strCommand = "SELECT ID,A_NAME, A_ADR, A_CITY, A_DIST,A_DL_NO, A_GSTIN FROM AMS WHERE BAL_ID NOT IN(" + string.Join(",", paramNames) + ") AND (FIX_ID IS NULL) ORDER BY A_NAME";
                cmd.CommandText = strCommand;
                cmd.Connection = con;
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                dt.Load(sdr);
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
