using System;
using System.Data;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// Product of an old program's code, through the PMS_OLD table (PMS_CODE, PMS_ID) that the
    /// product master import fills.
    /// </summary>
    class clsDbaseImportGetProductId
    {
        /// <summary>The PMS_ID saved for the old code, 0 when the code was not imported.</summary>
        internal static int getProductId(DataTable dtPmsOld, string oldCode)
        {
            foreach (DataRow dr in dtPmsOld.Rows)
            {
                if (dr["PMS_CODE"].ToString().Trim() == oldCode.Trim())
                    return Convert.ToInt32(dr["PMS_ID"]);
            }
            return 0;
        }
    }
}
