/*
 * Builds a firm list with fixed ids and codes: BNAME rows of type F get id 1 and code F, and rows
 * of type G get id 2 and code G. G rows are merged in only when the first one has a name. The
 * result passes through replaceDoubleInvertedComma before it is returned.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.PharmaRack.DataWork
{
    class clsFirmDataRack
    {
        internal static DataTable getData()
        {
            DataTable dt = DbClass.clsQueryClass.getDataTable("SELECT '1' AS FirmId,N_NAME as FirmName,'F' AS FirmCode FROM BNAME WHERE F_STTYPE='F'");
            DataTable dtG = DbClass.clsQueryClass.getDataTable("SELECT '2' AS FirmId,N_NAME as FirmName,'G' AS FirmCode FROM BNAME WHERE F_STTYPE='G'");
            if (dtG.Rows.Count > 0 && dtG.Rows[0]["FirmName"] != DBNull.Value)
            {
                DataTable dtGClone = dtG.Clone();
                foreach (DataRow dr in dtG.Rows)
                {
                    dtGClone.ImportRow(dr);
                }
                dt.Merge(dtGClone);
            }

         

            dt = AppClass.clsDataTableWork.replaceDoubleInvertedComma(dt);

            return dt;

        }
    }
}
