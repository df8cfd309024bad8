/*
 * Builds trial-balance figures by running parameterised SQL Server queries over the FAT, AMS and
 * BAL tables through the inherited connection con. The filters come from inherited members
 * (F_DATE, F_ENDDT, M_ID, A_CODE, F_COMP, ENTRY, DBT_CDT), which the caller must set before
 * calling. The table methods sum FAT amounts per account name and address, leaving out one account
 * and a caller-given set of schedules that addSheduleParameters turns into @SH parameters; the
 * other methods return a single total. Every method picks its SQL by whether F_COMP is null, binds
 * parameters, opens con, reads, then closes con. The date variants differ only in their date
 * filter: as-on-date uses up to F_DATE inclusive, opening uses strictly before F_DATE, and period
 * uses F_DATE through F_ENDDT inclusive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using GstBilling.AppClass;
using GstBilling.DbClass;


namespace GstBilling.Reports
{
    /// <summary>
    /// Each method opens and closes the shared con itself, so calls on one instance must not
    /// overlap: SqlConnection.Open throws if the connection is already open.
    /// </summary>
    class clsTrialBalanceAsOnDateExt : FAT
    {
        //===================================( Add Schedule List Parameters )====================================//
        private string addSheduleParameters(SqlCommand CMD1, string F_SHEDULE)
        {
            // Turns a comma-separated schedule list into one SQL parameter per item and returns
            // their names for an IN clause. For example, "'A', 'B'" binds @SH0 = A and @SH1 = B
            // and returns "@SH0,@SH1". A null list is treated as empty text, which still yields
            // one parameter, @SH0.
            List<string> names = new List<string>();
            string[] items = (F_SHEDULE ?? "").Split(',');
            for (int k = 0; k < items.Length; k++)
            {
                string name = "@SH" + k;
                names.Add(name);
                // Whitespace is trimmed first, then single quotes, so both quoted and bare items
                // bind as plain values. The parameter is added directly to CMD1, so the returned
                // names only work in this same command.
                CMD1.Parameters.AddWithValue(name, items[k].Trim().Trim('\''));
            }
            // Only the parameter names are placed in the SQL text, never the item values.
            return string.Join(",", names);
        }
        //===================================( Get Trial Balance )====================================//
        internal DataTable getTrialBalanceAsOnDate(string F_SHEDULE)
        {
            // Returns one row per account (ADR, AMOUNT) with the summed FAT amount up to and
            // including F_DATE, leaving out account A_CODE and every schedule in F_SHEDULE.
            DataTable table = new DataTable();

            try
            {
                string CMD = "";
                SqlCommand CMD1 = new SqlCommand("", con);
                // The command is created with empty text because the schedule parameters must
                // exist first; their names are then spliced into the IN clause below.
                string SHEDULE_LIST = addSheduleParameters(CMD1, F_SHEDULE);
                // A null F_COMP means no company filter. The same test below decides whether
                // @F_COMP is bound, so the two checks must stay paired, or SQL Server rejects the
                // undeclared @F_COMP.
                if (F_COMP == null)
                {
                    // ADR joins the account name and address. Grouping is on both columns, so two
                    // accounts with the same name and address merge into a single row. The inner
                    // joins drop FAT rows whose account has no AMS or BAL match.
                    CMD = "SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE AMS.ID!=@A_CODE AND FAT.M_ID=@M_ID AND FAT.F_DATE<=@F_DATE AND BAL.F_SHEDULE NOT IN (" + SHEDULE_LIST + ") GROUP BY AMS.A_NAME, AMS.A_ADR ORDER BY AMS.A_NAME";
                }
                else
                {
                    CMD = "SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE AMS.ID!=@A_CODE AND FAT.M_ID=@M_ID AND FAT.F_DATE<=@F_DATE AND BAL.F_SHEDULE NOT IN (" + SHEDULE_LIST + ") AND FAT.F_COMP=@F_COMP GROUP BY AMS.A_NAME, AMS.A_ADR ORDER BY AMS.A_NAME";
                }
                CMD1.CommandText = CMD;
                CMD1.Parameters.AddWithValue("@A_CODE", A_CODE);
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                // DataTable.Load reads the reader to the end, which must happen before con is
                // closed.
                table.Load(REDR1);

                con.Close();
            }

            catch (Exception ex)
            {
                // On any failure the connection is closed and the full exception text is shown to
                // the user. The method still returns the table, which may be empty or only partly
                // loaded.
                con.Close();
                MessageBox.Show(ex.ToString());


            }

            return table;
        }
        //===================================( Get Trial Balance )====================================//
        internal DataTable getOpeningTrialBalance(string F_SHEDULE)
        {
            // Same as getTrialBalanceAsOnDate except that it counts only entries dated strictly
            // before F_DATE, which gives the opening position at the start of that day.
            DataTable table = new DataTable();

            try
            {
                string CMD = "";
                SqlCommand CMD1 = new SqlCommand("", con);
                string SHEDULE_LIST = addSheduleParameters(CMD1, F_SHEDULE);
                if (F_COMP == null)
                {
                    // The strict < means an entry dated on F_DATE itself is left out here and
                    // counted in the period query instead. For entries on days 9, 10 and 15, with
                    // F_DATE = 10 and F_ENDDT = 20, opening sums day 9 and period sums days 10 and
                    // 15. Together they match the as-on-date result for day 20.
                    CMD = "SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE AMS.ID!=@A_CODE AND FAT.M_ID=@M_ID AND FAT.F_DATE<@F_DATE AND BAL.F_SHEDULE NOT IN (" + SHEDULE_LIST + ") GROUP BY AMS.A_NAME, AMS.A_ADR ORDER BY AMS.A_NAME";
                }
                else
                {
                    CMD = "SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE AMS.ID!=@A_CODE AND FAT.M_ID=@M_ID AND FAT.F_DATE<@F_DATE AND BAL.F_SHEDULE NOT IN (" + SHEDULE_LIST + ") AND FAT.F_COMP=@F_COMP GROUP BY AMS.A_NAME, AMS.A_ADR ORDER BY AMS.A_NAME";
                }

                CMD1.CommandText = CMD;
                CMD1.Parameters.AddWithValue("@A_CODE", A_CODE);
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                table.Load(REDR1);
                con.Close();
            }

            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());


            }



            return table;
        }
        //===================================( Get Trial Balance )====================================//
        internal DataTable getPeriodTrialBalance(string F_SHEDULE)
        {
            // Same row shape as the other two table queries, but it sums only entries from F_DATE
            // through F_ENDDT.
            DataTable table = new DataTable();

            try
            {
                string CMD = "";
                SqlCommand CMD1 = new SqlCommand("", con);
                string SHEDULE_LIST = addSheduleParameters(CMD1, F_SHEDULE);
                if (F_COMP == null)
                {
                    // BETWEEN is inclusive at both ends, so entries dated exactly on F_DATE or
                    // F_ENDDT are included.
                    CMD = "SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE AMS.ID!=@A_CODE AND FAT.M_ID=@M_ID AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) AND BAL.F_SHEDULE NOT IN (" + SHEDULE_LIST + ") GROUP BY AMS.A_NAME, AMS.A_ADR ORDER BY AMS.A_NAME";
                }
                else
                {
                    CMD = "SELECT AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE AMS.ID!=@A_CODE AND FAT.M_ID=@M_ID AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) AND BAL.F_SHEDULE NOT IN (" + SHEDULE_LIST + ") AND FAT.F_COMP=@F_COMP GROUP BY AMS.A_NAME, AMS.A_ADR ORDER BY AMS.A_NAME";
                }

                CMD1.CommandText = CMD;
                CMD1.Parameters.AddWithValue("@A_CODE", A_CODE);
                // F_DATE acts as the period start here. There is no separate start-date member, so
                // the caller must set both F_DATE and F_ENDDT.
                CMD1.Parameters.AddWithValue("@STDT", F_DATE);
                CMD1.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                table.Load(REDR1);
                con.Close();
            }

            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());


            }



            return table;
        }
        //===================================( Get Amount of Group Head )====================================//
        internal decimal getTrialBalanceAsOnDate_Amt(int F_SHEDULE)
        {
            // Returns the total FAT amount up to and including F_DATE for one schedule, with no
            // per-account grouping and without leaving out A_CODE.
            decimal AMOUNT = 0;

            try
            {
                string CMD = "";
                if (F_COMP == null)
                {
                    // The schedule is a single int bound as @F_SHEDULE. It is an equality test, so
                    // no IN list or addSheduleParameters call is needed.
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.F_DATE<=@F_DATE AND BAL.F_SHEDULE=@F_SHEDULE";
                }
                else
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.F_DATE<=@F_DATE AND BAL.F_SHEDULE=@F_SHEDULE AND FAT.F_COMP=@F_COMP ";
                }
                SqlCommand CMD1 = new SqlCommand(CMD, con);
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                CMD1.Parameters.AddWithValue("@F_SHEDULE", F_SHEDULE);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                // SUM without GROUP BY always returns exactly one row, so Read finds it and
                // HasRows is true even when no entries match.
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    // When no rows match, SUM yields NULL, which arrives as DBNull and becomes 0
                    // here instead of failing the decimal cast.
                    AMOUNT = (REDR1[0] == DBNull.Value) ? 0 : (decimal)REDR1[0];
                }
                con.Close();
            }

            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());


            }



            return AMOUNT;
        }
        //===================================( Get Amount of Group Head )====================================//
        internal decimal getOpeningTrialBalance_Amt(int F_SHEDULE)
        {
            // Opening counterpart of getTrialBalanceAsOnDate_Amt: it sums one schedule's entries
            // dated strictly before F_DATE.
            decimal AMOUNT = 0;

            try
            {
                string CMD = "";
                if (F_COMP == null)
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.F_DATE<@F_DATE AND BAL.F_SHEDULE=@F_SHEDULE";
                }
                else
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.F_DATE<@F_DATE AND BAL.F_SHEDULE=@F_SHEDULE AND FAT.F_COMP=@F_COMP ";
                }
                SqlCommand CMD1 = new SqlCommand(CMD, con);
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                CMD1.Parameters.AddWithValue("@F_SHEDULE", F_SHEDULE);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }

                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    AMOUNT = (REDR1[0] == DBNull.Value) ? 0 : (decimal)REDR1[0];
                }
                con.Close();
            }

            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());


            }



            return AMOUNT;
        }
        //===================================( Get Amount of Group Head )====================================//
        internal decimal getPeriodTrialBalance_Amt(int F_SHEDULE)
        {
            // Period counterpart of getTrialBalanceAsOnDate_Amt: it sums one schedule's entries
            // from F_DATE (bound as @STDT) through F_ENDDT inclusive.
            decimal AMOUNT = 0;

            try
            {
                string CMD = "";
                if (F_COMP == null)
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) AND BAL.F_SHEDULE=@F_SHEDULE";
                }
                else
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) AND BAL.F_SHEDULE=@F_SHEDULE AND FAT.F_COMP=@F_COMP ";
                }
                SqlCommand CMD1 = new SqlCommand(CMD, con);
                CMD1.Parameters.AddWithValue("@STDT", F_DATE);
                CMD1.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                CMD1.Parameters.AddWithValue("@F_SHEDULE", F_SHEDULE);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }

                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    AMOUNT = (REDR1[0] == DBNull.Value) ? 0 : (decimal)REDR1[0];
                }
                con.Close();
            }

            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());


            }



            return AMOUNT;
        }
        // -------------------------------------( Cash Book Work )---------------------------------------------//
        //===================================( Get Total Amount )====================================//
        internal decimal getTotalAmountCashBookWork()
        {
            // Returns the total FAT amount up to and including F_DATE for a fixed set of entry
            // types taken from clsFatStaticMember. It queries FAT alone, with no join to AMS or
            // BAL.
            decimal AMOUNT = (decimal)0.00;
            try
            {
                SqlCommand CMD1;
                if (F_COMP == null)
                {
                    // The entry-type constants are placed into the SQL as quoted literals rather
                    // than parameters. Adding or removing a type means editing both branches, and
                    // the IN list in the two branches must match.
                    CMD1 = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE<=@F_DATE " +
                                             " AND (ENTRY IN ('" + clsFatStaticMember.CASH_SALE + "'," +
                                                    "'" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "'," +
                                                    "'" + clsFatStaticMember.CASH_PURCHASE + "'," +
                                                    "'" + clsFatStaticMember.INWARD_CASH + "'," +
                                                    "'" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "'," +
                                                    "'" + clsFatStaticMember.CASH_BOOK + "' ," +
                                                    "'" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "')) "+
                                              " AND M_ID=@M_ID", con);
                }
                else
                {
                    CMD1 = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE<=@F_DATE " +
                                            " AND F_COMP=@F_COMP AND (ENTRY IN ('" + clsFatStaticMember.CASH_SALE + "'," +
                                                  "'" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "'," +
                                                  "'" + clsFatStaticMember.CASH_PURCHASE + "'," +
                                                  "'" + clsFatStaticMember.INWARD_CASH + "'," +
                                                  "'" + clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT + "'," +
                                                  "'" + clsFatStaticMember.CASH_BOOK + "'," +
                                                  "'" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "')) " +
                                             " AND M_ID=@M_ID", con);
                    // Unlike the methods above, @F_COMP is bound inside the same branch that adds
                    // the F_COMP filter, so no second null check is needed.
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                // The member id comes from clsStaticMember.M_ID, not the inherited M_ID that the
                // other queries use.
                CMD1.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    // There is no DBNull check here. When no rows match, the cast throws, the
                    // catch below swallows it, and AMOUNT keeps its starting value of 0.
                    AMOUNT = (decimal)REDR1[0];
                }
                con.Close();
            }
            catch
            {
                // Failures are swallowed without a message. The only sign of an error is a
                // returned 0.
                con.Close();
            }
            return AMOUNT;
        }
        //===================================( Get Total Amount )====================================//
        internal decimal getTotalAmountCashBookWork_PartySettlemtnMemoCashBill()
        {
            // Sums FAT amounts up to and including F_DATE for a single ENTRY type and a single
            // DBT_CDT value, both taken from inherited members the caller must set first.
            decimal AMOUNT = (decimal)0.00;
            try
            {
                SqlCommand CMD1;
                if (F_COMP == null)
                {
                    CMD1 = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE<=@F_DATE " +
                                             " AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND M_ID=@M_ID", con);
                }
                else
                {
                    CMD1 = new SqlCommand("SELECT SUM(AMOUNT) FROM FAT WHERE F_DATE<=@F_DATE " +
                                            " AND F_COMP=@F_COMP AND ENTRY=@ENTRY AND DBT_CDT=@DBT_CDT AND M_ID=@M_ID", con);
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@ENTRY", ENTRY);
                CMD1.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // DBT_CDT narrows the sum to one side of the entries; the shown code binds it as
                // given, without checking its value.
                CMD1.Parameters.AddWithValue("@DBT_CDT", DBT_CDT);
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    // As in getTotalAmountCashBookWork, an empty match gives NULL, the cast
                    // throws, and the method returns 0.
                    AMOUNT = (decimal)REDR1[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return AMOUNT;
        }
        //===================================( Get Total Amount )====================================//
        internal decimal getOpeingBalance()
        {
            // Returns the AMOUNT of a FAT entry for account A_CODE and type ENTRY dated up to and
            // including F_DATE, rather than a sum.
            decimal AMOUNT = (decimal)0.00;
            try
            {
                SqlCommand CMD1;
                if (F_COMP == null)
                {
                    // The query has no SUM and no ORDER BY. When several rows match, only the
                    // first row the server returns is read, and which one that is is not fixed.
                    CMD1 = new SqlCommand("SELECT AMOUNT FROM FAT WHERE F_DATE<=@F_DATE " +
                                             " AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID", con);
                }
                else
                {
                    CMD1 = new SqlCommand("SELECT AMOUNT FROM FAT WHERE F_DATE<=@F_DATE " +
                                            " AND F_COMP=@F_COMP AND A_CODE=@A_CODE AND ENTRY=@ENTRY AND M_ID=@M_ID", con);
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@A_CODE", A_CODE);
                CMD1.Parameters.AddWithValue("@ENTRY", ENTRY);
                CMD1.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                // When no rows match, Read returns false and HasRows is false, so AMOUNT stays 0.
                if (REDR1.HasRows)
                {
                    // A NULL AMOUNT in the matched row makes this cast throw, which the silent
                    // catch turns into a return of 0.
                    AMOUNT = (decimal)REDR1[0];
                }
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return AMOUNT;
        }
        //---------------------------------------( End )-------------------------------------------------//
        //===================================( Get Cash Balance )====================================//
        internal decimal getOpeningTrialBalance_CashBalance()
        {
            // Returns the summed FAT amount for the single account A_CODE over entries dated
            // strictly before F_DATE. It pairs with getPeriodTrialBalance_CashBalance in the same
            // way the opening and period table queries pair.
            decimal AMOUNT = 0;
            try
            {
                string CMD = "";
                if (F_COMP == null)
                {
                    // The AMS and BAL joins contribute no columns, but they still drop entries
                    // whose account has no AMS row or no matching BAL row.
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.F_DATE<@F_DATE AND FAT.A_CODE=@A_CODE";
                }
                else
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.F_DATE<@F_DATE AND FAT.A_CODE=@A_CODE AND FAT.F_COMP=@F_COMP ";
                }
                SqlCommand CMD1 = new SqlCommand(CMD, con);
                CMD1.Parameters.AddWithValue("@F_DATE", F_DATE);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                CMD1.Parameters.AddWithValue("@A_CODE", A_CODE);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }
                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    // A NULL sum from no matching entries becomes 0 rather than an exception.
                    AMOUNT = (REDR1[0] == DBNull.Value) ? 0 : (decimal)REDR1[0];
                }
                con.Close();
            }

            catch (Exception ex)
            {
                con.Close();
                // Unlike the cash-book totals, failures here are shown to the user, and the method
                // still returns 0.
                MessageBox.Show(ex.ToString());
            }
            return AMOUNT;
        }
        //===================================( Get Cash Balance )====================================//
        internal decimal getPeriodTrialBalance_CashBalance()
        {
            // Sums account A_CODE's FAT amounts from F_DATE through F_ENDDT inclusive. Added to
            // getOpeningTrialBalance_CashBalance for the same F_DATE, it gives the account's
            // balance at F_ENDDT.
            decimal AMOUNT = 0;

            try
            {
                string CMD = "";
                if (F_COMP == null)
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) AND FAT.A_CODE=@A_CODE";
                }
                else
                {
                    CMD = "SELECT SUM(FAT.AMOUNT) AS AMOUNT FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND (FAT.F_DATE BETWEEN @STDT AND @ENDDT) AND FAT.A_CODE=@A_CODE AND FAT.F_COMP=@F_COMP ";
                }
                SqlCommand CMD1 = new SqlCommand(CMD, con);
                // As in the other period queries, F_DATE is reused as the start of the range.
                CMD1.Parameters.AddWithValue("@STDT", F_DATE);
                CMD1.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                CMD1.Parameters.AddWithValue("@M_ID", M_ID);
                CMD1.Parameters.AddWithValue("@A_CODE", A_CODE);
                if (F_COMP != null)
                {
                    CMD1.Parameters.AddWithValue("@F_COMP", F_COMP);
                }

                con.Open();
                SqlDataReader REDR1 = CMD1.ExecuteReader();
                REDR1.Read();
                if (REDR1.HasRows)
                {
                    // DBNull from an empty range is mapped to 0, so a period with no entries reads
                    // as a zero movement.
                    AMOUNT = (REDR1[0] == DBNull.Value) ? 0 : (decimal)REDR1[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                // The connection is closed before the message box is shown, so con is free for the
                // next call even though the error stays visible.
                MessageBox.Show(ex.ToString());
            }
            return AMOUNT;
        }
    }
}
