/*
 * Returns purchase-return tax totals from the PIT table, one SUM per method, filtered by the
 * period STDT–ENDDT, BNAME_ID and M_ID. Those values are read from static members, which must be
 * set before any call. The IGST totals filter F_EXUP to the IGST marker, and the CGST and
 * taxable-value totals filter it to the local marker. Each method opens and closes the single
 * connection field, so calls on one instance must not overlap. Errors are shown in a MessageBox
 * and the method returns 0.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using Excel = Microsoft.Office.Interop.Excel;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Management;
using Ionic.Zip;
using Newtonsoft.Json;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq.Expressions;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
namespace GstBilling.GstReports
{
    class clsInputRegisterPurchaseReturn
    {
        /// <summary>
        /// One connection per instance, created when the object is constructed and reused by every
        /// query method.
        /// </summary>
        private SqlConnection con = GstBilling.DbClass.clsConMgr.GetConnecion();
        /// <summary>
        /// Adds the four per-rate IGSTAM columns over every matching row.
        /// </summary>
        internal decimal getTaxValIgst()
        {
            decimal taxVal = 0;
            try
            {
                // The purchase-return bill type is placed as a quoted literal inside the IN list;
                // the other filter values go in as parameters.
                String BILL_TYPE = "'" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'";
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) " +
                    "FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) " +
                    "AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + BILL_TYPE + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", clsPitEntryMember.F_EXUP_IGST.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // SUM with no GROUP BY always returns one row, holding NULL when nothing matches,
                // hence the DBNull check.
                dr.Read();
                if (dr.HasRows)
                {
                    // The unboxing cast requires the SUM to come back as a SQL decimal/numeric;
                    // any other type throws and ends in the catch, returning 0.
                    taxVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                // Closing the connection also closes the open reader.
                con.Close();

            }
            catch (Exception ee)
            {
                // Closing here lets the next call Open the connection again; Close on an already
                // closed connection does nothing.
                con.Close();
                MessageBox.Show(ee.ToString());
            }
            return taxVal;
        }
        /// <summary>
        /// Same filters as getTaxValIgst, summing the per-rate IGST tax columns instead of the
        /// IGSTAM columns.
        /// </summary>
        internal decimal getIgst()
        {
            decimal taxVal = 0;
            try
            {
                String BILL_TYPE = "'" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'";
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) " +
                    "FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) " +
                    "AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + BILL_TYPE + "))", con);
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
                    taxVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();

            }
            catch (Exception ee)
            {
                con.Close();
                MessageBox.Show(ee.ToString());
            }
            return taxVal;
        }
        /// <summary>
        /// Totals the TCSG columns for rows whose F_EXUP is the local marker, the counterpart of
        /// the IGST queries.
        /// </summary>
        internal decimal getTaxValLocal()
        {
            decimal taxVal = 0;
            try
            {
                String BILL_TYPE = "'" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'";
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) " +
                    "FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) " +
                    "AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + BILL_TYPE + "))", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                // Passing the local marker here instead of the IGST one selects the other set of
                // rows, and that choice is the only filter difference from getTaxValIgst.
                cmd.Parameters.AddWithValue("@F_EXUP", clsPitEntryMember.F_EXUP_LOCAL.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    taxVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();

            }
            catch (Exception ee)
            {
                con.Close();
                MessageBox.Show(ee.ToString());
            }
            return taxVal;
        }
        /// <summary>
        /// Sums the per-rate CGST columns over local-marker rows, using the same period, BNAME_ID
        /// and M_ID filters as the other methods.
        /// </summary>
        internal decimal getCgst()
        {
            decimal taxVal = 0;
            try
            {
                String BILL_TYPE = "'" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'";
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) " +
                    "FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_RECDT BETWEEN @STDT AND @ENDDT) " +
                    "AND F_EXUP=@F_EXUP AND (F_BILLTYPE IN (" + BILL_TYPE + "))", con);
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
                    taxVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();

            }
            catch (Exception ee)
            {
                con.Close();
                MessageBox.Show(ee.ToString());
            }
            return taxVal;
        }
    }
}
