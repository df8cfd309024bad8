using System.Data;
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    /// <summary>
    /// The sold quantities of each product and firm type on or before F_DATE that the stock
    /// screens read, from bills that are not cancelled. F_QNT (the free quantity) is text: only
    /// plain numbers in it are summed.
    /// </summary>
    public partial class SPT
    {
        const string FREE_QNT = "(NOT SPT.F_QNT LIKE '%[^a-zA-Z0-9]%') AND (SPT.F_QNT LIKE '%[^a-z]%')";

        DataTable getQnt(string sum, string where)
        {
            SqlCommand cmd = new SqlCommand("SELECT " + sum + ", SPT.PMS_ID, SPT.F_STTYPE FROM SPT INNER JOIN SBT ON SPT.SBT_ID=SBT.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL='0' AND " + where +
                " GROUP BY SPT.PMS_ID, SPT.F_STTYPE", con);
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            cmd.Parameters.AddWithValue("@F_DATE", F_DATE.Date);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO ?? System.DBNull.Value);
            return getTable(cmd);
        }

        internal DataTable getAllSQNT_Repacement_ByDate()
        {
            return getQnt("SUM(SPT.S_QNT) AS S_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO=@F_WHATTODO");
        }

        internal DataTable getAllFQNT_Repacement_ByDate()
        {
            return getQnt("CAST(SUM(CAST(SPT.F_QNT AS INT)) AS INT) AS F_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO=@F_WHATTODO AND " + FREE_QNT);
        }

        /// <summary>
        /// Normal and free sales (every line that is not a replacement).
        /// </summary>
        internal DataTable getAllSQNT_NormalFree_ByDate()
        {
            return getQnt("SUM(SPT.S_QNT) AS S_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO");
        }

        internal DataTable getAllFQNT_NormalFree_ByDate()
        {
            return getQnt("CAST(SUM(CAST(SPT.F_QNT AS INT)) AS INT) AS F_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO AND " + FREE_QNT);
        }

        /// <summary>
        /// Normal and free sales from F_DATE on.
        /// </summary>
        internal DataTable getAllSQNT_NormalFree_FromDate()
        {
            return getQnt("SUM(SPT.S_QNT) AS S_QNT", "SPT.F_DATE>=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO");
        }

        /// <summary>
        /// Each sale line from F_DATE to ENDDT (of the firm BNAME_ID_SBT when set) that is or is
        /// not of the kind F_WHATTODO, with its deal or free quantity (F_QNT).
        /// </summary>
        DataTable getLines(string whatToDo)
        {
            SqlCommand cmd = new SqlCommand("SELECT SPT.S_QNT, SPT.F_QNT, SPT.F_WHATTODO, SPT.PMS_ID FROM SPT INNER JOIN SBT ON SPT.SBT_ID=SBT.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL='0' " +
                "AND SPT.F_DATE BETWEEN @STDT AND @ENDDT AND SPT.F_WHATTODO" + whatToDo + "@F_WHATTODO" + (BNAME_ID_SBT != 0 ? " AND SBT.BNAME_ID=@BNAME_ID" : ""), con);
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            cmd.Parameters.AddWithValue("@STDT", F_DATE.Date);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT.Date);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO ?? System.DBNull.Value);
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID_SBT);
            return getTable(cmd);
        }

        internal DataTable getAllFQNT_DEAL_BetweenDateReplacemnt()
        {
            return getLines("=");
        }

        internal DataTable getAllFQNT_DEAL_BetweenDateNormalFree()
        {
            return getLines("<>");
        }

        internal DataTable getAll_DEAL_BetweenDateNormalFree()
        {
            return getLines("<>");
        }
    }
}
