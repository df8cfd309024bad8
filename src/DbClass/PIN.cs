/*
 * Reads and writes rows of the PIN table, keyed by ID, with CODE, DIST and STAT. The caller sets
 * the public fields, then calls one method, which opens and closes the per-instance connection
 * around a single parameterized command. Each failure shows the exception text and returns 0 or an
 * empty table. GetPINDetailByID copies the matched row's values back into the fields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class PIN
    {
        public int ID, CODE;
        public string DIST, STAT;
        
        SqlConnection con = clsConMgr.GetConnecion();
        public PIN()
        {
     
        }
        
        /// <summary>
        /// Returns the number of rows inserted, 1 on success or 0 after an error message.
        /// </summary>
        internal int SavePIN()
        {
            int val=0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO PIN(CODE,DIST,STAT) VALUES(@CODE,@DIST,@STAT)", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@CODE", CODE);
                cmd.Parameters.AddWithValue("@DIST", DIST);
                cmd.Parameters.AddWithValue("@STAT", STAT);
                con.Open();
                val = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return val;
        }

        /// <summary>
        /// Returns 0 when no row has the ID, as well as on error.
        /// </summary>
        internal int ModifyPIN()
        {
            int val = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PIN SET CODE=@CODE,DIST=@DIST,STAT=@STAT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@CODE", CODE);
                cmd.Parameters.AddWithValue("@DIST", DIST);
                cmd.Parameters.AddWithValue("@STAT", STAT);
                con.Open();
                val = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return val;
        }

        internal int DeletePIN()
        {
            int val = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM PIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                val = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return val;
        }

        /// <summary>
        /// Returns every row with its four columns in the selected order. An error gives an empty
        /// table.
        /// </summary>
        internal DataTable SelectAllPIN()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,CODE,DIST,STAT FROM PIN", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// ID must be set first. With no matching row, Read returns false and reading dr[1] throws,
        /// so the error is shown and the fields keep their old values. The positions 1 to 3 follow
        /// the column order in the SELECT. The (int) cast throws if CODE is stored as any type
        /// other than int.
        /// </summary>
        internal void GetPINDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,CODE,DIST,STAT FROM PIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                CODE = (int)dr[1];
                DIST =dr[2].ToString();
                STAT = dr[3].ToString();
                con.Close();
                
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
