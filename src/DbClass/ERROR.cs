/*
 * Reads and writes rows of the ERROR table through one instance whose public fields serve as both
 * the input and the output of each call. The caller sets the fields, then calls a save, modify,
 * delete or select method. Each method opens the shared connection field, runs one parameterized
 * command and closes the connection again. Upload state is tracked in IS_ONNET: the pending query
 * selects rows by its value, and updateErrorOnNet sets it for one ID. Write methods return the
 * affected-row count, where 0 can also mean an exception was caught.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.DbClass
{
    public class ERROR
    {
        /// <summary>
        /// One connection per instance is opened and closed around each command, so calls on the
        /// same instance must not overlap while it is open.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        public int SYSINF_ID;
        public DateTime F_DATE;
        public string ERR;
        public bool IS_ACTIVE;
        /// <summary>
        /// Nullable fields are written as DBNull when null and read back as null when the column
        /// holds DBNull.
        /// </summary>
        public DateTime? F_SOLVE_DT;
        public string F_REMARK;
        public bool IS_ONNET;
        public int? SYSINFO_ONNET_ID;

        /// <summary>
        /// Inserts a new row from the fields; ID, F_SOLVE_DT and F_REMARK are not part of the
        /// insert. Returns 1 when the row is written and 0 when an exception was caught.
        /// </summary>
        internal int SaveERROR()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO ERROR(SYSINFO_ONNET_ID,IS_ONNET,SYSINF_ID,F_DATE,ERR,IS_ACTIVE) VALUES(@SYSINFO_ONNET_ID,@IS_ONNET,@SYSINF_ID,@F_DATE,@ERR,@IS_ACTIVE)", con);

                cmd.Parameters.AddWithValue("@SYSINF_ID", SYSINF_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@ERR", ERR);

                cmd.Parameters.AddWithValue("@IS_ACTIVE", IS_ACTIVE);
                cmd.Parameters.AddWithValue("@IS_ONNET", IS_ONNET);
                cmd.Parameters.AddWithValue("@SYSINFO_ONNET_ID", SYSINFO_ONNET_ID == null ? (object)DBNull.Value : (object)SYSINFO_ONNET_ID);

                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception err)
            {
                // The exception is dropped here, so the 0 return is the caller's only sign that
                // the insert did not happen.
                con.Close();
            }
            return i;
        }
        /// <summary>
        /// Overwrites the editable columns of the row whose ID equals the ID field, leaving
        /// IS_ONNET and SYSINFO_ONNET_ID untouched; returns 0 when no row has that ID.
        /// </summary>
        internal int ModifyERROR()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE ERROR SET SYSINF_ID=@SYSINF_ID,F_DATE=@F_DATE,ERR=@ERR,IS_ACTIVE=@IS_ACTIVE,F_SOLVE_DT=@F_SOLVE_DT,F_REMARK=@F_REMARK WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@SYSINF_ID", this.SYSINF_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@ERR", this.ERR);

                cmd.Parameters.AddWithValue("@IS_ACTIVE", this.IS_ACTIVE);
                cmd.Parameters.AddWithValue("@F_SOLVE_DT", this.F_SOLVE_DT == null ? (object)DBNull.Value : (object)this.F_SOLVE_DT);
                cmd.Parameters.AddWithValue("@F_REMARK", this.F_REMARK == null ? (object)DBNull.Value : (object)this.F_REMARK);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
            }
            return i;
        }
        internal int DeleteERROR()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM ERROR WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
            }
            return i;
        }
        /// <summary>
        /// Removes every ERROR row and returns how many were deleted.
        /// </summary>
        internal int DeleteERROR_All()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM ERROR", con);

                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
            }
            return i;
        }
        /// <summary>
        /// The caller's current IS_ONNET value decides which rows come back; an exception yields an
        /// empty table.
        /// </summary>
        internal DataTable SelectAllERROR_PendingToUploadeOnNet()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM ERROR WHERE IS_ONNET=@IS_ONNET", con);

                cmd.Parameters.AddWithValue("@IS_ONNET", this.IS_ONNET);
                con.Open();
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
            }
            return dt;
        }
        /// <summary>
        /// Loads the fields from the row whose ID equals the ID field. Columns are read by
        /// position, so the SELECT list order must match the indexes below.
        /// </summary>
        internal void GetERRORDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,SYSINF_ID,F_DATE,ERR,IS_ACTIVE,F_SOLVE_DT,F_REMARK FROM ERROR WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr;
                dr = cmd.ExecuteReader();
                // When no row matches, Read returns false and the first field access throws, so
                // the catch shows the error and the fields keep their earlier values.
                dr.Read();

                this.SYSINF_ID = (int)dr[1];
                this.F_DATE = (DateTime)dr[2];
                this.ERR = dr[3].ToString();
                this.IS_ACTIVE = (bool)dr[4];

                this.F_SOLVE_DT = dr[5] != DBNull.Value ? Convert.ToDateTime(dr[5]) : (DateTime?)null;
                this.F_REMARK = dr[6] == DBNull.Value ? (string)null : dr[6].ToString();

                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
                MessageBox.Show(err.ToString());
            }

        }
        /// <summary>
        /// Changes only IS_ONNET for one ID, marking that row's upload state without touching its
        /// other columns.
        /// </summary>
        internal int updateErrorOnNet()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE ERROR SET IS_ONNET=@IS_ONNET WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@IS_ONNET", this.IS_ONNET);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
            }
            return i;
        }

    }
}
