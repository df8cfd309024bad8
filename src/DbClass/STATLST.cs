/*
 * Reads and writes rows of the STATLST table. A caller sets the public fields and then calls one
 * method. Each method opens the shared connection, runs one parameterized statement and closes it
 * again. Any exception is caught and not rethrown: the connection is closed, and the caller gets 0
 * or an empty table.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.DbClass
{
    public class STATLST
    {
        /// <summary>
        /// Made once for each instance and shared by every method, so two calls on the same
        /// instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public int S_CODE;
        public string S_NAME;

        internal int SaveSTATLST()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO STATLST(ID,S_CODE,S_NAME) VALUES(@ID,@S_CODE,@S_NAME)", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@S_CODE", S_CODE);
                cmd.Parameters.AddWithValue("@S_NAME", S_NAME);
                con.Open();
                // ExecuteNonQuery gives the number of rows affected, so 0 comes back both when no
                // row has this ID and when the statement failed.
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        internal int ModifySTATLST()
        {
            int result = 0;
            try
            {
                // ID is set to its own value here, so this statement can change only S_CODE and
                // S_NAME.
                SqlCommand cmd = new SqlCommand("UPDATE STATLST SET ID=@ID,S_CODE=@S_CODE,S_NAME=@S_NAME WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@S_CODE", S_CODE);
                cmd.Parameters.AddWithValue("@S_NAME", S_NAME);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        } 

        internal int DeleteSTATLST()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM STATLST WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                // The row is picked by ID alone; the other fields are ignored.
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        internal DataTable SelectAllSTATLST()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM STATLST", con);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // Load reads every row before the close that follows. A failed query still returns
                // a table, possibly with no columns.
                dt.Load(sdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal DataTable SelectAllSTATLST_ID_NAME()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,S_NAME FROM STATLST", con);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                dt.Load(sdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal void GetSTATLSTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT S_CODE,S_NAME FROM STATLST WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // Read's result is not checked. If no row matches, reading sdr[0] throws, the
                // catch runs, and S_CODE and S_NAME keep their earlier values.
                sdr.Read();
                S_CODE = Convert.ToInt32(sdr[0]);
                S_NAME = sdr[1].ToString();
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }
    }
}
