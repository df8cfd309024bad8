/*
 * Maps one row of the DBN_PLAIN table to public fields and moves it to and from SQL Server with
 * parameterized commands. Callers first set the fields a method reads and then call it. Modify and
 * the single lookup read ID. The delete and the filtered select read DBN_ID. Insert and modify
 * read every column field. Every method opens the instance's connection, runs one command and
 * closes it again on both the success and the failure path. A failure shows the full exception
 * text in a message box, and the value-returning methods give 0 or an empty table instead of
 * throwing.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling;

namespace GstBilling.DbClass
{
    public class DBN_PLAIN
    {
       /// <summary>
       /// ID is the row key and is used only in WHERE clauses. The insert never writes it, so the
       /// database supplies it, and SaveDBN_PLAIN does not read it back into this field.
       /// </summary>
       public int ID;
        /// <summary>
        /// DBN_ID links several rows into one group. DeleteDBN_PLAIN_ByDbnId and
        /// SelectAllPlain_by_DbnId filter on it.
        /// </summary>
        public int? DBN_ID;
        public decimal S_QNT;
        public decimal AMOUNT;
        public string F_HSN;
        public decimal F_CGSTRATE;
        public decimal F_CGSTAMT;
        public decimal F_CGST;
        public decimal F_SGSTRATE;
        public decimal F_SGSTAMT;
        public decimal F_SGST;
        public decimal F_IGSTRATE;
        public decimal F_IGSTAMT;
        public decimal F_IGST;
        public string F_BILLTYPE;
        /// <summary>
        /// The connection is taken once when the object is created and reused by every call.
        /// Opening an already open SqlConnection throws, so each method closes it on both paths
        /// before returning.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Inserts the current field values as a new row. The result is ExecuteNonQuery's
        /// affected-row count, which is 1 on success and 0 when the catch runs.
        /// </summary>
        internal int SaveDBN_PLAIN()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("INSERT INTO DBN_PLAIN(DBN_ID,S_QNT,AMOUNT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_BILLTYPE) VALUES(@DBN_ID,@S_QNT,@AMOUNT,@F_HSN,@F_CGSTRATE,@F_CGSTAMT,@F_CGST,@F_SGSTRATE,@F_SGSTAMT,@F_SGST,@F_IGSTRATE,@F_IGSTAMT,@F_IGST,@F_BILLTYPE)", con);
                com.Parameters.AddWithValue("@DBN_ID", this.DBN_ID);
                com.Parameters.AddWithValue("@S_QNT", this.S_QNT);
                com.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                com.Parameters.AddWithValue("@F_HSN", this.F_HSN);
                com.Parameters.AddWithValue("@F_CGSTRATE", this.F_CGSTRATE);
                com.Parameters.AddWithValue("@F_CGSTAMT", this.F_CGSTAMT);
                com.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                com.Parameters.AddWithValue("@F_SGSTRATE", this.F_SGSTRATE);
                com.Parameters.AddWithValue("@F_SGSTAMT", this.F_SGSTAMT);
                com.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                com.Parameters.AddWithValue("@F_IGSTRATE", this.F_IGSTRATE);
                com.Parameters.AddWithValue("@F_IGSTAMT", this.F_IGSTAMT);
                com.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                com.Parameters.AddWithValue("@F_BILLTYPE", this.F_BILLTYPE);
                // The connection is opened only after all parameters are bound, so it stays open
                // just for the execute. If Open or the execute throws, the catch closes it so the
                // next call can open it again.
                con.Open();
                result = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Overwrites every non-key column of the row whose key equals ID. It returns 1 when that
        /// row exists and 0 when no row has that ID or the command fails, so a 0 does not tell the
        /// two cases apart.
        /// </summary>
        internal int ModifyDBN_PLAIN()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("UPDATE DBN_PLAIN SET DBN_ID=@DBN_ID,S_QNT=@S_QNT,AMOUNT=@AMOUNT,F_HSN=@F_HSN,F_CGSTRATE=@F_CGSTRATE,F_CGSTAMT=@F_CGSTAMT,F_CGST=@F_CGST,F_SGSTRATE=@F_SGSTRATE,F_SGSTAMT=@F_SGSTAMT,F_SGST=@F_SGST,F_IGSTRATE=@F_IGSTRATE,F_IGSTAMT=@F_IGSTAMT,F_IGST=@F_IGST,F_BILLTYPE=@F_BILLTYPE WHERE ID=@ID", con);
                com.Parameters.AddWithValue("@ID", this.ID);
                com.Parameters.AddWithValue("@DBN_ID", this.DBN_ID);
                com.Parameters.AddWithValue("@S_QNT", this.S_QNT);
                com.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                com.Parameters.AddWithValue("@F_HSN", this.F_HSN);
                com.Parameters.AddWithValue("@F_CGSTRATE", this.F_CGSTRATE);
                com.Parameters.AddWithValue("@F_CGSTAMT", this.F_CGSTAMT);
                com.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                com.Parameters.AddWithValue("@F_SGSTRATE", this.F_SGSTRATE);
                com.Parameters.AddWithValue("@F_SGSTAMT", this.F_SGSTAMT);
                com.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                com.Parameters.AddWithValue("@F_IGSTRATE", this.F_IGSTRATE);
                com.Parameters.AddWithValue("@F_IGSTAMT", this.F_IGSTAMT);
                com.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                com.Parameters.AddWithValue("@F_BILLTYPE", this.F_BILLTYPE);
                con.Open();
                result = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }
        /// <summary>
        /// Removes all rows that share the DBN_ID, not just one, so the count can exceed 1. For
        /// example, three rows with DBN_ID 7 give 3.
        /// </summary>
        internal int DeleteDBN_PLAIN_ByDbnId()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("DELETE FROM DBN_PLAIN WHERE DBN_ID=@DBN_ID", con);
                com.Parameters.AddWithValue("@DBN_ID", this.DBN_ID);
                con.Open();
                result = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return result;
        }
        /// <summary>
        /// Loads the whole table, unfiltered and in no guaranteed order, into a new DataTable. The
        /// columns come in the order of the SELECT list.
        /// </summary>
        internal System.Data.DataTable SelectAllDBN_PLAIN()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                SqlCommand com = new SqlCommand("SELECT ID,DBN_ID,S_QNT,AMOUNT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_BILLTYPE FROM DBN_PLAIN", con);
                con.Open();
                var dr = com.ExecuteReader();
                // DataTable.Load reads the reader to its end. Closing the connection afterwards
                // also closes the reader.
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }
        internal void GetDBN_PLAINDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,DBN_ID,S_QNT,AMOUNT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_BILLTYPE FROM DBN_PLAIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Returns the rows for one DBN_ID sorted by ID. It uses SELECT *, so the column set and
        /// order follow the table definition rather than a fixed list. The DataTable is empty when
        /// nothing matches or the query fails.
        /// </summary>
        internal System.Data.DataTable SelectAllPlain_by_DbnId()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                SqlCommand com = new SqlCommand("SELECT * FROM DBN_PLAIN  WHERE DBN_ID=@DBN_ID ORDER BY ID", con);
                com.Parameters.AddWithValue("@DBN_ID", this.DBN_ID);
                con.Open();
                var dr = com.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }
    }
}
