/*
 * Reads and writes rows of the YT table, where M_ID_FROM, M_ID_TO and UNQ are nullable integers,
 * through parameterized SQL over con. SaveYT and ModifyYT turn null fields into DBNull so the
 * columns take database nulls, and GetYTDetailByID turns them back into null. Callers set ID for
 * modify, delete and the detail load, and F_ENTRY with M_ID_FROM for getAllByEntryMid. Each method
 * opens con, closes it on both paths and shows any exception in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
     public class YT
    {
        SqlConnection con = clsConMgr.GetConnecion();
         public int ID;
         public Nullable<int> M_ID_FROM;
         public Nullable<int> M_ID_TO;
         public string F_ENTRY;
         public Nullable<int> UNQ;
        /// <summary>
        /// Returns 1 on success and 0 after a failure; ID is not written.
        /// </summary>
        internal int SaveYT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO YT(M_ID_FROM,M_ID_TO,F_ENTRY,UNQ) VALUES(@M_ID_FROM,@M_ID_TO,@F_ENTRY,@UNQ)", con);
                // A null nullable is boxed to null, and AddWithValue does not turn null into
                // DBNull, so such a value is passed as DBNull.Value explicitly.
                cmd.Parameters.AddWithValue("@M_ID_FROM", (object)this.M_ID_FROM ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@M_ID_TO", (object)this.M_ID_TO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@F_ENTRY", (object)this.F_ENTRY ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@UNQ", (object)this.UNQ ?? DBNull.Value);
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
        /// Every column of the row with this ID is overwritten, so a field left null clears that
        /// column; no matching row returns 0.
        /// </summary>
        internal int ModifyYT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE YT SET M_ID_FROM=@M_ID_FROM,M_ID_TO=@M_ID_TO,F_ENTRY=@F_ENTRY,UNQ=@UNQ WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@M_ID_FROM", (object)this.M_ID_FROM ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@M_ID_TO", (object)this.M_ID_TO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@F_ENTRY", (object)this.F_ENTRY ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@UNQ", (object)this.UNQ ?? DBNull.Value);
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
        /// Returns the number of rows removed: 0 if none matched or the delete failed.
        /// </summary>
        internal int DeleteYT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM YT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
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
        /// The early return hands back the loaded table; the final return is reached only after an
        /// exception.
        /// </summary>
        internal DataTable SelectAllYT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID_FROM,M_ID_TO,F_ENTRY,UNQ FROM YT", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
                return dt;
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());  
            }
            return dt;
        }

        /// <summary>
        /// With no row for this ID, Read returns false and the first column access throws, so a
        /// message is shown and the fields are left unchanged.
        /// </summary>
        internal void GetYTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID_FROM,M_ID_TO,F_ENTRY,UNQ FROM YT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // Database nulls in M_ID_FROM, M_ID_TO or UNQ are read as null.
                this.M_ID_FROM = dr[1] == DBNull.Value ? (int?)null : (int)dr[1];
                this.M_ID_TO = dr[2] == DBNull.Value ? (int?)null : (int)dr[2];
                // A database null in F_ENTRY becomes an empty string rather than null, unlike the
                // integer columns.
                this.F_ENTRY = dr[3].ToString();
                this.UNQ = dr[4] == DBNull.Value ? (int?)null : (int)dr[4];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());   
            }
        }

        /// <summary>
        /// SELECT * returns every YT column. M_ID_FROM is passed without the DBNull conversion, so
        /// it must hold a value: a null leaves the parameter unset and the query fails into the
        /// catch, which returns an empty table.
        /// </summary>
        internal DataTable getAllByEntryMid()
        {
                   DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM YT WHERE F_ENTRY=@F_ENTRY AND M_ID_FROM=@M_ID_FROM", con);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@M_ID_FROM", M_ID_FROM);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
                return dt;
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

    }
}
