/*
 * Maps one row of the DBT table onto public fields and runs parameterized SQL Server commands
 * against that table and its join with AMS. Callers set the fields that a method's query reads
 * before calling it. That means ID for modify, delete and detail loading, BNAME_ID, M_ID and
 * F_BILLWHAT for the numbering and lookup queries, and F_DATE with ENDDT for the date-range
 * report. Results come back in the fields or as the return value. Every method opens the
 * instance's single connection, runs one command and closes it again, so calls on one instance
 * must not overlap. Any exception closes the connection, shows its full text in a message box and
 * leaves the method's starting result in place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class DBT
    {
        /// <summary>
        /// Row key. SaveDBT and getIdOfDebitNote set it. ModifyDBT, DeleteDBT and GetDBTDetailByID
        /// use it as their WHERE key.
        /// </summary>
        public int ID;
        public int BNAME_ID;
        /// <summary>
        /// M_ID and AMS_ID are passed to AddWithValue as they stand. They do not go through the
        /// DBNull conversion used for F_REC_PIT, F_GRNO, F_GRDT and F_NOOFCASE.
        /// </summary>
        public int? M_ID;
        public DateTime F_DATE;
        public int? AMS_ID;
        public string BILL_NO;
        public decimal INV_TOT_AM;
        /// <summary>
        /// F_EXUP and F_BILLWHAT are stored as one-character text through ToString. They are read
        /// back as the first character of the column text.
        /// </summary>
        public char? F_EXUP;
        public char? F_BILLWHAT;
        public string F_REMARK;
        public int? F_REC_PIT;
        public bool F_CANCEL;
        public int? F_GRNO;
        public DateTime? F_GRDT;
        public string F_TRANSP;
        public int? F_NOOFCASE;
        /// <summary>
        /// The decimal fields from here to F_IGST28 appear in the same order in the INSERT, UPDATE
        /// and SELECT lists. GetDBTDetailByID reads them by position 16 to 36, so the lists and the
        /// indexes must change together.
        /// </summary>
        public decimal F_SGSTAM0;
        public decimal F_CGST5;
        public decimal F_CGST12;
        public decimal F_CGST18;
        public decimal F_CGST28;
        public decimal F_SGST5;
        public decimal F_SGST12;
        public decimal F_SGST18;
        public decimal F_SGST28;
        public decimal F_TCSG5;
        public decimal F_TCSG12;
        public decimal F_TCSG18;
        public decimal F_TCSG28;
        public decimal F_IGSTAM5;
        public decimal F_IGST5;
        public decimal F_IGSTAM12;
        public decimal F_IGST12;
        public decimal F_IGSTAM18;
        public decimal F_IGST18;
        public decimal F_IGSTAM28;
        public decimal F_IGST28;
        /// <summary>
        /// Not a table column. It is only read by getAllTaxDbnBetweenDate_EINV as the upper bound
        /// of its date range, and no command writes it.
        /// </summary>
        public DateTime ENDDT;

        /// <summary>
        /// Created once per instance when the object is constructed. Each method opens it just
        /// before executing and closes it afterwards, both on success and in the catch.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Inserts every column except ID. The OUTPUT INSERTED.ID clause makes the insert return
        /// the generated key as a one-row, one-column result, which ExecuteScalar picks up.
        /// </summary>
        internal void SaveDBT()
        {
            try
            {
                SqlCommand cmd = new SqlCommand(@"INSERT INTO DBT(BNAME_ID,M_ID,F_DATE,AMS_ID,BILL_NO,INV_TOT_AM,F_EXUP,F_BILLWHAT,F_REMARK,F_REC_PIT,F_CANCEL,F_GRNO,F_GRDT,F_TRANSP,F_NOOFCASE,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28) output INSERTED.ID  VALUES(@BNAME_ID,@M_ID,@F_DATE,@AMS_ID,@BILL_NO,@INV_TOT_AM,@F_EXUP,@F_BILLWHAT,@F_REMARK,@F_REC_PIT,@F_CANCEL,@F_GRNO,@F_GRDT,@F_TRANSP,@F_NOOFCASE,@F_SGSTAM0,@F_CGST5,@F_CGST12,@F_CGST18,@F_CGST28,@F_SGST5,@F_SGST12,@F_SGST18,@F_SGST28,@F_TCSG5,@F_TCSG12,@F_TCSG18,@F_TCSG28,@F_IGSTAM5,@F_IGST5,@F_IGSTAM12,@F_IGST12,@F_IGSTAM18,@F_IGST18,@F_IGSTAM28,@F_IGST28)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@INV_TOT_AM", INV_TOT_AM);
                // A null char gives a null string here rather than DBNull.
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                // A null nullable int or date is swapped for DBNull.Value so the column receives
                // SQL NULL. The (object) cast gives both branches of the conditional a common
                // type.
                cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT == null ? (object)DBNull.Value : F_REC_PIT);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_GRNO", F_GRNO == null ? (object)DBNull.Value : F_GRNO);
                cmd.Parameters.AddWithValue("@F_GRDT", F_GRDT == null ? (object)DBNull.Value : F_GRDT);
                cmd.Parameters.AddWithValue("@F_TRANSP", F_TRANSP);
                cmd.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE == null ? (object)DBNull.Value : F_NOOFCASE);
                cmd.Parameters.AddWithValue("@F_SGSTAM0", F_SGSTAM0);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);

                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);

                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);

                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);

                // The connection is opened only after all parameters are built. If ExecuteScalar
                // throws, the Close below is skipped and the catch closes the connection instead.
                con.Open();
                // The (int) unboxing needs the ID column to come back as a SQL int. For example, a
                // new row given key 57 leaves ID = 57 for a following ModifyDBT or DeleteDBT.
                ID = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception e)
            {
                // Closing a connection that never opened, or is already closed, is allowed by
                // SqlConnection. That lets the catch run whichever step failed.
                con.Close();
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Overwrites every stored column of the row whose key equals ID. It returns the
        /// ExecuteNonQuery count, which is 0 if no row has that ID or if the command fails.
        /// </summary>
        internal int ModifyDBT()
        {
            int r = 0;
            try
            {

                SqlCommand cmd = new SqlCommand(@"UPDATE DBT SET BNAME_ID=@BNAME_ID,M_ID=@M_ID,F_DATE=@F_DATE,AMS_ID=@AMS_ID,BILL_NO=@BILL_NO,INV_TOT_AM=@INV_TOT_AM,F_EXUP=@F_EXUP,F_BILLWHAT=@F_BILLWHAT,F_REMARK=@F_REMARK,F_REC_PIT=@F_REC_PIT,F_CANCEL=@F_CANCEL,F_GRNO=@F_GRNO,F_GRDT=@F_GRDT,F_TRANSP=@F_TRANSP,F_NOOFCASE=@F_NOOFCASE,F_SGSTAM0=@F_SGSTAM0,F_CGST5=@F_CGST5,F_CGST12=@F_CGST12,F_CGST18=@F_CGST18,F_CGST28=@F_CGST28,F_SGST5=@F_SGST5,F_SGST12=@F_SGST12,F_SGST18=@F_SGST18,F_SGST28=@F_SGST28,F_TCSG5=@F_TCSG5,F_TCSG12=@F_TCSG12,F_TCSG18=@F_TCSG18,F_TCSG28=@F_TCSG28,F_IGSTAM5=@F_IGSTAM5,F_IGST5=@F_IGST5,F_IGSTAM12=@F_IGSTAM12,F_IGST12=@F_IGST12,F_IGSTAM18=@F_IGSTAM18,F_IGST18=@F_IGST18,F_IGSTAM28=@F_IGSTAM28,F_IGST28=@F_IGST28 WHERE ID=@ID", con);
                // Named parameters are matched by name, so the order in which they are added does
                // not matter to SQL Server.
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@INV_TOT_AM", INV_TOT_AM);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT == null ? (object)DBNull.Value : F_REC_PIT);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_GRNO", F_GRNO == null ? (object)DBNull.Value : F_GRNO);
                cmd.Parameters.AddWithValue("@F_GRDT", F_GRDT == null ? (object)DBNull.Value : F_GRDT);
                cmd.Parameters.AddWithValue("@F_TRANSP", F_TRANSP);
                cmd.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE == null ? (object)DBNull.Value : F_NOOFCASE);
                cmd.Parameters.AddWithValue("@F_SGSTAM0", F_SGSTAM0);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return r;
        }
        /// <summary>
        /// Removes the row keyed by ID. It returns the affected-row count, which is 0 when nothing
        /// matched or the delete failed.
        /// </summary>
        internal int DeleteDBT()
        {
            int r = 0;
            try
            {

                SqlCommand cmd = new SqlCommand("DELETE FROM DBT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                r = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return r;
        }
        /// <summary>
        /// Loads every row and every stored column into a new DataTable. If the command fails, the
        /// caller gets back the same table object, which may be empty.
        /// </summary>
        internal DataTable SelectAllDBT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,AMS_ID,BILL_NO,INV_TOT_AM,F_EXUP,F_BILLWHAT,F_REMARK,F_REC_PIT,F_CANCEL,F_GRNO,F_GRDT,F_TRANSP,F_NOOFCASE,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28 FROM DBT", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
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
        /// <summary>
        /// Fills the fields from the row keyed by ID. The indexes dr[1] to dr[36] follow the SELECT
        /// list order, so moving a column in that list shifts which field it lands in.
        /// </summary>
        internal void GetDBTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,AMS_ID,BILL_NO,INV_TOT_AM,F_EXUP,F_BILLWHAT,F_REMARK,F_REC_PIT,F_CANCEL,F_GRNO,F_GRDT,F_TRANSP,F_NOOFCASE,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28 FROM DBT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The result of Read is not checked. If no row matches, the first index access
                // throws InvalidOperationException, the catch reports it, and the fields keep
                // their earlier values.
                dr.Read();
                BNAME_ID = (int)dr[1];
                // These direct casts expect non-NULL int columns. A NULL makes the cast throw,
                // ending the load in the catch with the fields set so far already changed.
                M_ID = (int)dr[2];
                F_DATE = (DateTime)dr[3];
                AMS_ID = (int)dr[4];
                BILL_NO = dr[5].ToString();
                INV_TOT_AM = (decimal)dr[6];
                // Takes the first character of the column text, so "E" gives 'E'. An empty string
                // makes the index throw and ends the load in the catch.
                F_EXUP = dr[7].ToString()[0];
                F_BILLWHAT = dr[8].ToString()[0];
                F_REMARK = dr[9].ToString();
                // A NULL here loads as 0, not null, so a following ModifyDBT stores 0 in the
                // column. F_GRNO and F_NOOFCASE below behave the same way.
                F_REC_PIT = dr[10] == DBNull.Value ? 0 : (int)dr[10];
                F_CANCEL = (bool)dr[11];
                F_GRNO = dr[12] == DBNull.Value ? 0 : (int)dr[12];
                // A NULL GR date loads as null. A later ModifyDBT writes NULL back to the row.
                F_GRDT = dr[13] == DBNull.Value ? (DateTime?)null : (DateTime)dr[13];
                F_TRANSP = dr[14].ToString();
                F_NOOFCASE = dr[15] == DBNull.Value ? 0 : (int)dr[15];
                // Each decimal cast needs a non-NULL decimal column. The UPDATE and INSERT always
                // supply a value for these.
                F_SGSTAM0 = (decimal)dr[16];
                F_CGST5 = (decimal)dr[17];
                F_CGST12 = (decimal) dr[18];
                F_CGST18 = (decimal)dr[19];
                F_CGST28 = (decimal)dr[20];
                F_SGST5 = (decimal)dr[21];
                F_SGST12 = (decimal)dr[22];
                F_SGST18 = (decimal)dr[23];
                F_SGST28 = (decimal)dr[24];
                F_TCSG5 = (decimal)dr[25];
                F_TCSG12 = (decimal)dr[26];
                F_TCSG18 = (decimal)dr[27];
                F_TCSG28 = (decimal)dr[28];
                F_IGSTAM5 = (decimal)dr[29];
                F_IGST5 = (decimal)dr[30];
                F_IGSTAM12 = (decimal)dr[31];
                F_IGST12 = (decimal)dr[32];
                F_IGSTAM18 = (decimal)dr[33];
                F_IGST18 = (decimal)dr[34];
                F_IGSTAM28 = (decimal)dr[35];
                F_IGST28 = (decimal)dr[36];
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Returns the largest BILL_NO that starts with the current BILL_NO text, within the same
        /// BNAME_ID, M_ID and F_BILLWHAT. MAX compares text, so with prefix "D" the values "D9" and
        /// "D10" give "D9".
        /// </summary>
        internal string getMaxBillNo()
        {
            string r = null;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM DBT WHERE BILL_NO LIKE @BILL_NO+'%' AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_BILLWHAT=@F_BILLWHAT", con);
                // The prefix goes into a LIKE pattern, so any % or _ characters in BILL_NO act as
                // wildcards.
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                // MAX over no matching rows yields NULL, which arrives as DBNull, so r stays null.
                // For example, a first bill of a new prefix returns null.
                if (obj.GetType() != typeof(DBNull))
                {
                    r = (string)obj;
                }
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return r;
        }
        /// <summary>
        /// Counts the rows sharing BNAME_ID, M_ID and F_BILLWHAT, and returns true only when that
        /// count is 0. If the query fails, the starting value true is returned.
        /// </summary>
        internal bool IsDirectDebitNoteFirstEntry()
        {
            bool isfirst = true;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM DBT WHERE F_BILLWHAT=@F_BILLWHAT AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                con.Open();
                // COUNT yields a SQL int, which is why the direct unboxing cast to int works.
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    isfirst = false;
                }
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return isfirst;
        }
        /// <summary>
        /// Collects the distinct first characters of BILL_NO for the same BNAME_ID, M_ID and
        /// F_BILLWHAT. ExecuteScalar keeps only the first result row, and the query sets no order.
        /// Bills "A001" and "A002" give "A".
        /// </summary>
        internal string getDirectDebitNoteSerial()
        {
            string r = "";
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT SUBSTRING(BILL_NO,1,1) AS BILL_NO FROM DBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_BILLWHAT=@F_BILLWHAT", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                con.Open();
                // With no matching rows ExecuteScalar returns null, and casting that to string
                // makes r null rather than the starting empty string.
                r = (string)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
            return r;
        }
        /// <summary>
        /// Looks up the key of the row with this exact BILL_NO within BNAME_ID, M_ID and
        /// F_BILLWHAT. If several rows match, the first one returned wins. If none match, ID is set
        /// to 0. On error ID is left unchanged.
        /// </summary>
        internal void getIdOfDebitNote()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM DBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BILL_NO=@BILL_NO AND F_BILLWHAT=@F_BILLWHAT", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // HasRows reports whether the result set has any rows, independent of the earlier
                // Read call.
                if (dr.HasRows)
                {
                    ID = (int)dr[0];
                }
                else
                {
                    ID = 0;
                }
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                MessageBox.Show(e.ToString());
            }
        }
        /// <summary>
        /// Returns a one-column table with each non-NULL, non-empty F_TRANSP value once, across all
        /// rows regardless of the other keys.
        /// </summary>
        internal DataTable getAllDistinctTransporter()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_TRANSP FROM DBT WHERE (F_TRANSP IS NOT NULL) AND (F_TRANSP!='')", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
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
        /// <summary>
        /// Lists the rows for M_ID and BNAME_ID that have the given F_CANCEL value and dates from
        /// F_DATE to ENDDT, both ends included by BETWEEN. Only rows joined to an AMS row with a
        /// non-empty A_GSTIN are listed. F_DATE and ENDDT are used here as range bounds, so both
        /// must be set first.
        /// </summary>
        internal DataTable getAllTaxDbnBetweenDate_EINV()
        {
            DataTable dt = new DataTable();
            try
            {
                // Style 103 formats the date as dd/mm/yyyy text. TAXABLEAMT adds F_SGSTAM0, the
                // TCSG fields and the IGSTAM fields. GSTAMT adds the CGST, SGST and IGST
                // fields. For example, F_TCSG18 = 100, F_CGST18 = 9, F_SGST18 = 9 and every other
                // field 0 give TAXABLEAMT 100 and GSTAMT 18.
                SqlCommand cmd = new SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, AMS.A_GSTIN,DBT.AMS_ID,DBT.ID, DBT.BILL_NO,CONVERT(VARCHAR(10),DBT.F_DATE,103) AS F_DATE, DBT.INV_TOT_AM AS [BIL_TOT_AM],(DBT.F_SGSTAM0+ DBT.F_TCSG5+ DBT.F_TCSG12+ DBT.F_TCSG18+DBT.F_TCSG28 + DBT.F_IGSTAM5+ DBT.F_IGSTAM12+ DBT.F_IGSTAM18+ DBT.F_IGSTAM28) AS TAXABLEAMT, (DBT.F_CGST5+ DBT.F_CGST12+ DBT.F_CGST18+ DBT.F_CGST28+ DBT.F_SGST5+  DBT.F_SGST12+ DBT.F_SGST18+ DBT.F_SGST28+ DBT.F_IGST5+ DBT.F_IGST12+ DBT.F_IGST18+ DBT.F_IGST28) AS GSTAMT,DBT.AMS_ID FROM AMS INNER JOIN DBT ON AMS.ID = DBT.AMS_ID  WHERE DBT.M_ID=@M_ID AND (AMS.A_GSTIN IS NOT NULL AND AMS.A_GSTIN!='') AND DBT.BNAME_ID=@BNAME_ID AND DBT.F_CANCEL=@F_CANCEL AND (DBT.F_DATE BETWEEN @STDT AND @ENDDT) ORDER BY DBT.BILL_NO", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                // If stored dates carry a time of day, a row on ENDDT's date but later than
                // ENDDT's time falls outside the range.
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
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
        /// <summary>
        /// Returns date text, bill number, party name with address, and total for rows matching
        /// F_EXUP, M_ID, BNAME_ID and F_BILLWHAT. The inner join drops DBT rows with no AMS match,
        /// and no order is set.
        /// </summary>
        internal DataTable getAllQuestion()
        {
            DataTable dt = new DataTable();
            try
            {
                // Under SQL Server's default null concatenation setting, a NULL A_NAME or A_ADR
                // makes the whole ADR value NULL.
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),DBT.F_DATE,103) AS F_DATE, DBT.BILL_NO,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, DBT.INV_TOT_AM FROM AMS INNER JOIN DBT ON AMS.ID = DBT.AMS_ID WHERE DBT.F_EXUP=@F_EXUP AND DBT.M_ID=@M_ID AND DBT.BNAME_ID=@BNAME_ID AND DBT.F_BILLWHAT=@F_BILLWHAT", con);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP?.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_BILLWHAT", F_BILLWHAT?.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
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
