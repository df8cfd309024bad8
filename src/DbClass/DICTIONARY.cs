/*
 * Maps one row of the DICTIONARY table (ID, F_KEY, F_VALUE) to public fields, with methods that
 * insert, update, delete or read rows through one connection created with the object. Each method
 * opens that connection, runs one parameterised command and closes it, in its catch block too. The
 * int results are ExecuteNonQuery row counts, and 0 is returned when a command fails. Save and
 * SelectAll show the exception in a message box, while the other methods fail silently.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;


namespace GstBilling.DbClass
{
    public class DICTIONARY
    {
        public int ID;
        public string F_KEY;
        public string F_VALUE;

        /// <summary>
        /// Created when the object is built and opened and closed by each method, so calls on one
        /// instance must not overlap while it is open.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();


        internal int SaveDICTIONARY()
        {
            int i = 0;
            try
            {
                // ID is left out of the insert, and the ID field is not updated afterwards.
                SqlCommand cmd = new SqlCommand("INSERT INTO DICTIONARY(F_KEY,F_VALUE) VALUES(@F_KEY,@F_VALUE)", con);
                cmd.Parameters.AddWithValue("@F_KEY", this.F_KEY);
                cmd.Parameters.AddWithValue("@F_VALUE", this.F_VALUE);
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

        internal int ModifyDICTIONARY()
        {
            int i = 0;
            try
            {
                // Matches on ID, so ID must be set first; a result of 0 means no row had that ID
                // or the command failed.
                SqlCommand cmd = new SqlCommand("UPDATE DICTIONARY SET F_KEY=@F_KEY,F_VALUE=@F_VALUE WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@F_KEY", this.F_KEY);
                cmd.Parameters.AddWithValue("@F_VALUE", this.F_VALUE);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();

            }
            return i;
        }

        internal int DeleteDICTIONARY()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM DICTIONARY WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// If the query fails, the result is an empty table with no columns.
        /// </summary>
        internal DataTable SelectAllDICTIONARY()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_KEY,F_VALUE FROM DICTIONARY", con);
                con.Open();
                SqlDataReader read = cmd.ExecuteReader();
                dt.Load(read);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal void GetDICTIONARYDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_KEY,F_VALUE FROM DICTIONARY WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader read = cmd.ExecuteReader();
                read.Read();

                con.Close();
            }
            catch
            {
                con.Close();

            }
        }
    }
}
