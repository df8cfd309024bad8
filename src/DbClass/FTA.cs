/*
 * Reads and writes rows of the FTA table through public fields: callers set the fields a method
 * reads, call it, and get the result back as a return value, a DataTable, or values written into
 * the fields. Every method opens the instance's connection, runs one parameterised command, and
 * closes the connection again, in the catch block as well as on success. Most failures show the
 * exception text in a message box. Some are swallowed silently. In either case the method returns
 * 0, an empty table, or leaves the fields as they were. ENTRY holds a single code for most
 * queries, but the ledger and sundry debtor reports treat it as a comma-separated, optionally
 * quoted list and expand it into one parameter per value. Date-range reports take F_DATE as the
 * start and F_ENDDT as the end.
 */
using GstBilling.AppClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Each instance is both a row buffer and a query object. SaveFTA and ModifyFTA write the
    /// fields to a row, GetFTADetailByID fills them from a row, and the lookup and report methods
    /// use them as filter values. One instance can be reused across calls, but fields set for an
    /// earlier call stay set.
    /// </summary>
    public class FTA
    {
        #region INITIALIZATION

        /// <summary>
        /// Primary key used by the update, delete and detail methods. The two getIdFrom lookups
        /// overwrite it with the matched row's ID, or with 0 when nothing matches. SaveFTA returns
        /// the new ID instead of storing it here.
        /// </summary>
        public int ID;
        /// <summary>
        /// Stored date of the row. The range reports also use it as the start date, and the
        /// opening-balance and debtor reports use it as the cut-off date.
        /// </summary>
        public DateTime? F_DATE;
        public int? V_NO;
        public int? A_CODE;
        public string ENTRY;
        public string PARTICULAR;
        /// <summary>
        /// The queries compare this with 'D' and 'C'. It is sent to SQL as a one-character string.
        /// </summary>
        public char? DBT_CDT;
        /// <summary>
        /// Balance queries sum this column as stored, so each row's sign decides whether it adds to
        /// or reduces a balance.
        /// </summary>
        public decimal AMOUNT;
        /// <summary>
        /// When this has no value, the report methods build a query without the F_COMP condition,
        /// so rows for every F_COMP value are included.
        /// </summary>
        public char? F_COMP;
        public DateTime? F_BDATE;
        public string F_BILLNO;
        public int? F_CONTROL;
        public string REF_NO;
        public char? F_RECONC;
        /// <summary>
        /// Filter value for lookups, deletes and reports. SaveFTA does not use this field; it takes
        /// clsStaticMember.M_ID instead.
        /// </summary>
        public int M_ID;

        /// <summary>
        /// Inclusive end of the range in the BETWEEN reports; F_DATE is the inclusive start.
        /// </summary>
        public DateTime F_ENDDT;
        public int BAL_ID;

        /// <summary>
        /// The field initializer asks clsConMgr.GetConnecion for a connection once per instance.
        /// Methods open it just before executing and close it right after.
        /// </summary>
        public SqlConnection con = clsConMgr.GetConnecion();
        #endregion INITIALIZATION

        /// <summary>
        /// Splits ENTRY on commas, then trims spaces and single quotes from each piece. For
        /// example, "'A', 'B'" becomes ["A", "B"].
        /// </summary>
        private string[] GetEntryValues()
        {
            // A null ENTRY becomes one empty value rather than no values, so the generated IN list
            // always has at least one parameter.
            string[] entries = (ENTRY ?? "").Split(',');
            for (int k = 0; k < entries.Length; k++)
            {
                // Spaces are trimmed before quotes, so the quote characters are the outermost
                // characters when the second trim runs.
                entries[k] = entries[k].Trim().Trim('\'');
            }
            return entries;
        }

        private string EntryParameterNames()
        {
            string[] entries = GetEntryValues();
            List<string> names = new List<string>();
            for (int k = 0; k < entries.Length; k++)
            {
                names.Add("@ENTRY_IN" + k);
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Adds one parameter per ENTRY value, named with the same index as in EntryParameterNames.
        /// Both methods re-split ENTRY, so their counts agree only if ENTRY is unchanged between
        /// the two calls.
        /// </summary>
        private void AddEntryParameters(SqlCommand cmd)
        {
            string[] entries = GetEntryValues();
            for (int k = 0; k < entries.Length; k++)
            {
                cmd.Parameters.AddWithValue("@ENTRY_IN" + k, entries[k]);
            }
        }

        /// <summary>
        /// Inserts the fields as a new row and returns the ID that SQL Server generates, read back
        /// through the OUTPUT INSERTED.ID clause. Returns 0 if anything fails, after showing the
        /// error.
        /// </summary>
        internal int SaveFTA()
        {
            int i = 0;
            try
            {
                // INSERT THE VALUES

                SqlCommand cmd = new SqlCommand("INSERT INTO FTA(M_ID,F_DATE,V_NO,A_CODE,ENTRY,PARTICULAR,DBT_CDT,AMOUNT,F_COMP,F_BDATE,F_BILLNO,F_CONTROL,REF_NO,F_RECONC ) output INSERTED.ID VALUES(@M_ID,@F_DATE,@V_NO,@A_CODE,@ENTRY,@PARTICULAR,@DBT_CDT,@AMOUNT,@F_COMP,@F_BDATE,@F_BILLNO,@F_CONTROL,@REF_NO,@F_RECONC)", con);
                // Optional fields are turned into DBNull.Value when empty or null so the column is
                // stored as NULL; a plain null object would not be sent as a NULL value.
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", (!(V_NO.HasValue)) ? (object)DBNull.Value : V_NO);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@PARTICULAR", PARTICULAR);
                // The char is sent as a string, e.g. 'D' becomes "D", to match the character
                // column that the select queries compare against 'D' and 'C'.
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_COMP", (!(F_COMP.HasValue)) ? (object)DBNull.Value : (object)F_COMP.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", (!(F_BDATE.HasValue)) ? (object)DBNull.Value : F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", (F_BILLNO != null) ? (object)F_BILLNO : DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CONTROL", (!(F_CONTROL.HasValue)) ? (object)DBNull.Value : F_CONTROL);
                cmd.Parameters.AddWithValue("@REF_NO", (REF_NO != null) ? (object)REF_NO : DBNull.Value);
                cmd.Parameters.AddWithValue("@F_RECONC", (!(F_RECONC.HasValue)) ? (object)DBNull.Value : (object)F_RECONC.ToString());
                // The row's M_ID comes from clsStaticMember, not from this instance's M_ID field.
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                // ExecuteScalar returns the single OUTPUT value. The cast assumes the ID column
                // comes back as an int.
                i = (Int32)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here lets the next method call on this instance open the connection
                // again.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Updates every data column of the row whose ID equals the ID field, leaving M_ID
        /// untouched. Returns the number of rows changed: 0 when no row has that ID or when the
        /// update fails.
        /// </summary>
        internal int ModifyFTA()
        {
            int i = 0;
            try
            {
                // EDIT THE VALUES
                SqlCommand cmd = new SqlCommand("UPDATE FTA SET F_DATE=@F_DATE,V_NO=@V_NO,A_CODE=@A_CODE,ENTRY=@ENTRY,PARTICULAR=@PARTICULAR,DBT_CDT=@DBT_CDT,AMOUNT=@AMOUNT,F_COMP=@F_COMP,F_BDATE=@F_BDATE,F_BILLNO=@F_BILLNO,F_CONTROL=@F_CONTROL,REF_NO=@REF_NO,F_RECONC=@F_RECONC WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", (!(V_NO.HasValue)) ? (object)DBNull.Value : V_NO);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@PARTICULAR", PARTICULAR);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_COMP", (!(F_COMP.HasValue)) ? (object)DBNull.Value : (object)F_COMP.ToString());

                cmd.Parameters.AddWithValue("@F_BDATE", (!(F_BDATE.HasValue)) ? (object)DBNull.Value : (object)F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", (F_BILLNO != null) ? (object)F_BILLNO : DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CONTROL", (!(F_CONTROL.HasValue)) ? (object)DBNull.Value : F_CONTROL);
                cmd.Parameters.AddWithValue("@REF_NO", (REF_NO != null) ? (object)REF_NO : DBNull.Value);
                cmd.Parameters.AddWithValue("@F_RECONC", (!(F_RECONC.HasValue)) ? (object)DBNull.Value : (object)F_RECONC.ToString());
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }


        /// <summary>
        /// Changes only F_RECONC of the row with this ID. An empty F_RECONC clears the column to
        /// NULL. Returns rows affected, or 0 on error.
        /// </summary>
        internal int Modify_Recno_FTA()
        {
            int i = 0;
            try
            {
                // EDIT RECONC OF ENTRY
                SqlCommand cmd = new SqlCommand("UPDATE FTA SET F_RECONC=@F_RECONC WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_RECONC", (!(F_RECONC.HasValue)) ? (object)DBNull.Value : (object)F_RECONC.ToString());
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Deletes the row with this ID and returns rows affected. Errors are not shown; the method
        /// simply returns 0.
        /// </summary>
        internal int DeleteFTA()
        {
            int i = 0;
            try
            {
                // DELETE THE VALUES
                SqlCommand cmd = new SqlCommand("DELETE FROM FTA WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return i;
        }

        /// <summary>
        /// Deletes every row matching all four of M_ID, ENTRY, F_COMP and F_DATE, so one call can
        /// remove several rows. Returns how many were deleted.
        /// </summary>
        internal int DeleteFTA_BY_ENTRY_PARTICULAR_FCOMP()
        {
            int i = 0;
            try
            {
                // DELETE THE VALUES
                SqlCommand cmd = new SqlCommand("DELETE FROM FTA WHERE M_ID=@M_ID AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_DATE=@F_DATE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Lists the billed 'D' rows with ENTRY 'PV' for one account and M_ID, ordered by F_DATE.
        /// The bill date is formatted as dd/mm/yyyy text with style 103. Returns an empty table on
        /// error, without a message.
        /// </summary>
        internal DataTable SelectAllBillListOfPartyDebit()
        {
            DataTable dt = new DataTable();
            try
            {
                // AMOUNT is negated in the result, so a stored -500 is listed as 500. Rows without
                // a bill number are left out.
                SqlCommand cmd = new SqlCommand("SELECT ID,F_BILLNO,CONVERT(VARCHAR(10),F_BDATE,103) AS F_BDATE,(-AMOUNT) AS AMOUNT FROM FTA WHERE ENTRY='PV' AND A_CODE=@A_CODE AND DBT_CDT='D' AND M_ID=@M_ID AND F_BILLNO IS NOT NULL ORDER BY F_DATE", con);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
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

        /// <summary>
        /// Same shape as the debit list, but for 'C' rows of any ENTRY, with AMOUNT returned
        /// unchanged.
        /// </summary>
        internal DataTable SelectAllBillListOfPartyCredit()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_BILLNO,CONVERT(VARCHAR(10),F_BDATE,103) AS F_BDATE,AMOUNT FROM FTA WHERE A_CODE=@A_CODE AND DBT_CDT='C' AND M_ID=@M_ID AND F_BILLNO IS NOT NULL ORDER BY F_DATE", con);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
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

        /// <summary>
        /// Loads the row with this ID into the fields. Column indexes follow the SELECT list order,
        /// with ID at index 0.
        /// </summary>
        internal void GetFTADetailByID()
        {
            try
            {
                // GET THE DETAIL BY ID
                SqlCommand cmd = new SqlCommand("SELECT ID,F_DATE,V_NO,A_CODE,ENTRY,PARTICULAR,DBT_CDT,AMOUNT,F_COMP,F_BDATE,F_BILLNO,F_CONTROL,REF_NO,F_RECONC FROM FTA WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The result of Read is not checked. If no row matches, reading dr[1] throws, the
                // catch closes the connection, and all fields keep their earlier values.
                dr.Read();
                F_DATE = (DateTime)dr[1];
                // Nullable columns are assigned only when not NULL. A field loaded by an earlier
                // call therefore keeps its old value when this row has NULL there.
                if (dr[2] != DBNull.Value)
                {
                    V_NO = (Int32)dr[2];
                }
                if (dr[3] != DBNull.Value)
                {
                    A_CODE = (Int32)dr[3];
                }
                ENTRY = dr[4].ToString();
                PARTICULAR = dr[5].ToString();
                // Only the first character of the column text is kept, e.g. "D" becomes 'D'.
                DBT_CDT = dr[6].ToString()[0];
                AMOUNT = (decimal)dr[7];
                F_COMP = dr[8].ToString()[0];
                if (dr[9] != DBNull.Value)
                {
                    F_BDATE = (DateTime)dr[9];
                }
                // A NULL bill number becomes an empty string here, because DBNull.ToString()
                // returns String.Empty.
                F_BILLNO = dr[10].ToString();
                if (dr[11] != DBNull.Value)
                {
                    F_CONTROL = (Int32)dr[11];
                }
                if (dr[12] != DBNull.Value)
                {
                    REF_NO = dr[12].ToString();
                }
                if (dr[13] != DBNull.Value)
                {
                    F_RECONC = dr[13].ToString()[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

        /// <summary>
        /// Finds a row by seven fields and writes its ID into the ID field, or 0 when there is no
        /// match. Callers read the answer from ID; the returned value stays 0.
        /// </summary>
        internal int getIdFromFTACashToList()
        {
            int i = 0;
            try
            {
                // GET LEVEL ID FROM DATE, F_COMP 
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FTA WHERE F_DATE=@F_DATE AND M_ID=@M_ID AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // HasRows is true when any row matched. If several match, the ID of the first row
                // read is used.
                if (dr.HasRows)
                {
                    ID = (Int32)dr[0];
                }
                else
                {
                    ID = 0;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }


        /// <summary>
        /// Joins each FTA row with the given ENTRY and F_DATE to its SBT row through F_CONTROL, and
        /// that SBT row to its AMS row. FTA rows with no matching SBT or AMS row are dropped by the
        /// inner joins.
        /// </summary>
        internal DataTable getAllDataCashRealisation_AllFirm()
        {
            DataTable dt = new DataTable();
            try
            {

                // BALANCE_AMT is the bill total minus F_PDAMT, e.g. 1000 - 400 = 600. The SBT date
                // is formatted dd/mm/yyyy with style 103.
                SqlCommand cmd = new SqlCommand("SELECT AMS.A_NAME+', '+AMS.A_ADR AS [NADR], SBT.BILL_NO,CONVERT(VARCHAR(100),SBT.F_DATE,103) AS DT, SBT.BIL_TOT_AM,(SBT.BIL_TOT_AM-SBT.F_PDAMT) AS [BALANCE_AMT],FTA.AMOUNT, FTA.ID AS [FTA_ID], SBT.ID AS [SBT_ID], AMS.ID AS [AMS_ID], SBT.F_COMP FROM FTA INNER JOIN SBT ON FTA.F_CONTROL = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE FTA.ENTRY=@ENTRY AND FTA.F_DATE=@F_DATE", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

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
        /// Same join and columns as getAllDataCashRealisation_AllFirm, additionally restricted to
        /// one F_COMP and one REF_NO.
        /// </summary>
        internal DataTable getAllDataCashRealisation_SingleFirm()
        {
            DataTable dt = new DataTable();
            try
            {

                SqlCommand cmd = new SqlCommand("SELECT AMS.A_NAME+', '+AMS.A_ADR AS [NADR], SBT.BILL_NO,CONVERT(VARCHAR(100),SBT.F_DATE,103) AS DT, SBT.BIL_TOT_AM,(SBT.BIL_TOT_AM-SBT.F_PDAMT) AS [BALANCE_AMT],FTA.AMOUNT, FTA.ID AS [FTA_ID], SBT.ID AS [SBT_ID], AMS.ID AS [AMS_ID], SBT.F_COMP FROM FTA INNER JOIN SBT ON FTA.F_CONTROL = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE FTA.ENTRY=@ENTRY AND FTA.F_DATE=@F_DATE AND FTA.F_COMP=@F_COMP AND REF_NO=@REF_NO", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@REF_NO", REF_NO);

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
        /// Finds the row matching F_CONTROL, F_DATE, ENTRY and DBT_CDT and stores its ID, or 0 when
        /// there is none.
        /// </summary>
        internal int getIdFromFTACashRealisation()
        {
            int i = 0;
            try
            {
                // GET LEVEL ID FROM DATE, ENTRY, DBT_CDT AND F_CONTROL(APPEND)
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FTA WHERE F_CONTROL=@F_CONTROL AND F_DATE=@F_DATE AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT ", con);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT?.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    ID = (Int32)dr[0];
                }
                else
                {
                    ID = 0;
                }
                // i becomes 1 whenever the query ran, even with no match. So a return of 1 means
                // success, not found, and only an exception leaves 0.
                i = i + 1;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Returns the distinct REF_NO values, each paired with the text after the last comma of
        /// PARTICULAR. Rows with REF_NO 'CR_DS' are excluded. Restricted to one ENTRY, date, F_COMP
        /// and REF_NO.
        /// </summary>
        internal DataTable getRefNo_Name_CashRealization_SingleFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                // Start position = LEN - CHARINDEX in the reversed text + 2. For "A, B, C": LEN is
                // 7 and the comma is 3rd in the reverse, so the start is 6 and the result is " C",
                // leading space included. With no comma the start falls past the end and the
                // result is empty.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT REF_NO,SUBSTRING( PARTICULAR, LEN(PARTICULAR) -  CHARINDEX(',',REVERSE(PARTICULAR)) + 2  , LEN(PARTICULAR)) AS [NME] FROM FTA WHERE REF_NO!='CR_DS' AND ENTRY=@ENTRY AND F_DATE=@F_DATE AND F_COMP=@F_COMP AND REF_NO=@REF_NO", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@REF_NO", REF_NO);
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
        /// Same as the single-firm version but without the F_COMP and REF_NO filters, so every
        /// REF_NO except 'CR_DS' for that ENTRY and date is returned.
        /// </summary>
        internal DataTable getRefNo_Name_CashRealization_AllFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT REF_NO,SUBSTRING( PARTICULAR, LEN(PARTICULAR) -  CHARINDEX(',',REVERSE(PARTICULAR)) + 2  , LEN(PARTICULAR)) AS [NME] FROM FTA WHERE REF_NO!='CR_DS' AND ENTRY=@ENTRY AND F_DATE=@F_DATE", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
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
        /// Sums AMOUNT over all rows of one account and M_ID. There is no F_COMP condition, so this
        /// gives the same figure as getPartyBalance.
        /// </summary>
        internal decimal getPartyBalance_CompanyWise()
        {

            decimal Total = 0;
            try
            {

                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FTA WHERE A_CODE=@A_CODE AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // SUM returns NULL when no row matches, and that case is turned into 0. Rows
                    // of 200 and -50 give 150.
                    Total = dr[0] == DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Total;

        }

        /// <summary>
        /// Ledger rows for one account between F_DATE and F_ENDDT inclusive, limited to the ENTRY
        /// codes listed in ENTRY, and to one F_COMP when it has a value.
        /// </summary>
        internal DataTable getLadgerBook_Between_Date()
        {
            DataTable dt = new DataTable();
            try
            {
                string query = "";
                // The placeholder list is built from ENTRY before the SQL text is assembled;
                // AddEntryParameters later adds values under the same names.
                string entryList = EntryParameterNames();
                if (!(F_COMP.HasValue))
                {
                    query = "SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY] FROM FTA WHERE A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY IN (" + entryList + ") AND M_ID=@M_ID ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                else
                {
                    query = "SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY] FROM FTA WHERE A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY IN (" + entryList + ") AND M_ID=@M_ID AND F_COMP=@F_COMP ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                SqlCommand cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                AddEntryParameters(cmd);
                // @F_COMP is added only in the branch whose query text contains it, keeping the
                // parameters and the SQL in step.
                if (F_COMP.HasValue)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                }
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
        /// Returns the AMOUNT of the first row read for this account, ENTRY and M_ID, not a sum.
        /// With several matching rows and no ORDER BY, which row comes first is not fixed.
        /// </summary>
        internal decimal getOpeingBalance_WithoutDate()
        {
            decimal Total = 0;
            try
            {
                string query = "";
                if (!(F_COMP.HasValue))
                {
                    query = "SELECT AMOUNT FROM FTA WHERE A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID";
                }
                else
                {
                    query = "SELECT AMOUNT FROM FTA WHERE F_COMP=@F_COMP AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID";
                }
                SqlCommand cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (F_COMP.HasValue)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    Total = dr[0] == DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Total;
        }
        /// <summary>
        /// Sums AMOUNT for one account and M_ID with F_DATE between F_DATE and F_ENDDT, both ends
        /// included. F_COMP is filtered only when it has a value. No match gives 0.
        /// </summary>
        internal decimal getOpeingBalance_WithDate()
        {
            decimal Total = 0;
            try
            {
                string query = "";
                if (!(F_COMP.HasValue))
                {
                    query = "SELECT SUM(AMOUNT) FROM FTA WHERE A_CODE=@A_CODE AND M_ID=@M_ID AND F_DATE BETWEEN @STDT AND @ENDDT";
                }
                else
                {
                    query = "SELECT SUM(AMOUNT) FROM FTA WHERE F_COMP=@F_COMP AND A_CODE=@A_CODE AND M_ID=@M_ID AND F_DATE BETWEEN @STDT AND @ENDDT";
                }
                SqlCommand cmd = new SqlCommand(query, con);
                if (F_COMP.HasValue)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                }
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    Total = dr[0] == DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Total;
        }

        /// <summary>
        /// Total of every AMOUNT for one account and M_ID, regardless of date or F_COMP; 0 when the
        /// account has no rows.
        /// </summary>
        internal decimal getPartyBalance()
        {
            decimal Total = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) AS [AMOUNT] FROM FTA WHERE M_ID=@M_ID AND A_CODE=@A_CODE", con);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    Total = dr[0] == DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Total;

        }

        /// <summary>
        /// Sums rows dated strictly before F_DATE, so rows on F_DATE itself are left out;
        /// getSundryDebtorsList_AsOnDate includes them by using &lt;=. F_COMP is filtered only when
        /// it has a value.
        /// </summary>
        internal decimal getOpeningBalance_AsOnDate()
        {
            decimal Total = 0;
            try
            {
                string query = "";
                if (!(F_COMP.HasValue))
                {
                    query = "SELECT SUM(AMOUNT) FROM FTA WHERE M_ID=@M_ID AND F_DATE<@F_DATE AND A_CODE=@A_CODE";
                }
                else
                {
                    query = "SELECT SUM(AMOUNT) FROM FTA WHERE M_ID=@M_ID AND F_DATE<@F_DATE AND A_CODE=@A_CODE AND F_COMP=@F_COMP ";
                }
                SqlCommand cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                if (F_COMP.HasValue)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    Total = dr[0] == DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Total;
        }

        /// <summary>
        /// Register of rows with one ENTRY between F_DATE and F_ENDDT inclusive, joined to AMS
        /// through A_CODE for the name and address. Optionally limited to one F_COMP.
        /// </summary>
        internal DataTable getCashRealisationRegister()
        {
            DataTable dt = new DataTable();
            try
            {
                string query = "";
                if (!(F_COMP.HasValue))
                {
                    query = "SELECT CONVERT(VARCHAR(10),FTA.F_DATE,103) AS F_DATE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, FTA.AMOUNT, FTA.REF_NO, FTA.F_BILLNO FROM AMS INNER JOIN FTA ON AMS.ID = FTA.A_CODE WHERE ENTRY=@ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT) AND FTA.M_ID=@M_ID ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                else
                {
                    query = "SELECT CONVERT(VARCHAR(10),FTA.F_DATE,103) AS F_DATE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, FTA.AMOUNT, FTA.REF_NO, FTA.F_BILLNO FROM AMS INNER JOIN FTA ON AMS.ID = FTA.A_CODE WHERE ENTRY=@ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT) AND FTA.M_ID=@M_ID AND F_COMP=@F_COMP ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                SqlCommand cmd = new SqlCommand(query, con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                if (F_COMP.HasValue)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                }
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
        /// Sums AMOUNT over rows matching all seven of M_ID, A_CODE, ENTRY, F_COMP, DBT_CDT,
        /// F_BILLNO and F_BDATE. Returns 0 when none match.
        /// </summary>
        internal decimal getBillAmtOfParty()
        {
            decimal Total = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FTA WHERE M_ID=@M_ID AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND DBT_CDT=@DBT_CDT AND F_BILLNO=@F_BILLNO AND F_BDATE=@F_BDATE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLNO", F_BILLNO);
                cmd.Parameters.AddWithValue("@F_BDATE", F_BDATE);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    Total = dr[0] == DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Total;

        }

        /// <summary>
        /// Per-account totals of all rows up to and including F_DATE, joined to AMS through A_CODE.
        /// Here ENTRY lists the codes to leave out.
        /// </summary>
        internal DataTable getSundryDebtorsList_AsOnDate()
        {
            DataTable dt = new DataTable();
            try
            {

                // Grouping is by name, address and city rather than by AMS.ID, so accounts that
                // share all three values are summed into one line.
                SqlCommand cmd = new SqlCommand("SELECT AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FTA.AMOUNT) AS AMOUNT FROM   AMS INNER JOIN FTA ON AMS.ID = FTA.A_CODE WHERE FTA.M_ID=@M_ID AND FTA.ENTRY NOT IN (" + EntryParameterNames() + ") AND FTA.F_DATE<=@F_DATE GROUP BY AMS.A_NAME, AMS.A_ADR, AMS.A_CITY", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                AddEntryParameters(cmd);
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

        internal DataTable getSundryDebtorsList_Opeing()
        {
            DataTable dt = new DataTable();
            try
            {

                SqlCommand cmd = new SqlCommand("SELECT AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FTA.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FTA ON AMS.ID = FTA.A_CODE WHERE FTA.M_ID=@M_ID AND FTA.ENTRY NOT IN (" + EntryParameterNames() + ") AND FTA.F_DATE<@F_DATE GROUP BY AMS.A_NAME, AMS.A_ADR, AMS.A_CITY", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                AddEntryParameters(cmd);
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
