/*
 * Reads one date range of sale lines from SQL Server and reshapes them into a fixed column set for
 * export. The private query method builds the SELECT and binds its parameters from the inputs and
 * from shared static members. The filter stock type, the M_ID and an optional comma-separated
 * manufacturer list all come from those static members. getSaleTranscBetweenDateFinal is the entry
 * point: it trims the dates to midnight, runs the query, then rewrites each row's transaction type
 * to a two-letter code and forces unparseable free-unit values to "0".
 */
using GstBilling.DbClass;
using GstBilling.BeltaNor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace GstBilling.DataWork
{
    class clsSaleTransection
    {

        /// <summary>
        /// Errors are not thrown to the caller: the connection is closed, the exception text is
        /// shown in a message box, and whatever the table holds is returned, usually an empty table
        /// with no columns.
        /// </summary>
        private static DataTable getSaleTranscBetweenDate(DateTime stdt, DateTime enddt)
        {


            SqlConnection con = clsConMgr.GetConnecion();
            DataTable dt = new DataTable();

            try
            {
                String cmdStr = "";
                // Stays empty unless the manufacturer filter is built, so the parameter loop below
                // adds no @MFD parameters for the other two query forms.
                string[] mfdItems = new string[0];
                // An empty manufacturer list, or one of 300 or more characters, runs the query
                // with no manufacturer condition; only shorter lists filter on PPT.F_MFD.
                if (string.IsNullOrEmpty(clsAppStaticMember.mfd))
                {
                    cmdStr = @"SELECT @STK_CODE AS STK_CODE, SPT.AMS_ID AS CUST_CODE, SPT.PMS_ID AS PROD_CODE, SPT.F_DATE AS TRAN_DATE, SPT.BILL_NO AS INV_NUM, SPT.BAT_NO AS BATCH_NUM, SPT.F_EXPDT AS EXP_DATE, SPT.S_QNT AS QTY, SPT.F_QNT AS FREE_UNITS, SPT.F_DISC AS DISCOUNTS, SPT.F_RATE AS SALE_PRICE, SPT.F_CGSTRATE + SPT.F_SGSTRATE + SPT.F_IGSTRATE AS GST, SPT.F_WHATTODO AS TRAN_TYPE  FROM         SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE     (SPT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.M_ID = @M_ID) AND PPT.F_STTYPE=@F_STTYPE";
                }
                else if (clsAppStaticMember.mfd.Length < 300)
                {

                    string mfds = "";
                    mfdItems = clsAppStaticMember.mfd.Split(',');
                    int mfdIndex = 0;
                    foreach (var item in mfdItems)
                    {
                        // Each item gets its own numbered parameter, so the names here must line
                        // up index for index with the AddWithValue loop below.
                        mfds += " PPT.F_MFD=@MFD" + mfdIndex + " OR";
                        mfdIndex++;
                    }
                    // Drops the trailing " OR". For "A,B" this turns " PPT.F_MFD=@MFD0 OR
                    // PPT.F_MFD=@MFD1 OR" into " PPT.F_MFD=@MFD0 OR PPT.F_MFD=@MFD1".
                    mfds = mfds.Remove(mfds.Length - 3);

                    cmdStr = @"SELECT     @STK_CODE AS STK_CODE, SPT.AMS_ID AS CUST_CODE, SPT.PMS_ID AS PROD_CODE, SPT.F_DATE AS TRAN_DATE, SPT.BILL_NO AS INV_NUM, SPT.BAT_NO AS BATCH_NUM, SPT.F_EXPDT AS EXP_DATE, SPT.S_QNT AS QTY, SPT.F_QNT AS FREE_UNITS, SPT.F_DISC AS DISCOUNTS, SPT.F_RATE AS SALE_PRICE, SPT.F_CGSTRATE + SPT.F_SGSTRATE + SPT.F_IGSTRATE AS GST, SPT.F_WHATTODO AS TRAN_TYPE  FROM         SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE (" + mfds + ") AND (SPT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.M_ID = @M_ID) AND PPT.F_STTYPE=@F_STTYPE";

                }
                else
                {
                    cmdStr = @"SELECT @STK_CODE AS STK_CODE, SPT.AMS_ID AS CUST_CODE, SPT.PMS_ID AS PROD_CODE, SPT.F_DATE AS TRAN_DATE, SPT.BILL_NO AS INV_NUM, SPT.BAT_NO AS BATCH_NUM, SPT.F_EXPDT AS EXP_DATE, SPT.S_QNT AS QTY, SPT.F_QNT AS FREE_UNITS, SPT.F_DISC AS DISCOUNTS, SPT.F_RATE AS SALE_PRICE, SPT.F_CGSTRATE + SPT.F_SGSTRATE + SPT.F_IGSTRATE AS GST, SPT.F_WHATTODO AS TRAN_TYPE  FROM         SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE     (SPT.F_DATE BETWEEN @STDT AND @ENDDT) AND (SBT.M_ID = @M_ID) AND PPT.F_STTYPE=@F_STTYPE";

                }
                SqlCommand cmd = new SqlCommand(cmdStr, con);
                // @STK_CODE is selected as a constant column, so every row carries the same
                // stockist code, or "" when none is set.
                cmd.Parameters.AddWithValue("@STK_CODE", clsAppStaticMember.stockiest_code ?? "");
                for (int mfdParam = 0; mfdParam < mfdItems.Length; mfdParam++)
                {
                    cmd.Parameters.AddWithValue("@MFD" + mfdParam, mfdItems[mfdParam]);
                }
                cmd.Parameters.AddWithValue("@STDT", stdt);
                cmd.Parameters.AddWithValue("@ENDDT", enddt);

                cmd.Parameters.AddWithValue("@M_ID", AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", clsAppStaticMember.F_COMP.ToString());
                con.Open();
                SqlDataReader sp = cmd.ExecuteReader();
                dt.Load(sp);
                con.Close();



            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal static DataTable getSaleTranscBetweenDateFinal(DateTime stdt, DateTime enddt)
        {
            // Passing only the date parts makes the BETWEEN start and end at midnight of each day.
            DataTable dt = getSaleTranscBetweenDate(stdt.Date, enddt.Date);
            // A failed query returns a table without columns; it is passed back untouched so the
            // loop below does not throw.
            if (!dt.Columns.Contains("TRAN_TYPE"))
            {
                return dt;
            }
            dt.Columns["TRAN_TYPE"].MaxLength = 2;
            foreach (DataRow row in dt.Rows)
            {

                // "R" maps to "SR"; every other value, including null, maps to "SO". Both codes
                // fit the two-character limit set above.
                if (Convert.ToString(row["TRAN_TYPE"]) == "R")
                {
                    row["TRAN_TYPE"] = "SR";
                }
                else
                {
                    row["TRAN_TYPE"] = "SO";
                }
                int freeUnit;
                // A null value becomes "" here and fails the parse. "5" parses and is left as it
                // is, while "2.5" or "" both fail, so the cell is overwritten with "0".
                string tranTyp = row["FREE_UNITS"] == DBNull.Value ? "" : row["FREE_UNITS"].ToString();
                bool starSaleEx = int.TryParse(tranTyp, out freeUnit);
                if (!starSaleEx)
                {
                    row["FREE_UNITS"] = "0";
                }

            }
            return dt;
        }
    }
}
