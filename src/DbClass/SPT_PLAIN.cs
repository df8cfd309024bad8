/*
 * Maps SPT_PLAIN rows to and from the public fields of one instance. The caller sets ID or SBT_ID,
 * plus the value fields for writes, then calls one method. That method opens the instance's
 * connection, runs one parameterized command and closes the connection again. Read-by-ID copies
 * the row's columns back into the same fields, while the two select methods return a DataTable
 * instead. Every method catches its own exceptions, closes the connection and shows the full
 * exception text in a message box. Callers therefore get 0, an empty table or only partly
 * refreshed fields rather than an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class SPT_PLAIN
    {
        /// <summary>
        /// Created when the instance is built and reused by every method below, each of which opens
        /// it before its command and closes it afterwards, on the success path and in the catch
        /// alike.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();


        #region Properties

        /// <summary>
        /// Row key, read as input by the update, delete and read-by-ID methods; the insert
        /// statement does not write this column.
        /// </summary>
        public int ID;
        /// <summary>
        /// Group key: the delete-by and select-by methods act on every row that carries this value,
        /// not just one.
        /// </summary>
        public int SBT_ID;
        public decimal S_QNT;
        public decimal AMOUNT;
        /// <summary>
        /// Written as a database NULL when null, and read back as an empty string when the column
        /// holds NULL.
        /// </summary>
        public string F_HSN;
        /// <summary>
        /// Rate, amount and tax values for the three tax kinds are stored and read exactly as
        /// given; nothing in this class derives one from another.
        /// </summary>
        public decimal F_CGSTRATE;
        public decimal F_CGSTAMT;
        public decimal F_CGST;
        public decimal F_SGSTRATE;
        public decimal F_SGSTAMT;
        public decimal F_SGST;
        public decimal F_IGSTRATE;
        public decimal F_IGSTAMT;
        public decimal F_IGST;
        #endregion
        #region user defined methods..
        /// <summary>
        /// Inserts the current fields as a new row and returns ExecuteNonQuery's affected-row
        /// count, or 0 when the command throws and the error has been shown.
        /// </summary>
        internal int SaveSPT_PLAIN()
        {
            int result = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO SPT_PLAIN(SBT_ID,S_QNT,AMOUNT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST) VALUES(@SBT_ID,@S_QNT,@AMOUNT,@F_HSN,@F_CGSTRATE,@F_CGSTAMT,@F_CGST,@F_SGSTRATE,@F_SGSTAMT,@F_SGST,@F_IGSTRATE,@F_IGSTAMT,@F_IGST)", con);  // CREATING THE INSTANCE OF SQLCOMMAND.
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                cmd.Parameters.AddWithValue("@S_QNT", S_QNT);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                // The conditional is cast to object because string and DBNull have no other common
                // type; a null HSN becomes a database NULL.
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN==null?(Object)DBNull.Value: F_HSN);
                cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
                cmd.Parameters.AddWithValue("@F_CGSTAMT", F_CGSTAMT);
                cmd.Parameters.AddWithValue("@F_CGST", F_CGST);
                cmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
                cmd.Parameters.AddWithValue("@F_SGSTAMT", F_SGSTAMT);
                cmd.Parameters.AddWithValue("@F_SGST", F_SGST);
                cmd.Parameters.AddWithValue("@F_IGSTRATE", F_IGSTRATE);
                cmd.Parameters.AddWithValue("@F_IGSTAMT", F_IGSTAMT);
                cmd.Parameters.AddWithValue("@F_IGST", F_IGST);

                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (Exception ex)
            {
                // Runs even when the failure came before Open; Close on an already closed
                // SqlConnection does nothing, so the next call starts from a closed connection.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Overwrites every column of the row whose key equals ID with the current fields, so all
        /// fields must hold the wanted values, not only the changed ones; returns 0 when no row has
        /// that ID or the command fails.
        /// </summary>
        internal int ModifySPT_PLAIN()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SPT_PLAIN SET SBT_ID=@SBT_ID,S_QNT=@S_QNT,AMOUNT=@AMOUNT,F_HSN=@F_HSN,F_CGSTRATE=@F_CGSTRATE,F_CGSTAMT=@F_CGSTAMT,F_CGST=@F_CGST,F_SGSTRATE=@F_SGSTRATE,F_SGSTAMT=@F_SGSTAMT,F_SGST=@F_SGST,F_IGSTRATE=@F_IGSTRATE,F_IGSTAMT=@F_IGSTAMT,F_IGST=@F_IGST WHERE ID=@ID", con);  // CREATING THE INSTANCE OF SQLCOMMAND.
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                cmd.Parameters.AddWithValue("@S_QNT", S_QNT);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN == null ? (Object)DBNull.Value : F_HSN);
                cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
                cmd.Parameters.AddWithValue("@F_CGSTAMT", F_CGSTAMT);
                cmd.Parameters.AddWithValue("@F_CGST", F_CGST);
                cmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
                cmd.Parameters.AddWithValue("@F_SGSTAMT", F_SGSTAMT);
                cmd.Parameters.AddWithValue("@F_SGST", F_SGST);
                cmd.Parameters.AddWithValue("@F_IGSTRATE", F_IGSTRATE);
                cmd.Parameters.AddWithValue("@F_IGSTAMT", F_IGSTAMT);
                cmd.Parameters.AddWithValue("@F_IGST", F_IGST);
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
        /// Removes the row or rows whose ID equals the ID field; a return of 0 covers both "no such
        /// row" and a failure that was already shown.
        /// </summary>
        internal int DeleteSPT_PLAIN()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SPT_PLAIN WHERE ID=@ID", con);  // CREATING THE INSTANCE OF SQLCOMMAND.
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

        /// <summary>
        /// Removes every row carrying SBT_ID in one statement and returns how many went, 0 when
        /// there were none.
        /// </summary>
        internal int DeleteSPT_BySbtId()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SPT_PLAIN WHERE SBT_ID=@SBT_ID", con);  // CREATING THE INSTANCE OF SQLCOMMAND.
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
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
        /// Loads the whole table with no filter and no ORDER BY, so the row order is whatever the
        /// server returns.
        /// </summary>
        internal DataTable SelectAllSPT_PLAIN()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,SBT_ID,S_QNT,AMOUNT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST FROM SPT_PLAIN", con);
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
        /// Fills this instance's fields from the row keyed by ID and returns nothing, so the caller
        /// reads the fields afterwards. If no row matches, Read returns false, the first column
        /// access throws, and the fields keep their earlier values after the error box.
        /// </summary>
        internal void GetSPT_PLAINDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,SBT_ID,S_QNT,AMOUNT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST FROM SPT_PLAIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // Columns are read by position, so these indexes must follow the SELECT list
                // order; index 0 is ID and is not copied back. A NULL in any numeric column makes
                // its cast throw and stops the copy part-way.
                SBT_ID = (int)dr[1];
                S_QNT = (decimal)dr[2];
                AMOUNT = (decimal)dr[3];
                // A NULL column comes back from the reader as DBNull, whose ToString gives an
                // empty string.
                F_HSN = (dr[4] == null ? "" : dr[4].ToString());
                F_CGSTRATE = (decimal)dr[5];
                F_CGSTAMT = (decimal)dr[6];
                F_CGST = (decimal)dr[7];
                F_SGSTRATE = (decimal)dr[8];
                F_SGSTAMT = (decimal)dr[9];
                F_SGST = (decimal)dr[10];
                F_IGSTRATE = (decimal)dr[11];
                F_IGSTAMT = (decimal)dr[12];
                F_IGST = (decimal)dr[13];


                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns every column (SELECT *) of the rows with this SBT_ID, ordered by ID; the column
        /// set follows the table itself, not the fixed list used by the other selects.
        /// </summary>
        internal DataTable SelectAllSPT_by_SbtId()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM SPT_PLAIN  WHERE SBT_ID=@SBT_ID ORDER BY ID", con);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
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

        #endregion
    }
}
