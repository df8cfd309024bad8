/*
 * Counts how many SPT, RPT, DPT and TPT rows refer to a given F_RECSTO value by adding four COUNT
 * subqueries in one scalar query.
 */
using System;
using System.Data;
using System.Data.SqlClient;



namespace GstBilling.DbClass
{
   class  clsRecstoUseCount
    {

        /// <summary>
        /// Adds one such count for each row of dt, which needs an F_RECSTO column convertible to
        /// int. Cancel flags are not checked, and an empty table gives 0.
        /// </summary>
        internal static int getRecstoCount(DataTable dt)
        {
            int F_RECSTO = 0, cnt = 0;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                F_RECSTO = Convert.ToInt32(dt.Rows[j]["F_RECSTO"]);
                cnt += DbClass.clsQueryClass.ExecuteScalerInt("SELECT (SELECT COUNT(ID) FROM SPT WHERE F_RECSTO='" + F_RECSTO + "')+(SELECT COUNT(ID) FROM RPT WHERE F_RECSTO='" + F_RECSTO + "')+(SELECT COUNT(ID) FROM DPT WHERE F_RECSTO='" + F_RECSTO + "')+(SELECT COUNT(ID) FROM TPT WHERE F_RECSTO='" + F_RECSTO + "')  AS CNT");
            }

            return cnt;
        }

        /// <summary>
        /// Counts only rows with F_CANCEL=0, taking the SPT flag from the matching SBT row. Two
        /// live SPT rows, one cancelled RPT row and one live DPT row give 3.
        /// </summary>
        internal static int getRecstoCount(int F_RECSTO)
        {
            return DbClass.clsQueryClass.ExecuteScalerInt("SELECT (SELECT COUNT(SPT.ID) AS Expr1 FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID  WHERE SPT.F_RECSTO='" + F_RECSTO + "' AND "+
                " SBT.F_CANCEL=0)+(SELECT COUNT(ID) FROM RPT WHERE F_RECSTO='" + F_RECSTO + "' AND F_CANCEL=0)+(SELECT COUNT(ID) FROM DPT WHERE F_RECSTO='" + F_RECSTO + "' AND "+
                "  F_CANCEL=0)+(SELECT COUNT(ID) FROM TPT WHERE F_RECSTO='" + F_RECSTO + "' AND F_CANCEL=0)  AS CNT");
        }
    }
}
