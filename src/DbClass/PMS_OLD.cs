/*
 * Maps the PMS_OLD table to one object: the caller sets the public fields, then calls a method to
 * insert, update or delete a row, to list all rows, or to fill the fields from the row with a
 * given ID. Each method opens the instance's one connection, runs a single parameterized command
 * and closes it again, so calls on the same instance must not overlap. Failures do not reach the
 * caller: save and modify show the exception text in a message box, and delete and the reads fail
 * silently.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class PMS_OLD
    {
        /// <summary>
        /// Created when the instance is constructed and reused by every method below.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        public string PMS_CODE;
        public int PMS_ID;

        /// <summary>
        /// Returns the number of rows inserted: 1 on success, 0 when the insert throws. ID is not
        /// set from the new row.
        /// </summary>
        internal int SavePMS_OLD()
        {
            int count = 0;
            try
            {
                SqlCommand command = new SqlCommand("INSERT INTO PMS_OLD(PMS_CODE,PMS_ID) VALUES(@PMS_CODE,@PMS_ID)", con);
                command.Parameters.AddWithValue("@PMS_CODE", PMS_CODE);
                command.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                con.Open();
                count = command.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return count;
        }

        /// <summary>
        /// Updates the row whose key equals ID. If no row has that key, ExecuteNonQuery returns 0,
        /// the same result as a failure.
        /// </summary>
        internal int ModifyPMS_OLD()
        {
            int count = 0;
            try
            {
                SqlCommand command = new SqlCommand("UPDATE PMS_OLD SET PMS_CODE=@PMS_CODE,PMS_ID=@PMS_ID WHERE ID=@ID", con);
                command.Parameters.AddWithValue("@ID", ID);
                command.Parameters.AddWithValue("@PMS_CODE", PMS_CODE);
                command.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                con.Open();
                count = command.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return count;
        }

        /// <summary>
        /// Matches on PMS_ID rather than ID, so it removes every row with that PMS_ID and returns
        /// how many were removed.
        /// </summary>
        internal int DeletePMS_OLD()
        {
            int count = 0;
            try
            {
                SqlCommand command = new SqlCommand("DELETE FROM PMS_OLD WHERE PMS_ID=@PMS_ID", con);
                command.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                con.Open();
                count = command.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return count;
        }

        /// <summary>
        /// On failure this returns the table as far as it was loaded, which is empty if the query
        /// failed before loading began.
        /// </summary>
        internal DataTable SelectAllPMS_OLD()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand command = new SqlCommand("SELECT ID,PMS_CODE,PMS_ID FROM PMS_OLD", con);
                con.Open();
                SqlDataReader reader = command.ExecuteReader();
                dt.Load(reader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Fills PMS_CODE and PMS_ID from the row whose key is ID. With no matching row, reader[0]
        /// throws, the catch closes the connection and both fields keep their earlier values; a
        /// NULL column makes the cast throw in the same way.
        /// </summary>
        internal void GetPMS_OLDDetailByID()
        {
            try
            {
                SqlCommand command = new SqlCommand("SELECT PMS_CODE,PMS_ID FROM PMS_OLD WHERE ID=@ID", con);
                command.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader reader = command.ExecuteReader();
                reader.Read();
                PMS_CODE = (string)reader[0];
                PMS_ID = (int)reader[1];
                con.Close();
            }
            catch { con.Close(); }
        }
    }
}
