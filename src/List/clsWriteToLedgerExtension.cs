/*
 * Runs ledger queries on the FTA table, using the connection and the field values inherited from
 * DbClass.FTA, and limits every query by AppClass.clsStaticMember.M_ID. Callers set the inherited
 * fields, such as F_DATE, ENTRY, A_CODE, F_COMP or DBT_CDT, before calling. Each method opens con,
 * runs one command and closes con. Any exception closes the connection and returns zero or an
 * empty table, so a failed query looks like an empty result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace GstBilling.List
{
    class clsWriteToLedgerExtension:DbClass.FTA
    {



        /// <summary>
        /// Returns the AMOUNT of the first row the server returns for this account and entry dated
        /// on or before F_DATE. The query has no ORDER BY. Returns 0 when no row matches.
        /// </summary>
        internal decimal getOpeingBalance()
        {
            decimal opening = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT AMOUNT FROM FTA WHERE F_DATE<=@F_DATE  AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@A_CODE", A_CODE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // If AMOUNT is not a decimal, the cast throws and the catch returns 0.
                if (dr.HasRows == true)
                {
                    opening = (decimal)dr[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return opening;
        }
               /// <summary>
               /// Sums the amounts dated strictly before F_DATE for the five cash entry codes from
               /// AppClass.clsFatStaticMember, each passed as a string to the IN list.
               /// </summary>
               internal decimal getTotalAmountCashBookWork()
        {
            decimal pretotal = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FTA WHERE F_DATE<@F_DATE  AND (ENTRY IN (@CASH_SALE,@CASH_REALISATION_PAID_AMT,@CASH_PURCHASE,@CASH_PAID_SUPPLIER_PAID_AMT,@CASH_BOOK))  AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@CASH_SALE", Convert.ToString(AppClass.clsFatStaticMember.CASH_SALE));
                cmd.Parameters.AddWithValue("@CASH_REALISATION_PAID_AMT", Convert.ToString(AppClass.clsFatStaticMember.CASH_REALISATION_PAID_AMT));
                cmd.Parameters.AddWithValue("@CASH_PURCHASE", Convert.ToString(AppClass.clsFatStaticMember.CASH_PURCHASE));
                cmd.Parameters.AddWithValue("@CASH_PAID_SUPPLIER_PAID_AMT", Convert.ToString(AppClass.clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT));
                cmd.Parameters.AddWithValue("@CASH_BOOK", Convert.ToString(AppClass.clsFatStaticMember.CASH_BOOK));
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // SUM over no rows returns one NULL row, so HasRows is true and casting DBNull
                // throws; the catch leaves the result at 0.
                if (dr.HasRows == true)
                {
                    pretotal = (decimal)dr[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return pretotal;
        }


        /// <summary>
        /// Sums the amounts on F_DATE for F_COMP across every entry other than ENTRY.
        /// </summary>
        internal decimal getTotalAmountOnlyWithoutOpBal()
        {
            decimal opening = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FTA WHERE F_DATE=@F_DATE  AND F_COMP=@F_COMP AND ENTRY!=@ENTRY AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows == true)
                {
                    opening = (decimal)dr[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return opening;
        }

        /// <summary>
        /// Sums the amounts on F_DATE for F_COMP and ENTRY, with the same fallback to 0.
        /// </summary>
        internal decimal getTotalAmount()
        {
            decimal opening = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(AMOUNT) FROM FTA WHERE F_DATE=@F_DATE  AND F_COMP=@F_COMP AND ENTRY=@ENTRY AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows == true)
                {
                    opening = (decimal)dr[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return opening;
        }

        /// <summary>
        /// Returns the ENTRY rows on F_DATE joined to the AMS account and its BAL row, ordered by
        /// FTA.ID. NADR is the account name, a comma, two spaces and the city. The inner joins drop
        /// rows that have no matching AMS or BAL row.
        /// </summary>
        internal DataTable getAllCashBookEntry()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT FTA.ID, FTA.PARTICULAR, FTA.AMOUNT, AMS.A_NAME + ',  ' + AMS.A_CITY AS NADR, AMS.ID AS AMS_ID, FTA.F_BILLNO, BAL.F_SHEDULE,FTA.F_BDATE FROM  FTA INNER JOIN AMS ON FTA.A_CODE = AMS.ID INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE  ENTRY=@ENTRY AND F_DATE=@F_DATE AND FTA.M_ID=@M_ID ORDER BY FTA.ID", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Load reads every row before the connection is closed on the next line.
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
        /// Returns the ENTRY rows on F_DATE that have this DBT_CDT value, with PNAME built from the
        /// account name and address. It also shows the exception text in a message box before
        /// returning the empty table.
        /// </summary>
        internal DataTable getAllBillTodaySale()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT  (AMS.A_NAME+', '+AMS.A_ADR) AS [PNAME], FTA.PARTICULAR,FTA.F_BILLNO, FTA.AMOUNT FROM FTA INNER JOIN AMS ON FTA.A_CODE = AMS.ID WHERE FTA.ENTRY=@ENTRY AND FTA.F_DATE=@F_DATE AND FTA.M_ID=@M_ID AND DBT_CDT=@DBT_CDT ORDER BY FTA.ID", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT);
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
