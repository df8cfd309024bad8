/*
 * Reads and updates rows of the SBT table, sometimes joined to AMS, through the class's shared
 * connection `con`. Every method takes its filters from instance fields such as F_DATE, ENDDT,
 * M_ID, BNAME_ID, AMS_ID and BILL_NO, so callers must set those fields before calling. Each method
 * opens `con` itself, runs one command and closes it again, so `con` must be closed on entry and
 * calls cannot overlap. Failures are caught, the connection is closed, some methods show the
 * exception text in a message box, and the method returns its default: an empty table, 0, "",
 * null, or an unchanged field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace GstBilling.DbClass
{
    public partial class SBT
    {
        /// <summary>
        /// Returns one row per uncancelled bill whose F_DATE lies from F_DATE through ENDDT,
        /// filtered by the BIL_TAXABL, M_ID and BNAME_ID fields, with the party's GSTIN and name
        /// and the per-rate tax columns. `billType` is inserted as-is between the parentheses of
        /// the IN clause, so it must already be a comma-separated list of SQL literals.
        /// </summary>
        internal DataTable getB2BGstr1(string billType)
        {
            DataTable dt = new DataTable();
            try
            {
                // INVVAL is the bill total minus F_ROUND; for example, 1180.00 minus 0.25 gives
                // 1179.75. The rows are sorted by F_DATE converted to DATETIME, so they come out
                // in date order rather than in the column's stored order.
                SqlCommand cmd = new SqlCommand("SELECT AMS.A_GSTIN, AMS.A_NAME, SBT.BILL_NO, SBT.F_DATE, (SBT.BIL_TOT_AM-SBT.F_ROUND) as [INVVAL], SBT.F_SGSTAM0, SBT.F_TCSG5,SBT.F_TCSG12, SBT.F_TCSG18, SBT.F_TCSG28, SBT.F_IGSTAM5, SBT.F_IGSTAM12, SBT.F_IGSTAM18, SBT.F_IGSTAM28, SBT.F_CESSAMT, SBT.F_BILLTYPE,SBT.ID FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.BIL_TAXABL=@BIL_TAXABL) AND (SBT.M_ID=@M_ID) AND (SBT.BNAME_ID=@BNAME_ID) AND (SBT.F_CANCEL=@F_CANCEL) AND (SBT.F_BILLTYPE IN (" + billType + ")) ORDER BY CONVERT(DATETIME,SBT.F_DATE)", con);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader rd = cmd.ExecuteReader();
                // If the query fails partway through, the catch returns whatever `dt` holds, which
                // is empty when the failure came before this load.
                dt.Load(rd);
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
        /// Returns the distinct first characters of bill numbers in the date range. For example,
        /// bills "A101", "A102" and "B7" give the two rows "A" and "B". There is no F_CANCEL filter
        /// here, so cancelled bills count as well.
        /// </summary>
        internal DataTable getDocSerialGstr1(string billType)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT LEFT(BILL_NO,1) AS BILL_NO FROM SBT  WHERE (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.M_ID=@M_ID) AND (SBT.BNAME_ID=@BNAME_ID) AND (SBT.F_BILLTYPE IN (" + billType + ")) ", con);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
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
        /// Lists every bill number that starts with the BILL_NO field, within the same date, M_ID,
        /// BNAME_ID and bill-type filters. This pairs with getDocSerialGstr1: set BILL_NO to one of
        /// its prefixes, then call this method.
        /// </summary>
        internal DataTable getDocAllGstr1(string billType)
        {
            DataTable dt = new DataTable();
            try
            {
                // The sort is by BILL_NO as text, so "A10" sorts before "A9".
                SqlCommand cmd = new SqlCommand("SELECT BILL_NO FROM SBT WHERE (BILL_NO LIKE @BILL_NO + '%') AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.M_ID=@M_ID) AND (SBT.BNAME_ID=@BNAME_ID) AND (SBT.F_BILLTYPE IN (" + billType + ")) ORDER BY BILL_NO", con);
                // A null BILL_NO is bound as "", so the pattern becomes just '%' and every bill in
                // the range matches.
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO ?? "");
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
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
        /// Counts the bills with the BILL_NO prefix whose F_CANCEL equals the F_CANCEL field. The
        /// field can therefore select either cancelled or uncancelled bills. Errors are swallowed
        /// without a message, so a failure reads as a count of 0.
        /// </summary>
        internal int getDocGstr1_CancelBill(string billType)
        {
            int cc = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(BILL_NO) FROM SBT WHERE (BILL_NO LIKE @BILL_NO + '%') AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.M_ID=@M_ID) AND (SBT.BNAME_ID=@BNAME_ID) AND (SBT.F_BILLTYPE IN (" + billType + ")) AND F_CANCEL=@F_CANCEL", con);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO ?? "");
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                con.Open();
                // COUNT always yields exactly one non-null integer row, so this cast holds even
                // when nothing matches.
                cc = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception)
            {
                con.Close();
            }
            return cc;
        }

        /// <summary>
        /// Sums F_SGSTAM0 over the matching bills in the date range, filtered by the BIL_TAXABL and
        /// F_CANCEL fields.
        /// </summary>
        internal decimal getExempGstr1(string billType)
        {
            decimal amt = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(SBT.F_SGSTAM0) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID  AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + billType + "))  AND F_CANCEL=@F_CANCEL", con);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                con.Open();
                // When no row matches, SUM yields DBNull, this cast throws, and the silent catch
                // leaves `amt` at 0.
                amt = (decimal)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception)
            {
                con.Close();
            }
            return amt;
        }

        /// <summary>
        /// Returns the highest bill number from F_DATE onward for the M_ID, CASH_CRDT, BIL_TAXABL
        /// and BNAME_ID fields.
        /// </summary>
        internal string getLastBillNo(string F_BILLTYPE_IN)
        {
            string result = "";
            try
            {
                // `F_BILLTYPE_IN` follows IN directly with no parentheses added, so the caller
                // must supply them, for example "('A','B')". MAX compares text, so "99" ranks
                // above "100".
                SqlCommand cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM SBT WHERE M_ID=@M_ID AND CASH_CRDT=@CASH_CRDT AND BIL_TAXABL=@BIL_TAXABL AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID AND F_BILLTYPE IN " + F_BILLTYPE_IN, con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                // An aggregate always returns one row, so "no bills" arrives as DBNull rather than
                // null. It leaves result at "".
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (string)dr;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Works like getLastBillNo, but without the CASH_CRDT and BIL_TAXABL filters. Bills of
        /// every cash/credit kind and taxable flag in the given types therefore compete for the
        /// maximum.
        /// </summary>
        internal string getLastBillNoRetail(string F_BILLTYPE_IN)
        {
            string result = "";
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM SBT WHERE M_ID=@M_ID AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID AND F_BILLTYPE IN " + F_BILLTYPE_IN, con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (string)dr;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Returns the highest bill number from F_DATE onward for the M_ID, CASH_CRDT, BIL_TAXABL
        /// and BNAME_ID fields, with no bill-type filter. Failures return "" without a message.
        /// </summary>
        internal string getBillNoForPrinterSetting()
        {
            string result = "";
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(BILL_NO) FROM SBT WHERE F_DATE>=@F_DATE AND M_ID=@M_ID AND CASH_CRDT=@CASH_CRDT AND BIL_TAXABL=@BIL_TAXABL AND BNAME_ID=@BNAME_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (string)dr;
                }
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns the latest F_DATE of the party in AMS_ID under M_ID as dd/mm/yyyy text (SQL
        /// Server style 103), or "" when the party has no bills.
        /// </summary>
        internal string getLastPartyVisit()
        {
            string result = "";
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),MAX(F_DATE),103) FROM SBT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (string)dr;
                }
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Totals BIL_TOT_AM of the uncancelled cash bills of one party on exactly the date in
        /// F_DATE. An equality test is used, so any time part stored with the date must match too.
        /// </summary>
        internal decimal totalCashSaleOnDay()
        {
            decimal result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(BIL_TOT_AM) FROM SBT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID AND F_DATE=@F_DATE AND CASH_CRDT=@CASH_CRDT AND F_CANCEL=@F_CANCEL", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                // The cash/credit value comes from the constant on clsSbtEntryMember, not from the
                // CASH_CRDT field, so this method ignores whatever CASH_CRDT holds.
                cmd.Parameters.AddWithValue("@CASH_CRDT", GstBilling.AppClass.clsSbtEntryMember.CASH_CRDT_CASH.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (decimal)dr;
                }
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Looks up a row ID by date, party, F_COMP, CASH_CRDT, M_ID and bill number. If several
        /// rows match, ExecuteScalar takes the first row the server returns.
        /// </summary>
        internal int getSbtIdByFatDetails()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SBT WHERE F_DATE=@F_DATE AND AMS_ID=@AMS_ID AND F_COMP=@F_COMP AND CASH_CRDT=@CASH_CRDT AND M_ID=@M_ID AND BILL_NO=@BILL_NO", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                con.Open();
                // When nothing matches, ExecuteScalar returns null and unboxing it throws. The
                // catch then returns 0, so 0 means either "not found" or "failed".
                result =(int) cmd.ExecuteScalar();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Same lookup as getSbtIdByFatDetails without the date test, so a bill number reused on
        /// other dates can also match.
        /// </summary>
        internal int getSbtIdByFatDetails_NoDate()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SBT WHERE AMS_ID=@AMS_ID AND F_COMP=@F_COMP AND CASH_CRDT=@CASH_CRDT AND M_ID=@M_ID AND BILL_NO=@BILL_NO", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                con.Open();
                result = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Narrower still: it drops CASH_CRDT as well, matching only on party, F_COMP, M_ID and
        /// bill number. A miss or a failure returns 0.
        /// </summary>
        internal int getSbtIdByRbt()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SBT WHERE AMS_ID=@AMS_ID AND F_COMP=@F_COMP AND M_ID=@M_ID AND BILL_NO=@BILL_NO", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                con.Open();
                result = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Matches on party, BNAME_ID, M_ID and bill number, ignoring F_COMP and CASH_CRDT. A miss
        /// or a failure returns 0.
        /// </summary>
        internal int getSbtIdByDbn()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SBT WHERE AMS_ID=@AMS_ID AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BILL_NO=@BILL_NO", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                con.Open();
                result = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns the latest F_DATE under M_ID. It returns null when there are no bills or the
        /// query fails.
        /// </summary>
        internal DateTime? getMaxBillDate()
        {
            DateTime? result = null;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_DATE) FROM SBT WHERE M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (DateTime)dr;
                }
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Finds the earliest date of an uncancelled bill with CASH_CRDT 'R' that still has a
        /// balance. A bill counts when BIL_TOT_AM minus F_PDAMT minus F_DISC is not zero; for
        /// example, 500 - 300 - 200 = 0 excludes it. Neither query filters by M_ID.
        /// </summary>
        internal DateTime? getMinBillDatePending()
        {
            DateTime? result = null;
            try
            {
                SqlCommand cmd = null;
                // A BNAME_ID of 0 selects the query without the BNAME_ID filter, so all rows are
                // searched.
                if (BNAME_ID == 0)
                {
                    cmd = new SqlCommand("SELECT MIN(SBT.F_DATE) AS F_DATE  FROM SBT WHERE (SBT.F_CANCEL='0') AND (SBT.BIL_TOT_AM- SBT.F_PDAMT- SBT.F_DISC)!=0  AND SBT.CASH_CRDT='R'", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT MIN(SBT.F_DATE) AS F_DATE  FROM SBT WHERE SBT.BNAME_ID=@BNAME_ID AND (SBT.F_CANCEL='0') AND (SBT.BIL_TOT_AM- SBT.F_PDAMT- SBT.F_DISC)!=0  AND SBT.CASH_CRDT='R'", con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (DateTime)dr;
                }
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns the age in days of the party's oldest unpaid, uncancelled bill for the CASH_CRDT
        /// field, measured against the server's clock by GETDATE. For example, open bills 10 and 45
        /// days old give 45. The balance test here subtracts only F_PDAMT, not F_DISC.
        /// </summary>
        internal int getMaxPendingDueDayOfParty()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(DATEDIFF(DAY,F_DATE,GETDATE()))  FROM SBT WHERE CASH_CRDT=@CASH_CRDT AND AMS_ID=@AMS_ID AND M_ID=@M_ID AND (F_CANCEL='0') AND (BIL_TOT_AM-F_PDAMT!=0)", con);
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (int)dr;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Returns F_PCODE2 from the party's row with the highest ID under M_ID, or 0 if the party
        /// has no rows.
        /// </summary>
        internal int getLastSalesmenIdOfParty()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) F_PCODE2 FROM SBT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID ORDER BY ID DESC", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@M_ID",M_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                // TOP(1) can return no row at all, which ExecuteScalar reports as null. A row
                // whose column is NULL comes back as DBNull instead, so both cases are checked.
                if (dr != null)
                {
                    if (dr.GetType() != typeof(System.DBNull))
                    {
                        result = (int)dr;
                    }
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Stores its result in the ID field instead of returning it: the matching row's ID, or 0
        /// when none matches. A later updateNoOfPrint or getNumberOfPrint reads that field, so this
        /// call must come first. On an exception, ID keeps its earlier value.
        /// </summary>
        internal void getSbtIdByBillNo()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SBT WHERE BILL_NO=@BILL_NO AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr != null)
                {
                    if (dr.GetType() != typeof(System.DBNull))
                    {
                        ID=(int) dr;
                    }
                    else
                    {
                        ID=0;
                    }
                }
                else
                {
                    ID = 0;
                }
            }
            catch
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same as getSbtIdByBillNo, but also requires BNAME_ID to match. It sets ID the same way.
        /// </summary>
        internal void getSbtIdByBillNo_BNAME_ID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SBT WHERE BNAME_ID=@BNAME_ID AND BILL_NO=@BILL_NO AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr != null)
                {
                    if (dr.GetType() != typeof(System.DBNull))
                    {
                        ID = (int)dr;
                    }
                    else
                    {
                        ID = 0;
                    }
                }
                else
                {
                    ID = 0;
                }
            }
            catch
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the highest F_QUOT for the M_ID, F_COMP, BIL_TAXABL and F_BILLTYPE fields.
        /// </summary>
        internal int getMaxSheetNo()
        {
            int result = 0;
            try
            {
                // Converting to INT makes the comparison numeric, so "10" beats "9". A non-numeric
                // F_QUOT in any matching row makes the server raise an error, which shows a
                // message and returns 0.
                SqlCommand cmd = new SqlCommand("SELECT MAX( CONVERT(INT,F_QUOT) ) FROM SBT WHERE M_ID=@M_ID AND F_COMP=@F_COMP AND BIL_TAXABL=@BIL_TAXABL AND F_BILLTYPE=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                if (dr != null)
                {
                    if (dr.GetType() != typeof(System.DBNull))
                    {
                        result = (int)dr;
                    }
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Reports whether any row with the same M_ID, F_COMP, BIL_TAXABL and F_BILLTYPE already
        /// uses the F_QUOT field's value. COUNT always returns one row, so any count above 0 means
        /// true.
        /// </summary>
        internal bool IsSheetNoExits()
        {
            bool result = false;
            try
            {
                // Unlike getMaxSheetNo, F_QUOT is compared as stored here rather than converted to
                // INT.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM SBT WHERE M_ID=@M_ID AND F_COMP=@F_COMP AND BIL_TAXABL=@BIL_TAXABL AND F_BILLTYPE=@F_BILLTYPE AND F_QUOT=@F_QUOT", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_QUOT", F_QUOT);
                con.Open();
                int rc=(int)cmd.ExecuteScalar();
                con.Close();
                if (rc>0)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Lists every bill carrying the F_QUOT value under the same four filters, in ascending ID
        /// order.
        /// </summary>
        internal DataTable getAllOpeingBillBySheetNo()
        {
            DataTable dt = new DataTable();
            try
            {
                // ADR joins the party's name and address with ", ". BAL is the total minus
                // F_PDAMT; for example, 1200 - 450 gives 750. F_DATE is returned as dd/mm/yyyy
                // text.
                SqlCommand cmd = new SqlCommand(
                    " SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SBT.BIL_TOT_AM, (SBT.BIL_TOT_AM-SBT.F_PDAMT) AS BAL, SBT.AMS_ID, SBT.ID FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.F_COMP=@F_COMP AND SBT.BIL_TAXABL=@BIL_TAXABL AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_QUOT=@F_QUOT ORDER BY SBT.ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_QUOT", F_QUOT);
                con.Open();
                SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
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
        /// Adds F_NOPR to the stored counter of the row whose ID equals the ID field. IsNull treats
        /// an empty counter as 0, so NULL + 1 gives 1 and 2 + 1 gives 3.
        /// </summary>
        internal int updateNoOfPrint()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SBT SET F_NOPR= IsNull(F_NOPR,0)+@F_NOPR WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_NOPR", F_NOPR);
                con.Open();
                // This is the number of rows changed: 1 normally, 0 when no row has that ID, and 0
                // when the catch runs.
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
        /// Reads F_NOPR for the row in the ID field and returns 0 when it is NULL.
        /// </summary>
        internal int getNumberOfPrint()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT F_NOPR FROM SBT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                Object dr = cmd.ExecuteScalar();
                con.Close();
                // When no row has that ID, `dr` is null and GetType throws. The silent catch then
                // returns 0, the same as an unset counter.
                if (dr.GetType() != typeof(System.DBNull))
                {
                    result = (int)dr;
                }
            }
            catch 
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Counts every row of the party in AMS_ID across all M_ID values. COUNT(BILL_NO) skips
        /// rows whose BILL_NO is NULL.
        /// </summary>
        internal int getBillCountOfParty()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(BILL_NO) FROM SBT WHERE AMS_ID=@AMS_ID", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                result = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception)
            {
                con.Close();
            }
            return result;
        }
    }
}
