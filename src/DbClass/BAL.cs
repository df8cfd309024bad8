/*
 * Provides the database access for the BAL table: insert, update, delete, list, lookup of one row
 * by ID, and the next schedule number. The caller sets the public fields ID, F_HEADS, F_SHEDULE
 * and F_FLLON before a write, or sets ID before a lookup, which writes the row back into those
 * fields. Each method opens the connection it got from clsConMgr.GetConnecion when the object was
 * created and closes it again before returning. Exceptions are caught inside each method.
 * clsConMember holds static connection settings beside it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Static connection settings that any code can read or change; db defaults to GSTBILL and
    /// security starts false.
    /// </summary>
    public class clsConMember
    {
        public static bool security = false;
        public static string server;
        public static string db = "GSTBILL";
        public static string id;
        public static string password;
    }
    public class BAL
    {
        /// <summary>
        /// Each BAL instance gets its own connection when it is created; every method below opens
        /// and closes it.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public string F_HEADS;
        public int? F_SHEDULE;
        public char? F_FLLON;

        /// <summary>
        /// Inserts the current field values and returns the rows affected, normally 1; on any
        /// exception it closes the connection, shows the exception text in a message box and
        /// returns 0.
        /// </summary>
        internal int SaveBAL()
        {
            int status = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO BAL(F_HEADS,F_SHEDULE,F_FLLON) VALUES(@F_HEADS,@F_SHEDULE,@F_FLLON)", con);

                cmd.Parameters.AddWithValue("@F_HEADS", F_HEADS);
                // A null int? or char? is passed as DBNull; a char is passed as a one-character string.
                cmd.Parameters.AddWithValue("@F_SHEDULE", (object)F_SHEDULE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@F_FLLON", F_FLLON.HasValue ? (object)F_FLLON.Value.ToString() : DBNull.Value);

                con.Open();
                status = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return status;
        }
        /// <summary>
        /// Updates the row whose ID equals the ID field; it returns 0 when no row matches or when
        /// an exception is caught and shown.
        /// </summary>
        internal int ModifyBAL()
        {
            int status = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE BAL SET F_HEADS=@F_HEADS,F_SHEDULE=@F_SHEDULE,F_FLLON=@F_FLLON WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_HEADS", F_HEADS);
                cmd.Parameters.AddWithValue("@F_SHEDULE", (object)F_SHEDULE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@F_FLLON", F_FLLON.HasValue ? (object)F_FLLON.Value.ToString() : DBNull.Value);

                con.Open();
                status = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return status;
        }
        /// <summary>
        /// Deletes by the ID field and returns the rows removed, or 0 on no match or after an
        /// error.
        /// </summary>
        internal int DeleteBAL()
        {
            int status = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM BAL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                status = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return status;
        }
        /// <summary>
        /// Returns every BAL column; on error the table may come back empty, after the message box
        /// is shown.
        /// </summary>
        internal DataTable SelectAllBAL()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM BAL", con);
                con.Open();
                var reader = cmd.ExecuteReader();
                dt.Load(reader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return dt;
        }
        /// <summary>
        /// Returns only ID and F_HEADS, sorted by head name, as a shape suited to a lookup list.
        /// </summary>
        internal DataTable get_Id_Head()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_HEADS FROM BAL ORDER BY F_HEADS", con);

                con.Open();
                var reader = cmd.ExecuteReader();
                dt.Load(reader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return dt;
        }
        /// <summary>
        /// Fills F_HEADS, F_SHEDULE and F_FLLON from the row with the current ID; F_FLLON takes the
        /// first character of the stored text.
        /// </summary>
        internal void GetBALDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT F_HEADS,F_SHEDULE,F_FLLON FROM BAL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();

                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                F_HEADS = rdr[0].ToString();
                F_SHEDULE = (int)rdr[1];
                F_FLLON = rdr[2].ToString()[0];
                con.Close();
            }
            catch
            {
                con.Close();
            }

        }
        /// <summary>
        /// Returns the highest stored F_SHEDULE plus one; with a maximum of 7 it returns 8.
        /// </summary>
        internal int getNextShedule()
        {
            int nextSd = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_SHEDULE) FROM BAL", con);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                // On an empty table MAX yields DBNull, so nextSd stays 0 and the result is 1.
                if (obj.GetType() != typeof(System.DBNull))
                {
                    nextSd = (int)obj;
                }
                nextSd++;
            }
            catch
            {
                con.Close();
            }

            return nextSd;
        }
    }
}
