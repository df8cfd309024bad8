/*
 * Builds a scheme table from the same rows with stock, sorting each deal text into a free-goods or
 * a percentage scheme and giving it a ten-day window from today.
 */
using System;
using System.Data;
using System.Security.Cryptography;

namespace GstBilling.PharmaRack.DataWork
{
    class clsSchemesRack
    {
        internal static DataTable getSchemes(string firmId)
        {
            char S_TYPE = 'F';
            if (firmId == "2") { S_TYPE = 'G'; }
            string safeFirmId = (firmId ?? "").Replace("'", "''");
            // DISTINCT covers product and deal together, so a product with two different deal
            // texts yields two rows.
            DataTable dt = DbClass.clsQueryClass.getDataTable("SELECT DISTINCT '" + safeFirmId + "' AS [FirmId],PMS_ID AS [ProductCode],F_SDEAL,'' AS [Scheme],'' AS [SchemeFrom],'' AS [SchemeUpto],'' AS [PercentageScheme] FROM PPT WHERE (P_QNT-F_QNT13+F_BQNT13)>0 AND F_STTYPE='" + S_TYPE + "'");

            DataRow r1;
            string temp = "";
            for (int u = 0; u < dt.Rows.Count; u++)
            {
                r1 = dt.Rows[u];
                temp = r1["F_SDEAL"] == DBNull.Value ? "" : r1["F_SDEAL"].ToString();
                // A deal such as "10+1" goes to Scheme and one such as "5%" goes to
                // PercentageScheme; text with both counts as Scheme, and text with neither leaves
                // both blank.
                if (temp.Contains("+"))
                { r1["Scheme"] = temp; }
                else if (temp.Contains("%"))
                { r1["PercentageScheme"] = temp; }

                // Dates here are month-first, unlike the day-first expiry in the batch table.
                r1["SchemeFrom"] = DateTime.Now.ToString("MM-dd-yyyy");
                r1["SchemeUpto"] = DateTime.Now.AddDays(10).ToString("MM-dd-yyyy");
            }

            // The raw deal column is dropped once its text has been split.
            dt.Columns.Remove("F_SDEAL");
            
            dt = AppClass.clsDataTableWork.replaceDbNullToZero(dt);
            dt = AppClass.clsDataTableWork.replaceDoubleInvertedComma(dt);

            return dt;
        }

    }
}
