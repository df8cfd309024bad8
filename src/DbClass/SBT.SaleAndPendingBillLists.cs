/*
 * Reads and updates rows of the SBT table through ADO.NET, mostly returning DataTables for grids
 * and lookups. Each method reads its filter values from instance fields such as M_ID, AMS_ID,
 * BNAME_ID, CASH_CRDT, F_BILLTYPE and F_DATE, so the caller must set those fields on the object
 * before calling. All methods share the single connection con: they open it, run one command, load
 * the reader into a DataTable, and close it again. The connection must therefore be closed when a
 * method starts, or Open throws. Errors are caught and shown in a MessageBox, and the table is
 * returned anyway, so a failed query looks like an empty result to the caller.
 */
using System;

using System.Data;

using System.Data.SqlClient;

using System.Windows.Forms;

namespace GstBilling.DbClass

{

    public partial class SBT

    {

        /// <summary>
        /// Returns at most five bills for the current M_ID and AMS_ID, newest ID first, with the
        /// bill date formatted dd/mm/yyyy by CONVERT style 103. The time is style 100 text cut to
        /// its last seven characters, for example "10:05PM" or " 9:05PM".
        /// </summary>
        internal DataTable getPartyBill()

        {

            DataTable dt = new DataTable();

            try

            {

                // The party text is built with +, so if A_NAME, A_ADR or A_CITY is NULL the whole
                // column is NULL under SQL Server's default null concatenation.
                SqlCommand cmd = new SqlCommand("SELECT TOP(5) SBT.AMS_ID,SBT.BILL_NO AS [Bill No.], AMS.A_NAME +', '+ AMS.A_ADR+', '+AMS.A_CITY AS [Party Name/Address],CONVERT(VARCHAR(10),SBT.F_DATE,103)  AS [Date], SBT.BIL_TOT_AM AS [Bill Amount], SBT.ID,RIGHT(CONVERT(VARCHAR, SBT.F_TIME,100),7) AS [Time], SBT.F_CANCEL AS [Cancel] FROM  SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.AMS_ID=@AMS_ID ORDER BY ID DESC", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);

                // Open is called on the shared connection, so an exception here leaves the table
                // empty and goes to the catch block.
                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

                con.Close();

            }

            catch (Exception e)

            {

                // Closing here as well as in the try block means the shared connection is never
                // left open for the next method after a failure.
                con.Close();

                MessageBox.Show(e.ToString());

            }

            // The table is returned even after an error, so callers cannot tell a failed query
            // from a period with no bills.
            return dt;

        }

        /// <summary>
        /// Lists bills of one type, payment mode and firm, dated on or after F_DATE. Despite the
        /// flag's name, IsDateOrder true sorts by ID descending, and false groups rows by AMS_ID
        /// with the newest date first inside each party.
        /// </summary>
        internal DataTable getAllInvoiceCashOrCredit_PlainSale(bool IsDateOrder)

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd;

                if (IsDateOrder)

                {

                    // The CASE maps BIL_TAXABL = 0 to 'T' and any other value to 'S', matching the
                    // column heading.
                    cmd = new SqlCommand("SELECT SBT.ID, SBT.BILL_NO AS [Bill No.], AMS.A_NAME + ', ' + AMS.A_ADR AS [Party Name/Address], CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS Date, SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL = 0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S], SBT.F_CANCEL AS Cancel FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.BNAME_ID=@BNAME_ID AND SBT.CASH_CRDT=@CASH_CRDT AND F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY ID DESC", con);

                }

                else

                {

                    // Only the ORDER BY differs from the other branch, so the parameters below
                    // serve both queries.
                    cmd = new SqlCommand("SELECT SBT.ID, SBT.BILL_NO AS [Bill No.], AMS.A_NAME + ', ' + AMS.A_ADR AS [Party Name/Address], CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS Date, SBT.BIL_TOT_AM AS [Bill Amount], (CASE WHEN SBT.BIL_TAXABL = 0 THEN 'T' ELSE 'S' END) AS [Tax Inv.=T/Sale Inv.=S], SBT.F_CANCEL AS Cancel FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID=@M_ID AND SBT.BNAME_ID=@BNAME_ID AND SBT.CASH_CRDT=@CASH_CRDT AND F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                }

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());

                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());

                // F_DATE acts as a lower bound here (>=), not as an exact day.
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Lists retail bills from F_DATE onward, choosing one of six queries from the sort flag
        /// and billFormat. BILL_FORMAT_BILL_ONLY excludes the firm returned by getFirmIdOfEstimate,
        /// BILL_FORMAT_CHALLAN_ONLY keeps only that firm, and any other value applies no firm
        /// filter.
        /// </summary>
        internal DataTable getAllInvoiceCashOrCreditRetail(bool IsDateOrder, int billFormat)

        {

            DataTable dt = new DataTable();

            try

            {

                // Every branch below assigns cmd, so it is never null when the shared parameters
                // are added.
                SqlCommand cmd=null;

                if (IsDateOrder)

                {

                    if(billFormat== GstBilling.EntryStaticMember.clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)

                    {

                        // The "Party Name/Address" column holds AMS_ID as text, not a name,
                        // because this query has no join to AMS.
                        cmd = new SqlCommand("SELECT BILL_NO AS [Bill No.], CONVERT(VARCHAR(10), AMS_ID) AS [Party Name/Address], F_NAME1, PETNT_NAME, CONVERT(VARCHAR(10), F_DATE, 103) AS Date, RIGHT(CONVERT(VARCHAR, F_TIME, 100), 7)  AS Time, F_CANCEL AS Cancel, BIL_TOT_AM AS [Bill Amount], CASE WHEN SBT.BIL_TAXABL = 0 THEN 'Tax Inv.' ELSE 'Sale Inv.' END AS [Inv. Type], ID FROM SBT WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY ID DESC", con);

                        // @BNAME_ID is added only in the branches whose SQL uses it; the catch-all
                        // branches have no firm condition.
                        cmd.Parameters.AddWithValue("@BNAME_ID",AppClass.clsStaticMember.getFirmIdOfEstimate());

                    }

                    else if (billFormat == GstBilling.EntryStaticMember.clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)

                    {

                        // In this query PETNT_NAME comes before F_NAME1, unlike in the BILL_ONLY
                        // query, so code that reads these columns by position sees a different
                        // order.
                        cmd = new SqlCommand("SELECT BILL_NO AS [Bill No.], CONVERT(VARCHAR(10), AMS_ID) AS [Party Name/Address], PETNT_NAME, F_NAME1, CONVERT(VARCHAR(10), F_DATE, 103) AS Date, RIGHT(CONVERT(VARCHAR, F_TIME, 100), 7)  AS Time, F_CANCEL AS Cancel, BIL_TOT_AM AS [Bill Amount], CASE WHEN SBT.BIL_TAXABL = 0 THEN 'Tax Inv.' ELSE 'Sale Inv.' END AS [Inv. Type], ID FROM SBT  WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY ID DESC", con);

                        cmd.Parameters.AddWithValue("@BNAME_ID", AppClass.clsStaticMember.getFirmIdOfEstimate());

                    }

                    else

                    {

                        // Used for any billFormat other than the two named constants, and returns
                        // bills of every firm.
                        cmd = new SqlCommand("SELECT BILL_NO AS [Bill No.], CONVERT(VARCHAR(10), AMS_ID) AS [Party Name/Address], PETNT_NAME, F_NAME1, CONVERT(VARCHAR(10), F_DATE, 103) AS Date, RIGHT(CONVERT(VARCHAR, F_TIME, 100), 7)  AS Time, F_CANCEL AS Cancel, BIL_TOT_AM AS [Bill Amount], CASE WHEN SBT.BIL_TAXABL = 0 THEN 'Tax Inv.' ELSE 'Sale Inv.' END AS [Inv. Type], ID FROM SBT  WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY ID DESC", con);

                    }

                }

                else

                {

                    if (billFormat == GstBilling.EntryStaticMember.clsSaleStaticMember.BILL_FORMAT_BILL_ONLY)

                    {

                        // Same filters as the date-ordered BILL_ONLY query, but rows are grouped
                        // by AMS_ID and the newest date comes first in each group.
                        cmd = new SqlCommand("SELECT BILL_NO AS [Bill No.], CONVERT(VARCHAR(10), AMS_ID) AS [Party Name/Address], F_NAME1, PETNT_NAME, CONVERT(VARCHAR(10), F_DATE, 103) AS Date, RIGHT(CONVERT(VARCHAR, F_TIME, 100), 7)  AS Time, F_CANCEL AS Cancel, BIL_TOT_AM AS [Bill Amount], CASE WHEN SBT.BIL_TAXABL = 0 THEN 'Tax Inv.' ELSE 'Sale Inv.' END AS [Inv. Type], ID FROM SBT  WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID!=@BNAME_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                        cmd.Parameters.AddWithValue("@BNAME_ID", AppClass.clsStaticMember.getFirmIdOfEstimate());

                    }

                    else if (billFormat == GstBilling.EntryStaticMember.clsSaleStaticMember.BILL_FORMAT_CHALLAN_ONLY)

                    {

                        // Keeps only the estimate firm, like its date-ordered counterpart, with
                        // F_NAME1 before PETNT_NAME here.
                        cmd = new SqlCommand("SELECT BILL_NO AS [Bill No.], CONVERT(VARCHAR(10), AMS_ID) AS [Party Name/Address], F_NAME1, PETNT_NAME, CONVERT(VARCHAR(10), F_DATE, 103) AS Date, RIGHT(CONVERT(VARCHAR, F_TIME, 100), 7)  AS Time, F_CANCEL AS Cancel, BIL_TOT_AM AS [Bill Amount], CASE WHEN SBT.BIL_TAXABL = 0 THEN 'Tax Inv.' ELSE 'Sale Inv.' END AS [Inv. Type], ID FROM SBT  WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE AND SBT.BNAME_ID=@BNAME_ID ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                        cmd.Parameters.AddWithValue("@BNAME_ID", AppClass.clsStaticMember.getFirmIdOfEstimate());

                    }

                    else

                    {

                        // No firm filter, grouped by party.
                        cmd = new SqlCommand("SELECT BILL_NO AS [Bill No.], CONVERT(VARCHAR(10), AMS_ID) AS [Party Name/Address], F_NAME1, PETNT_NAME, CONVERT(VARCHAR(10), F_DATE, 103) AS Date, RIGHT(CONVERT(VARCHAR, F_TIME, 100), 7)  AS Time, F_CANCEL AS Cancel, BIL_TOT_AM AS [Bill Amount], CASE WHEN SBT.BIL_TAXABL = 0 THEN 'Tax Inv.' ELSE 'Sale Inv.' END AS [Inv. Type], ID FROM SBT  WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND SBT.F_DATE>=@F_DATE ORDER BY SBT.AMS_ID,CONVERT(DATETIME,SBT.F_DATE) DESC", con);

                    }

                }

                // These four parameters are named in every one of the six queries, so they are
                // added once after the branch.
                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());

                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());

                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Lists bills of the current firm whose F_DATE lies between F_DATE and ENDDT, both ends
        /// included by BETWEEN, in ascending date order and then by bill number. Each row carries
        /// the party's name, A_OTHRID and the bill's F_DIAGNOSIS for reporting.
        /// </summary>
        internal DataTable getAllInvoiceCreditRetail_Contiengent()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT SBT.BILL_NO,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, AMS.A_NAME, AMS.A_OTHRID, SBT.F_DIAGNOSIS, SBT.BIL_TOT_AM, SBT.ID FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND SBT.F_BILLTYPE=@F_BILLTYPE AND (SBT.F_DATE BETWEEN @F_DATE AND @ENDDT) AND SBT.BNAME_ID=@BNAME_ID ORDER BY CONVERT(DATETIME,SBT.F_DATE),BILL_NO", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());

                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());

                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Lists bills of one party whose CASH_CRDT is 'R', which are not cancelled and still have
        /// a nonzero balance. The balance also subtracts F_DISC, unlike the other pending-bill
        /// queries: total 1000, paid 300, earlier paid 200 and discount 100 give BAL 400.
        /// </summary>
        internal DataTable getPendingBillList()

        {

            DataTable dt = new DataTable();

            try

            {

                string query = "SELECT BILL_NO,CONVERT (VARCHAR(10),F_DATE,103)AS F_DATE,BIL_TOT_AM,(BIL_TOT_AM-(F_PDAMT+F_LASPDAMT+F_DISC))AS BAL,SBT.ID,F_PDAMT FROM SBT WHERE CASH_CRDT='R' AND (BIL_TOT_AM-(F_PDAMT+F_LASPDAMT+F_DISC)!=0) AND M_ID=@M_ID AND AMS_ID=@AMS_ID AND SBT.F_CANCEL=@F_CANCEL";

                // BNAME_ID 0 means no firm filter. The condition is appended only when a firm is
                // set, and the matching parameter is added under the same test below.
                if (BNAME_ID!=0)

                {

                    query += " AND BNAME_ID=@BNAME_ID";

                }

                SqlCommand cmd = new SqlCommand(query, con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);

                if (BNAME_ID != 0)

                {

                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                }

                // false is sent as the F_CANCEL value, so only bills not marked cancelled are
                // returned.
                cmd.Parameters.AddWithValue("@F_CANCEL", false);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Same pending test as getPendingBillList, but across all parties, and the balance leaves
        /// out F_DISC. Total 1000, paid 300 and earlier paid 200 give BAL 500 even if a discount
        /// was recorded. AMS_ID and BNAME_ID are returned so the caller can tell the rows apart by
        /// party and firm.
        /// </summary>
        internal DataTable getPendingBillListAllParty()

        {

            DataTable dt = new DataTable();

            try

            {

                string query="SELECT BILL_NO,CONVERT (VARCHAR(10),F_DATE,103)AS F_DATE,BIL_TOT_AM,(BIL_TOT_AM-(F_PDAMT+F_LASPDAMT))AS BAL,SBT.ID,F_PDAMT,SBT.AMS_ID,SBT.BNAME_ID FROM SBT WHERE CASH_CRDT='R' AND (BIL_TOT_AM-(F_PDAMT+F_LASPDAMT)!=0) AND M_ID=@M_ID AND SBT.F_CANCEL=@F_CANCEL";

                if (BNAME_ID != 0)

                {

                    query += " AND BNAME_ID=@BNAME_ID";

                }

                SqlCommand cmd = new SqlCommand(query, con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                if (BNAME_ID != 0)

                {

                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                }

                cmd.Parameters.AddWithValue("@F_CANCEL", false);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Sums the open balance of non-cancelled bills whose CASH_CRDT is 'R' and whose F_COMP
        /// equals the instance value, giving one row per AMS_ID. Two bills with balances 400 and
        /// 250 for the same party give a single BAL of 650. No firm filter is applied.
        /// </summary>
        internal DataTable getPendingBillListAllPartyGroupBy()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT SUM((BIL_TOT_AM-(F_PDAMT+F_LASPDAMT)))AS BAL,SBT.AMS_ID,SBT.F_COMP FROM SBT  WHERE CASH_CRDT='R' AND (BIL_TOT_AM-(F_PDAMT+F_LASPDAMT)!=0) AND M_ID=@M_ID AND SBT.F_CANCEL=@F_CANCEL AND SBT.F_COMP=@F_COMP GROUP BY SBT.AMS_ID,SBT.F_COMP", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@F_CANCEL", false);

                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Lists bills with a nonzero balance whose CASH_CRDT is 'R' for the F_PCODE2 value,
        /// optionally limited to one firm. Unlike the other pending lists, no F_CANCEL condition is
        /// applied here.
        /// </summary>
        internal DataTable getOutstandingListSalemen()

        {

            DataTable dt = new DataTable();

            try

            {

                string query= "SELECT BILL_NO,CONVERT (VARCHAR(10),F_DATE,103)AS F_DATE,BIL_TOT_AM,(BIL_TOT_AM-(F_PDAMT+F_LASPDAMT))AS BAL,SBT.ID,F_PDAMT FROM SBT WHERE CASH_CRDT='R' AND (BIL_TOT_AM-(F_PDAMT+F_LASPDAMT)!=0) AND M_ID=@M_ID AND F_PCODE2=@F_PCODE2";

                if (BNAME_ID != 0)

                {

                    query += " AND BNAME_ID=@BNAME_ID";

                }

                SqlCommand cmd = new SqlCommand(query, con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@F_PCODE2", F_PCODE2);

                if (BNAME_ID != 0)

                {

                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                }

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Pending bills of one party joined to AMS for a name-and-address column, with PDAMT as
        /// F_PDAMT plus F_LASPDAMT. Rows are ordered by date and then bill number. The ORDER BY is
        /// appended after the optional firm filter, because SQL requires it after every WHERE
        /// condition.
        /// </summary>
        internal DataTable getPendingBillList_WithPartyName()

        {

            DataTable dt = new DataTable();

            try

            {

                string query = "SELECT SBT.BILL_NO, CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS F_DATE, SBT.BIL_TOT_AM, (SBT.BIL_TOT_AM - (SBT.F_PDAMT+SBT.F_LASPDAMT)) AS BAL, SBT.ID, (AMS.A_NAME+', '+AMS.A_ADR) AS PNAME,(SBT.F_PDAMT+SBT.F_LASPDAMT) AS PDAMT,SBT.AMS_ID,SBT.F_COMP FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.CASH_CRDT='R' AND (SBT.BIL_TOT_AM-(SBT.F_PDAMT+SBT.F_LASPDAMT)!=0) AND SBT.M_ID=@M_ID AND SBT.AMS_ID=@AMS_ID AND SBT.F_CANCEL=@F_CANCEL";

                if (BNAME_ID != 0)

                {

                    // BNAME_ID is not prefixed with SBT here. Only SBT has this column among the
                    // two joined tables shown, so it resolves to SBT.
                    query += " AND BNAME_ID=@BNAME_ID";

                }

                query += " ORDER BY SBT.F_DATE,SBT.BILL_NO";

                SqlCommand cmd = new SqlCommand(query, con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);

                if (BNAME_ID != 0)

                {

                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                }

                cmd.Parameters.AddWithValue("@F_CANCEL", false);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Adds F_PDAMT to the stored paid amount of the bill with the given ID, so a stored 300
        /// and a payment of 200 become 500. Calling it twice adds the amount twice. It returns the
        /// affected row count: 1 when the ID exists, 0 when it does not or when the update fails.
        /// </summary>
        internal int ModifySbtPaidAmt()

        {

            int ret = 0;

            try

            {

                SqlCommand cmd = new SqlCommand("UPDATE SBT SET F_PDAMT=F_PDAMT+@F_PDAMT WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", ID);

                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);

                con.Open();

                ret = cmd.ExecuteNonQuery();

                con.Close();

            }

            catch (Exception e)

            {

                // Unlike the read methods, a failure here shows no message; the caller learns of
                // it only from the zero return value.
                con.Close();

            }

            return ret;

        }

        /// <summary>
        /// Overwrites F_PDAMT with the instance value instead of adding to it, so a stored 300 and
        /// a value of 200 leave 200. It returns the affected row count, or 0 on failure, with no
        /// message.
        /// </summary>
        internal int updateSbtPaidAmtOpeingBill()

        {

            int ret = 0;

            try

            {

                SqlCommand cmd = new SqlCommand("UPDATE SBT SET F_PDAMT=@F_PDAMT WHERE ID=@ID", con);

                cmd.Parameters.AddWithValue("@ID", ID);

                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);

                con.Open();

                ret = cmd.ExecuteNonQuery();

                con.Close();

            }

            catch (Exception e)

            {

                con.Close();

            }

            return ret;

        }

        /// <summary>
        /// Returns the bills of one type, firm and taxable flag dated exactly F_DATE. AMS is joined
        /// twice: once for the billed party through AMS_ID, and once as AMS_1 through F_ACD for a
        /// second name. Because both are inner joins, a bill whose F_ACD matches no AMS row is left
        /// out.
        /// </summary>
        internal DataTable getAllOutwardCurrentDate()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT SBT.BILL_NO, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SBT.AMS_ID, SBT.F_ACD, (AMS_1.A_NAME+', '+AMS_1.A_ADR) AS ADR2, SBT.ID,SBT.BIL_TOT_AM FROM  AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN AMS AS AMS_1 ON SBT.F_ACD = AMS_1.ID WHERE SBT.M_ID=@M_ID AND CASH_CRDT=@CASH_CRDT AND F_BILLTYPE=@F_BILLTYPE AND BNAME_ID=@BNAME_ID AND F_DATE=@F_DATE AND BIL_TAXABL=@BIL_TAXABL", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());

                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Lists outward-service bills of the current firm, newest date first, with a Type column
        /// built from two bill-type constants. Bill types other than those two get NULL in Type.
        /// billTypeIn is inserted as text into the IN list, so it must already be a comma-separated
        /// list of quoted SQL literals; an empty string makes the statement invalid and results in
        /// an empty table plus an error message.
        /// </summary>
        internal DataTable getOutwardServiceList(string billTypeIn)

        {

            DataTable dt = new DataTable();

            try

            {

                // F_BILLTYPE gets no parameter here, since this query filters by the inserted IN
                // list instead.
                SqlCommand cmd = new SqlCommand("SELECT (SBT.BILL_NO) AS [Bill No.],CONVERT(VARCHAR(10),SBT.F_DATE,103) AS [Date], (AMS.A_NAME+', '+AMS.A_ADR) AS [Party Name/Address], (AMS_1.A_NAME) AS [Account Of],(SBT.BIL_TOT_AM) AS [Amount],(CASE WHEN F_BILLTYPE='"+ GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST+ "' THEN 'EX-STATE' WHEN F_BILLTYPE='" + GstBilling.AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "' THEN 'LOCAL' END ) AS [Type]  FROM   AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN AMS AS AMS_1 ON SBT.F_ACD = AMS_1.ID WHERE SBT.M_ID=@M_ID AND SBT.CASH_CRDT=@CASH_CRDT AND (SBT.F_BILLTYPE IN (" + billTypeIn + "))  AND SBT.BNAME_ID=@BNAME_ID AND SBT.BIL_TAXABL=@BIL_TAXABL ORDER BY SBT.F_DATE DESC ", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Returns the bills dated exactly F_DATE that match the type, firm and taxable flag, with
        /// party name and address, AMS_ID and the bill total. A bill whose party has no AMS row is
        /// dropped by the inner join.
        /// </summary>
        internal DataTable getAllPlainSaleCurrentDate()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT SBT.BILL_NO, AMS.A_NAME + ', ' + AMS.A_ADR AS ADR, SBT.AMS_ID, SBT.ID, SBT.BIL_TOT_AM FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE (SBT.M_ID = @M_ID) AND (SBT.CASH_CRDT = @CASH_CRDT) AND (SBT.F_BILLTYPE = @F_BILLTYPE) AND (SBT.BNAME_ID = @BNAME_ID) AND (SBT.F_DATE = @F_DATE) AND (SBT.BIL_TAXABL = @BIL_TAXABL)", con);



                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());

                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);

                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Lists every bill of one party whose CASH_CRDT is 'R', in ascending date order, with no
        /// balance or cancel filter. This makes it a full credit history rather than a pending
        /// list.
        /// </summary>
        internal DataTable getCreditBillOfParty()

        {

            DataTable dt = new DataTable();

            try

            {

                string query = "SELECT BILL_NO,CONVERT (VARCHAR(10),F_DATE,103)AS F_DATE,BIL_TOT_AM,SBT.ID,SBT.F_COMP FROM SBT WHERE CASH_CRDT='R' AND M_ID=@M_ID AND AMS_ID=@AMS_ID";

                if (BNAME_ID != 0)

                {

                    query += " AND BNAME_ID=@BNAME_ID";

                }

                SqlCommand cmd = new SqlCommand(query, con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);

                if (BNAME_ID != 0)

                {

                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                }

                // The ORDER BY is added to CommandText after the optional firm clause, so the sort
                // stays at the end of the statement whether or not the filter was appended.
                cmd.CommandText += " ORDER BY CONVERT(DATETIME,SBT.F_DATE)";

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Returns each non-null F_COMPANY value once, taken from every SBT row regardless of M_ID.
        /// </summary>
        internal DataTable getAllDistinctCompany()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_COMPANY FROM SBT WHERE F_COMPANY IS NOT NULL ", con);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Returns each bill number used under the current M_ID once, sorted by BILL_NO using that
        /// column's own type.
        /// </summary>
        internal DataTable getAllDistinctBillNo()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT DISTINCT BILL_NO FROM SBT WHERE M_ID=@M_ID ORDER BY BILL_NO", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
        /// Returns each non-null F_DIAGNOSIS recorded under the current M_ID once, in alphabetical
        /// order, for use as a pick list.
        /// </summary>
        internal DataTable getAllDiagnosis()

        {

            DataTable dt = new DataTable();

            try

            {

                SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_DIAGNOSIS FROM SBT WHERE (M_ID=@M_ID) AND (F_DIAGNOSIS IS NOT NULL) ORDER BY F_DIAGNOSIS", con);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                con.Open();

                SqlDataReader sdr = cmd.ExecuteReader();

                dt.Load(sdr);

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
