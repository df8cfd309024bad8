using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.Reports
{
    /// <summary>
    /// Sale and gross profit of the sale bills (SBT, not cancelled) between STDT and ENDDT of the
    /// year M_ID, grouped by product, company, party or date. The profit is the one the sale saved
    /// with each item (SPT.F_NETP) and bill (SBT.F_TNETP). A BNAME_ID of 0 takes every firm.
    /// </summary>
    internal class clsSaleGpExt
    {
        internal int M_ID;
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;

        const string ITEMS = " FROM SPT INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID";
        const string BILLS = " FROM SBT INNER JOIN AMS ON SBT.AMS_ID = AMS.ID";

        internal DataTable getProductWiseGp()
        {
            return getData("SELECT PPT.P_NAME, PPT.P_PACKING, SUM(SPT.S_QNT) AS QNT, SUM(SPT.AMOUNT) AS AMOUNT, SUM(SPT.F_NETP) AS PROFIT" + ITEMS, " GROUP BY PPT.P_NAME, PPT.P_PACKING ORDER BY PPT.P_NAME, PPT.P_PACKING");
        }

        internal DataTable getCompanyWiseGp()
        {
            return getData("SELECT PPT.F_MFD, SUM(SPT.AMOUNT) AS AMOUNT, SUM(SPT.F_NETP) AS PROFIT" + ITEMS, " GROUP BY PPT.F_MFD ORDER BY PPT.F_MFD");
        }

        internal DataTable getPartyWiseGp()
        {
            return getData("SELECT AMS.A_NAME + ', ' + AMS.A_CITY AS PARTY, SUM(SBT.BIL_TOT_AM) AS AMOUNT, SUM(SBT.F_TNETP) AS PROFIT" + BILLS, " GROUP BY AMS.A_NAME, AMS.A_CITY ORDER BY PARTY");
        }

        internal DataTable getDateWiseGp()
        {
            return getData("SELECT SBT.F_DATE, SUM(SBT.BIL_TOT_AM) AS AMOUNT, SUM(SBT.F_TNETP) AS PROFIT" + BILLS, " GROUP BY SBT.F_DATE ORDER BY SBT.F_DATE");
        }

        /// <summary>
        /// Profit as a part of the sale value, in percent; no sale value gives no percent.
        /// </summary>
        internal static string getPercent(decimal value, decimal profit)
        {
            if (value == 0)
            {
                return "";
            }
            return (profit * 100 / value).ToString("0.00");
        }

        DataTable getData(string select, string groupBy)
        {
            DataTable dt = new DataTable();
            SqlConnection con = clsConMgr.GetConnecion();
            try
            {
                string where = " WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL=0 AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT)";
                if (BNAME_ID != 0)
                {
                    where += " AND SBT.BNAME_ID=@BNAME_ID";
                }
                SqlCommand cmd = new SqlCommand(select + where + groupBy, con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@STDT", STDT);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                dt.Load(cmd.ExecuteReader());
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
