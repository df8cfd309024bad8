/*
 * Reads and writes the FLO table through public fields that mirror its columns. Each method opens
 * the instance's one SqlConnection, runs a parameterized command and closes the connection again.
 * On any exception a method closes the connection, shows the exception text in a MessageBox and
 * returns its default: 0 rows, or an empty or partly loaded table. Callers set ID, AMS_ID or the
 * data fields before calling, because the commands take their parameters from those fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class FLO
    {
        /// <summary>
        /// Taken once per instance and reused by every method, which opens and closes it around
        /// each command.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public int AMS_ID;
        public DateTime? F_DATE;
        public string F_ACTION;
        public string F_REMARK;
        public DateTime? F_DUEDT;
        public int EMP_ID;
        /// <summary>
        /// Returns the number of rows inserted: 1 on success and 0 when an exception was caught.
        /// </summary>
        internal int SaveFLO()
        {
            int ret = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO FLO(AMS_ID,F_DATE,F_ACTION,F_REMARK,F_DUEDT,EMP_ID) VALUES(@AMS_ID,@F_DATE,@F_ACTION,@F_REMARK,@F_DUEDT,@EMP_ID)", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                // A null F_DATE or F_DUEDT is mapped to DBNull.
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE.HasValue ? F_DATE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_ACTION", F_ACTION);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_DUEDT", F_DUEDT.HasValue ? F_DUEDT : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@EMP_ID", EMP_ID);
                con.Open();
                ret = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Overwrites every column of the row whose ID matches, so all fields must be set first; it
        /// returns 0 when no row has that ID.
        /// </summary>
        internal int ModifyFLO()
        {
            int ret = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE FLO SET AMS_ID=@AMS_ID,F_DATE=@F_DATE,F_ACTION=@F_ACTION,F_REMARK=@F_REMARK,F_DUEDT=@F_DUEDT,EMP_ID=@EMP_ID WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE.HasValue ? F_DATE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_ACTION", F_ACTION);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_DUEDT", F_DUEDT.HasValue ? F_DUEDT : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@EMP_ID", EMP_ID);
                con.Open();
                ret = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Returns the number of rows deleted, which is 0 when no row has that ID.
        /// </summary>
        internal int DeleteFLO()
        {
            int ret = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FLO WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                ret = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Returns every row with no ordering applied in the query.
        /// </summary>
        internal DataTable SelectAllFLO()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,AMS_ID,F_DATE,F_ACTION,F_REMARK,F_DUEDT,EMP_ID FROM FLO", con);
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
        internal void GetFLODetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,AMS_ID,F_DATE,F_ACTION,F_REMARK,F_DUEDT,EMP_ID FROM FLO WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns at most five rows, with all columns, for the AMS_ID set on the instance.
        /// </summary>
        internal DataTable getFlowListByAmsId()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(5)* FROM FLO WHERE AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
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
    }
}
