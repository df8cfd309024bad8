/*
 * Reads, inserts and deletes rows of SALESMAN_ASSIGN. The caller sets the public fields first,
 * then calls one method, which runs a parameterized SQL command over the instance's connection.
 * Each method opens the connection, runs its command and closes it again. On any exception the
 * method closes the connection, shows the exception text in a message box and returns an empty
 * table or 0 instead of throwing.
 */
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
        /// <summary>
        /// Taken once per instance and shared by all three methods; each call must finish and close
        /// it before the next Open, since ADO.NET throws on opening an already open connection.
        /// </summary>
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
                // A null PROVIDER is sent as DBNull because AddWithValue with a plain null leaves
                // the parameter unsupplied and the command fails.
                cmd.Parameters.AddWithValue("@PROVIDER", (object)PROVIDER ?? DBNull.Value);
                con.Open();
                // The INNER JOIN drops any assignment whose SALESMEN_ID has no matching AMS row.
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here lets a later call open the connection again after a failed command.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Inserts from AMS_ID, SALESMEN_ID and PROVIDER without ID; returns the affected row
        /// count, 1 on success and 0 after an error.
        /// </summary>
        internal int SaveSALESMAN_ASSIGN()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO SALESMAN_ASSIGN(AMS_ID,SALESMEN_ID,PROVIDER) VALUES(@AMS_ID,@SALESMEN_ID,@PROVIDER)", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@SALESMEN_ID", SALESMEN_ID);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Deletes by ID alone; returns 0 when no row has that ID or the command failed.
        /// </summary>
        internal int DeleteSALESMAN_ASSIGN()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SALESMAN_ASSIGN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }
    }
}
