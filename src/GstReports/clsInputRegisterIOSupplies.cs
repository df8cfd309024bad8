/*
 * Totals the GST amounts posted to the FAT table for the input register, split by tax kind (IGST,
 * CGST, SGST) and by book (journal or cash book). Each of the six methods runs the same SUM query
 * on the instance's one connection. They differ only in the ENTRY book value and the four account
 * codes placed in the IN list. The date range and F_COMP come from clsInputRegisterStaticMember
 * and M_ID from AppClass.clsStaticMember, so those must be set before any call. Each method opens
 * and closes the shared connection itself, so calls on one instance have to run one after another.
 */
using System.Data.SqlClient;

namespace GstBilling.GstReports
{
    class clsInputRegisterIOSupplies
    {
        /// <summary>
        /// One connection per instance, fetched when the object is built. Every method opens it at
        /// the start and closes it on both the normal and the exception path, so it sits closed
        /// between calls.
        /// </summary>
        SqlConnection con = DbClass.clsConMgr.GetConnecion();
        /// <summary>
        /// Sums AMOUNT over journal book rows in FAT whose A_CODE is one of the four IGST rate
        /// accounts, limited to the static date range, F_COMP and the current M_ID.
        /// </summary>
        internal decimal getIgstJournal()
        {
            // Stays 0 unless the query yields a non-null sum, so a caller gets 0 both when nothing
            // matches and when the query throws.
            decimal ret=0;
            try
            {
            // BETWEEN is inclusive at both ends, so with STDT on the 1st and ENDDT on the 31st,
            // rows dated on either day are counted. An aggregate SUM without GROUP BY returns
            // exactly one row even when no rows match.
            SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND (A_CODE IN (@A_CODE1,@A_CODE2,@A_CODE3,@A_CODE4))", con);
            cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
            cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
            // F_COMP is compared with the text form of F_STTYPE, so the column has to hold the
            // same spelling that ToString produces.
            cmd.Parameters.AddWithValue("@F_COMP", clsInputRegisterStaticMember.F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@ENTRY", AppClass.clsFatStaticMember.JOURNAL_BOOK);
            // The four codes fill the fixed four-slot IN list. Adding a rate account needs both
            // another placeholder in the SQL and another @A_CODE parameter.
            cmd.Parameters.AddWithValue("@A_CODE1", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_5Percent__Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE2", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE3", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_18Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE4", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_28Percent_Ac) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            // Moves to the single aggregate row. The return value is ignored, and the HasRows
            // check below decides whether a value is read.
            dr.Read();
            if (dr.HasRows)
            {
                // SUM over no matching rows gives NULL, which arrives as DBNull and becomes 0.
                // Otherwise the value is cast to decimal: rows of 120.50 and 79.50 give 200.00.
                ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
            }
            // Closing the connection also ends the reader opened on it, which leaves the
            // connection ready to be opened by the next method.
            con.Close();
            }
            catch (System.Exception ex)
            {
                // Closing here lets later calls Open the connection again after a failure. The
                // full exception text is shown to the user, and ret, still 0, is returned.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Same query as getIgstJournal, over the four CGST accounts. Each account is named for its
        /// half rate and full rate (2.5/5, 6/12, 9/18, 14/28).
        /// </summary>
        internal decimal getCgstJournal()
        {
            decimal ret=0;
            try
            {
            SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND (A_CODE IN (@A_CODE1,@A_CODE2,@A_CODE3,@A_CODE4))", con);
            cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
            cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
            cmd.Parameters.AddWithValue("@F_COMP", clsInputRegisterStaticMember.F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@ENTRY", AppClass.clsFatStaticMember.JOURNAL_BOOK);
            // The CGST accounts take the same four slots, in ascending rate order, that the IGST
            // method uses.
            cmd.Parameters.AddWithValue("@A_CODE1", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE2", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_6Percent_12Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE3", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_9Percent_18Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE4", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_14Percent_28Percent_Ac) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // A NULL sum, meaning no CGST journal rows in the range, is reported as 0.
                ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
            }
            con.Close();
            }
            catch (System.Exception ex)
            {
                // On failure, the user sees the exception and the method returns 0.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Mirrors getCgstJournal with the four SGST rate accounts in place of the CGST ones. The
        /// other filters are identical, so the CGST and SGST journal totals cover the same period
        /// and books.
        /// </summary>
        internal decimal getSgstJournal()
        {
            decimal ret = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND (A_CODE IN (@A_CODE1,@A_CODE2,@A_CODE3,@A_CODE4))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@F_COMP", clsInputRegisterStaticMember.F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", AppClass.clsFatStaticMember.JOURNAL_BOOK);
                // SGST accounts fill the same four IN slots in the same rate order as the CGST
                // method.
                cmd.Parameters.AddWithValue("@A_CODE1", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE2", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_6Percent_12Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE3", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_9Percent_18Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE4", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_14Percent_28Percent_Ac) ?? "");
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // A NULL sum becomes 0, and any other value is cast to decimal.
                    ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (System.Exception ex)
            {
                // Closes the connection so later report calls can still open it, then shows the
                // error.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }
        /// <summary>
        /// Same as getIgstJournal except that ENTRY is the CASH_BOOK value, so only cash book
        /// postings to the IGST accounts are summed.
        /// </summary>
        internal decimal getIgstCashBook()
        {
            decimal ret=0;
            try
            {
            SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND (A_CODE IN (@A_CODE1,@A_CODE2,@A_CODE3,@A_CODE4))", con);
            cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
            cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
            cmd.Parameters.AddWithValue("@F_COMP", clsInputRegisterStaticMember.F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
            // The only difference from the journal version: the book filter is CASH_BOOK rather
            // than JOURNAL_BOOK.
            cmd.Parameters.AddWithValue("@ENTRY", AppClass.clsFatStaticMember.CASH_BOOK);
            cmd.Parameters.AddWithValue("@A_CODE1", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_5Percent__Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE2", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_12Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE3", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_18Percent_Ac) ?? "");
            cmd.Parameters.AddWithValue("@A_CODE4", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.IGST_28Percent_Ac) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // With no IGST cash book rows in the range, SUM returns NULL and this gives 0.
                ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
            }
            con.Close();
            }
            catch (System.Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Cash book counterpart of getCgstJournal. It uses the CASH_BOOK entry value with the four
        /// CGST rate accounts.
        /// </summary>
        internal decimal getCgstCashBook()
        {
            decimal ret = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND (A_CODE IN (@A_CODE1,@A_CODE2,@A_CODE3,@A_CODE4))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@F_COMP", clsInputRegisterStaticMember.F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
                // CASH_BOOK here selects cash postings, while the account list below picks the
                // CGST accounts.
                cmd.Parameters.AddWithValue("@ENTRY", AppClass.clsFatStaticMember.CASH_BOOK);
                cmd.Parameters.AddWithValue("@A_CODE1", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_2Point5Percent_5Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE2", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_6Percent_12Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE3", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_9Percent_18Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE4", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.CGST_14Percent_28Percent_Ac) ?? "");
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // A NULL sum maps to 0. For example, two cash rows of 45 and 55 give 100.
                    ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (System.Exception ex)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Cash book counterpart of getSgstJournal. It uses the CASH_BOOK entry value with the four
        /// SGST rate accounts.
        /// </summary>
        internal decimal getSgstCashBook()
        {
            decimal ret = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND ENTRY=@ENTRY AND F_COMP=@F_COMP AND (A_CODE IN (@A_CODE1,@A_CODE2,@A_CODE3,@A_CODE4))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@F_COMP", clsInputRegisterStaticMember.F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
                // The book value and the SGST account list together narrow the sum to SGST cash
                // postings.
                cmd.Parameters.AddWithValue("@ENTRY", AppClass.clsFatStaticMember.CASH_BOOK);
                cmd.Parameters.AddWithValue("@A_CODE1", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_2Point5Percent_5Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE2", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_6Percent_12Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE3", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_9Percent_18Percent_Ac) ?? "");
                cmd.Parameters.AddWithValue("@A_CODE4", System.Convert.ToString(EntryStaticMember.clsAmsStaticMember.SGST_14Percent_28Percent_Ac) ?? "");
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // A NULL sum, meaning no SGST cash rows in the range, is returned as 0.
                    ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (System.Exception ex)
            {
                // Closes the connection on failure, then shows the exception text before returning
                // 0.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }

    }
}
