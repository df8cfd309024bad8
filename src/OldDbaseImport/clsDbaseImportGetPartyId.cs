using System;
using System.Data;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// Party of an old program's code, through the AMS_OLD table (AMS_CODE, AMS_ID) that the
    /// party master import fills.
    /// </summary>
    class clsDbaseImportGetPartyId
    {
        /// <summary>The AMS_ID saved for the old code, 0 when the code was not imported.</summary>
        internal static int getPartyId(DataTable dtAmsOld, string oldCode)
        {
            foreach (DataRow dr in dtAmsOld.Rows)
            {
                if (dr["AMS_CODE"].ToString().Trim() == oldCode.Trim())
                    return Convert.ToInt32(dr["AMS_ID"]);
            }
            return 0;
        }

        /// <summary>The old code saved for the party, "" when it has none.</summary>
        internal static string getPartyCode(DataTable dtAmsOld, int AMS_ID)
        {
            foreach (DataRow dr in dtAmsOld.Rows)
            {
                if (Convert.ToInt32(dr["AMS_ID"]) == AMS_ID)
                    return dr["AMS_CODE"].ToString();
            }
            return "";
        }
    }
}
