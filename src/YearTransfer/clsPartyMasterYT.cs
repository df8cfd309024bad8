/*
 * Looks up party masters (AMS rows) in the next year's database named by
 * clsStaticMemberYT_Split.DATA_BASE_NEXT, so that name must be set before either method is called.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.YearTransfer
{
    class clsPartyMasterYT
    {
        internal static bool IsMasterFoundInNextYear(int ams_id)
        {
            SqlConnection con = clsConMgr.GetConnecionDynmic(clsConMember.server, clsStaticMemberYT_Split.DATA_BASE_NEXT, clsConMember.security, clsConMember.id, clsConMember.password);
            // ams_id is an int, so only digits go into the query text.
            DataTable dt = clsQueryClass.getDataTableDynCon("SELECT * FROM AMS WHERE ID='" + ams_id + "'", con);
            // Any returned row counts as found.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// If AmsID is not found -: 0 will return
        /// </summary>
        /// <param name="A_NAME"></param>
        /// <param name="BAL_ID"></param>
        /// <param name="GSTIN"></param>
        /// <returns></returns>
        internal static int getAmsIdIfMasterNotFound(string A_NAME, int BAL_ID, string GSTIN)
        {
            SqlConnection con = clsConMgr.GetConnecionDynmic(clsConMember.server, clsStaticMemberYT_Split.DATA_BASE_NEXT, clsConMember.security, clsConMember.id, clsConMember.password);
            // Null becomes empty, and single quotes are doubled so the value stays inside its SQL
            // string literal.
            string safeName = (A_NAME ?? "").Replace("'", "''");
            string safeGstin = (GSTIN ?? "").Replace("'", "''");
            // All three of name, BAL_ID and GSTIN must match, so a party with the same name but a
            // different GSTIN is not found.
            DataTable dt = clsQueryClass.getDataTableDynCon("SELECT ID FROM AMS WHERE A_NAME='" + safeName + "' AND BAL_ID='" + BAL_ID + "' AND A_GSTIN='" + safeGstin + "'", con);
            if (dt.Rows.Count > 0)
            {
                // With several matches the first row is used, and without an ORDER BY which row
                // comes first is not fixed.
                return Convert.ToInt32(dt.Rows[0]["ID"]);
            }
            else
            {
                return 0;
            }
        }
    }
}
