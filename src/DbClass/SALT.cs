/*
 * Maps the SALT table, an ID plus the F_SALT text, onto public fields and runs insert, update,
 * delete, lookup and select commands. Callers set ID or F_SALT and then call a method. Each method
 * opens the instance's connection, runs one parameterized command and closes the connection. Some
 * methods show the exception in a message box on failure. Others only close the connection and
 * return their default, so a 0 or an empty table can mean either no data or a failed command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class SALT
    {
        #region Variable

        /// <summary>
        /// All methods of this instance share this connection, and each closes it again in its try
        /// or its catch.
        /// </summary>
        SqlConnection con = GstBilling.DbClass.clsConMgr.GetConnecion();

        public int ID;
        public string F_SALT;

        #endregion

        #region Method

        internal int SaveSALT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO SALT(F_SALT) VALUES(@F_SALT)", con);
                cmd.Parameters.AddWithValue("@F_SALT", this.F_SALT);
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

        internal int ModifySALT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SALT SET F_SALT=@F_SALT WHERE ID=@ID", con);
                // Updates by ID; an unknown ID changes nothing and returns 0.
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@F_SALT", this.F_SALT);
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

        internal int DeleteSALT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SALT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                // Unlike save and modify, this method shows no message on failure; it closes the
                // connection and the result stays 0.
                con.Close();
            }
            return result;
        }

        internal DataTable SelectAllSALT()
        {
            DataTable dt = new DataTable();
            try
            {
                // The column set and order follow the table itself, because the query selects
                // every column.
                SqlCommand cmd = new SqlCommand("SELECT * FROM SALT", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal DataTable SelectAllSaltNameOnly()
        {
            DataTable dt = new DataTable();
            try
            {
                // DISTINCT collapses a salt entered more than once, so each name appears only once
                // even when several IDs carry it.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_SALT FROM SALT", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal void GetSALTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT F_SALT FROM SALT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // If no row has this ID, Read returns false and dr[0] throws. The catch then shows
                // the message, and F_SALT keeps its previous value.
                dr.Read();
                this.F_SALT = dr[0].ToString();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        internal int GetIdByName()
        {
            int result = 0;
            try
            {
                // MAX(ID) returns a single row even when no name matches; that value is NULL,
                // which arrives as DBNull and leaves the result at 0. When a name is stored more
                // than once, the highest ID is returned.
                SqlCommand cmd = new SqlCommand("SELECT MAX(ID) FROM SALT WHERE F_SALT=@F_SALT", con);
                cmd.Parameters.AddWithValue("@F_SALT", this.F_SALT);
                con.Open();
                object ds = cmd.ExecuteScalar();
                con.Close();
                if (ds.GetType() != typeof(DBNull))
                {
                    result = (int)ds;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        internal DataTable Select_Salt_by_Name()
        {
            DataTable dt = new DataTable();
            try
            {
                // A prefix match sorted by name: an F_SALT of "AMOX" becomes AMOX% and matches
                // "AMOXICILLIN".
                SqlCommand cmd = new SqlCommand("SELECT ID,F_SALT FROM SALT WHERE F_SALT LIKE @F_SALT+'%' ORDER BY F_SALT", con);
                cmd.Parameters.AddWithValue("@F_SALT", this.F_SALT);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal int getMaxId()
        {
            int maxId = 0;
            try
            {
                // On an empty table MAX returns NULL, so the DBNull check below keeps maxId at 0.
                SqlCommand cmd = new SqlCommand("SELECT MAX(ID) FROM SALT", con);
                con.Open();
                object ds = cmd.ExecuteScalar();
                con.Close();
                if (ds.GetType() != typeof(DBNull))
                {
                    maxId = (int)ds;
                }
            }
            catch
            {
                con.Close();
            }
            return maxId;
        }

        #endregion
    }
}
