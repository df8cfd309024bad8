/*
 * Totals tax values and tax amounts from the SBT bill table for one party (BNAME_ID) over a date
 * range, for the outward services part of the input register. All eight methods share one query
 * shape: a SUM of four rate columns (5, 12, 18, 28) filtered by date, BNAME_ID, M_ID, a BIL_TAXABL
 * invoice kind and a single F_BILLTYPE. They differ in the column group summed, in the invoice
 * kind (tax invoice for the Reg methods, sale invoice for the Consumer methods) and in the bill
 * type (IGST or local). STDT, ENDDT and BNAME_ID come from clsInputRegisterStaticMember and must
 * be set before calling, and every method opens and closes the shared connection itself.
 */
using System.Data.SqlClient;

namespace GstBilling.GstReports
{
    class clsInputRegisterOutwardServices
    {
        /// <summary>
        /// Connection shared by every method of the instance. It is opened at the start of each
        /// call and closed before the call returns, including after an exception.
        /// </summary>
        SqlConnection con = DbClass.clsConMgr.GetConnecion();
        /// <summary>
        /// Sums the four F_IGSTAM rate columns for tax invoice bills of the IGST outward services
        /// type, for the chosen party and date range.
        /// </summary>
        internal decimal getTaxValIgstReg()
        {
            decimal ret=0;
            try
            {
        // The four columns are added per row before SUM, and in SQL a NULL in any of them makes
        // that row's total NULL, so the row is skipped. For example, 100, NULL, 0 and 0 add
        // nothing. Dates are inclusive at both ends.
        SqlCommand cmd = new SqlCommand ("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
            cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
            cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
            cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
            cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV);
            // With only one placeholder, the IN list matches exactly this bill type. Covering more
            // types would need more placeholders and parameters.
            cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // SUM over no matching bills gives NULL, which becomes 0. Otherwise, bills with
                // totals of 300 and 200 give 500.
                ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
            }
            con.Close();
            }
            catch (System.Exception ex)
            {
                // On failure, closes the connection so the next method can open it, shows the
                // exception, and returns 0.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Same filters as getTaxValIgstReg but sums the F_IGST rate columns instead of F_IGSTAM.
        /// </summary>
        internal decimal getIgstReg()
        {
            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV);
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // A NULL sum, meaning no matching IGST tax invoices, is returned as 0.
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
        /// Sums the four F_TCSG rate columns over tax invoice bills of the local outward services
        /// type.
        /// </summary>
        internal decimal getTaxValLocalReg()
        {

            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV);
        // Bill type LOCAL rather than IGST is what separates this method and getCgstReg from the
        // two IGST Reg methods.
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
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
        /// Sums the four F_CGST rate columns over local outward services tax invoices, using the
        /// same filters as getTaxValLocalReg.
        /// </summary>
        internal decimal getCgstReg()
        {
            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_TAX_INV);
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // A NULL sum becomes 0, so a party with no local tax invoices in the range yields
                // 0.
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
        /// Same query as getTaxValIgstReg but with BIL_TAXABL set to the sale invoice value, so it
        /// totals F_IGSTAM over sale invoices instead of tax invoices.
        /// </summary>
        internal decimal getTaxValIgstConsumer()
        {
            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        // The invoice kind is the only difference from the Reg version. The bill type stays IGST
        // outward services.
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV);
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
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
        /// Sums the F_IGST rate columns over IGST outward services sale invoices. It is the sale
        /// invoice counterpart of getIgstReg.
        /// </summary>
        internal decimal getIgstConsumer()
        {
            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV);
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // A NULL sum from no matching sale invoices is turned into 0.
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
        /// Sums the F_TCSG rate columns over local outward services sale invoices. It is the sale
        /// invoice counterpart of getTaxValLocalReg.
        /// </summary>
        internal decimal getTaxValLocalConsumer()
        {
            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV);
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // A NULL sum maps to 0, and any other value is cast to decimal.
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
        /// Sums the F_CGST rate columns over local outward services sale invoices. It is the sale
        /// invoice counterpart of getCgstReg.
        /// </summary>
        internal decimal getCgstConsumer()
        {
            decimal ret=0;
            try
            {
        SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) FROM SBT WHERE (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND BIL_TAXABL=@BIL_TAXABL AND (F_BILLTYPE IN (@F_BILLTYPE))", con);
        cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
        cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
        cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
        cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
        cmd.Parameters.AddWithValue("@BIL_TAXABL", AppClass.clsSbtEntryMember.BIL_TAXABL_SALE_INV);
        // Local bill type combined with the sale invoice kind above selects the consumer-side
        // local bills.
        cmd.Parameters.AddWithValue("@F_BILLTYPE", System.Convert.ToString(AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL) ?? "");
            con.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                // No matching rows gives a NULL sum and so 0. For example, sale invoices carrying
                // 18 and 27 give 45.
                ret = dr[0] == System.DBNull.Value ? 0 : (decimal)dr[0];
            }
            con.Close();
            }
            catch (System.Exception ex)
            {
                // Closes the connection and shows the exception, then returns 0, which callers
                // cannot tell apart from an empty result.
                con.Close();
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return ret;
        }
    }
}
