/*
 * Maps one row of the DBN table onto public fields and moves it to and from SQL Server through one
 * connection held per instance. Callers fill the fields first and then call a method. The insert
 * writes the generated key back into ID, while update, delete and the single-row load all key on
 * ID. The grid and numbering queries filter on BNAME_ID, M_ID and F_ENTRY. Every method opens the
 * shared connection, runs one parameterised command and closes it again on both the success and
 * the error path; most failures are shown in a message box, while the two numbering lookups
 * swallow errors and return 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class DBN
    {
        /// <summary>
        /// Every method calls Open on this one connection and closes it before returning, so it
        /// must be closed between calls for the next Open to succeed.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Primary key of the row: an input for ModifyDBN, DeleteDBN and GetDBNDetailByID, and an
        /// output of SaveDBN.
        /// </summary>
        public int ID;
        public DateTime F_DATE;
        public int BNAME_ID;
        public int M_ID;
        public int F_CRCODE;
        public int F_DBCODE;
        public string F_ENTRY;
        public string F_NARR;
        public decimal F_AMT;
        public int F_CONTROL;
        public bool F_CANCEL;
        /// <summary>
        /// Stored as SQL NULL when it has no value; the debtor and creditor grid queries join on
        /// it.
        /// </summary>
        public int? F_ADJBILL;
        public string F_EXUP;

        /// <summary>
        /// Inserts the current field values as a new row. The OUTPUT INSERTED.ID clause makes the
        /// insert return the generated key as a one-column result, which is stored in ID, so
        /// afterwards this object refers to the saved row and can go straight to ModifyDBN or
        /// DeleteDBN.
        /// </summary>
        internal int SaveDBN()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO DBN" +
                                                "(F_EXUP,F_DATE,BNAME_ID,M_ID,F_CRCODE,F_DBCODE,F_ENTRY,F_NARR,F_AMT,F_CONTROL,F_CANCEL,F_ADJBILL)" +
                                                " output INSERTED.ID " +
                                                "VALUES(@F_EXUP,@F_DATE,@BNAME_ID,@M_ID,@F_CRCODE,@F_DBCODE,@F_ENTRY,@F_NARR,@F_AMT,@F_CONTROL,@F_CANCEL,@F_ADJBILL)", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRCODE", F_CRCODE);
                cmd.Parameters.AddWithValue("@F_DBCODE", F_DBCODE);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_NARR", F_NARR);
                cmd.Parameters.AddWithValue("@F_AMT", F_AMT);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                // A SqlParameter whose Value is null counts as not supplied, so DBNull is passed
                // instead to store SQL NULL.
                cmd.Parameters.AddWithValue("@F_ADJBILL", (F_ADJBILL == null) ? (object)DBNull.Value : F_ADJBILL);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP);
                con.Open();
                // The cast expects an int key; any other type throws InvalidCastException and ends
                // up in the catch.
                ID = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception getEx)
            {
                // Closing here keeps the shared connection usable for later calls after a failure;
                // the full exception text is shown and execution continues.
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return result;

        }
        /// <summary>
        /// Overwrites every column of the row whose ID matches with the current fields, so a field
        /// left unset is written as its default. Returns the affected row count, which is 0 when no
        /// row has that ID or the command fails.
        /// </summary>
        internal int ModifyDBN()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE DBN SET F_EXUP=@F_EXUP,F_DATE=@F_DATE,BNAME_ID=@BNAME_ID,M_ID=@M_ID,F_CRCODE=@F_CRCODE,F_DBCODE=@F_DBCODE,F_ENTRY=@F_ENTRY," +
                                                "F_NARR=@F_NARR,F_AMT=@F_AMT,F_CONTROL=@F_CONTROL,F_CANCEL=@F_CANCEL,F_ADJBILL=@F_ADJBILL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRCODE", F_CRCODE);
                cmd.Parameters.AddWithValue("@F_DBCODE", F_DBCODE);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_NARR", F_NARR);
                cmd.Parameters.AddWithValue("@F_AMT", F_AMT);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_ADJBILL", (F_ADJBILL == null) ? (object)DBNull.Value : F_ADJBILL);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return result;

        }
        /// <summary>
        /// Removes the row matching ID and returns the affected row count, which is 0 when nothing
        /// matched or on error.
        /// </summary>
        internal int DeleteDBN()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM DBN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return result;

        }
        /// <summary>
        /// Returns every row without any filter; F_DATE and F_EXUP are not selected, so the table
        /// lacks those columns.
        /// </summary>
        internal DataTable SelectAllDBN()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_CRCODE,F_DBCODE,F_ENTRY,F_NARR,F_AMT,F_CONTROL,F_CANCEL,F_ADJBILL FROM DBN", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Load reads the reader to the end, so all rows are in memory before the
                // connection is closed.
                dt.Load(dr);
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return dt;

        }
        /// <summary>
        /// Fills the fields from the row matching ID. Values are read by position, so the indexes
        /// below must follow the SELECT list order; position 0 is ID and is not read back.
        /// </summary>
        internal void GetDBNDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_CRCODE,F_DBCODE,F_ENTRY,F_NARR,F_AMT,F_CONTROL,F_CANCEL,F_ADJBILL,F_DATE,F_EXUP FROM DBN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Only the first row is used. If nothing matches, Read returns false and the first
                // indexer access throws; the catch reports it and the fields keep their earlier
                // values.
                dr.Read();
                BNAME_ID = (int)dr[1];
                M_ID = (int)dr[2];
                F_CRCODE = (int)dr[3];
                F_DBCODE = (int)dr[4];
                // ToString turns a DBNull text value into an empty string rather than null.
                F_ENTRY = dr[5].ToString();
                F_NARR = dr[6].ToString();
                F_AMT = (decimal)dr[7];
                F_CONTROL = (int)dr[8];
                F_CANCEL = (bool)dr[9];
                F_ADJBILL = (dr[10] != DBNull.Value) ? (int?)dr[10] : null;
                F_DATE = (DateTime)dr[11];
                F_EXUP = dr[12].ToString();
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
        }

        /// <summary>
        /// Lists notes for the current BNAME_ID, M_ID and F_ENTRY, newest ID first. AMS is joined
        /// twice: through F_CRCODE for PARTY and through F_DBCODE for ACC, each shown as name,
        /// comma and address. A note whose code has no AMS row is dropped by the inner joins.
        /// </summary>
        internal DataTable SelectAllDBN_ForGridShowCreditNote()
        {
            DataTable dt = new DataTable();
            try
            {
                // Style 103 turns F_DATE into dd/mm/yyyy text, so the column arrives as a string,
                // not a date.
                SqlCommand cmd = new SqlCommand("SELECT DBN.ID,DBN.F_CONTROL,CONVERT(VARCHAR(10),DBN.F_DATE,103) AS F_DATE, AMS.A_NAME + ', ' + AMS.A_ADR AS PARTY, AMS_1.A_NAME + ', ' + AMS_1.A_ADR AS ACC, DBN.F_AMT,DBN.F_ADJBILL" +
                " FROM DBN" +
                " INNER JOIN AMS ON DBN.F_CRCODE = AMS.ID" +
                " INNER JOIN AMS AS AMS_1 ON DBN.F_DBCODE = AMS_1.ID" +
                " WHERE DBN.BNAME_ID=@BNAME_ID AND DBN.M_ID=@M_ID AND DBN.F_ENTRY=@F_ENTRY ORDER BY DBN.ID DESC", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Same listing plus SBT.BILL_NO. The extra inner join drops every note whose F_ADJBILL is
        /// NULL or has no SBT row, unlike the credit-note listing, which keeps them.
        /// </summary>
        internal DataTable SelectAllDBN_ForGridShowDebtor()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DBN.ID,DBN.F_CONTROL,CONVERT(VARCHAR(10),DBN.F_DATE,103) AS F_DATE, AMS.A_NAME + ', ' + AMS.A_ADR AS PARTY, AMS_1.A_NAME + ', ' + AMS_1.A_ADR AS ACC, DBN.F_AMT, DBN.F_ADJBILL, SBT.BILL_NO" +
                " FROM DBN" +
                " INNER JOIN AMS ON DBN.F_CRCODE = AMS.ID" +
                " INNER JOIN AMS AS AMS_1 ON DBN.F_DBCODE = AMS_1.ID" +
                " INNER JOIN  SBT ON DBN.F_ADJBILL = SBT.ID" +
                " WHERE DBN.BNAME_ID=@BNAME_ID AND DBN.M_ID=@M_ID AND DBN.F_ENTRY=@F_ENTRY ORDER BY DBN.ID DESC", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Like the debtor listing, but it joins PIT and aliases INVOICE_NO as BILL_NO, so both
        /// listings expose the same column names; notes without a matching PIT row are dropped.
        /// </summary>
        internal DataTable SelectAllDBN_ForGridShowCreditor()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DBN.ID,DBN.F_CONTROL,CONVERT(VARCHAR(10),DBN.F_DATE,103) AS F_DATE, AMS.A_NAME + ', ' + AMS.A_ADR AS PARTY, AMS_1.A_NAME + ', ' + AMS_1.A_ADR AS ACC, DBN.F_AMT, DBN.F_ADJBILL, PIT.INVOICE_NO AS [BILL_NO]" +
                " FROM DBN" +
                " INNER JOIN AMS ON DBN.F_CRCODE = AMS.ID" +
                " INNER JOIN AMS AS AMS_1 ON DBN.F_DBCODE = AMS_1.ID" +
                " INNER JOIN PIT ON DBN.F_ADJBILL = PIT.ID" +
                " WHERE DBN.BNAME_ID=@BNAME_ID AND DBN.M_ID=@M_ID AND DBN.F_ENTRY=@F_ENTRY ORDER BY DBN.ID DESC", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception getEx)
            {
                con.Close();
                MessageBox.Show(getEx.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns the highest F_CONTROL for the current BNAME_ID, M_ID and F_ENTRY. MAX over no
        /// rows gives NULL, which arrives as DBNull and leaves 0. For example, stored numbers 1, 2
        /// and 5 give 5, and no rows give 0.
        /// </summary>
        internal int getMaxNoteNo()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_CONTROL) FROM DBN WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                object obj = cmd.ExecuteScalar();
                // The scalar is already held in obj, so the connection can be closed before it is
                // checked.
                con.Close();
                if (obj != null && obj != DBNull.Value)
                {
                    result = (int)obj;
                }
            }
            catch (Exception)
            {
                // Errors are swallowed without a message, so a failure returns the same 0 as
                // having no notes.
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Finds the ID of the note with the given F_CONTROL within the same BNAME_ID, M_ID and
        /// F_ENTRY. ExecuteScalar takes the first column of the first row, so if several rows match
        /// only one ID comes back; no match or an error gives 0.
        /// </summary>
        internal int getIdOfNoteNo()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM DBN WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_CONTROL=@F_CONTROL", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_CONTROL", F_CONTROL);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                if (obj != null && obj != DBNull.Value)
                {
                    result = (int)obj;
                }
            }
            catch (Exception)
            {
                con.Close();
            }
            return result;
        }
    }
}
