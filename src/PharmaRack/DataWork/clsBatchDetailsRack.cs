/*
 * Reads product batches that still have stock for one firm and returns them as a table whose
 * expiry is rewritten as dd-MM-yyyy text and whose null cells are replaced.
 */
using System;
using System.Data;
using System.Security.Cryptography;

namespace GstBilling.PharmaRack.DataWork
{
    class clsBatchDetailsRack
    {
        internal static DataTable getBatchDetails(string firmId)
        {
            char S_TYPE = 'F';
            // Firm id "2" selects stock type 'G'; any other id, including null, keeps 'F'.
            if (firmId == "2") { S_TYPE = 'G'; }

            // Single quotes are doubled so the id can sit inside the quoted SQL literal; for
            // example O'1 becomes O''1, and null becomes an empty string.
            string safeFirmId = (firmId ?? "").Replace("'", "''");
            // Stock is P_QNT - F_QNT13 + F_BQNT13, so 10 - 4 + 1 gives 7, and only rows above zero
            // are kept.
            DataTable dt = DbClass.clsQueryClass.getDataTable("SELECT '" + safeFirmId + "' AS [FirmId],PMS_ID AS [ProductCode],BAT_NO AS [BatchNo],F_EXPDT AS [Expiry],F_MRP AS [MRP],F_TRADE AS [PTR],F_STRATE AS [PTS],CONVERT (VARCHAR(10),F_DATE,105) AS [PurchaseDate],F_SDEAL AS [Scheme],(P_QNT-F_QNT13+F_BQNT13) AS [TotalStock] FROM PPT WHERE (P_QNT-F_QNT13+F_BQNT13)>0 AND F_STTYPE='" + S_TYPE + "' ");
            
            dt.Columns["Expiry"].MaxLength = 10;

            DataRow R1;
            for (int u = 0; u < dt.Rows.Count; u++)
            {
                R1 = dt.Rows[u];
                // A null expiry is passed to getExpiryDone as an empty string.
                string expiryDateTemp = R1["Expiry"] == DBNull.Value ? "" : R1["Expiry"].ToString();
                R1["Expiry"] = AppClass.clsStringFormating.getExpiryDone(expiryDateTemp).ToString("dd-MM-yyyy");//note:expiry date set limit 10 char
            }
            dt = AppClass.clsDataTableWork.replaceDbNullToZero(dt);
            dt = AppClass.clsDataTableWork.replaceDoubleInvertedComma(dt);
            
            return dt;
        }
    }
}
