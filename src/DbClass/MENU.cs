/*
 * Reads and writes rows of the MENU table. The caller sets the public fields and then calls one
 * method, which runs a parameterized command on a connection created once per instance. Each
 * method opens and closes that connection itself, so two calls on the same instance must not
 * overlap while it is open. Failures return 0 or an empty table. Some failures show the exception
 * text and others stay silent.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class MENU
    {
        /// <summary>
        /// These fields supply the command parameters. ID is used only as the key for update,
        /// delete and lookup.
        /// </summary>
        public int ID,EMP_ID;
        public string MENU_NME,TYP;
        public bool IS_HIDE,IS_MOD,IS_DEL;
        
        /// <summary>
        /// Created with the object and left closed. Every method opens it just before executing and
        /// closes it on both the success and failure paths.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public MENU()
        {
     
        }
        
        /// <summary>
        /// Returns the number of rows inserted, 1 on success or 0 after an error message.
        /// </summary>
        internal int SaveMENU()
        {
            int val = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO MENU(MENU_NME,IS_HIDE,IS_MOD,IS_DEL,EMP_ID,TYP) VALUES(@MENU_NME,@IS_HIDE,@IS_MOD,@IS_DEL,@EMP_ID,@TYP)", con);
                cmd.Parameters.AddWithValue("@MENU_NME", MENU_NME);
                cmd.Parameters.AddWithValue("@IS_HIDE", IS_HIDE);
                cmd.Parameters.AddWithValue("@IS_MOD", IS_MOD);
                cmd.Parameters.AddWithValue("@IS_DEL", IS_DEL);
                cmd.Parameters.AddWithValue("@EMP_ID", EMP_ID);
                cmd.Parameters.AddWithValue("@TYP", TYP);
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
        /// Fails silently. A 0 result can mean either no row with that ID or an error.
        /// </summary>
        internal int ModifyMENU()
        {
            int val = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE MENU SET MENU_NME=@MENU_NME,IS_HIDE=@IS_HIDE,IS_MOD=@IS_MOD,IS_DEL=@IS_DEL,EMP_ID=@EMP_ID,TYP=@TYP WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@MENU_NME", MENU_NME);
                cmd.Parameters.AddWithValue("@IS_HIDE", IS_HIDE);
                cmd.Parameters.AddWithValue("@IS_MOD", IS_MOD);
                cmd.Parameters.AddWithValue("@IS_DEL", IS_DEL);
                cmd.Parameters.AddWithValue("@EMP_ID", EMP_ID);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                con.Open();
                val = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return val;
        }

        /// <summary>
        /// Fails silently, as ModifyMENU does. The result is the number of rows deleted.
        /// </summary>
        internal int DeleteMENU()
        {
            int val = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM MENU WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                val = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return val;
        }
        /// <summary>
        /// Deletes every row matching all three fields, which may be more than one. The result is
        /// the count deleted.
        /// </summary>
        internal int deleteByTypEmpName()
        {
            int val = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM MENU WHERE EMP_ID=@EMP_ID AND TYP=@TYP AND MENU_NME=@MENU_NME", con);
                cmd.Parameters.AddWithValue("@EMP_ID", EMP_ID);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                cmd.Parameters.AddWithValue("@MENU_NME", MENU_NME);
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
        /// The reader is loaded into the table before the connection closes. A failure returns an
        /// empty table, which looks the same as no match.
        /// </summary>
        internal DataTable SelectAllByEmpAndTyp()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM MENU WHERE EMP_ID=@EMP_ID AND TYP=@TYP", con);
                cmd.Parameters.AddWithValue("@EMP_ID", EMP_ID);
                cmd.Parameters.AddWithValue("@TYP", TYP);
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

        internal void GetMENUDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,MENU_NME,IS_HIDE,IS_MOD,IS_DEL,EMP_ID,TYP FROM MENU WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                con.Close();
                
            }
            catch
            {
                con.Close();
            }
        }
    }
}
