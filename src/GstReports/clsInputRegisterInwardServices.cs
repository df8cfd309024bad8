/*
 * Computes totals for the inward-services input register. Each method runs one SUM query on PIT
 * for the M_ID in clsStaticMember, plus the BNAME_ID and the STDT–ENDDT range in
 * clsInputRegisterStaticMember. Methods without the _Ship suffix count only rows whose F_BILLTYPE
 * is the inward-services bill type. The _Ship ones count only rows of other bill types and sum the
 * SHIP_ columns instead. The IGST methods filter on F_EXUP_IGST, the local and CGST ones on
 * F_EXUP_LOCAL, and getExemptedPurchase has no F_EXUP filter. Every method opens and closes the
 * one connection held by the instance, so calls on one instance must run one after another.
 */
using System;
using System.Data.SqlClient;

namespace GstBilling.GstReports
{
    class clsInputRegisterInwardServices
    {
        /// <summary>
        /// Connection shared by all methods here; each call opens it and closes it again, on
        /// success and in the catch. If it is already open when a call starts, Open throws, and the
        /// catch closes it and the call returns 0.
        /// </summary>
        SqlConnection con = GstBilling.DbClass.clsConMgr.GetConnecion();
  
        /// <summary>
        /// Sums the four IGST taxable-amount columns of inward-services rows; the zero-rate amount
        /// is not part of this total.
        /// </summary>
        internal decimal getTaxValIgst()
        {
            decimal returnVal = 0;
          
            try
            {
                // The constant is wrapped in single quotes so that it reads as one SQL string
                // literal inside the IN list built below.
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                // BETWEEN includes both STDT and ENDDT. The four columns are added per row before
                // SUM, so a row with any NULL among them gives NULL and contributes nothing to the
                // total.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT",clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT",clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID",GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                // A SUM without GROUP BY always returns exactly one row, so Read finds a row even
                // when no PIT row matches; only its value can be empty.
                oDr.Read();
                if (oDr.HasRows)
                {
                    // SUM over no matching rows is NULL, which arrives as DBNull and becomes 0.
                    // Any other value is unboxed directly to decimal, which needs the sum to come
                    // back as a SQL decimal or money type. An int or float result would throw
                    // InvalidCastException and end in the catch.
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                // Closes the shared connection so later calls can open it again, then shows the
                // full exception text. Execution falls through to return 0, the same value as for
                // no matching rows.
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// Sums SHIP_VAL under the IGST code, but over rows whose bill type is anything other than
        /// inward services, the reverse of the filter in getTaxValIgst.
        /// </summary>
        internal decimal getTaxValIgst_Ship()
        {
            decimal returnVal = 0;
        
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                // NOT IN with a one-item list keeps every bill type except inward services. A row
                // whose F_BILLTYPE is NULL fails NOT IN and is not counted.
                SqlCommand cmd = new SqlCommand("SELECT SUM(SHIP_VAL) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE NOT IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// Same filters as getTaxValIgst, but sums the IGST tax columns rather than the
        /// taxable-amount columns.
        /// </summary>
        internal decimal getIgst()
        {
            decimal returnVal = 0;
          
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT",clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT",clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// IGST tax counterpart of getTaxValIgst_Ship: SHIP_IGST summed over rows of other bill
        /// types under the IGST code.
        /// </summary>
        internal decimal getIgst_Ship()
        {
            decimal returnVal = 0;
       
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                SqlCommand cmd = new SqlCommand("SELECT SUM(SHIP_IGST) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE NOT IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT",clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// Local-rate taxable total. It sums the same F_TCSG columns that clsCDNRData reads when
        /// F_EXUP is "U", filtered here by F_EXUP_LOCAL.
        /// </summary>
        internal decimal getTaxValLocal()
        {
            decimal returnVal = 0;
           
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                // ToString is applied to the constant, so the parameter is sent as text whatever
                // type F_EXUP_LOCAL has.
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// Same query as getTaxValIgst_Ship, with only the F_EXUP value changed, so the two
        /// together split SHIP_VAL of other bill types between the IGST and local codes.
        /// </summary>
        internal decimal getTaxValLocal_Ship()
        {
            decimal returnVal = 0;
          
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                SqlCommand cmd = new SqlCommand("SELECT SUM(SHIP_VAL) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE NOT IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// Returns only the CGST tax for local inward-services rows; no method in this class sums
        /// SGST.
        /// </summary>
        internal decimal getCgst()
        {
            decimal returnVal = 0;
           
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                // As in the other four-column sums, a row with a NULL in any of the four CGST
                // columns adds nothing.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// CGST counterpart of getIgst_Ship: SHIP_CGST over rows of other bill types under the
        /// local code.
        /// </summary>
        internal decimal getCgst_Ship()
        {
            decimal returnVal = 0;
         
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                SqlCommand cmd = new SqlCommand("SELECT SUM(SHIP_CGST) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND F_EXUP=@F_EXUP AND (F_BILLTYPE NOT IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT",clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", GstBilling.AppClass.clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
        /// <summary>
        /// Has no F_EXUP condition, so inward-services rows under any F_EXUP code count toward the
        /// exempt total.
        /// </summary>
        internal decimal getExemptedPurchase()
        {
            decimal returnVal = 0;
           
            try
            {
                string fBilltype = "'" + GstBilling.AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES + "'";

                // Only the zero-rate F_TGST0 column is summed, so rows where it is NULL are
                // skipped by SUM, and a range with no matching rows still returns 0.
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TGST0) FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) AND (F_BILLTYPE IN (" + fBilltype + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                con.Open();
                SqlDataReader oDr = cmd.ExecuteReader();
                oDr.Read();
                if (oDr.HasRows)
                {
                    returnVal = oDr[0] == DBNull.Value ? 0 : (decimal)oDr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
               System.Windows.Forms.MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }
    }
}
