/*
 * Computes single decimal totals for a GST register report, one SUM query per method, over the SBT
 * table (clsInputRegisterOutwardSupplies) or the PIT table (clsInputRegisterInwardSupplies). Every
 * query filters on the same date range and BNAME_ID from clsInputRegisterStaticMember and on
 * clsStaticMember.M_ID, so those static values must be set before any method is called. Each class
 * instance holds one connection that every method opens, reads the single aggregate row from, and
 * closes again, so calls on one instance must run one after another. A failing query shows the
 * exception in a message box and returns 0, the same value returned when no rows match.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using GstBilling.AppClass;

namespace GstBilling.GstReports
{
    /// <summary>
    /// Outward totals from SBT. The methods come in pairs: the IGST bill types go with the
    /// F_IGSTAM/F_IGST columns, and the LOCAL bill types go with the F_TCSG/F_CGST columns. Within
    /// each pair, the Reg variants filter on BIL_TAXABL_TAX_INV and the Consumer variants filter on
    /// BIL_TAXABL_SALE_INV. getExemptedSale spans all eight bill types and ignores BIL_TAXABL.
    /// </summary>
    class clsInputRegisterOutwardSupplies
    {
        /// <summary>
        /// Created with the instance and shared by every method below. Each method expects it
        /// closed on entry and leaves it closed on exit. If Open is called while it is already
        /// open, SqlConnection throws, and that method's catch then reports the error and returns
        /// 0.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = DbClass.clsConMgr.GetConnecion();

        /// <summary>
        /// Returns the sum over all matching rows of the four per-rate F_IGSTAM columns. For
        /// example, row A with 100, 0, 200, 0 and row B with 50, 0, 0, 0 give 300 + 50 = 350.
        /// </summary>
        internal decimal getTaxValIgstReg()
        {
            decimal retVal = 0;
            try
            {
                // The constants are written into the SQL text as quoted literals, giving an IN
                // list of the form 'a','b','c','d'. The comparison is therefore by string value.
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "'";


                // BETWEEN includes both STDT and ENDDT. The four columns are added per row before
                // SUM runs. A row with NULL in any of them yields NULL for that row, and SUM skips
                // it entirely.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // The BIL_TAXABL value is sent as a string via ToString. This is the only thing
                // that separates this method from getTaxValIgstConsumer.
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_TAX_INV.ToString());
                // Rows whose F_CANCEL is true are left out of the total.
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // An aggregate with no GROUP BY always returns exactly one row, even when nothing
                // matches. So Read succeeds here, and "no matching rows" arrives as a DBNull value
                // instead.
                dr.Read();
                if (dr.HasRows)
                {
                    // A NULL sum (no matching rows) becomes 0. The cast needs the provider to
                    // return the column as decimal; any other numeric type throws
                    // InvalidCastException and ends in the catch below.
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                // Closing here leaves the shared connection in the closed state that the next
                // method's Open needs.
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing in the catch lets the next call open the connection again. retVal keeps
                // what it held when the exception hit, which is 0 for any failure up to and
                // including the read, so callers cannot tell a failed query from an empty period.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Same filters as getTaxValIgstReg, including BIL_TAXABL_TAX_INV, but sums the per-rate
        /// F_IGST columns instead of F_IGSTAM.
        /// </summary>
        internal decimal getIgstReg()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "'";


                // As with the other sums, a row with NULL in any one of the four rate columns adds
                // nothing to the total.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_TAX_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }


        /// <summary>
        /// Same date, BNAME_ID, M_ID, F_CANCEL and BIL_TAXABL_TAX_INV filters as the IGST Reg pair,
        /// but restricted to the four LOCAL bill types. Sums the per-rate F_TCSG columns.
        /// </summary>
        internal decimal getTaxValLocalReg()
        {
            decimal retVal = 0;
            try
            {
                // Uses the LOCAL counterparts of the four IGST bill types, so the IGST and LOCAL
                // methods count disjoint sets of rows, provided the constants differ.
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_TAX_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Sums the per-rate F_CGST columns over the same rows that getTaxValLocalReg counts. For
        /// example, two rows with CGST 5% of 10 and 18% of 27 give 37.
        /// </summary>
        internal decimal getCgstReg()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_TAX_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }


        /// <summary>
        /// The query is identical to getTaxValIgstReg except that BIL_TAXABL must equal
        /// BIL_TAXABL_SALE_INV. Together the two methods split the IGST rows by that column, and
        /// rows with any other BIL_TAXABL value appear in neither.
        /// </summary>
        internal decimal getTaxValIgstConsumer()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // This parameter value is the only difference from the Reg variant of the same
                // query.
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Consumer counterpart of getIgstReg: it sums the F_IGST columns for rows with
        /// BIL_TAXABL_SALE_INV.
        /// </summary>
        internal decimal getIgstConsumer()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // Each Consumer method uses BIL_TAXABL_SALE_INV here, where its Reg twin uses
                // BIL_TAXABL_TAX_INV.
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }


        /// <summary>
        /// Consumer counterpart of getTaxValLocalReg: it sums the F_TCSG columns over LOCAL bill
        /// types with BIL_TAXABL_SALE_INV.
        /// </summary>
        internal decimal getTaxValLocalConsumer()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Consumer counterpart of getCgstReg: it sums the F_CGST columns over LOCAL bill types
        /// with BIL_TAXABL_SALE_INV.
        /// </summary>
        internal decimal getCgstConsumer()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Sums the single column F_SGSTAM0 over every IGST and LOCAL bill type. Because there is
        /// no BIL_TAXABL condition, rows counted by both the Reg and Consumer methods are included
        /// together. For example, a TAX_INV row with 40 and a SALE_INV row with 60 give 100.
        /// </summary>
        internal decimal getExemptedSale()
        {
            decimal retVal = 0;
            try
            {
                // All eight bill-type constants, both IGST and LOCAL, go into one IN list.
                string strBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_IGST + "','" + clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL + "'";

                // There is no BIL_TAXABL filter here, so the BIL_TAXABL parameter is not added
                // below. F_CANCEL still excludes rows flagged true.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_SGSTAM0) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }
    }

    /// <summary>
    /// Inward totals from PIT, keyed on F_RECDT instead of F_DATE. All five methods use the same
    /// three bill types. IGST and LOCAL rows are told apart by the F_EXUP column, not by bill type,
    /// and no cancel flag is checked.
    /// </summary>
    class clsInputRegisterInwardSupplies
    {
        /// <summary>
        /// A separate connection from the outward class, with the same open-then-close discipline
        /// inside each method.
        /// </summary>
        System.Data.SqlClient.SqlConnection con = DbClass.clsConMgr.GetConnecion();

        /// <summary>
        /// Sums the four per-rate F_IGSTAM columns over PIT rows whose F_EXUP equals F_EXUP_IGST.
        /// </summary>
        internal decimal getTaxValIgst()
        {
            decimal retVal = 0;
            try
            {
                // The space before the second comma lies outside the quotes, so the IN list has
                // the same three values as in the other methods.
                string strBillType = "'" + clsPitEntryMember.F_BILLTYPE_NORMAL + "','" + clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "' ,'" + clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE + "'";


                // The date range is applied to F_RECDT, inclusive at both ends, and a row with
                // NULL in any of the four columns adds nothing.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // F_EXUP_IGST is compared as a string. This filter is what separates these rows
                // from the ones counted by getTaxValLocal and getCgst.
                cmd.Parameters.AddWithValue("@F_EXUP", clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Same filters as getTaxValIgst, but sums the per-rate F_IGST columns.
        /// </summary>
        internal decimal getIgst()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsPitEntryMember.F_BILLTYPE_NORMAL + "','" + clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "','" + clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Sums the per-rate F_TCSG columns for PIT rows with F_EXUP equal to F_EXUP_LOCAL.
        /// </summary>
        internal decimal getTaxValLocal()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsPitEntryMember.F_BILLTYPE_NORMAL + "','" + clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "','" + clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // F_EXUP_LOCAL selects the LOCAL rows, the counterpart of the F_EXUP_IGST filter
                // used in the first two methods.
                cmd.Parameters.AddWithValue("@F_EXUP", clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Sums the per-rate F_CGST columns over the same rows that getTaxValLocal counts.
        /// </summary>
        internal decimal getCgst()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsPitEntryMember.F_BILLTYPE_NORMAL + "','" + clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "','" + clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE + "'";


                SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Sums F_TGST0 over the three bill types with no F_EXUP condition, so IGST and LOCAL rows
        /// are counted together. For example, an IGST row with 70 and a LOCAL row with 30 give 100.
        /// </summary>
        internal decimal getExemptedPurchase()
        {
            decimal retVal = 0;
            try
            {
                string strBillType = "'" + clsPitEntryMember.F_BILLTYPE_NORMAL + "','" + clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "','" + clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE + "'";


                // Only four parameters are bound here, since the query has no F_EXUP placeholder.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TGST0) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND (F_BILLTYPE IN (" + strBillType + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // As in every method, a DBNull sum means nothing matched and is returned as 0.
                    retVal = (dr[0] == System.DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }
    }
}
