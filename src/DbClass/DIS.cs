/*
 * Reads and writes rows of the DIS table through ADO.NET, with the public fields holding the row's
 * values. Callers fill the fields and then call a save, modify or delete method, or they set ID
 * and call GetDISDetailByID to fill the fields from the stored row. Each method opens the
 * instance's single connection, runs one parameterized command and closes the connection again,
 * including in its catch block. Errors are swallowed or shown in a message box, and the write
 * methods return the affected row count, or 0 on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class DIS
    {
        /// <summary>
        /// Created once per instance and opened only for the length of each call; calls on the same
        /// instance must not overlap, since opening an already open connection throws.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID, M_ID;
        public int? AMS_ID;
        public decimal F_DISC, F_DISC2, F_DISC3;
        public int? PMS_ID;
        public string ENTRY;
        public bool IS_SALE;
        public string F_MFD;
        public DIS() { }

        internal int SaveDIS()
        {
            // Stays 0 if the command throws, so a caller cannot tell a failure from an insert that
            // affected no rows.
            int retval = 0;
            try
            {
                SqlCommand cmd = new SqlCommand(@"INSERT INTO DIS(F_MFD,IS_SALE,M_ID,AMS_ID,F_DISC,F_DISC2,F_DISC3,PMS_ID,ENTRY) VALUES (@F_MFD,@IS_SALE,@M_ID,@AMS_ID,@F_DISC,@F_DISC2,@F_DISC3,@PMS_ID,@ENTRY)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                // A parameter whose value is a C# null is not sent to the server, so nullable
                // fields are mapped to DBNull.Value to store SQL NULL.
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? DBNull.Value : (object)AMS_ID);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_DISC2", F_DISC2);
                cmd.Parameters.AddWithValue("@F_DISC3", F_DISC3);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID == null ? DBNull.Value : (object)PMS_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@IS_SALE", IS_SALE);
                // Only null becomes NULL here; an empty string is stored as an empty string.
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD == null ? DBNull.Value : (object)F_MFD);
                con.Open();
                retval = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception)
            {
                con.Close();
            }
            return retval;
        }

        /// <summary>
        /// Matches the row by every column instead of ID. In SQL a comparison with NULL is never
        /// true, so a null AMS_ID, PMS_ID or F_MFD is matched with IS NULL instead.
        /// </summary>
        internal int deleteDIS()
        {
            int retval = 0;
            try
            {
                // Every row equal to the current field values is removed, so exact duplicates are
                // deleted together and the return value counts all of them.
                SqlCommand cmd = new SqlCommand(@"DELETE FROM DIS WHERE (F_MFD=@F_MFD OR (F_MFD IS NULL AND @F_MFD IS NULL)) AND IS_SALE=@IS_SALE AND M_ID=@M_ID AND (AMS_ID=@AMS_ID OR (AMS_ID IS NULL AND @AMS_ID IS NULL)) AND F_DISC=@F_DISC AND F_DISC2=@F_DISC2 AND F_DISC3=@F_DISC3 AND (PMS_ID=@PMS_ID OR (PMS_ID IS NULL AND @PMS_ID IS NULL)) AND ENTRY=@ENTRY", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? DBNull.Value : (object)AMS_ID);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_DISC2", F_DISC2);
                cmd.Parameters.AddWithValue("@F_DISC3", F_DISC3);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID == null ? DBNull.Value : (object)PMS_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@IS_SALE", IS_SALE);
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD == null ? DBNull.Value : (object)F_MFD);
                
                con.Open();
                retval = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception)
            {
                con.Close();
            }
            return retval;
        }

        internal int ModifyDIS()
        {
            int retval = 0;
            try
            {
                // IS_SALE is not in the SET list, so it keeps its stored value whatever the field
                // holds; if no row has this ID, the update affects 0 rows.
                SqlCommand cmd = new SqlCommand("UPDATE DIS SET F_MFD=@F_MFD, M_ID=@M_ID,AMS_ID=@AMS_ID,F_DISC=@F_DISC,F_DISC2=@F_DISC2,F_DISC3=@F_DISC3,PMS_ID=@PMS_ID,ENTRY=@ENTRY WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? DBNull.Value : (object)AMS_ID);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_DISC2", F_DISC2);
                cmd.Parameters.AddWithValue("@F_DISC3", F_DISC3);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID == null ? DBNull.Value : (object)PMS_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD == null ? DBNull.Value : (object)F_MFD);
                con.Open();
                retval = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retval;
        }

        internal DataTable SelectAllDIS()
        {
            DataTable dt = new DataTable();
            try
            {
                // Newest IDs come first. The table is returned even after a caught error, so an
                // empty table can mean either no rows or a failure.
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,AMS_ID,F_DISC,F_DISC2,F_DISC3,PMS_ID,ENTRY,IS_SALE,F_MFD FROM DIS ORDER BY ID DESC", con);
                con.Open();
                SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal void GetDISDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,AMS_ID,F_DISC,F_DISC2,F_DISC3,PMS_ID,ENTRY,IS_SALE,F_MFD FROM DIS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader rd = cmd.ExecuteReader();
                // When no row has this ID, Read returns false and the index read on the next line
                // throws; the catch then shows the message and the fields keep their earlier
                // values.
                rd.Read();
                // Columns are read by position, so these indexes must follow the column order of
                // the SELECT above.
                M_ID = (int)rd[1];
                AMS_ID = rd[2] == DBNull.Value ? (int?)null : (int)rd[2];
                F_DISC = (decimal)rd[3];
                F_DISC2 = (decimal)rd[4];
                F_DISC3 = (decimal)rd[5];
                PMS_ID = rd[6] == DBNull.Value ? (int?)null : (int)rd[6];
                ENTRY = rd[7].ToString();
                IS_SALE =(bool) rd[8];
                // A NULL F_MFD is loaded as an empty string, so saving this object again writes an
                // empty string rather than NULL.
                F_MFD = rd[9] == DBNull.Value ? string.Empty : rd[9].ToString();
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
