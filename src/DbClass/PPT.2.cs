using System;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    /// <summary>
    /// The stock and valuation lists of PPT that the inventory screens read: received
    /// quantities, rates and product lists up to F_RECDT. A null F_STTYPE ('\0') means every firm.
    /// </summary>
    public partial class PPT
    {
        string sttypeFilter(SqlCommand cmd)
        {
            if (F_STTYPE == '\0')
            {
                return "";
            }
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE);
            return " AND PPT.F_STTYPE=@F_STTYPE";
        }

        /// <summary>
        /// Received quantity of each product and firm type on or before F_RECDT.
        /// </summary>
        internal DataTable getAllPQNT_ByRecDt()
        {
            SqlCommand cmd = new SqlCommand("SELECT SUM(P_QNT) AS P_QNT, PMS_ID, F_STTYPE FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT GROUP BY PMS_ID, F_STTYPE", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Landing rate (net rate with its GST) of each batch received on or before F_RECDT.
        /// </summary>
        internal DataTable getLanding_ByDate()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT PMS_ID, F_STTYPE, (F_QNT+(F_QNT*(F_CGSTRATE+F_SGSTRATE+F_IGSTRATE)/100)) AS LANDING FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT AND P_QNT>0" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Net rate before tax of each batch received on or before F_RECDT.
        /// </summary>
        internal DataTable getWithoutTax_ByDate()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT PMS_ID, F_STTYPE, F_QNT AS WTX FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT AND P_QNT>0" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// The GST rate of each product's batches received on or before F_RECDT, each rate once.
        /// </summary>
        internal DataTable getAllGstRateDistinctByDate()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT DISTINCT PMS_ID, (F_CGSTRATE+F_SGSTRATE+F_IGSTRATE) AS GSTRATE FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        string productFilter(SqlCommand cmd)
        {
            string where = sttypeFilter(cmd);
            if (!string.IsNullOrEmpty(F_MFD))
            {
                where += " AND PPT.F_MFD=@F_MFD";
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD);
            }
            if (F_EXUP != null)
            {
                where += " AND PPT.F_EXUP=@F_EXUP";
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP);
            }
            return where;
        }

        /// <summary>
        /// Products received on or before F_RECDT (of company F_MFD and kind F_EXUP when set), with
        /// their GST rate, ordered by rate so that each rate forms one group.
        /// </summary>
        internal DataTable getAllProduct_StockValuation(string division)
        {
            SqlCommand cmd = new SqlCommand();
            string where = productFilter(cmd);
            if (!string.IsNullOrEmpty(division))
            {
                where += " AND PPT.F_DIVISION=@F_DIVISION";
                cmd.Parameters.AddWithValue("@F_DIVISION", division);
            }
            cmd.CommandText = "SELECT PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING, MAX(PPT.F_CGSTRATE+PPT.F_SGSTRATE+PPT.F_IGSTRATE) AS GSTRATE FROM PPT INNER JOIN PMS ON PPT.PMS_ID=PMS.ID " +
                "WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" + where + " GROUP BY PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING ORDER BY GSTRATE, PMS.P_NAME";
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Products received on or before F_RECDT with their company, ordered by company.
        /// </summary>
        internal DataTable getAllProduct_StockValuation_CompanyWiseSummary()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT PPT.PMS_ID, MAX(PPT.F_MFD) AS F_MFD FROM PPT WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" + productFilter(cmd) +
                " GROUP BY PPT.PMS_ID ORDER BY F_MFD";
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Every product received on or before F_RECDT (of company F_MFD when set).
        /// </summary>
        internal DataTable getAllProduct_SpcialValuation()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING FROM PPT INNER JOIN PMS ON PPT.PMS_ID=PMS.ID WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" + productFilter(cmd) +
                " GROUP BY PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING ORDER BY PMS.P_NAME";
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// The rate (F_QNT) and deal of each product's last purchase on or before F_RECDT.
        /// </summary>
        internal DataTable getLastOne_FQNT_And_Deal_of_All_Product()
        {
            SqlCommand cmd = new SqlCommand("SELECT PPT.PMS_ID, PPT.F_QNT, PPT.F_PDEAL FROM PPT INNER JOIN (SELECT PMS_ID, MAX(ID) AS ID FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT AND P_QNT>0 GROUP BY PMS_ID) L ON PPT.ID=L.ID", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// The products of the companies in F_MFD (a list joined by ',' as the order screen makes
        /// it) bought from the party AMS_ID.
        /// </summary>
        internal DataTable getProductListAll_By_CompnayMultiple()
        {
            SqlCommand cmd = new SqlCommand("", con);
            string[] values = (F_MFD ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = "@F_MFD" + i;
                cmd.Parameters.AddWithValue(names[i], values[i]);
            }
            cmd.CommandText = "SELECT DISTINCT PMS.P_NAME, PMS.P_PACKING, PMS.ID FROM PMS INNER JOIN PPT ON PMS.ID=PPT.PMS_ID WHERE PPT.AMS_ID=@AMS_ID AND PMS.F_MFD IN (" + string.Join(",", names) + ") ORDER BY PMS.P_NAME";
            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
            return getTable(cmd);
        }

        /// <summary>
        /// Each receipt of the firm type from F_RECDT to ENDDT with its deal, less the kind
        /// F_NORMAL (the replacements, which the statement counts from the sale side).
        /// </summary>
        internal DataTable getAllPQNT_DEAL_BetweenRecDt()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT PPT.P_QNT, PPT.F_PDEAL, PPT.PMS_ID FROM PPT WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT BETWEEN @STDT AND @ENDDT AND PPT.F_NORMAL<>@F_NORMAL" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@STDT", F_RECDT.Date);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT.Date);
            cmd.Parameters.AddWithValue("@F_NORMAL", F_NORMAL);
            return getTable(cmd);
        }
    }
}
