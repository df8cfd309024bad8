/*
 * Stores rows of the FUNKEY table, each pairing an F_ENTRY value with an F_KEY and a REMARK, and
 * reads them back through parameterized SQL over con. Callers set the public fields before each
 * call: ID for modify, delete and the detail load, and F_ENTRY for the filtered list. Each method
 * opens con and closes it on both paths, and every method except DeleteFUNKEY shows exceptions in
 * a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class  FUNKEY
    {
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
         public string F_ENTRY;
         public string F_KEY;
         public string REMARK;
        /// <summary>
        /// Returns 1 on success and 0 after a failure. ID is not written, and a null F_ENTRY, F_KEY
        /// or REMARK leaves its parameter unset, so the insert fails.
        /// </summary>
        internal int SaveFUNKEY()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO FUNKEY(F_ENTRY,F_KEY,REMARK) VALUES(@F_ENTRY,@F_KEY,@REMARK)", con);
                cmd.Parameters.AddWithValue("@F_ENTRY", this.F_ENTRY);
                cmd.Parameters.AddWithValue("@F_KEY", this.F_KEY);
                cmd.Parameters.AddWithValue("@REMARK", this.REMARK);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());   
            }
            return result;
        }

        /// <summary>
        /// Returns 0 both when no row has this ID and when the update fails.
        /// </summary>
        internal int ModifyFUNKEY()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE FUNKEY SET F_ENTRY=@F_ENTRY,F_KEY=@F_KEY,REMARK=@REMARK WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", this.F_ENTRY);
                cmd.Parameters.AddWithValue("@F_KEY", this.F_KEY);
                cmd.Parameters.AddWithValue("@REMARK", this.REMARK);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());   
            }
            return result;
        }

        /// <summary>
        /// Failures are caught with no message, so a 0 from here is silent.
        /// </summary>
        internal int DeleteFUNKEY()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FUNKEY WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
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

        /// <summary>
        /// F_ENTRY is the filter, so only ID, F_KEY and REMARK come back.
        /// </summary>
        internal DataTable SelectAllFUNKEYbyEntry()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_KEY,REMARK FROM FUNKEY WHERE F_ENTRY=@F_ENTRY", con);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());  
            }
            return dt;
        }

        internal DataTable SelectAllFUNKEY()
        {
            DataTable dt = new DataTable();
            try
            {
                // The column order here differs from the detail query, so code that reads this
                // table by position must not assume the same layout.
                SqlCommand cmd = new SqlCommand("SELECT ID,F_KEY,F_ENTRY,REMARK FROM FUNKEY", con);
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
        /// Fills F_ENTRY, F_KEY and REMARK from the row with this ID. If no row matches, Read
        /// returns false and the first column access throws, so a message is shown and the fields
        /// keep their old values.
        /// </summary>
        internal void GetFUNKEYDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_ENTRY,F_KEY,REMARK FROM FUNKEY WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // Ordinals 1 to 3 follow this SELECT list; a database null becomes an empty string
                // through ToString.
                this.F_ENTRY = dr[1].ToString();
                this.F_KEY = dr[2].ToString();
                this.REMARK = dr[3].ToString();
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
