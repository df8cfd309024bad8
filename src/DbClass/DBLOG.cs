/*
 * Stores timestamped, typed text entries in the DBLOG table and reads them back by ID, by type or
 * by date range. Each method uses the instance's own connection for one parameterized command,
 * opening and closing it around that command. Saving, the range query and the type query show
 * exceptions in a message box. Both deletes and the single-row load catch exceptions silently and
 * only close the connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    public class DBLOG
    {
        public int ID;
        public DateTime F_DATE;
        public string F_LOG;
        public string F_TYPE;
        /// <summary>
        /// Used only as the upper bound of SelectAllDBLOGBetweenDate, where F_DATE serves as the
        /// lower bound.
        /// </summary>
        public DateTime ENDDT;


        private SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Inserts the type, date and text, but not ID. Returns 1 on success and 0 on failure.
        /// </summary>
        internal int SaveDBLOG()
        {
            int _flag = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO DBLOG(F_TYPE,F_DATE,F_LOG) VALUES(@F_TYPE,@F_DATE,@F_LOG)", con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                // Cuts the text to its first 1000 characters, and the field itself is changed too.
                // For example, a 1500-character F_LOG is stored and kept as its first 1000
                // characters. A null F_LOG throws here, and the method returns 0.
                if (this.F_LOG.Length > 1000)
                    this.F_LOG = this.F_LOG.Substring(0, 1000);
                cmd.Parameters.AddWithValue("@F_LOG", this.F_LOG);
                cmd.Parameters.AddWithValue("@F_TYPE", this.F_TYPE);
                con.Open();
                _flag = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return _flag;
        }

        /// <summary>
        /// Any exception is discarded without a message, and the method returns 0.
        /// </summary>
        internal int DeleteDBLOG()
        {
            int _flag = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM DBLOG WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);

                con.Open();
                _flag = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }

            return _flag;
        }

        /// <summary>
        /// Removes every entry of this type and returns how many rows went.
        /// </summary>
        internal int DeleteDBLOGbyType()
        {
            int _flag = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM DBLOG WHERE F_TYPE=@F_TYPE", con);
                cmd.Parameters.AddWithValue("@F_TYPE", this.F_TYPE);

                con.Open();
                _flag = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }

            return _flag;
        }
        
        /// <summary>
        /// BETWEEN includes both ends. With F_DATE and ENDDT both at midnight of one day, only
        /// entries stamped exactly at that midnight are returned.
        /// </summary>
        internal DataTable SelectAllDBLOGBetweenDate()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_DATE,F_LOG FROM DBLOG WHERE F_DATE BETWEEN @STDT AND @ENDDT", con);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.ENDDT);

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

        internal DataTable getAllLogByType()
        {
            DataTable dt = new DataTable();

            try
            {
                // Builds F_DATE as text: style 103 gives dd/mm/yyyy, and style 14 gives
                // hh:mi:ss:mmm, which VARCHAR(8) cuts to hh:mi:ss. The returned F_DATE column is
                // therefore a string, not a DateTime, and rows come newest ID first.
                SqlCommand cmd = new SqlCommand("SELECT ID,CONVERT(VARCHAR(10), F_DATE, 103) + ' '  + convert(VARCHAR(8), F_DATE, 14) AS F_DATE,F_LOG FROM DBLOG WHERE F_TYPE=@F_TYPE ORDER BY ID DESC", con);
                cmd.Parameters.AddWithValue("@F_TYPE", this.F_TYPE);
                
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

        internal void GetDBLOGDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_DATE,F_LOG FROM DBLOG WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);

                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();

                // Index 0 holds ID, which is already known, so reading starts at index 1. If no
                // row matches, the exception is swallowed and both fields keep their earlier
                // values.
                this.F_DATE = (DateTime)dr[1];
                this.F_LOG = dr[2].ToString();

                con.Close();
            }
            catch
            {
                con.Close();
            }
        }
    }
}
