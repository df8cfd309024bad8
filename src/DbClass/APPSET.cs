/*
 * Reads and writes rows of the APPSET settings table through the public fields, one row per ID.
 * Each method opens the instance's shared connection, runs one parameterized SQL statement and
 * closes the connection again. ModifyAPPSET, DeleteAPPSET and GetAPPSETDetailByID all key on ID,
 * so the caller sets ID first. On any exception the connection is closed, the full exception text
 * is shown in a message box, and the method returns 0, an empty or partly filled table, or leaves
 * the fields as they were.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    public class APPSET
    {
        /// <summary>
        /// Row key used by the WHERE clause of the update, delete and detail load; it is never
        /// written by ModifyAPPSET.
        /// </summary>
        public int ID;
        public string APP_TYPE;
        /// <summary>
        /// Nullable, so a missing firm round-trips as SQL NULL: written as DBNull and read back as
        /// null.
        /// </summary>
        public int? DEFLT_FIRM;
        public bool IS_SALE_GSTRATE;
        public bool IS_CR_DIFF;
        public bool IS_PUR_PDEAL;
        public bool IS_PUR_SDEAL;
        public bool IS_SALE_DEAL;
        public bool IS_SLF_BRKG;
        public bool IS_UNSALEBLE;
        public bool IS_PLN_PURCHASE;
        public bool IS_PLN_SALE;
        public bool IS_PLN_CN;
        public bool IS_PLN_DN;

        /// <summary>
        /// Taken from clsConMgr when the object is built. Every method opens and closes it around a
        /// single command, so calls on one instance must not overlap, because opening an already
        /// open SqlConnection throws.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Overwrites every column except ID on the row whose ID matches, and never inserts.
        /// Returns the rows affected: 1 for a match, and 0 when no row matches or the command
        /// fails.
        /// </summary>
        internal int ModifyAPPSET()
        {
            int _flag = 0;

            try
            {
                SqlCommand cmd = new SqlCommand(@"UPDATE APPSET SET IS_SLF_BRKG=@IS_SLF_BRKG,IS_UNSALEBLE=@IS_UNSALEBLE,IS_PLN_PURCHASE=@IS_PLN_PURCHASE,IS_PLN_SALE=@IS_PLN_SALE,IS_PLN_CN=@IS_PLN_CN,IS_PLN_DN=@IS_PLN_DN,IS_PUR_PDEAL=@IS_PUR_PDEAL,IS_PUR_SDEAL=@IS_PUR_SDEAL,IS_SALE_DEAL=@IS_SALE_DEAL,IS_CR_DIFF=@IS_CR_DIFF,IS_SALE_GSTRATE=@IS_SALE_GSTRATE,DEFLT_FIRM=@DEFLT_FIRM,APP_TYPE=@APP_TYPE WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@APP_TYPE", this.APP_TYPE);
                // The cast to object lets the null-coalescing operator substitute DBNull.Value, so
                // a null DEFLT_FIRM stores SQL NULL.
                cmd.Parameters.AddWithValue("@DEFLT_FIRM", (object)this.DEFLT_FIRM ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IS_SALE_GSTRATE", this.IS_SALE_GSTRATE);
                cmd.Parameters.AddWithValue("@IS_CR_DIFF", this.IS_CR_DIFF);
                cmd.Parameters.AddWithValue("@IS_PUR_PDEAL", this.IS_PUR_PDEAL);
                cmd.Parameters.AddWithValue("@IS_PUR_SDEAL", this.IS_PUR_SDEAL);
                cmd.Parameters.AddWithValue("@IS_SALE_DEAL", this.IS_SALE_DEAL);
                cmd.Parameters.AddWithValue("@IS_SLF_BRKG", this.IS_SLF_BRKG);
                cmd.Parameters.AddWithValue("@IS_UNSALEBLE", this.IS_UNSALEBLE);
                cmd.Parameters.AddWithValue("@IS_PLN_PURCHASE", this.IS_PLN_PURCHASE);
                cmd.Parameters.AddWithValue("@IS_PLN_SALE", this.IS_PLN_SALE);
                cmd.Parameters.AddWithValue("@IS_PLN_CN", this.IS_PLN_CN);
                cmd.Parameters.AddWithValue("@IS_PLN_DN", this.IS_PLN_DN);
                
                con.Open();
                _flag = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // _flag is still 0 here, so a failure returns the same value as an update that
                // matched no row.
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return _flag;
        }

        /// <summary>
        /// Removes the row with this ID and returns 1, or 0 when nothing matched or the command
        /// failed.
        /// </summary>
        internal int DeleteAPPSET()
        {
            int _flag = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM APPSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);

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
        /// Returns every column of every row. On failure the caller gets the table as it stood when
        /// the exception occurred, usually empty.
        /// </summary>
        internal DataTable SelectAllAPPSET()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM APPSET", con);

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

        /// <summary>
        /// Fills the fields from the row whose ID matches. The reader indices 0 to 12 follow the
        /// column order of the SELECT, so reordering that list means changing every index below.
        /// </summary>
        internal void GetAPPSETDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT APP_TYPE,DEFLT_FIRM,IS_SALE_GSTRATE,IS_CR_DIFF,IS_PUR_PDEAL,IS_PUR_SDEAL,IS_SALE_DEAL,IS_SLF_BRKG,IS_UNSALEBLE,IS_PLN_PURCHASE,IS_PLN_SALE,IS_PLN_CN,IS_PLN_DN FROM APPSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);

                con.Open();

                SqlDataReader dr = cmd.ExecuteReader();
                // The result of Read is not checked. If no row matches, reading dr[0] throws, the
                // catch shows the message, and the fields keep their earlier values.
                dr.Read();

                this.APP_TYPE = dr[0].ToString();
                this.DEFLT_FIRM = (dr[1] != DBNull.Value) ? (int?)dr[1] : null;
                // A NULL flag column loads as true. For example, a NULL IS_CR_DIFF becomes true,
                // and a later ModifyAPPSET then stores it as 1.
                this.IS_SALE_GSTRATE = (dr[2] == DBNull.Value) ? true : (bool)dr[2];
                this.IS_CR_DIFF = (dr[3] == DBNull.Value) ? true : (bool)dr[3];
                this.IS_PUR_PDEAL = (dr[4] == DBNull.Value) ? true : (bool)dr[4];
                this.IS_PUR_SDEAL = (dr[5] == DBNull.Value) ? true : (bool)dr[5];
                this.IS_SALE_DEAL = (dr[6] == DBNull.Value) ? true : (bool)dr[6];
                this.IS_SLF_BRKG = (dr[7] == DBNull.Value) ? true : (bool)dr[7];
                this.IS_UNSALEBLE = (dr[8] == DBNull.Value) ? true : (bool)dr[8];
                this.IS_PLN_PURCHASE = (dr[9] == DBNull.Value) ? true : (bool)dr[9];
                this.IS_PLN_SALE = (dr[10] == DBNull.Value) ? true : (bool)dr[10];
                this.IS_PLN_CN = (dr[11] == DBNull.Value) ? true : (bool)dr[11];
                this.IS_PLN_DN = (dr[12] == DBNull.Value) ? true : (bool)dr[12];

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
