/*
 * Keeps a table of code and text pairs in SQL Server, each row keyed by ID. Callers set the public
 * fields first and then call one method. That method binds the fields as parameters, opens the
 * shared connection, runs one command and closes the connection again. The write methods return
 * the number of affected rows; if the command throws, they show the exception text in a message
 * box and return 0. The select method returns whatever rows were loaded, so on failure the table
 * can be empty.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class HSNLST
    {
        /// <summary>
        /// Every method of this instance shares this one connection and opens and closes it around
        /// its own command, so calls on the same object must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public string CODE;
        public string TXT;

        /// <summary>
        /// Sends only CODE and TXT, so the database supplies ID; the result is 1 when the row is
        /// inserted.
        /// </summary>
        internal int SaveHSNLST()
        {
            int a = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO HSNLST(CODE,TXT) VALUES(@CODE,@TXT)", con);

                cmd.Parameters.AddWithValue("@CODE", CODE);
                cmd.Parameters.AddWithValue("@TXT", TXT);
                
                
                

                con.Open();
                a = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
                
            }
            return a;
        }
        /// <summary>
        /// Rewrites CODE and TXT of the row whose ID matches the ID field; the result is 0 both
        /// when no row has that ID and when the command fails.
        /// </summary>
        internal int ModifyHSNLST()
        {
            int a = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE HSNLST SET CODE=@CODE,TXT=@TXT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@CODE", CODE);
                cmd.Parameters.AddWithValue("@TXT", TXT);

                con.Open();
                a = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());

            }
            return a;
        }
        /// <summary>
        /// Removes every row carrying this CODE, so if a code appears twice, both rows go and the
        /// result is 2.
        /// </summary>
        internal int DeleteByCode()
        {
            int a = 0;
            try
            {
                //use parameterized query to prevent sql injection attack
                SqlCommand cmd = new SqlCommand("DELETE FROM HSNLST WHERE CODE=@CODE", con);
                cmd.Parameters.AddWithValue("@CODE", CODE);
                con.Open();
                a = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
                
            }
            return a;
        }
        /// <summary>
        /// Has no WHERE clause and empties the whole table; the result is the number of rows
        /// removed.
        /// </summary>
        internal int DeleteAll()
        {
            int a = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM HSNLST", con);
                
                con.Open();
                a = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());

            }
            return a;
        }
        internal DataTable SelectAllHSNLST()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,CODE,TXT FROM HSNLST", con);
               
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // Load reads the whole reader into the table before the connection is closed; the
                // table's columns come from the result set.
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

        /// <summary>
        /// Looks up by the ID field and moves the reader to the first match, if there is one; any
        /// exception is caught without a message and only closes the connection.
        /// </summary>
        internal void GetHSNLSTDetailByID()
        {
            try
            {
                //use parameterized query to prevent sql injection attack
                SqlCommand cmd = new SqlCommand("SELECT ID,CODE,TXT FROM HSNLST WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();
                sdr.Read();

                con.Close();
            }
            catch
            {
                con.Close();
            }
        }
    }
}
