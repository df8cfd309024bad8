/*
 * Reads and writes AMS_OLD rows through public fields that serve as both the inputs and the
 * outputs of each call. Each instance holds the connection returned by clsConMgr and opens and
 * closes it around every command. On failure, Save and Modify show the exception text in a message
 * box, while the other methods close the connection and return quietly. The int methods return the
 * affected row count, or 0 when the command fails.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
    
namespace GstBilling.DbClass
{
    public class AMS_OLD
    {
        /// <summary>
        /// Obtained once per instance, so every method on one object reuses it; each call opens it
        /// itself and so needs it closed beforehand.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        public string AMS_CODE;
        public int AMS_ID;

        internal int SaveAMS_OLD()
        {
            int r = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO AMS_OLD(AMS_CODE,AMS_ID) VALUES(@AMS_CODE,@AMS_ID)",con);
                cmd.Parameters.AddWithValue("@AMS_CODE",AMS_CODE);
                cmd.Parameters.AddWithValue("@AMS_ID",AMS_ID);
                con.Open();
                r=cmd.ExecuteNonQuery();
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return r;
        }

        internal int ModifyAMS_OLD()
        {
            int r = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE AMS_OLD SET AMS_CODE=@AMS_CODE,AMS_ID=@AMS_ID WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@AMS_CODE", AMS_CODE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return r;
        }

        internal int DeleteAMS_OLD()
        {
            int r = 0;
            try
            {
                // Matches on AMS_ID rather than ID, so every row sharing that AMS_ID is removed.
                SqlCommand cmd = new SqlCommand("DELETE FROM AMS_OLD WHERE AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch { con.Close(); }
            return r;
        }

        internal DataTable SelectAllAMS_OLD()
        {
            DataTable dt = new DataTable();
            try
            {
                // The table is created before the try, so a failed query returns it empty.
                SqlCommand cmd = new SqlCommand("SELECT ID,AMS_CODE,AMS_ID FROM AMS_OLD", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch { con.Close(); }
            return dt;
        }

        internal void GetAMS_OLDDetailByID()
        {           
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT AMS_CODE,AMS_ID FROM AMS_OLD WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first matching row is read. If none matches, or a value is of another
                // type, the read throws, the catch closes the connection, and AMS_CODE and AMS_ID
                // keep their previous values.
                dr.Read();
                AMS_CODE = (string)dr[0];
                AMS_ID = (int)dr[1];
                con.Close();
            }
            catch { con.Close(); }
        }
    }
}
