/*
 * Maps rows of the FAT table to public fields and runs parameterized SQL against them through one
 * SqlConnection held per instance. A caller sets the fields that a method's WHERE clause or VALUES
 * list needs, calls the method, and then reads one of these: the returned count, ID, sum or
 * DataTable, or the ID field that the lookup methods fill in. Each method opens the shared
 * connection, runs one command and closes it again. On an exception it closes the connection and,
 * in most methods, shows the exception text in a MessageBox before returning its default result.
 * The report queries share three private helpers that turn the ENTRY field into a list of excluded
 * entry codes bound as separate parameters.
 */
using System;
using GstBilling.AppClass;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.DbClass
{  
    /// <summary>
    /// One instance stands for one FAT row plus the extra match and filter values the queries need.
    /// Fields are never cleared between calls, so a value set for one method is still there when
    /// the next method on the same instance runs.
    /// </summary>
    public class FAT
    {
        /// <summary>
        /// Created once per instance by clsConMgr when the object is built. Every method opens it
        /// and closes it before returning, so two calls on the same instance must not overlap,
        /// because opening an already open SqlConnection throws.
        /// </summary>
        public SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Key used by ModifyFAT, Modify_Recno_FAT, DeleteFAT and GetFATDetailByID. Most
        /// getIdFrom... lookups write the found ID here, or 0 when no row matched.
        /// </summary>
        public int ID;
        public DateTime? F_DATE;
        /// <summary>
        /// The insert and ModifyFAT store NULL when this has no value. The delete and lookup
        /// methods bind it as it is.
        /// </summary>
        public int? V_NO;
        public int? A_CODE;
        public string ENTRY;
        public string PARTICULAR;
        /// <summary>
        /// Stored as one-character text. The between-date reports add 'D' rows into DB and 'C' rows
        /// into CR.
        /// </summary>
        public char? DBT_CDT;
        public decimal AMOUNT;
        public char? F_COMP;
        public DateTime? F_BDATE;
        public string F_BILLNO;
        /// <summary>
        /// Joined to SBT.ID in the cash realisation and note adjustment lists. It groups the
        /// 'RP'/'CP' rows that Modify_ACODE_Purchase and Modify_VNO_Purchase change.
        /// </summary>
        public int? F_CONTROL;
        public string REF_NO;
        /// <summary>
        /// NULL marks a row that getLadgerBook_Between_Date_Non_Reconcilation still lists.
        /// Modify_Recno_FAT sets or clears it.
        /// </summary>
        public char? F_RECONC;
        /// <summary>
        /// Scope value used in most filters. SaveFAT, DeleteFat_CnPurchaseReturn,
        /// DeleteFat_PlainPurchase and getAllDataCashBook_AllFirm read clsStaticMember.M_ID instead
        /// of this field.
        /// </summary>
        public int M_ID;

        /// <summary>
        /// The voucher number rows currently carry. Modify_VNO matches on it before writing V_NO.
        /// </summary>
        public int V_NO_OLD;
        /// <summary>
        /// The account code rows currently carry. Modify_ACODE and Modify_ACODE_Purchase match on
        /// it before writing A_CODE.
        /// </summary>
        public int A_CODE_OLD;
        public DateTime F_DATE_OLD;
        public DateTime F_BDATE_OLD;
        public string F_BILLNO_OLD;
        public char? F_COMP_OLD;
        /// <summary>
        /// The insert and ModifyFAT store NULL when this is null. Several deletes and lookups match
        /// rows on it.
        /// </summary>
        public string GID;
        public DateTime F_ENDDT;
        /// <summary>
        /// Compared with AMS.BAL_ID to choose which accounts the debtor lists cover. BAL_ID_2 adds
        /// a second group only in getSundryDebtorsCreditorList_AsOnDate.
        /// </summary>
        public int BAL_ID;
        public int BAL_ID_2;

        /// <summary>
        /// Inserts the fields as a new FAT row and returns the identity from OUTPUT INSERTED.ID, or
        /// 0 when anything throws. The new ID is only returned; the ID field is left as it was.
        /// </summary>
        internal int SaveFAT()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("INSERT INTO FAT" + "(" + "GID" + "," + "M_ID" + "," + "F_DATE" + "," + "V_NO" + "," + "A_CODE" + "," + "ENTRY" + "," + "PARTICULAR" + "," + "DBT_CDT" + "," + "AMOUNT" + "," + "F_COMP" + "," + "F_BDATE" + "," + "F_BILLNO" + "," + "F_CONTROL" + "," + "REF_NO" + "," + "F_RECONC" + " ) "
                    + "output INSERTED.ID VALUES"
                    + "(" + "@GID" + "," + "@M_ID" + "," + "@F_DATE" + "," + "@V_NO" + "," + "@A_CODE" + "," + "@ENTRY" + "," + "@PARTICULAR" + "," + "@DBT_CDT" + "," + "@AMOUNT" + "," + "@F_COMP" + "," + "@F_BDATE" + "," + "@F_BILLNO" + "," + "@F_CONTROL" + "," + "@REF_NO" + "," + "@F_RECONC" + ")", con);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                // Nullable values are sent as DBNull.Value so the column receives SQL NULL.
                // F_DATE, A_CODE, ENTRY and PARTICULAR are passed as they are.
                Cmd.Parameters.AddWithValue("@V_NO", !this.V_NO.HasValue ? DBNull.Value : (object)this.V_NO);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@PARTICULAR", this.PARTICULAR);
                // DBT_CDT and F_COMP are char? fields, so they go to the database as one-character
                // strings.
                Cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                Cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@F_BDATE", !this.F_BDATE.HasValue ? DBNull.Value : (object)this.F_BDATE);
                Cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO != null ? (object)this.F_BILLNO : DBNull.Value);
                Cmd.Parameters.AddWithValue("@F_CONTROL", !this.F_CONTROL.HasValue ? DBNull.Value : (object)this.F_CONTROL);
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO != null ? (object)this.REF_NO : DBNull.Value);
                Cmd.Parameters.AddWithValue("@F_RECONC", !this.F_RECONC.HasValue ? DBNull.Value : (object)this.F_RECONC.ToString());
                Cmd.Parameters.AddWithValue("@GID", this.GID != null ? (object)this.GID : DBNull.Value);
                // The scope comes from clsStaticMember, so this.M_ID has no effect on the row
                // written here.
                Cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);

                con.Open();
                // ExecuteScalar returns the single OUTPUT value, and the cast expects the ID
                // column to come back as an int.
                result = (int)Cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception exp)
            {
                // Closing here as well lets the same instance open the connection again on its
                // next call after a failure.
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Runs the same insert as SaveFAT but takes M_ID from this.M_ID, so the caller chooses the
        /// scope of the new row. Returns the new ID, or 0 on error.
        /// </summary>
        internal int SaveFATDynmicMid()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("INSERT INTO FAT" + "(" + "GID" + "," + "M_ID" + "," + "F_DATE" + "," + "V_NO" + "," + "A_CODE" + "," + "ENTRY" + "," + "PARTICULAR" + "," + "DBT_CDT" + "," + "AMOUNT" + "," + "F_COMP" + "," + "F_BDATE" + "," + "F_BILLNO" + "," + "F_CONTROL" + "," + "REF_NO" + "," + "F_RECONC" + " ) "
                    + "output INSERTED.ID VALUES"
                    + "(" + "@GID" + "," + "@M_ID" + "," + "@F_DATE" + "," + "@V_NO" + "," + "@A_CODE" + "," + "@ENTRY" + "," + "@PARTICULAR" + "," + "@DBT_CDT" + "," + "@AMOUNT" + "," + "@F_COMP" + "," + "@F_BDATE" + "," + "@F_BILLNO" + "," + "@F_CONTROL" + "," + "@REF_NO" + "," + "@F_RECONC" + ")", con);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@V_NO", !this.V_NO.HasValue ? DBNull.Value : (object)this.V_NO);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@PARTICULAR", this.PARTICULAR);
                Cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                Cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@F_BDATE", !this.F_BDATE.HasValue ? DBNull.Value : (object)this.F_BDATE);
                Cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO != null ? (object)this.F_BILLNO : DBNull.Value);
                Cmd.Parameters.AddWithValue("@F_CONTROL", !this.F_CONTROL.HasValue ? DBNull.Value : (object)this.F_CONTROL);
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO != null ? (object)this.REF_NO : DBNull.Value);
                Cmd.Parameters.AddWithValue("@F_RECONC", !this.F_RECONC.HasValue ? DBNull.Value : (object)this.F_RECONC.ToString());
                Cmd.Parameters.AddWithValue("@GID", this.GID != null ? (object)this.GID : DBNull.Value);
                // This is the only parameter whose source differs from SaveFAT.
                Cmd.Parameters.AddWithValue("@M_ID", this.M_ID);

                con.Open();
                result = (int)Cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Overwrites every data column of the row whose ID equals this.ID and returns the number
        /// of rows changed. The result is 0 when no row has that ID or the update throws. M_ID is
        /// not in the SET list, so an updated row keeps its scope.
        /// </summary>
        internal int ModifyFAT()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET" + " GID=" + "@GID" + ",F_DATE=" + "@F_DATE" + ",V_NO=" + "@V_NO" + ",A_CODE=" + "@A_CODE" + ",ENTRY=" + "@ENTRY" + ",PARTICULAR=" + "@PARTICULAR" + ",DBT_CDT=" + "@DBT_CDT" + ",AMOUNT=" + "@AMOUNT" + ",F_COMP=" + "@F_COMP" + ",F_BDATE=" + "@F_BDATE" + ",F_BILLNO=" + "@F_BILLNO" + ",F_CONTROL=" + "@F_CONTROL" + ",REF_NO=" + "@REF_NO" + ",F_RECONC=" + "@F_RECONC" + " WHERE ID=" + "@ID", con);
                // Parameters are bound by name, so their order here does not have to follow the
                // SQL text.
                Cmd.Parameters.AddWithValue("@ID", this.ID);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@V_NO", !this.V_NO.HasValue ? DBNull.Value : (object)this.V_NO);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@PARTICULAR", this.PARTICULAR);
                Cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                Cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@F_BDATE", !this.F_BDATE.HasValue ? DBNull.Value : (object)this.F_BDATE);
                Cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO != null ? (object)this.F_BILLNO : DBNull.Value);
                Cmd.Parameters.AddWithValue("@F_CONTROL", !this.F_CONTROL.HasValue ? DBNull.Value : (object)this.F_CONTROL);
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO != null ? (object)this.REF_NO : DBNull.Value);
                Cmd.Parameters.AddWithValue("@F_RECONC", !this.F_RECONC.HasValue ? DBNull.Value : (object)this.F_RECONC.ToString());
                Cmd.Parameters.AddWithValue("@GID", this.GID != null ? (object)this.GID : DBNull.Value);
                con.Open();
                // Callers can test the returned count for 0 to learn that nothing was updated.
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Writes only F_RECONC for the row with this ID. A null F_RECONC stores NULL, which brings
        /// the row back into the getLadgerBook_Between_Date_Non_Reconcilation results.
        /// </summary>
        internal int Modify_Recno_FAT()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET F_RECONC=" + "@F_RECONC" + " WHERE ID=" + "@ID", con);
                Cmd.Parameters.AddWithValue("@ID", this.ID);
                Cmd.Parameters.AddWithValue("@F_RECONC", !this.F_RECONC.HasValue ? DBNull.Value : (object)this.F_RECONC.ToString());

                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Moves a group of rows to a new date. Every row matching M_ID, F_COMP, ENTRY, V_NO, GID
        /// and REF_NO whose F_DATE equals F_ENDDT gets this.F_DATE. For example, with F_ENDDT
        /// holding date d1 and F_DATE date d2, the matching d1 rows become d2. Returns the count
        /// changed.
        /// </summary>
        internal int ModifyDateRtgs()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET" + " F_DATE=" + "@F_DATE" + " WHERE M_ID="+"@M_ID" 
                    + " AND F_COMP="+"@F_COMP"
                    + " AND ENTRY=" + "@ENTRY" + " AND V_NO=" + "@V_NO"+" AND GID="+"@GID" + " AND F_DATE="+"@OLD_DT"
                    + " AND REF_NO="+"@REF_NO", con);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                Cmd.Parameters.AddWithValue("@GID", this.GID);
                // The old date is bound from F_ENDDT, not from F_DATE_OLD.
                Cmd.Parameters.AddWithValue("@OLD_DT", this.F_ENDDT);
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);

                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Renumbers rows whose V_NO equals V_NO_OLD and that also match F_DATE, ENTRY, F_COMP,
        /// F_BDATE and F_BILLNO, giving them this.V_NO. Every row sharing those values changes
        /// together. Returns the count.
        /// </summary>
        internal int Modify_VNO()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET V_NO=" + "@V_NO"
                    + " WHERE V_NO="+"@OLD_VNO"+" AND F_DATE=" + "@F_DATE" + " AND ENTRY=" + "@ENTRY" + " AND F_COMP="+"@F_COMP"+
                    " AND F_BDATE="+"@F_BDATE"+" AND F_BILLNO="+"@F_BILLNO", con);
                Cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                // F_BDATE and F_BILLNO are compared with =, and in SQL that comparison never
                // matches a NULL column, so rows without those values are not updated.
                Cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                Cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                Cmd.Parameters.AddWithValue("@OLD_VNO", this.V_NO_OLD);
                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Uses the same matching as Modify_VNO but changes the account code. Rows carrying
        /// A_CODE_OLD receive this.A_CODE, and the count is returned.
        /// </summary>
        internal int Modify_ACODE()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET A_CODE=" + "@A_CODE"
                    + " WHERE A_CODE=" + "@OLD_ACODE" + " AND F_DATE=" + "@F_DATE" + " AND ENTRY=" + "@ENTRY" + " AND F_COMP=" + "@F_COMP" +
                    " AND F_BDATE=" + "@F_BDATE" + " AND F_BILLNO=" + "@F_BILLNO", con);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                Cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                Cmd.Parameters.AddWithValue("@OLD_ACODE", this.A_CODE_OLD);
                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Changes A_CODE on rows with ENTRY 'RP' or 'CP' under one F_CONTROL. The A_CODE_OLD
        /// condition limits it to rows still carrying the previous code, so other accounts under
        /// that F_CONTROL keep theirs.
        /// </summary>
        internal int Modify_ACODE_Purchase()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET A_CODE=" + "@A_CODE"
                    + " WHERE (ENTRY='RP' OR  ENTRY='CP') AND F_CONTROL=" + "@F_CONTROL" + " AND A_CODE="+"@A_CODE_OLD", con);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                Cmd.Parameters.AddWithValue("@A_CODE_OLD", this.A_CODE_OLD);
                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Sets V_NO on every 'RP' or 'CP' row with this F_CONTROL, whatever number it had before,
        /// and returns the count.
        /// </summary>
        internal int Modify_VNO_Purchase()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("UPDATE FAT SET V_NO=" + "@V_NO"
                    + " WHERE (ENTRY='RP' OR  ENTRY='CP') AND F_CONTROL=" + "@F_CONTROL" +" "
                    ,con);
                Cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                Cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes the row with this ID and returns the count removed.
        /// </summary>
        internal int DeleteFAT()
        {
            int result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("DELETE FROM FAT WHERE ID=" + "@ID", con);
                Cmd.Parameters.AddWithValue("@ID", this.ID);

                con.Open();
                result = Cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                // This catch only closes the connection, so a failure shows no message and the
                // caller just sees a count of 0.
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Removes rows that match all six of V_NO, REF_NO, M_ID, ENTRY, F_COMP and F_DATE. If any
        /// one field differs from the stored rows, nothing is deleted and 0 comes back.
        /// </summary>
        internal int DeleteFat_ChequeDeposit()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE V_NO=@V_NO AND REF_NO=@REF_NO AND M_ID=@M_ID AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_DATE=@F_DATE", con);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes the rows of one A_CODE for a given ENTRY, company, date and M_ID. V_NO and
        /// REF_NO play no part in the match.
        /// </summary>
        internal int DeleteFat_OpeingBalance()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE A_CODE=@A_CODE AND M_ID=@M_ID AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_DATE=@F_DATE", con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes rows matching F_DATE, V_NO, A_CODE, ENTRY, DBT_CDT, F_COMP, M_ID and GID.
        /// Because DBT_CDT is part of the match, rows with the other DBT_CDT value under the same
        /// keys stay.
        /// </summary>
        internal int DeleteFat_ChequeIssue()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND A_CODE=@A_CODE" + " AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT " + "" +
                    " AND F_COMP=@F_COMP AND M_ID=@M_ID AND GID=@GID", con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@GID", this.GID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes by F_DATE, V_NO, ENTRY, F_COMP, F_BDATE, F_BILLNO and F_CONTROL. M_ID comes from
        /// clsStaticMember.M_ID, so this.M_ID is not used.
        /// </summary>
        internal int DeleteFat_CnPurchaseReturn()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO" + "" +
                    " AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND F_CONTROL=@F_CONTROL", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Uses the conditions of DeleteFat_CnPurchaseReturn plus REF_NO, again with M_ID from
        /// clsStaticMember.M_ID. Returns the count removed.
        /// </summary>
        internal int DeleteFat_PlainPurchase()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE REF_NO=@REF_NO AND M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO" + "" +
                    " AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND F_CONTROL=@F_CONTROL", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Uses the conditions of DeleteFat_CnPurchaseReturn without F_CONTROL, so rows under every
        /// F_CONTROL value for those keys go. M_ID here is this.M_ID.
        /// </summary>
        internal int DeleteFat_Purchase()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO" + "" +
                    " AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Loads the row whose ID is this.ID into the fields. Columns are read by position in the
        /// order of the SELECT list; position 0 is ID and is not read back. Nullable columns are
        /// assigned only when not NULL, so a field keeps any earlier value when its column is NULL.
        /// </summary>
        internal void GetFATDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_DATE,V_NO,A_CODE,ENTRY,PARTICULAR,DBT_CDT,AMOUNT,F_COMP,F_BDATE,F_BILLNO,F_CONTROL,REF_NO,F_RECONC,M_ID,GID" 
                    +" FROM"+" FAT"+" WHERE "+"ID"+"="+"@ID",con);
                cmd.Parameters.AddWithValue("@ID", this.ID);

                con.Open();
                SqlDataReader RDR = cmd.ExecuteReader();
                // If no row has this ID, Read returns false and the first column access below
                // throws, which the catch reports in a MessageBox.
                RDR.Read();

                // F_DATE, AMOUNT and M_ID are cast without a NULL check, so a NULL in any of them
                // ends the load in the catch block.
                this.F_DATE = (DateTime)RDR[1];

                if (RDR[2] != DBNull.Value)
                    this.V_NO = (int)RDR[2];
                if (RDR[3] != DBNull.Value)
                    this.A_CODE = (int)RDR[3];
                // ToString on a NULL column gives an empty string, so ENTRY, PARTICULAR and
                // F_BILLNO become "" rather than null when the database holds NULL.
                this.ENTRY = RDR[4].ToString();
                this.PARTICULAR = RDR[5].ToString();
                // Only the first character of the stored text is kept, so DBT_CDT and F_COMP need
                // a non-empty value in the row.
                this.DBT_CDT = RDR[6].ToString()[0];
                this.AMOUNT = (decimal)RDR[7];
                this.F_COMP = RDR[8].ToString()[0];

                if (RDR[9] != DBNull.Value)    
                    this.F_BDATE =(DateTime)RDR[9];
                this.F_BILLNO = RDR[10].ToString();

                if (RDR[11] != DBNull.Value)    
                this.F_CONTROL = (int)RDR[11];
                if (RDR[12] != DBNull.Value)
                    this.REF_NO = RDR[12].ToString();
                if (RDR[13] != DBNull.Value)
                    this.F_RECONC = RDR[13].ToString()[0];
                this.M_ID = (int)RDR[14];

                if (RDR[15] != DBNull.Value)
                    this.GID = RDR[15].ToString();
                
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
        }

        /// <summary>
        /// Finds an 'RP' or 'CP' row by F_DATE, V_NO, F_COMP, F_BDATE, F_BILLNO and A_CODE. It
        /// stores the row's ID in this.ID, or 0 when none matches. The return value stays 0 on
        /// every path, so callers read ID.
        /// </summary>
        internal int getIdFromFatPurchaseBased()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND (ENTRY='RP' OR  ENTRY='CP')" + "" +
                    " AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE", con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);

                con.Open();

                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();

                // HasRows is checked after Read. When several rows match, only the first one read
                // is kept.
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;

                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }


        /// <summary>
        /// Looks up a row by A_CODE and F_CONTROL with an ENTRY equal to one of two
        /// clsFatStaticMember codes. Those codes are written into the SQL text between single
        /// quotes instead of being bound as parameters. The result goes to this.ID, and the method
        /// returns 0.
        /// </summary>
        internal int getIdFromFatPurchaseBased_Updated()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE A_CODE=@A_CODE AND F_CONTROL=@F_CONTROL AND" +
                    " (ENTRY='"+clsFatStaticMember.CASH_PURCHASE+"' OR ENTRY='"+clsFatStaticMember.CREDIT_PURCHASE+"')", con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Works like getIdFromFatPurchaseBased, but matches the caller's own ENTRY instead of the
        /// fixed 'RP'/'CP' pair.
        /// </summary>
        internal int getIdFromFatInwardBased()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY" 
                    +" AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE",con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Counterpart to getIdFromFatPurchaseBased for ENTRY 'RS' or 'CS' under the same six
        /// conditions. ID receives the first match, or 0.
        /// </summary>
        internal int getIdFromFatSaleBased()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND (ENTRY='RS' OR  ENTRY='CS')" 
                    +" AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE",con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Runs the same query as getIdFromFatSaleBased and sets ID the same way.
        /// </summary>
        internal int getIdFromFatPlainSaleBase()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND (ENTRY='RS' OR  ENTRY='CS')" 
                    +" AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE",con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Sends a DELETE for 'RS'/'CS' rows matching F_DATE, V_NO, F_COMP, F_BDATE, F_BILLNO,
        /// F_CONTROL, M_ID and REF_NO. The statement goes through ExecuteReader. ID is set from the
        /// first column only if a row is returned, otherwise to 0, and the method returns 0.
        /// </summary>
        internal int deletePlainSale()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND (ENTRY='RS' OR  ENTRY='CS')" + 
                    " AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND F_CONTROL=@F_CONTROL AND M_ID=@M_ID AND REF_NO=@REF_NO", con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }


        /// <summary>
        /// Works like getIdFromFatSaleBased for rows stored without a V_NO. No V_NO parameter is
        /// bound.
        /// </summary>
        internal int getIdFromFatSaleBasedRetail()
        {
            int result = 0;
            try
            {
                // V_NO IS NULL is written out because an equality test against a parameter never
                // matches a NULL column in SQL.
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_DATE=@F_DATE AND V_NO IS NULL AND (ENTRY='RS' OR  ENTRY='CS')" 
                +" AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE",con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes rows matching GID, M_ID, F_DATE, V_NO, ENTRY, F_COMP and F_CONTROL.
        /// </summary>
        internal int deleteFatInwardServices()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE"+
                    " GID=@GID AND M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_CONTROL=@F_CONTROL",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@GID", this.GID);
                con.Open();
                // The affected count is not kept, so the method returns 0 whether or not rows were
                // removed.
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes by F_CONTROL, M_ID, F_DATE, V_NO, ENTRY, F_COMP and REF_NO. Like
        /// deleteFatInwardServices, it returns 0 whatever was deleted.
        /// </summary>
        internal int deleteFatPlainCreditNote()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE F_CONTROL=@F_CONTROL AND M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND REF_NO=@REF_NO",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Does the same as deleteFatPlainCreditNote without the F_CONTROL condition, so it reaches
        /// every F_CONTROL value for those keys. It returns 0.
        /// </summary>
        internal int deleteFatPlainCreditNoteU1()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND REF_NO=@REF_NO",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Deletes by M_ID, F_DATE, V_NO, ENTRY, F_COMP, F_BDATE, F_BILLNO and F_CONTROL and
        /// returns the count removed.
        /// </summary>
        internal int deleteFatAdvncePlainSale()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY AND F_COMP=@F_COMP" +
                    " AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND F_CONTROL=@F_CONTROL",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Runs the same DELETE as deleteFatAdvncePlainSale with the same parameters and returns
        /// the count.
        /// </summary>
        internal int deleteOutwardServices()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY AND F_COMP=@F_COMP" +
                    " AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND F_CONTROL=@F_CONTROL",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Sends a DELETE by F_DATE, V_NO, ENTRY, F_CONTROL, F_COMP, F_BDATE, F_BILLNO and REF_NO
        /// through ExecuteReader, as deletePlainSale does. ID becomes the first column of a
        /// returned row or 0, and the method returns 0.
        /// </summary>
        internal int deleteFatPlainDebitNote()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE F_DATE=@F_DATE AND V_NO=@V_NO AND ENTRY=@ENTRY AND F_CONTROL=@F_CONTROL AND F_COMP=@F_COMP" +
                    " AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND REF_NO=@REF_NO",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Finds the first row with this F_CONTROL, A_CODE and ENTRY and puts its ID in this.ID, or
        /// 0.
        /// </summary>
        internal int getIdFromFatCashPaidToSupplier()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_CONTROL=@F_CONTROL AND A_CODE=@A_CODE" +
                    " AND ENTRY=@ENTRY",
                    con);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Matches F_COMP, F_DATE, F_CONTROL, A_CODE, ENTRY, DBT_CDT and the exact AMOUNT. If the
        /// stored amount differs by any fraction, no row is found and ID becomes 0.
        /// </summary>
        internal int getIdFromFatChequeIssueToSupplier()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_COMP=@F_COMP AND F_DATE=@F_DATE AND F_CONTROL=@F_CONTROL AND A_CODE=@A_CODE" +
                    " AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND AMOUNT=@AMOUNT",
                    con);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Uses the conditions of getIdFromFatChequeIssueToSupplier with GID in place of F_CONTROL.
        /// </summary>
        internal int getIdChequeIssueBankAndCharges()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_COMP=@F_COMP AND F_DATE=@F_DATE AND GID=@GID AND A_CODE=@A_CODE" +
                    " AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND AMOUNT=@AMOUNT",
                    con);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                cmd.Parameters.AddWithValue("@GID", this.GID);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Matches F_CONTROL, A_CODE, ENTRY, DBT_CDT and AMOUNT with no date or company condition,
        /// so the first such row across all dates and companies is taken.
        /// </summary>
        internal int getIdFromFatChequeRealisationPartyWise()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_CONTROL=@F_CONTROL AND A_CODE=@A_CODE" +
                    " AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND AMOUNT=@AMOUNT",
                    con);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Adds REF_NO to the conditions of getIdFromFatChequeRealisationPartyWise.
        /// </summary>
        internal int getIdFromFatChequeRealisation()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE REF_NO=@REF_NO AND F_CONTROL=@F_CONTROL AND A_CODE=@A_CODE" +
                    " AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND AMOUNT=@AMOUNT",
                    con);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Matches F_BILLNO, M_ID, F_COMP, GID, REF_NO, A_CODE, ENTRY and DBT_CDT, with no date or
        /// amount, and stores the first ID found or 0.
        /// </summary>
        internal int getIdFromFatRtgs()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_BILLNO=@F_BILLNO AND M_ID=@M_ID AND F_COMP=@F_COMP AND GID=@GID AND REF_NO=@REF_NO" +
                    " AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT",
                    con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@GID", this.GID);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Matches the caller's ENTRY with F_DATE, V_NO, F_COMP, F_BDATE, F_BILLNO and A_CODE, the
        /// same as getIdFromFatInwardBased.
        /// </summary>
        internal int getIdFromFatSaleAddLessBased()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE ENTRY=@ENTRY AND F_DATE=@F_DATE AND V_NO=@V_NO" +
                    " AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND A_CODE=@A_CODE",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Only reads. It finds the first row matching PARTICULAR, ENTRY, F_DATE, F_COMP, F_BDATE
        /// and F_BILLNO, with no V_NO or A_CODE, and stores its ID or 0 in this.ID.
        /// </summary>
        internal int deleteFatSaleAddLessBased__Db_tool()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE PARTICULAR=@PARTICULAR AND" +
                    " ENTRY=@ENTRY AND F_DATE=@F_DATE" +
                    " AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO ",
                    con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@PARTICULAR", this.PARTICULAR);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the found ID directly and leaves this.ID untouched. It matches M_ID, F_COMP,
        /// ENTRY, DBT_CDT, F_CONTROL and REF_NO, and returns 0 when nothing matches.
        /// </summary>
        internal int getIdFromFatCreditNoteAdjustment()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE M_ID=@M_ID AND F_COMP=@F_COMP AND " +
                    "ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND F_CONTROL=@F_CONTROL AND REF_NO=@REF_NO",con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    result = (int)rdr[0];
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Lists FAT rows of one ENTRY on one date together with their SBT row (FAT.F_CONTROL =
        /// SBT.ID) and AMS name and address (SBT.AMS_ID = AMS.ID). Errors are not reported, so a
        /// failure returns an empty table.
        /// </summary>
        internal DataTable getAllDataCashRealisation_AllFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                // BALANCE_AMT is BIL_TOT_AM minus F_PDAMT, for example 1000 - 400 = 600. DT is the
                // SBT date as dd/mm/yyyy text from style 103.
                SqlCommand Cmd = new SqlCommand("SELECT AMS.A_NAME+', '+AMS.A_ADR AS [NADR], SBT.BILL_NO,CONVERT(VARCHAR(100),SBT.F_DATE,103) AS DT, SBT.BIL_TOT_AM,(SBT.BIL_TOT_AM-SBT.F_PDAMT) AS [BALANCE_AMT],FAT.AMOUNT, FAT.ID AS [FAT_ID], SBT.ID AS [SBT_ID], AMS.ID AS [AMS_ID], SBT.F_COMP FROM FAT INNER JOIN SBT ON FAT.F_CONTROL = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE FAT.ENTRY=@ENTRY AND FAT.F_DATE=@F_DATE", con);                
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);                
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns the same columns as the AllFirm list, narrowed to one F_COMP and one REF_NO.
        /// Errors again give an empty table with no message.
        /// </summary>
        internal DataTable getAllDataCashRealisation_SingleFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT AMS.A_NAME+', '+AMS.A_ADR AS [NADR], SBT.BILL_NO,CONVERT(VARCHAR(100),SBT.F_DATE,103) AS DT, SBT.BIL_TOT_AM,(SBT.BIL_TOT_AM-SBT.F_PDAMT) AS [BALANCE_AMT],FAT.AMOUNT, FAT.ID AS [FAT_ID], SBT.ID AS [SBT_ID], AMS.ID AS [AMS_ID], SBT.F_COMP FROM FAT INNER JOIN SBT ON FAT.F_CONTROL = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE FAT.ENTRY=@ENTRY AND FAT.F_DATE=@F_DATE AND FAT.F_COMP=@F_COMP AND REF_NO=@REF_NO", con);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Finds the first row for this F_CONTROL, F_DATE, ENTRY and DBT_CDT and stores its ID or
        /// 0.
        /// </summary>
        internal int getIdFromFatCashRealisation()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM FAT WHERE F_CONTROL=@F_CONTROL AND F_DATE=@F_DATE AND" +
                    " ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT ",
                    con);
                cmd.Parameters.AddWithValue("@F_CONTROL", this.F_CONTROL);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                if (rdr.HasRows)
                    this.ID = (int)rdr[0];
                else
                    this.ID = 0;
                // result counts successful runs rather than matches: it is 1 when the query ran
                // without an exception, found or not, and 0 when one was caught.
                result++;
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns distinct REF_NO and NME pairs for one ENTRY, F_DATE, F_COMP and REF_NO, leaving
        /// out REF_NO 'CR_DS'. Errors give an empty table.
        /// </summary>
        internal DataTable getRefNo_Name_CashRealization_SingleFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                // NME takes the text after the last comma in PARTICULAR, and the +2 steps over the
                // comma and the next character. For 'Cash, ABC', LEN is 9 and the comma is at
                // position 4 of the reversed text, so the start is 9 - 4 + 2 = 7 and NME is 'ABC'.
                // With no comma, CHARINDEX is 0, the start lies past the end and NME is empty.
                SqlCommand Cmd = new SqlCommand("SELECT DISTINCT REF_NO,SUBSTRING( PARTICULAR, LEN(PARTICULAR) -  CHARINDEX(',',REVERSE(PARTICULAR)) + 2  , LEN(PARTICULAR)) AS [NME] FROM FAT WHERE REF_NO!='CR_DS' AND ENTRY=@ENTRY AND F_DATE=@F_DATE AND F_COMP=@F_COMP AND REF_NO=@REF_NO", con);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Version for all companies, with no F_COMP or REF_NO filter. It uses the same NME
        /// expression and the same silent error handling.
        /// </summary>
        internal DataTable getRefNo_Name_CashRealization_AllFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT DISTINCT REF_NO,SUBSTRING( PARTICULAR, LEN(PARTICULAR) -  CHARINDEX(',',REVERSE(PARTICULAR)) + 2  , LEN(PARTICULAR)) AS [NME] FROM FAT WHERE REF_NO!='CR_DS' AND ENTRY=@ENTRY AND F_DATE=@F_DATE", con);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }


       

        /// <summary>
        /// Sums AMOUNT for one A_CODE, F_COMP and M_ID across all dates and entries.
        /// </summary>
        internal decimal getPartyBalance_CompanyWise()
        {
            decimal result = 0;
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE A_CODE=@A_CODE AND F_COMP=@F_COMP AND M_ID=@M_ID", con);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                Reader.Read();
                // SUM over no rows still returns one row holding NULL, which becomes 0 here, so an
                // account without rows reports 0.
                if (Reader.HasRows)
                    result = Reader[0] == DBNull.Value ? 0 : (decimal)Reader[0];
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return result;
        }

        /// <summary>
        /// Lists SBT rows linked to FAT rows (FAT.F_CONTROL = SBT.ID) that have one DBT_CDT,
        /// F_COMP, M_ID, ENTRY and REF_NO, with the AMS name and address. BAL deducts both paid and
        /// discount, for example 1000 - 400 - 50 = 550. An SBT row linked by several matching FAT
        /// rows appears once per FAT row.
        /// </summary>
        internal DataTable NoteAdjectmentModify()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT SBT.BILL_NO, CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS F_DATE, SBT.BIL_TOT_AM, (SBT.BIL_TOT_AM - SBT.F_PDAMT - SBT.F_DISC) AS BAL, SBT.ID,(AMS.A_NAME + ', ' + AMS.A_ADR) AS PNAME FROM SBT INNER JOIN  AMS ON SBT.AMS_ID = AMS.ID INNER JOIN FAT ON SBT.ID = FAT.F_CONTROL WHERE FAT.DBT_CDT=@DBT_CDT AND FAT.F_COMP=@F_COMP AND FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.REF_NO=@REF_NO ORDER BY SBT.BILL_NO",con);
                Cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns the same SBT list without the AMS join. It adds FAT_AMT, the matching FAT row's
        /// own AMOUNT, beside the SBT balance.
        /// </summary>
        internal DataTable getBillListPlainCreditNoteAdj()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT SBT.BILL_NO, CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS F_DATE, SBT.BIL_TOT_AM, SBT.BIL_TOT_AM - SBT.F_PDAMT - SBT.F_DISC AS BAL,"
                + "SBT.ID,FAT.AMOUNT AS FAT_AMT FROM SBT INNER JOIN FAT ON SBT.ID = FAT.F_CONTROL WHERE FAT.DBT_CDT=@DBT_CDT AND FAT.F_COMP=@F_COMP AND FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.REF_NO=@REF_NO ORDER BY SBT.BILL_NO", con);

                Cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                Cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                Cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                Cmd.Parameters.AddWithValue("@REF_NO", this.REF_NO);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        internal DataTable getLadgerBook_Between_Date()
        {
            DataTable dt = new DataTable();
            try
            {
                string[] entries = ParseEntryList(this.ENTRY);
                // The placeholder names and the bound values both come from the same array, so the
                // NOT IN list and the parameters added below stay paired.
                string entryParams = EntryListParameterNames(entries.Length);
                string cmdstr = "";
                // A null F_COMP picks the SQL without the company condition, and the @F_COMP
                // parameter is then not added either.
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT ID,CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY] FROM FAT WHERE" +
                        " A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY NOT IN (" + entryParams + ") AND M_ID=@M_ID ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                else
                {
                    cmdstr = "SELECT ID,CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY] FROM FAT WHERE" +
                        " A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY NOT IN (" + entryParams + ") AND M_ID=@M_ID AND F_COMP=@F_COMP ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                SqlCommand Cmd = new SqlCommand(cmdstr, con);
                AddEntryListParameters(Cmd, entries);
                Cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                Cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                Cmd.Parameters.AddWithValue("@ENDDT", this.F_ENDDT);
                Cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    Cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Reads the amount for one A_CODE, ENTRY and M_ID with no date limit. Without a company it
        /// sums all matching rows. With a company it takes AMOUNT from the first matching row only,
        /// so further rows for that company are not added.
        /// </summary>
        internal decimal getOpeingBalance_WithoutDate()
        {
            decimal result = 0;
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID";
                }
                else
                {
                    // No SUM here, so with no matching row Read finds nothing and the result stays
                    // 0.
                    cmdstr = "SELECT AMOUNT FROM FAT WHERE F_COMP=@F_COMP AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                Reader.Read();
                if (Reader.HasRows)
                {
                    result = Reader[0] == DBNull.Value ? 0 : (decimal)Reader[0];
                }
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return result;
        }

        /// <summary>
        /// Sums every row of the account between F_DATE and F_ENDDT, across companies or for one
        /// company. No matching rows gives NULL, which becomes 0.
        /// </summary>
        internal decimal getOpeingBalance_WithDate()
        {
            decimal result = 0;
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE A_CODE=@A_CODE AND M_ID=@M_ID AND F_DATE BETWEEN @STDT AND @ENDDT";
                }
                else
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE F_COMP=@F_COMP AND A_CODE=@A_CODE AND M_ID=@M_ID AND F_DATE BETWEEN @STDT AND @ENDDT";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.F_ENDDT);
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                Reader.Read();
                if (Reader.HasRows)
                {
                    result = Reader[0] == DBNull.Value ? 0 : (decimal)Reader[0];
                }
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return result;
        }

        /// <summary>
        /// Totals AMOUNT for one A_CODE and one DBT_CDT value on rows dated strictly before F_DATE,
        /// skipping rows whose ENTRY equals this.ENTRY. Here ENTRY is a single code compared with
        /// !=, not the comma list the report methods parse. For example, with DBT_CDT 'D' and
        /// cutoff S, every 'D' row before S counts unless its ENTRY matches.
        /// </summary>
        internal decimal getBalanceAsOnDateWithoutOpening()
        {
            decimal result = 0;
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE" +
                        " ENTRY!=@ENTRY AND DBT_CDT=@DBT_CDT AND A_CODE=@A_CODE AND M_ID=@M_ID AND F_DATE<@STDT";
                }
                else
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE" +
                        " ENTRY!=@ENTRY AND DBT_CDT=@DBT_CDT AND F_COMP=@F_COMP AND A_CODE=@A_CODE AND M_ID=@M_ID AND F_DATE<@STDT";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", this.DBT_CDT?.ToString());
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                Reader.Read();
                if (Reader.HasRows)
                {
                    result = Reader[0] == DBNull.Value ? 0 : (decimal)Reader[0];
                }
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return result;
        }

        /// <summary>
        /// Sums AMOUNT over all rows of one A_CODE within M_ID, across every company and date. The
        /// result is 0 when the account has no rows.
        /// </summary>
        internal decimal getPartyBalance()
        {
            decimal result=0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) AS [AMOUNT] FROM FAT WHERE M_ID=" + "@M_ID" + " AND A_CODE=" + "@A_CODE", con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                Reader.Read();
                if (Reader.HasRows)
                {
                    result = Reader[0] == DBNull.Value ? 0 : (decimal)Reader[0];
                }
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return result;
        }

        /// <summary>
        /// Gives the figure getPartyBalance computes, for every A_CODE in M_ID at once, as one row
        /// per code. Accounts without rows are absent rather than 0.
        /// </summary>
        internal DataTable getPartyBalanceAll()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) AS [AMOUNT],A_CODE FROM FAT WHERE M_ID="+"@M_ID"+" GROUP BY A_CODE",con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns at most five rows of one A_CODE and DBT_CDT value within M_ID, newest first. The
        /// F_DATE column comes back as dd/mm/yyyy text.
        /// </summary>
        internal DataTable getPartyLast5Payments()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(5) CONVERT(VARCHAR(10), F_DATE,103) AS F_DATE,PARTICULAR,AMOUNT FROM FAT WHERE M_ID=" + "@M_ID" + " AND A_CODE="+"@A_CODE"
                    +" AND DBT_CDT="+"@DBT_CDT"+" ORDER BY CAST(F_DATE AS DATETIME) DESC",con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@DBT_CDT", (object)this.DBT_CDT?.ToString());
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Per-account totals for accounts in AMS group BAL_ID, summing FAT rows dated up to and
        /// including F_DATE and leaving out the ENTRY codes in the comma list. ADR joins name,
        /// address and city with ', ', and the rows are sorted by that text. The inner join drops
        /// accounts with no qualifying rows.
        /// </summary>
        internal DataTable getSundryDebtorsList_AsOnDate()
        {
            DataTable dt = new DataTable();
            try
            {
                string[] entries = ParseEntryList(this.ENTRY);
                string entryParams = EntryListParameterNames(entries.Length);
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FAT.AMOUNT) AS AMOUNT" +
                        " FROM   AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE" +
                        " WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID AND FAT.ENTRY NOT IN (" + entryParams + ") AND FAT.F_DATE<=@F_DATE" +
                        " GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY ORDER BY ADR";
                }
                else
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FAT.AMOUNT) AS AMOUNT" +
                        " FROM   AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE" +
                        " WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID AND FAT.ENTRY NOT IN (" + entryParams + ") AND FAT.F_DATE<=@F_DATE" +
                        " AND FAT.F_COMP=@F_COMP GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY ORDER BY ADR";
                }
                SqlCommand cmd = new SqlCommand(cmdstr,con);
                AddEntryListParameters(cmd, entries);
                cmd.Parameters.AddWithValue("@BAL_ID", this.BAL_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Does the same as getSundryDebtorsList_AsOnDate over two AMS groups, BAL_ID or BAL_ID_2.
        /// It also returns AMS.BAL_ID, so each row shows which group its account is in.
        /// </summary>
        internal DataTable getSundryDebtorsCreditorList_AsOnDate()
        {
            DataTable dt = new DataTable();
            try
            {
                string[] entries = ParseEntryList(this.ENTRY);
                string entryParams = EntryListParameterNames(entries.Length);
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FAT.AMOUNT) AS AMOUNT" +
                        ",AMS.BAL_ID FROM   AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE" +
                        " WHERE FAT.M_ID=@M_ID AND (AMS.BAL_ID=@BAL_ID OR AMS.BAL_ID=@BAL_ID_2) AND FAT.ENTRY NOT IN (" + entryParams + ") AND FAT.F_DATE<=@F_DATE" +
                        " GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY,AMS.BAL_ID ORDER BY ADR";
                }
                else
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FAT.AMOUNT) AS AMOUNT" +
                        ",AMS.BAL_ID FROM   AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE" +
                        " WHERE FAT.M_ID=@M_ID AND (AMS.BAL_ID=@BAL_ID OR AMS.BAL_ID=@BAL_ID_2) AND FAT.ENTRY NOT IN (" + entryParams + ") AND FAT.F_DATE<=@F_DATE" +
                        " AND FAT.F_COMP=@F_COMP GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY,AMS.BAL_ID ORDER BY ADR";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                AddEntryListParameters(cmd, entries);
                cmd.Parameters.AddWithValue("@BAL_ID", this.BAL_ID);
                cmd.Parameters.AddWithValue("@BAL_ID_2", this.BAL_ID_2);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Per account in group BAL_ID, splits the rows between F_DATE and F_ENDDT into DB and CR
        /// sums, leaving out the ENTRY codes in the comma list.
        /// </summary>
        internal DataTable getSundryDebtorsList_BetweenDate()
        {
            DataTable dt = new DataTable();
            try
            {
                string[] entries = ParseEntryList(this.ENTRY);
                string entryParams = EntryListParameterNames(entries.Length);
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    // Each row's AMOUNT goes to DB when DBT_CDT is 'D' and to CR when it is 'C';
                    // any other value counts in neither. For example, rows D 500, C 200 and D 100
                    // give DB 600 and CR 200.
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(CASE DBT_CDT WHEN 'D'" +
                        " THEN FAT.AMOUNT ELSE 0 END) AS DB , SUM(CASE DBT_CDT WHEN 'C' THEN FAT.AMOUNT ELSE 0 END) AS CR " +
                        " FROM  AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID" +
                        " AND FAT.ENTRY NOT IN (" + entryParams + ") AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY ORDER BY ADR";
                }
                else
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(CASE DBT_CDT WHEN 'D'" +
                        " THEN FAT.AMOUNT ELSE 0 END) AS DB , SUM(CASE DBT_CDT WHEN 'C' THEN FAT.AMOUNT ELSE 0 END) AS CR " +
                        " FROM  AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID" +
                        " AND FAT.ENTRY NOT IN (" + entryParams + ") AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT)" +
                        " AND FAT.F_COMP=@F_COMP GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY ORDER BY ADR";
                }
                SqlCommand cmd = new SqlCommand(cmdstr,con);
                AddEntryListParameters(cmd, entries);
                cmd.Parameters.AddWithValue("@BAL_ID", this.BAL_ID);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Gives one row of DB and CR totals for a single A_CODE over the range, with the same
        /// exclusions. With no matching rows both columns come back as NULL in the table, not 0.
        /// </summary>
        internal DataTable getSundryDebtorsBalance_BetweenDate()
        {
            DataTable dt = new DataTable();
            try
            {
                string[] entries = ParseEntryList(this.ENTRY);
                string entryParams = EntryListParameterNames(entries.Length);
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT  SUM(CASE DBT_CDT WHEN 'D'" +
                        " THEN FAT.AMOUNT ELSE 0 END) AS DB , SUM(CASE DBT_CDT WHEN 'C' THEN FAT.AMOUNT ELSE 0 END) AS CR " +
                        " FROM  FAT WHERE FAT.M_ID=@M_ID AND A_CODE=@A_CODE" +
                        " AND FAT.ENTRY NOT IN (" + entryParams + ") AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT)";
                }
                else
                {
                    cmdstr = "SELECT  SUM(CASE DBT_CDT WHEN 'D'" +
                        " THEN FAT.AMOUNT ELSE 0 END) AS DB , SUM(CASE DBT_CDT WHEN 'C' THEN FAT.AMOUNT ELSE 0 END) AS CR " +
                        " FROM  FAT WHERE FAT.M_ID=@M_ID AND A_CODE=@A_CODE" +
                        " AND FAT.ENTRY NOT IN (" + entryParams + ") AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT)" +
                        " AND FAT.F_COMP=@F_COMP ";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                AddEntryListParameters(cmd, entries);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Does the same as getSundryDebtorsList_AsOnDate but uses F_DATE &lt; instead of &lt;=, so
        /// the date itself is left out. For start date S it totals everything before S, and
        /// getSundryDebtorsList_BetweenDate from S then picks up the rows from S on.
        /// </summary>
        internal DataTable getSundryDebtorsList_Opeing()
        {
            DataTable dt = new DataTable();
            try
            {
                string[] entries = ParseEntryList(this.ENTRY);
                string entryParams = EntryListParameterNames(entries.Length);
                string cmdstr="";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FAT.AMOUNT) AS AMOUNT" +
                        " FROM   AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE" +
                        " WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID AND FAT.ENTRY NOT IN (" + entryParams + ") AND FAT.F_DATE<@F_DATE " +
                        " GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY ORDER BY ADR";
                }
                else
                {
                    cmdstr = "SELECT AMS.ID,AMS.A_NAME + ', ' + AMS.A_ADR + ', ' + AMS.A_CITY AS ADR, SUM(FAT.AMOUNT) AS AMOUNT" +
                        " FROM   AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE" +
                        " WHERE FAT.M_ID=@M_ID AND AMS.BAL_ID=@BAL_ID AND FAT.ENTRY NOT IN (" + entryParams + ") AND FAT.F_DATE<@F_DATE " +
                        " AND FAT.F_COMP=@F_COMP GROUP BY AMS.ID,AMS.A_NAME, AMS.A_ADR, AMS.A_CITY ORDER BY ADR";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                AddEntryListParameters(cmd, entries);
                cmd.Parameters.AddWithValue("@BAL_ID", this.BAL_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists rows of one A_CODE in the date range with no entry exclusions. It returns ID,
        /// F_RECONC and F_BILLNO, so a row chosen here can be passed to Modify_Recno_FAT by its ID.
        /// </summary>
        internal DataTable getLadgerBook_Between_Date_Reconcilation()
        {
            DataTable dt = new DataTable();
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY],ID,F_RECONC,F_BILLNO FROM FAT WHERE A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                        " AND M_ID=@M_ID ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                else
                {
                    cmdstr = "SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY],ID,F_RECONC,F_BILLNO FROM FAT WHERE A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                        " AND M_ID=@M_ID AND F_COMP=@F_COMP ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                SqlCommand cmd = new SqlCommand(cmdstr,con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Covers the same range as the reconciliation list, limited to rows with F_RECONC IS NULL.
        /// A row leaves this list once Modify_Recno_FAT gives it a value.
        /// </summary>
        internal DataTable getLadgerBook_Between_Date_Non_Reconcilation()
        {
            DataTable dt = new DataTable();
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY],ID,F_RECONC FROM FAT WHERE A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                        " AND M_ID=@M_ID AND (F_RECONC IS NULL) ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                else
                {
                    cmdstr = "SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [F_DATE],PARTICULAR,AMOUNT,DBT_CDT,[ENTRY],ID,F_RECONC FROM FAT WHERE A_CODE=@A_CODE AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                        " AND M_ID=@M_ID AND F_COMP=@F_COMP AND (F_RECONC IS NULL) ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Sums all rows of the account dated strictly before F_DATE, across companies or for one
        /// company, with no entry exclusions. Returns 0 when there are none.
        /// </summary>
        internal decimal getOpeningBalance_AsOnDate()
        {
            decimal result = 0;
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND F_DATE<@F_DATE AND A_CODE=@A_CODE";
                }
                else
                {
                    cmdstr = "SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND F_DATE<@F_DATE AND A_CODE=@A_CODE AND F_COMP=@F_COMP ";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@A_CODE", this.A_CODE);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                Reader.Read();
                if (Reader.HasRows)
                {
                    result = Reader[0] == DBNull.Value ? 0 : (decimal)Reader[0];
                }
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return result;
        }

        /// <summary>
        /// Lists rows of one ENTRY between F_DATE and F_ENDDT within M_ID, showing date text, AMS
        /// name and address, AMOUNT, REF_NO and F_BILLNO. The inner join on FAT.A_CODE = AMS.ID
        /// leaves out rows whose code has no AMS row.
        /// </summary>
        internal DataTable getCashRealisationRegister()
        {
            DataTable dt = new DataTable();
            try
            {
                string cmdstr = "";
                if (this.F_COMP == null)
                {
                    cmdstr = "SELECT CONVERT(VARCHAR(10),FAT.F_DATE,103) AS F_DATE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, FAT.AMOUNT, FAT.REF_NO, FAT.F_BILLNO " +
                        " FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE ENTRY=@ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT) AND FAT.M_ID=@M_ID ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                else
                {
                    cmdstr = "SELECT CONVERT(VARCHAR(10),FAT.F_DATE,103) AS F_DATE,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, FAT.AMOUNT, FAT.REF_NO, FAT.F_BILLNO " +
                        " FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE ENTRY=@ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT) AND FAT.M_ID=@M_ID AND F_COMP=@F_COMP ORDER BY CONVERT(DATETIME,F_DATE)";
                }
                SqlCommand cmd = new SqlCommand(cmdstr, con);
                cmd.Parameters.AddWithValue("@ENTRY",this.ENTRY);
                cmd.Parameters.AddWithValue("@STDT",this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT",this.F_ENDDT);
                cmd.Parameters.AddWithValue("@M_ID",this.M_ID);
                if (this.F_COMP != null)
                {
                    cmd.Parameters.AddWithValue("@F_COMP", this.F_COMP?.ToString());
                }
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Deletes by M_ID, F_DATE, V_NO, ENTRY, F_COMP, F_BDATE, F_BILLNO and the exact AMOUNT.
        /// Among rows sharing those keys, only the ones with that amount are removed. Returns the
        /// count.
        /// </summary>
        internal int DeleteFat_SettlementMemo()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM FAT WHERE M_ID=@M_ID AND F_DATE=@F_DATE AND V_NO=@V_NO" + "" +
                    " AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND F_BDATE=@F_BDATE AND F_BILLNO=@F_BILLNO AND AMOUNT=@AMOUNT", con);
                cmd.Parameters.AddWithValue("@M_ID", this.M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                cmd.Parameters.AddWithValue("@V_NO", this.V_NO);
                cmd.Parameters.AddWithValue("@ENTRY", this.ENTRY);
                cmd.Parameters.AddWithValue("@F_COMP", (object)this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@F_BDATE", this.F_BDATE);
                cmd.Parameters.AddWithValue("@F_BILLNO", this.F_BILLNO);
                cmd.Parameters.AddWithValue("@AMOUNT", this.AMOUNT);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception exp)
            {
                con.Close();
                MessageBox.Show(exp.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns the summed AMOUNT per A_CODE within M_ID, one F_COMP and AMS group BAL_ID.
        /// Unlike the report methods above, it has no branch for a null F_COMP.
        /// </summary>
        internal DataTable getDebotCredtorGroupBalance()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT FAT.A_CODE, SUM(FAT.AMOUNT) AS BAL FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE WHERE FAT.M_ID=@M_ID AND FAT.F_COMP=@F_COMP AND AMS.BAL_ID=@BAL_ID GROUP BY FAT.A_CODE ",con);
                cmd.Parameters.AddWithValue("@M_ID",this.M_ID);
                cmd.Parameters.AddWithValue("@F_COMP",this.F_COMP?.ToString());
                cmd.Parameters.AddWithValue("@BAL_ID",this.BAL_ID);
                con.Open();
                SqlDataReader Reader = cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Gives daily totals per company over five entry codes from clsFatStaticMember, which are
        /// written into the IN list as quoted text. M_ID is clsStaticMember.M_ID, not this.M_ID.
        /// F_DATE is returned as the raw column, not as formatted text.
        /// </summary>
        internal DataTable getAllDataCashBook_AllFirm()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT F_DATE,F_COMP,SUM(AMOUNT) AS AMOUNT FROM FAT WHERE (ENTRY IN ('" + clsFatStaticMember.CASH_SALE + "','" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "','" + clsFatStaticMember.CASH_PURCHASE + "','" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "','" + clsFatStaticMember.CASH_BOOK + "'))  AND M_ID=@M_ID GROUP BY F_DATE,F_COMP  ", con);
                Cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch (Exception EXP)
            {
                con.Close();
                MessageBox.Show(EXP.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns every distinct PARTICULAR in the table, with no M_ID, company or date filter. A
        /// failure yields an empty table without a message.
        /// </summary>
        internal DataTable getAllParticularDictorny()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT DISTINCT PARTICULAR FROM FAT",con);
                con.Open();
                SqlDataReader Reader = Cmd.ExecuteReader();
                dt.Load(Reader);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        /// <summary>
        /// Turns a comma-separated list such as 'RS', 'CS' into bare values for binding; quotes
        /// around an item are optional. Splitting happens before quote handling, so a value cannot
        /// itself contain a comma.
        /// </summary>
        private static string[] ParseEntryList(string list)
        {
            // A null list becomes "", and Split still returns one element. NOT IN then excludes
            // only an ENTRY equal to the empty string.
            string[] items = (list ?? string.Empty).Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // An item wrapped in single quotes loses them and has doubled quotes inside
                // undone, so 'A''B' becomes A'B. Length >= 2 leaves a lone quote as it is, and an
                // item of exactly '' becomes empty.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                items[i] = item;
            }
            return items;
        }

        private static string EntryListParameterNames(int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
                names[i] = "@NOT_ENTRY" + i;
            return string.Join(",", names);
        }

        /// <summary>
        /// Binds each parsed value, as a string, to the placeholder with the same index that
        /// EntryListParameterNames produced.
        /// </summary>
        private static void AddEntryListParameters(SqlCommand cmd, string[] entries)
        {
            for (int i = 0; i < entries.Length; i++)
                cmd.Parameters.AddWithValue("@NOT_ENTRY" + i, entries[i]);
        }
    }
}
