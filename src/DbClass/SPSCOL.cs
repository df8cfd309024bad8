/*
 * Maps rows of the SPSCOL table to and from this object's public fields, with insert, update,
 * delete, list-by-SPS_ID and load-by-ID operations. Each instance gets its connection from
 * clsConMgr.GetConnecion() when it is created, and every method opens it, runs one parameterized
 * command and closes it again. Callers set the relevant fields first: ID for modify, delete and
 * load, and SPS_ID for the list. Errors are caught and swallowed, so a failure shows up only as 0
 * rows affected, an empty table, or fields left as they were.
 */
using System.Data.SqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
   public class SPSCOL
    {
        /// <summary>
        /// Shared by every method of this instance; each call opens and closes it, so calls on one
        /// instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public int? SPS_ID;
        public string COL;
        public string TXT;
        public int LENTH;
        public int POINT;
        /// <summary>
        /// Stored as a one-character string, or NULL when there is no value.
        /// </summary>
        public char? POSITION;
        public int SL;

        /// <summary>
        /// Returns rows affected: 1 on success, 0 if anything throws; ID is not filled in with the
        /// new row's key.
        /// </summary>
        internal int SaveSPSCOL()
        {
            int r = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO SPSCOL(SL,SPS_ID,COL,TXT,LENTH,POINT,POSITION) VALUES(@SL,@SPS_ID,@COL,@TXT,@LENTH,@POINT,@POSITION)", con);
                cmd.Parameters.AddWithValue("@SPS_ID", (object)SPS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@COL", COL);
                cmd.Parameters.AddWithValue("@TXT", TXT);
                cmd.Parameters.AddWithValue("@LENTH", LENTH);
                cmd.Parameters.AddWithValue("@POINT", POINT);
                // With POSITION = 'R' this sends "R"; with no value, ?. yields null and ?? sends
                // DBNull instead.
                cmd.Parameters.AddWithValue("@POSITION", (object)POSITION?.ToString() ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SL", SL);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return r;
        }

        /// <summary>
        /// Rewrites the row whose key is ID; returns 0 when no row matches or the command fails.
        /// </summary>
        internal int ModifySPSCOL()
        {
            int r = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SPSCOL SET SL=@SL,SPS_ID=@SPS_ID,COL=@COL,TXT=@TXT,LENTH=@LENTH,POINT=@POINT,POSITION=@POSITION WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@SPS_ID", (object)SPS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@COL", COL);
                cmd.Parameters.AddWithValue("@TXT", TXT);
                cmd.Parameters.AddWithValue("@LENTH", LENTH);
                cmd.Parameters.AddWithValue("@POINT", POINT);
                cmd.Parameters.AddWithValue("@POSITION", (object)POSITION?.ToString() ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SL", SL);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return r;
        }

        internal int DeleteSPSCOL()
        {
            int r = 0;
            try
            {

                SqlCommand cmd = new SqlCommand("DELETE FROM SPSCOL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return r;
        }

        /// <summary>
        /// Rows come back in SL order, though SL itself is not among the selected columns.
        /// </summary>
        internal DataTable SelectAllSPSCOL_By_SPS_ID()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,SPS_ID,COL,TXT,LENTH,POINT,POSITION FROM SPSCOL WHERE SPS_ID=@SPS_ID ORDER BY SL", con);
                cmd.Parameters.AddWithValue("@SPS_ID", SPS_ID);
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

        /// <summary>
        /// Loads fields from the row matching this.ID; when no row matches, the fields keep their
        /// current values and SL is never read.
        /// </summary>
        internal void GetSPSCOLDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,SPS_ID,COL,TXT,LENTH,POINT,POSITION FROM SPSCOL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    SPS_ID = dr["SPS_ID"] == DBNull.Value ? (int?)null : Convert.ToInt32(dr["SPS_ID"]);
                    COL = dr["COL"] as string;
                    TXT = dr["TXT"] as string;
                    LENTH = Convert.ToInt32(dr["LENTH"]);
                    POINT = Convert.ToInt32(dr["POINT"]);
                    // Convert.ToChar on a string needs exactly one character; any other length
                    // throws, and the fields assigned above stay changed.
                    POSITION = dr["POSITION"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["POSITION"]);
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

    }

}
