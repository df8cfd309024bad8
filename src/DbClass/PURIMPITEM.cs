/*
 * Reads and writes rows of the PURIMPITEM table through one SqlConnection per instance. Its public
 * fields serve as query parameters and also receive loaded values. Callers set the key (ID or
 * COMP_CODE) and, for saves, the other fields, then call a method. Each method opens the
 * connection, runs one parameterized command and closes it again. On failure a method closes the
 * connection and returns 0, false or whatever table was filled so far; every method except
 * deletion by ID also shows the exception in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class PURIMPITEM
    {
        /// <summary>
        /// Created once per instance and shared by every method. Each method opens and closes it
        /// around its own command, so calls on one instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Used only as the row key by the update and delete-by-ID methods. No method here assigns
        /// it.
        /// </summary>
        public int ID;
        /// <summary>
        /// Filter value for the by-company delete, select, load and existence check.
        /// </summary>
        public string COMP_CODE;
        public string HEAD_CHAR;
        public string FOOT_CHAR;
        public string ITEM_CHAR;
        /// <summary>
        /// The four nullable indexes, together with INDX, are written as NULL when unset.
        /// </summary>
        public int? INV_INDX;
        public int? PARTY_CODE_INDX;
        public int? INV_DT_INDX;
        public int? REC_DT_INDX;
        public string COL;
        public string TXT;
        public int? INDX;
        public string DTFORMAT;
        public bool IS_DEAL_QNT;
        public bool IS_FILE_WITH_COL_NM;

        //INSERT QUERY
        internal int SavePURIMPITEM()
        {
            // Holds the affected-row count from ExecuteNonQuery. It stays 0 if anything throws.
            int get = 0;
            try
            {
                // ID is not in the column list, so this insert never supplies it.
                SqlCommand cmd = new SqlCommand("INSERT INTO PURIMPITEM(IS_FILE_WITH_COL_NM,IS_DEAL_QNT,DTFORMAT,COMP_CODE,HEAD_CHAR,FOOT_CHAR,ITEM_CHAR,INV_INDX,PARTY_CODE_INDX,INV_DT_INDX,REC_DT_INDX,COL,TXT,INDX)" +
                    " VALUES(@IS_FILE_WITH_COL_NM,@IS_DEAL_QNT,@DTFORMAT,@COMP_CODE,@HEAD_CHAR,@FOOT_CHAR,@ITEM_CHAR,@INV_INDX,@PARTY_CODE_INDX,@INV_DT_INDX,@REC_DT_INDX,@COL,@TXT,@INDX)", con);
                // String fields go in as-is, unlike the nullable indexes. SqlClient rejects a
                // parameter whose value is a null reference, so callers must set these fields; an
                // empty string is accepted.
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                cmd.Parameters.AddWithValue("@HEAD_CHAR", HEAD_CHAR);
                cmd.Parameters.AddWithValue("@FOOT_CHAR", FOOT_CHAR);
                cmd.Parameters.AddWithValue("@ITEM_CHAR", ITEM_CHAR);
                cmd.Parameters.AddWithValue("@INV_INDX", INV_INDX == null ? (object)DBNull.Value : INV_INDX);
                cmd.Parameters.AddWithValue("@PARTY_CODE_INDX", PARTY_CODE_INDX == null ? (object)DBNull.Value : PARTY_CODE_INDX);
                cmd.Parameters.AddWithValue("@INV_DT_INDX", INV_DT_INDX == null ? (object)DBNull.Value : INV_DT_INDX);
                cmd.Parameters.AddWithValue("@REC_DT_INDX", REC_DT_INDX == null ? (object)DBNull.Value : REC_DT_INDX);
                cmd.Parameters.AddWithValue("@COL", COL);
                cmd.Parameters.AddWithValue("@TXT", TXT);
                // Each nullable index, INDX included, is mapped to DBNull here, so an unset one
                // is stored as NULL.
                cmd.Parameters.AddWithValue("@INDX", INDX ==null ? (object)DBNull.Value : INDX);
                cmd.Parameters.AddWithValue("@DTFORMAT", DTFORMAT);
                cmd.Parameters.AddWithValue("@IS_DEAL_QNT", IS_DEAL_QNT);
                cmd.Parameters.AddWithValue("@IS_FILE_WITH_COL_NM", IS_FILE_WITH_COL_NM);

                // The connection is opened only after every parameter is bound, so it stays open
                // just for the execute.
                con.Open();
                get = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                // Closing here keeps the shared connection from staying open. If it stayed open,
                // the next method's Open would throw because the connection is already open.
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return get;
        }

        //UPDATE QUERY
        internal int ModifyPURIMPITEM()
        {
            int get = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PURIMPITEM SET IS_FILE_WITH_COL_NM=@IS_FILE_WITH_COL_NM,IS_DEAL_QNT=@IS_DEAL_QNT,DTFORMAT=@DTFORMAT,COMP_CODE=@COMP_CODE,HEAD_CHAR=@HEAD_CHAR,FOOT_CHAR=@FOOT_CHAR,ITEM_CHAR=@ITEM_CHAR,INV_INDX=@INV_INDX,PARTY_CODE_INDX=@PARTY_CODE_INDX,INV_DT_INDX=@INV_DT_INDX,REC_DT_INDX=@REC_DT_INDX,COL=@COL,TXT=@TXT,INDX=@INDX WHERE ID=@ID", con);
                // If no row has this ID, the update affects nothing and returns 0, the same value
                // as a failure.
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                cmd.Parameters.AddWithValue("@HEAD_CHAR", HEAD_CHAR);
                cmd.Parameters.AddWithValue("@FOOT_CHAR", FOOT_CHAR);
                cmd.Parameters.AddWithValue("@ITEM_CHAR", ITEM_CHAR);
                cmd.Parameters.AddWithValue("@INV_INDX", INV_INDX == null ? (object)DBNull.Value : INV_INDX);
                cmd.Parameters.AddWithValue("@PARTY_CODE_INDX", PARTY_CODE_INDX == null ? (object)DBNull.Value : PARTY_CODE_INDX);
                cmd.Parameters.AddWithValue("@INV_DT_INDX", INV_DT_INDX == null ? (object)DBNull.Value : INV_DT_INDX);
                cmd.Parameters.AddWithValue("@REC_DT_INDX", REC_DT_INDX == null ? (object)DBNull.Value : REC_DT_INDX);
                cmd.Parameters.AddWithValue("@COL", COL);
                cmd.Parameters.AddWithValue("@TXT", TXT);
                cmd.Parameters.AddWithValue("@INDX", INDX == null ? (object)DBNull.Value : INDX);
                cmd.Parameters.AddWithValue("@DTFORMAT", DTFORMAT);
                cmd.Parameters.AddWithValue("@IS_DEAL_QNT", IS_DEAL_QNT);
                cmd.Parameters.AddWithValue("@IS_FILE_WITH_COL_NM", IS_FILE_WITH_COL_NM);
                con.Open();
                get = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return get;
        }

        //DELETE QUERY
        internal int DeletePURIMPITEM()
        {
            int get = 0;
            try
            {
                // Removes at most the rows whose ID matches. Errors are swallowed without a
                // message, so a caller sees only a return value of 0.
                SqlCommand cmd = new SqlCommand("DELETE FROM PURIMPITEM WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                get = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return get;
        }

        //DELETE QUERY
        internal int DeletePURIMPITEM_ByCompanyCode()
        {
            int get = 0;
            try
            {
                // Removes every row for the company, so the return value can be greater than 1.
                SqlCommand cmd = new SqlCommand("DELETE FROM PURIMPITEM WHERE COMP_CODE=@COMP_CODE", con);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                con.Open();
                get = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return get;
        }

        //SELECT ALL BY COMPANY CODE
        internal DataTable SelectAllPURIMPITEM_ByCompanyCode()
        {
            DataTable dt = new DataTable();
            try
            {
                // Yields one DataRow per stored row for COMP_CODE. The table is empty when there
                // is none, or when the query fails.
                SqlCommand cmd = new SqlCommand("SELECT ID,COMP_CODE,HEAD_CHAR,FOOT_CHAR,ITEM_CHAR,INV_INDX,PARTY_CODE_INDX,INV_DT_INDX,REC_DT_INDX,COL,TXT,INDX,DTFORMAT,IS_DEAL_QNT,IS_FILE_WITH_COL_NM FROM PURIMPITEM WHERE COMP_CODE=@COMP_CODE", con);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

         //SELECT QUERY
        internal DataTable SelectActrix()
        {
            DataTable dt = new DataTable();
            try
            {
                // Returns every column of every row, for all companies, in the table's own column
                // order.
                SqlCommand cmd = new SqlCommand("SELECT * FROM PURIMPITEM", con);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

        //SELECT BY COMPANY CODE
        internal void GetPURIMPITEMDetailByStyleNo()
        {
            try
            {
                // Fills the fields from the first matching row only. The reader positions 1 to 14
                // follow this select list, and position 0 (ID) is skipped.
                SqlCommand cmd = new SqlCommand("SELECT ID,COMP_CODE,HEAD_CHAR,FOOT_CHAR,ITEM_CHAR,INV_INDX,PARTY_CODE_INDX,INV_DT_INDX,REC_DT_INDX,COL,TXT,INDX,DTFORMAT,IS_DEAL_QNT,IS_FILE_WITH_COL_NM FROM PURIMPITEM WHERE COMP_CODE=@COMP_CODE", con);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                // The result of Read is not checked. With no matching row, the indexing below
                // throws, the catch shows the error, and the fields keep their earlier values.
                rdr.Read();
                COMP_CODE = rdr[1].ToString();
                HEAD_CHAR = rdr[2].ToString();
                FOOT_CHAR = rdr[3].ToString();
                ITEM_CHAR = rdr[4].ToString();
                // Convert.ToInt32 throws on DBNull, so these four columns must hold values. If,
                // for example, INV_DT_INDX is NULL, the fields from COMP_CODE to PARTY_CODE_INDX
                // are already overwritten while the rest keep their old values.
                INV_INDX = Convert.ToInt32(rdr[5]);
                PARTY_CODE_INDX = Convert.ToInt32(rdr[6]);
                INV_DT_INDX = Convert.ToInt32(rdr[7]);
                REC_DT_INDX = Convert.ToInt32(rdr[8]);
                COL = rdr[9].ToString();
                TXT = rdr[10].ToString();
                // INDX alone among the indexes maps a database NULL back to null.
                INDX = rdr[11] == DBNull.Value ? default(int?) : Convert.ToInt32(rdr[11]);
                DTFORMAT = rdr[12].ToString();
                // A NULL flag reads as false, not as an error.
                IS_DEAL_QNT = rdr[13] != DBNull.Value && Convert.ToBoolean(rdr[13]);
                IS_FILE_WITH_COL_NM = rdr[14] != DBNull.Value && Convert.ToBoolean(rdr[14]);
                con.Close();
            }
            catch(Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
        }

        internal bool IsCompanyCodeExits()
        {
            bool check = false;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM PURIMPITEM WHERE COMP_CODE=@COMP_CODE", con);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                con.Open();
                // SQL Server returns COUNT as an int, which the cast relies on. For example, two
                // rows for the company give 2 > 0, so the result is true.
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    check = true;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                // Unlike the other methods, only the message is shown, not the full exception
                // text.
                MessageBox.Show(ex.Message);
            }
            return check;
        }


        internal DataTable getAllSettings()
        {
            DataTable dt = new DataTable();
            try
            {
                // Returns one row per stored record. A company with several rows appears several
                // times.
                SqlCommand cmd = new SqlCommand("SELECT COMP_CODE FROM PURIMPITEM", con);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (System.Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return dt;
        }

    }
}
