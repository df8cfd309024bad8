/*
 * Builds the stock table for one firm by reading PPT rows with positive computed stock for the
 * firm's stock type. Each row is tagged with the firm id, and rows whose product appears in the
 * PharmaRack lock table are flagged. The table then passes through two clsDataTableWork helpers
 * before it is returned.
 */
using System.Data;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;


namespace GstBilling.PharmaRack.DataWork
{
    class clsStocksRack
    {
        internal static DataTable getStocks(string firmId)
        {
            // A firm id of "2" selects stock type 'G'. Every other value, null included, selects
            // 'F'.
            char firmType = 'F';
            if (firmId == "2")
            {
                firmType = 'G';
            }
            // Quotes are doubled so the id can sit inside a SQL string literal, and null becomes
            // an empty string.
            string safeFirmId = (firmId ?? "").Replace("'", "''");
            // TotalStock is P_QNT - F_QNT13 + F_BQNT13. For example, 10 - 3 + 1 gives 8 and the
            // row is kept, while a result of 0 or below drops the row.
            string query = "SELECT '" + safeFirmId + "' AS [FirmId],PMS_ID AS [ProductCode],(P_QNT-F_QNT13+F_BQNT13) AS [TotalStock] FROM PPT " +
                            "WHERE (P_QNT-F_QNT13+F_BQNT13)>0 AND F_STTYPE='" + firmType + "'"; ;
            DataTable mainTable = clsQueryClass.getDataTable(query);
            mainTable.Columns.Add("Locked");
            PMS_LCK objLck = new PMS_LCK();
            objLck.PROVIDER = clsThirdPartyPvder.PHARMARACK;
            DataTable lockTable = objLck.SelectAllPMS_LCKbyProvider();
            // For each lock row, only the first product row with the same code is set to "1".
            // Unmatched rows keep a null Locked value until the helper calls below.
            for (int i = 0; i < lockTable.Rows.Count; i++)
            {
                for (int j = 0; j < mainTable.Rows.Count; j++)
                {
                    if (lockTable.Rows[i]["PMS_ID"].ToString() == mainTable.Rows[j]["ProductCode"].ToString())
                    {
                        DataRow dr = mainTable.Rows[j];
                        // The "Locked" column is added above because the query shown does not
                        // select one.
                        dr["Locked"] = "1";
                        break;
                    }
                }
            }

            mainTable = clsDataTableWork.replaceDbNullToZero(mainTable);
            mainTable = clsDataTableWork.replaceDoubleInvertedComma(mainTable);
            return mainTable;
        }
    }
}
