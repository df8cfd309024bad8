/*
 * Maps one row of the CHQ table onto public fields and runs every SQL statement on that table
 * through a SqlConnection held by the instance. Callers set the fields a method filters or writes
 * on, then call it. Each method turns those fields into named parameters and then does one of
 * three things: writes rows, copies one row back into the fields, or returns a DataTable for the
 * screen to bind. Every method opens the shared connection, runs one command and closes it again,
 * also in its catch block. Failures never reach the caller: some methods show the exception text
 * in a MessageBox, and the others quietly return 0, false or an empty table.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Fields mirror CHQ columns by name. The three nullable ones stand for columns that may hold
    /// NULL: the save and modify methods write them as DBNull, and GetCHQDetailByID reads them back
    /// as null.
    /// </summary>
    public class CHQ
    {
        public int ID;
        public int AMS_ID;
        public int M_ID;
        public int BNAME_ID;
        public DateTime DATE;
        public int SBT_ID;
        public string REF_NO;
        public string ENTRY;
        public string PARTICULAR;
        /// <summary>
        /// Kept as a single char, sent to SQL as a one-character string, and read back as the first
        /// character of the column text.
        /// </summary>
        public char DBT_CDT;
        public string F_CHQNO;
        public string F_BANK;
        public DateTime F_CHQDT;
        /// <summary>
        /// Only SaveCHQ, ModifyCHQ and ModifyChqDeposit_By_ChqNo turn a null here into DBNull.
        /// Other methods pass F_BCODE and F_BDATE to AddWithValue as they are, so give them values
        /// before calling those methods.
        /// </summary>
        public int? F_BCODE;
        public DateTime? F_BDATE;
        public int? F_CONTROL;
        public decimal F_DISC;
        public decimal AMOUNT;

        /// <summary>
        /// One connection per instance, created when the object is built. Each method opens and
        /// closes it. Opening a connection that is already open throws, so an instance must run one
        /// method at a time.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        #region SqlQuery

        internal int SaveCHQ()
        {
            int result = 0;
            try
            {
                // `output INSERTED.ID` makes the INSERT return the database-generated key as its
                // single scalar value. ID is left out of the column list, so the database assigns
                // it.
                SqlCommand cmd = new SqlCommand("INSERT INTO CHQ(AMS_ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT) output INSERTED.ID  VALUES(@AMS_ID,@M_ID,@BNAME_ID,@DATE,@SBT_ID,@REF_NO,@ENTRY,@PARTICULAR,@DBT_CDT,@F_CHQNO,@F_BANK,@F_CHQDT,@F_BCODE,@F_BDATE,@F_CONTROL,@F_DISC,@AMOUNT)", con);
                // The parameters are named, so the order of these calls does not matter. @AMS_ID
                // is added last and still binds correctly.
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@DATE", DATE);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                cmd.Parameters.AddWithValue("@REF_NO", REF_NO);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@PARTICULAR", PARTICULAR);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT.ToString());
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@F_BANK", F_BANK);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                // The cast to object gives both branches of the conditional the same type. A null
                // value is sent as DBNull, so the column stores NULL instead of the parameter
                // being treated as missing.
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE.HasValue ? F_BCODE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_BDATE", F_BDATE.HasValue ? F_BDATE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL.HasValue ? F_CONTROL : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                // Unboxes the returned key. For example, if the database assigns 57, the method
                // returns 57. When the insert fails, the catch leaves result at 0, so callers can
                // treat 0 as "not saved".
                result = (int)cmd.ExecuteScalar();
                con.Close();

            }
            catch (Exception ex)
            {
                // Closing here releases the connection whether the failure came from Open, from
                // the insert or from the cast.
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Overwrites every column except ID on the row whose key equals ID. Returns the
        /// affected-row count: 1 when the row exists, and 0 when it does not or when the update
        /// fails.
        /// </summary>
        internal int ModifyCHQ()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE CHQ SET AMS_ID=@AMS_ID,M_ID=@M_ID,BNAME_ID=@BNAME_ID,DATE=@DATE,SBT_ID=@SBT_ID,REF_NO=@REF_NO,ENTRY=@ENTRY,PARTICULAR=@PARTICULAR,DBT_CDT=@DBT_CDT,F_CHQNO=@F_CHQNO,F_BANK=@F_BANK,F_CHQDT=@F_CHQDT,F_BCODE=@F_BCODE,F_BDATE=@F_BDATE,F_CONTROL=@F_CONTROL,F_DISC=@F_DISC,AMOUNT=@AMOUNT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@DATE", DATE);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                cmd.Parameters.AddWithValue("@REF_NO", REF_NO);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@PARTICULAR", PARTICULAR);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT.ToString());
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@F_BANK", F_BANK);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE.HasValue ? F_BCODE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_BDATE", F_BDATE.HasValue ? F_BDATE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL.HasValue ? F_CONTROL : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                // ExecuteNonQuery returns the number of rows the UPDATE matched. Callers can
                // compare it to 0 to find out whether anything changed.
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
        /// Updates DBT_CDT and the three deposit fields on every row sharing F_CHQNO and F_BANK.
        /// The filter does not look at M_ID, ENTRY or ID. For example, if three rows share number
        /// and bank, all three change and 3 is returned. Errors are swallowed, and 0 is returned
        /// with no message.
        /// </summary>
        internal int ModifyChqDeposit_By_ChqNo()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE CHQ SET DBT_CDT=@DBT_CDT,F_BCODE=@F_BCODE,F_BDATE=@F_BDATE,F_CONTROL=@F_CONTROL WHERE F_CHQNO=@F_CHQNO AND F_BANK=@F_BANK", con);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@F_BANK", F_BANK);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT.ToString());
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE.HasValue ? F_BCODE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_BDATE", F_BDATE.HasValue ? F_BDATE : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL.HasValue ? F_CONTROL : (object)DBNull.Value);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Removes the single row keyed by ID and returns 1, or returns 0 when nothing matched or
        /// the delete failed.
        /// </summary>
        internal int DeleteCHQ()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM CHQ WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns every row of the table, with no filter, as a DataTable. On error the table comes
        /// back empty, with no columns.
        /// </summary>
        internal DataTable SelectAllCHQ()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT FROM CHQ", con);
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
        /// Reads only ENTRY as input. Rows with a NULL F_CONTROL drop out, because `NULL != 0` is
        /// not true in SQL.
        /// </summary>
        internal DataTable SelectAllCHQ_DepositedOnlyChq()
        {
            DataTable dt = new DataTable();
            try
            {

                // Groups by number, F_CONTROL, bank and AMS_ID and sums AMOUNT. For example, two
                // rows with the same number, bank, F_CONTROL 4 and AMS_ID 9, holding 100 and 250,
                // come back as one row with chqAmt 350. Callers read the columns through the
                // aliases chqNo, chqAmt and sl.
                SqlCommand cmd = new SqlCommand("SELECT F_CHQNO AS chqNo,SUM(AMOUNT) AS chqAmt,F_CONTROL AS sl,F_BANK,AMS_ID FROM CHQ WHERE DBT_CDT='B' AND F_CONTROL!=0  AND ENTRY=@ENTRY GROUP BY F_CHQNO,DBT_CDT,F_CONTROL,F_BANK,AMS_ID", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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
        /// Counterpart of SelectAllCHQ_DepositedOnlyChq: it keeps rows whose F_CONTROL is exactly
        /// 0. The inner join drops any row whose SBT_ID has no matching SBT row.
        /// </summary>
        internal DataTable SelectAllCHQ_DepositedOnlyRtgs()
        {
            DataTable dt = new DataTable();
            try
            {
                // AMS_ID here comes from the joined SBT row, not from CHQ.AMS_ID, and the result
                // is ordered by it. Rows with the same number, bank code and date but different
                // SBT.AMS_ID stay as separate sums.
                SqlCommand cmd = new SqlCommand("SELECT  CHQ.F_CHQNO AS chqNo, SUM(CHQ.AMOUNT) AS chqAmt, CHQ.DATE,CHQ.F_BCODE,SBT.AMS_ID FROM CHQ INNER JOIN SBT ON CHQ.SBT_ID = SBT.ID WHERE  ENTRY=@ENTRY AND (CHQ.DBT_CDT = 'B') AND (CHQ.F_CONTROL = 0) GROUP BY CHQ.F_CHQNO,CHQ.F_BCODE,CHQ.DATE,  SBT.AMS_ID ORDER BY AMS_ID", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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

        internal DataTable selectAllRtgsQuestionMark()
        {
            DataTable dt = new DataTable();
            try
            {
                // Joins AMS twice: once on CHQ.AMS_ID for the party name, and once as AMS_1 on
                // F_BCODE for the bank name. Rows with a NULL F_BCODE fall out of that second
                // inner join. Style 103 formats the date as dd/mm/yyyy text for display. The ORDER
                // BY still uses the real CHQ.DATE column, so rows sort chronologically, newest
                // first.
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),CHQ.DATE,103) AS [Date], CHQ.F_CHQNO AS [Ref.No.], AMS.A_NAME AS [Party Name], AMS_1.A_NAME AS [Bank Name], SUM(CHQ.AMOUNT) AS Amount FROM AMS INNER JOIN CHQ ON AMS.ID = CHQ.AMS_ID INNER JOIN AMS AS AMS_1 ON CHQ.F_BCODE = AMS_1.ID WHERE CHQ.ENTRY=@ENTRY AND CHQ.BNAME_ID=@BNAME_ID AND CHQ.M_ID=@M_ID GROUP BY CHQ.DATE,CHQ.F_CHQNO,AMS.A_NAME,AMS_1.A_NAME ORDER BY CHQ.DATE DESC", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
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
        /// Loads the row keyed by ID into the fields and returns nothing. AMS_ID is not among the
        /// selected columns and keeps whatever value it had. If no row matches, reading a column
        /// throws, the catch closes the connection, and every field keeps its earlier value with no
        /// signal to the caller.
        /// </summary>
        internal void GetCHQDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT FROM CHQ WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Reads only the first result row. The ordinals below follow the SELECT list, and
                // ordinal 0, ID, is skipped because it is already known.
                dr.Read();
                M_ID = (int)dr[1];
                BNAME_ID = (int)dr[2];
                DATE = (DateTime)dr[3];
                SBT_ID = (int)dr[4];
                REF_NO = dr[5].ToString();
                ENTRY = dr[6].ToString();
                PARTICULAR = dr[7].ToString();
                // Takes the first character of the stored text. An empty string would throw here
                // and end the load early, leaving the remaining fields unchanged.
                DBT_CDT = dr[8].ToString()[0];
                F_CHQNO = dr[9].ToString();
                F_BANK = dr[10].ToString();
                F_CHQDT = (DateTime)dr[11];
                // Columns that allow NULL are checked against DBNull first, because casting
                // DBNull.Value to int or DateTime throws.
                if (dr[12] != DBNull.Value)
                {
                    F_BCODE = (int)dr[12];
                }
                else
                {
                    F_BCODE = null;
                }
                if (dr[13] != DBNull.Value)
                {
                    F_BDATE = (DateTime)dr[13];
                }
                else
                {
                    F_BDATE = null;
                }
                if (dr[14] != DBNull.Value)
                {
                    F_CONTROL = (int)dr[14];
                }
                else
                {
                    F_CONTROL = null;
                }
                // Direct casts assume the SQL column types are decimal. Any other type raises
                // InvalidCastException, which the catch absorbs.
                F_DISC = (decimal)dr[15];
                AMOUNT = (decimal)dr[16];
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns every row with this number for the given M_ID and AMS_ID, using the same column
        /// list as SelectAllCHQ.
        /// </summary>
        internal DataTable GetCHQDetailBy_ChqNo()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT FROM CHQ WHERE F_CHQNO=@F_CHQNO AND M_ID=@M_ID AND AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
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
        /// Runs the same query with the same filters as GetCHQDetailBy_ChqNo, so both return
        /// identical tables.
        /// </summary>
        internal DataTable GetCHQDetailBy_ChqNo_Import()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT FROM CHQ WHERE F_CHQNO=@F_CHQNO AND M_ID=@M_ID AND AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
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

        internal DataTable GetCHQDetailBy_ChqNoBankDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // F_CHQDT is compared with `=`, so the time part of the DateTime must match the
                // stored value exactly, not just the calendar day.
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT FROM CHQ WHERE F_CHQNO=@F_CHQNO AND M_ID=@M_ID AND F_BANK=@F_BANK AND F_CHQDT=@F_CHQDT", con);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@F_BANK", F_BANK);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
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

        internal DataTable getAllChqByRefNo()
        {
            DataTable dt = new DataTable();
            try
            {
                // `SELECT *` returns every table column in table order, AMS_ID included, unlike
                // the fixed-list queries above.
                SqlCommand cmd = new SqlCommand("SELECT * FROM CHQ WHERE F_CHQNO=@F_CHQNO AND M_ID=@M_ID AND ENTRY=@ENTRY", con);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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
        /// Sets F_BCODE on every row with this number, M_ID and ENTRY. The UPDATE runs through
        /// ExecuteReader and produces no result set, so the returned DataTable is always empty and
        /// the number of changed rows is not exposed.
        /// </summary>
        internal DataTable updateBankIdRtgs()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE CHQ SET F_BCODE=@F_BCODE WHERE F_CHQNO=@F_CHQNO AND M_ID=@M_ID AND ENTRY=@ENTRY", con);
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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
        /// Same pattern as updateBankIdRtgs: it moves both DATE and F_CHQDT on all matching rows
        /// and returns an empty table.
        /// </summary>
        internal DataTable updateDateRtgs()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE CHQ SET DATE=@DATE,F_CHQDT=@F_CHQDT WHERE F_CHQNO=@F_CHQNO AND M_ID=@M_ID AND ENTRY=@ENTRY", con);
                cmd.Parameters.AddWithValue("@DATE", DATE);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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
        /// Same lookup by key as GetCHQDetailByID, but it returns the row as a table (zero or one
        /// row) and leaves the fields untouched.
        /// </summary>
        internal DataTable GetCHQDetailBy_Id()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,DATE,SBT_ID,REF_NO,ENTRY,PARTICULAR,DBT_CDT,F_CHQNO,F_BANK,F_CHQDT,F_BCODE,F_BDATE,F_CONTROL,F_DISC,AMOUNT FROM CHQ WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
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

        internal DataTable GetCHQDetailBy_BankPartyDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // DATE and F_BCODE are written without a table prefix, so SQL resolves them to
                // whichever joined table has those columns. The party filter applies to
                // SBT.AMS_ID, not to CHQ.AMS_ID.
                SqlCommand cmd = new SqlCommand("SELECT CHQ.SBT_ID,CHQ.F_BDATE,CHQ.F_BCODE FROM CHQ INNER JOIN SBT ON CHQ.SBT_ID = SBT.ID WHERE DATE=@DATE AND F_BCODE=@F_BCODE AND SBT.AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@DATE", DATE);
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE);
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

        internal DataTable SelectAllChq_QuestionMark_ChequeRealisation()
        {
            DataTable dt = new DataTable();
            try
            {
                // Groups the rows for one DBT_CDT, BNAME_ID, M_ID and ENTRY by dates, number,
                // party, REF_NO and bank, and sums AMOUNT and F_DISC within each group. NADR joins
                // name and address with ", ". If either part is NULL, the concatenation yields
                // NULL under SQL Server's default null handling.
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),CHQ.DATE,103) AS DT, CONVERT(VARCHAR(10),CHQ.F_CHQDT,103) AS CHQDT, CHQ.F_CHQNO, (AMS.A_NAME+', '+AMS.A_ADR) AS NADR, CHQ.REF_NO, CHQ.F_BANK, SUM(CHQ.AMOUNT) AS AMT,SUM(CHQ.F_DISC) AS DISCOUNT FROM CHQ INNER JOIN SBT ON CHQ.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE CHQ.DBT_CDT=@DBT_CDT AND CHQ.BNAME_ID=@BNAME_ID AND CHQ.M_ID=@M_ID AND CHQ.ENTRY=@ENTRY GROUP BY CHQ.DATE, CHQ.F_CHQDT, CHQ.F_CHQNO, AMS.A_NAME, AMS.A_ADR, CHQ.REF_NO, CHQ.F_BANK ", con);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT.ToString());
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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

        internal DataTable GetAllChqForChequeRealisation()
        {
            DataTable dt = new DataTable();
            try
            {
                // Returns one row per CHQ row for a single number and F_CHQDT, each joined to its
                // SBT row and its AMS row, sorted by CHQ.ID, the generated key. CHQ rows without a
                // matching SBT or AMS row do not appear.
                SqlCommand cmd = new SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS NDR, SBT.BILL_NO, SBT.BIL_TOT_AM, SBT.F_PDAMT, CHQ.AMOUNT, CHQ.F_DISC, CHQ.ID, CHQ.SBT_ID, AMS.ID AS AMS_ID FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN CHQ ON SBT.ID = CHQ.SBT_ID WHERE CHQ.BNAME_ID=@BNAME_ID AND CHQ.M_ID=@M_ID AND CHQ.F_CHQDT=@F_CHQDT AND CHQ.F_CHQNO=@F_CHQNO  AND CHQ.ENTRY=@ENTRY ORDER BY CHQ.ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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
        /// Uses the same five filters as GetAllChqForChequeRealisation, but with no joins. It
        /// therefore also deletes matching rows that the listing left out for lacking an SBT or AMS
        /// match. Returns the number of rows removed, or 0 on a silent failure.
        /// </summary>
        internal int DeleteCHQByNoEtc()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM CHQ WHERE CHQ.BNAME_ID=@BNAME_ID AND CHQ.M_ID=@M_ID AND CHQ.F_CHQDT=@F_CHQDT AND CHQ.F_CHQNO=@F_CHQNO  AND CHQ.ENTRY=@ENTRY", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Same as GetAllChqForChequeRealisation but without the F_CHQDT filter, so it spans every
        /// date that uses this number.
        /// </summary>
        internal DataTable GetAllChqByChqNo()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS NDR, SBT.BILL_NO, SBT.BIL_TOT_AM, SBT.F_PDAMT, CHQ.AMOUNT, CHQ.F_DISC, CHQ.ID, CHQ.SBT_ID, AMS.ID AS AMS_ID FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN CHQ ON SBT.ID = CHQ.SBT_ID WHERE CHQ.BNAME_ID=@BNAME_ID AND CHQ.M_ID=@M_ID AND CHQ.F_CHQNO=@F_CHQNO  AND CHQ.ENTRY=@ENTRY ORDER BY CHQ.ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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
        /// Has three outcomes: the key of one matching row, null when no row matches, or 0 when the
        /// query fails. Callers must tell null apart from 0.
        /// </summary>
        internal int? IsChqNoExitsGetId()
        {
            int? result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) ID FROM CHQ WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CHQNO=@F_CHQNO AND F_CHQDT=@F_CHQDT", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                con.Open();
                // ExecuteScalar returns null when there is no row, and casting that to int? gives
                // null. A boxed int key unboxes directly to int?.
                result = (int?)cmd.ExecuteScalar();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns true when the row's F_BCODE holds a value and false when it is NULL or the query
        /// fails.
        /// </summary>
        internal bool IsChqDiposited()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT F_BCODE FROM CHQ WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();

                // DBNull has a single instance, so comparing ExecuteScalar's result to
                // DBNull.Value with == detects a NULL column.
                if (cmd.ExecuteScalar() == DBNull.Value)
                {
                    con.Close();
                    return false;
                }
                con.Close();
                return true;
            }
            catch
            {
                con.Close();
            }

            return false;
        }

        /// <summary>
        /// Returns true when at least one row has this number for the given ENTRY and M_ID. A
        /// failure shows the exception and returns false.
        /// </summary>
        internal bool IsRtgsRefNoExits()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM CHQ WHERE ENTRY=@ENTRY AND M_ID=@M_ID AND F_CHQNO=@F_CHQNO", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                con.Open();
                // COUNT yields a SQL int, which unboxes directly. It is 0, not NULL, when nothing
                // matches.
                int result = (int)cmd.ExecuteScalar();
                con.Close();
                if (result > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return false;
        }

        internal DataTable GetAllChqForChequeDeposit()
        {
            DataTable dt = new DataTable();
            try
            {
                // Keeps rows dated on or before F_CHQDT, so a cutoff of the 10th includes the 10th
                // and excludes the 11th. The bank-code and bank-date tests accept either the given
                // value or NULL, so the result holds both rows not yet deposited and rows already
                // deposited with this exact code and date. Amounts are summed per number, bank,
                // DBT_CDT, F_CONTROL, date and AMS_ID.
                SqlCommand cmd = new SqlCommand("SELECT F_CHQNO, F_BANK, SUM(AMOUNT) AS CHQAMT, DBT_CDT, F_CONTROL, F_CHQDT, AMS_ID FROM CHQ WHERE BNAME_ID=@BNAME_ID AND F_CHQDT<=@F_CHQDT AND M_ID=@M_ID AND ENTRY=@ENTRY AND (F_BCODE=@F_BCODE OR F_BCODE IS NULL) AND (F_BDATE=@F_BDATE OR F_BDATE IS NULL) GROUP BY F_CHQNO, F_BANK, DBT_CDT, F_CONTROL, F_CHQDT, AMS_ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT);
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE);
                cmd.Parameters.AddWithValue("@F_BDATE", F_BDATE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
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

        internal DataTable GetAllRtgsEntryByPartyBankDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // BAL is computed per SBT row as BIL_TOT_AM minus F_PDAMT minus SBT.F_DISC. For
                // example, 1000 − 600 − 50 gives 350. A NULL in any of the three makes BAL NULL.
                SqlCommand cmd = new SqlCommand("SELECT CHQ.AMS_ID,CHQ.F_CHQNO,SBT.BILL_NO, (AMS.A_NAME+', '+AMS.A_ADR) AS PNAME, SBT.BIL_TOT_AM,(SBT.BIL_TOT_AM - SBT.F_PDAMT- SBT.F_DISC) AS BAL, CHQ.AMOUNT, CHQ.F_DISC, CHQ.SBT_ID, CHQ.ID FROM SBT INNER JOIN CHQ ON SBT.ID = CHQ.SBT_ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE CHQ.M_ID=@M_ID AND CHQ.BNAME_ID=@BNAME_ID AND CHQ.F_BCODE=@F_BCODE AND SBT.AMS_ID=@AMS_ID AND CHQ.DATE=@DATE AND CHQ.ENTRY=@ENTRY AND CHQ.F_CHQNO=@F_CHQNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_BCODE", F_BCODE);
                cmd.Parameters.AddWithValue("@DATE", DATE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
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
        /// Returns the next number for this ENTRY and M_ID: the largest F_CHQNO read as an integer,
        /// plus one. If any matching F_CHQNO is not numeric, the CAST fails, the catch leaves 0,
        /// and the method returns 1.
        /// </summary>
        internal int getMaxRefNo()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(CAST( F_CHQNO AS INT)) FROM CHQ WHERE ENTRY=@ENTRY AND M_ID=@M_ID ", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // An aggregate query always yields exactly one row, so HasRows is true here. MAX
                // over no rows gives NULL, which becomes 0.
                dr.Read();
                if (dr.HasRows)
                {
                    result = dr[0] == DBNull.Value ? 0 : Convert.ToInt32(dr[0]);
                }
                con.Close();
            }
            catch (Exception)
            {
                con.Close();
            }
            // The increment sits outside try and catch, so it applies after errors as well. For
            // example, a stored maximum of 41 returns 42, and an empty set returns 1.
            result++;
            return result;
        }
        #endregion
    }
}
