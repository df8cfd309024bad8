/*
 * Maps one DOL2 row (ID, F_DIV, F_SRL) onto public fields and runs single-statement insert,
 * update, delete and read commands against that table. Callers set the fields first: F_DIV and
 * F_SRL for save, ID and F_SRL for modify, and ID for delete and lookup. The lookup then writes
 * F_DIV and F_SRL back into the fields. Each method opens the instance's connection, runs one
 * command and closes it. On any exception it closes the connection, shows the full exception text
 * in a message box and returns its default (0 or an empty table) instead of throwing. One further
 * method seeds DOL2 with division names taken from PMS.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class DOL2
    {
        /// <summary>
        /// One connection per instance, shared by every method. Calling Open on it while it is
        /// already open throws, so calls on one instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
               
        
        public int ID;
        public string F_DIV;
        public string F_SRL;

        /// <summary>
        /// Returns the number of rows inserted: 1 on success, 0 after a caught error. The ID
        /// generated for the new row is not read back into ID.
        /// </summary>
        internal int SaveDOL2()
        {
            int result = 0;
            try
            {
                string strCommand = "INSERT INTO DOL2(F_DIV,F_SRL) VALUES(@F_DIV,@F_SRL)";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                cmd.Parameters.AddWithValue("@F_DIV", F_DIV);
                cmd.Parameters.AddWithValue("@F_SRL", F_SRL);                              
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
        /// Only F_SRL changes; F_DIV keeps its stored value. Returns 0 when no row has the given
        /// ID.
        /// </summary>
        internal int ModifyDOL2()
        {
            int result = 0;
            try
            {
                string strCommand = "UPDATE DOL2 SET F_SRL=@F_SRL WHERE ID=@ID";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_SRL", F_SRL);                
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

        internal int DeleteDOL2()
        {
            int result = 0;
            try
            {
                string strCommand = "DELETE FROM DOL2 WHERE ID=@ID";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                cmd.Parameters.AddWithValue("@ID", ID);                   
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

        internal DataTable SelectAllDOL2()
        {
            DataTable dt = new DataTable();
            try
            {
                string strCommand = "SELECT ID,F_DIV,F_SRL FROM DOL2";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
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

        internal void GetDOL2DetailByID()
        {
            try
            {
                string strCommand = "SELECT ID,F_DIV,F_SRL FROM DOL2 WHERE ID=@ID";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // If no row matches, Read returns false and the indexers below throw. That error
                // is caught, so the fields keep their earlier values and an error box appears.
                sdr.Read();
                // Columns are read by position (1 is F_DIV, 2 is F_SRL), so reordering the SELECT
                // list would swap the values.
                F_DIV=sdr[1].ToString();
                F_SRL=sdr[2].ToString();                
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        internal int UpdateDol2FromPmsDiv()
        {
            int count = 0;
            try
            {
                // Adds one row for each distinct P_DIVISION not already present as an F_DIV, and
                // leaves F_SRL unset. Example: PMS divisions A, A, B, C with DOL2 already holding
                // B inserts A and C and returns 2. An immediate second run inserts nothing.
                string strCommand = "INSERT INTO DOL2(F_DIV)  SELECT DISTINCT P_DIVISION FROM PMS WHERE P_DIVISION NOT IN (SELECT F_DIV FROM DOL2)";                
                SqlCommand cmd = new SqlCommand(strCommand, con);
                con.Open();
                count = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return count;
        }
    }
}
