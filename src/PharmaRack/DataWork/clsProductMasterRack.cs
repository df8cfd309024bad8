/*
 * Builds the product master table for the Pharmarack upload. It reads the PPT rows of the firm's
 * stock type that have stock on hand, marks the products listed as locked for the Pharmarack
 * provider, then runs two clsDataTableWork passes.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.MemoryTable;
using System;
using System.Data;

namespace GstBilling.PharmaRack.DataWork
{
    class clsProductMasterRack
    {
        internal static DataTable getProducts(string firmId)
        {
            // Firm id "2" selects stock type 'G'; any other value selects 'F'.
            char FirmType = 'F';
            if (firmId == "2") FirmType = 'G';

            string safeFirmId = (firmId ?? "").Replace("'", "''");

            string SQL = "";
            // TotalStock is P_QNT - F_QNT13 + F_BQNT13, and only positive results are read: 10 - 3
            // + 1 = 8 is kept, while 5 - 5 + 0 = 0 is dropped. GSTPercentage adds the two rates,
            // e.g. 6 + 6 = 12.
            SQL = "SELECT '" + safeFirmId + "' AS [FirmId],P_NAME AS [ProductName],PMS_ID AS [ProductCode],P_PACKING AS [Packing],'' AS [BoxPacking],'' AS [CasePacking],"
               + "F_MRP AS [MRP],F_TRADE AS [PTR],(F_CGSTRATE+F_SGSTRATE) AS [GSTPercentage],'' AS [VPTR],F_STRATE AS [PTS],F_ORMFD AS [ManufacturerName],"
               + "'' AS [ManufacturerCode],F_MFD AS [CompanyName],F_MFD AS [CompanyCode],"
               + "'' AS [Contents],'' AS [Category],'0' AS [Locked],"
               + "'' AS [PTR-A],'' AS [PTR-B],'' AS [PTR-C],'' AS [PTR-D],'0' AS [MinOrderQty],'0' AS [MaxOrderQty],F_HSN AS [HSNCode],(P_QNT-F_QNT13+F_BQNT13) AS [TotalStock]"
               + " FROM PPT WHERE (P_QNT-F_QNT13+F_BQNT13)>0 AND F_STTYPE='" + FirmType + "'";

            DataTable Dt = clsQueryClass.getDataTable(SQL);

            DataTable LckDt = new GstBilling.DbClass.PMS_LCK() { PROVIDER = clsThirdPartyPvder.PHARMARACK }.SelectAllPMS_LCKbyProvider();
            // Each locked PMS_ID sets Locked to "1" on the first product row with the same code.
            // Because of the break, a repeated code flags only its first row, and every other row
            // keeps the query's "0".
            for (int i = 0; i < LckDt.Rows.Count; i++)
            {
                for (int j = 0; j < Dt.Rows.Count; j++)
                {
                    if (LckDt.Rows[i]["PMS_ID"].ToString() == Dt.Rows[j]["ProductCode"].ToString())
                    {
                        DataRow row = Dt.Rows[j];
                        row["Locked"] = "1";

                        break;
                    }
                }
            }


            Dt = clsDataTableWork.makeProductValid(Dt);
            Dt = clsDataTableWork.replaceDoubleInvertedComma(Dt);
            return Dt;
        }
    }
}
