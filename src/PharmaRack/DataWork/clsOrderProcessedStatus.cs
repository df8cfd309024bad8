/*
 * Reports PharmaRack orders that have been billed but not yet sent back as processed. For each
 * such order it reads the bill header and the billed items and fills in the ordered quantity of
 * each item. It then nests the items inside the header as JSON, posts the result and logs the
 * reply. Orders whose reply contains success are marked IS_ONLINE, so the opening query picks up
 * only orders still to be sent, and a failed post leaves the order for the next call.
 */
using System;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using GstBilling.DbClass;
using GstBilling.DbClassExt;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;

namespace GstBilling.PharmaRack.DataWork
{
    class clsOrderProcessedStatus
    {
        internal static void getOrderProcessedStatus(string firmId)
        {
            // Sets the application and current thread culture to en-GB with a yyyy-MM-dd short
            // date pattern; the change stays in effect after the method returns.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-GB");
            System.Globalization.DateTimeFormatInfo dateTimeFormatInfo = new System.Globalization.DateTimeFormatInfo();
            dateTimeFormatInfo.ShortDatePattern = "yyyy-MM-dd";
            ci.DateTimeFormat = dateTimeFormatInfo;
            Application.CurrentCulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            string ajxProcessedStatus = "";
            // A null firmId becomes empty. Single quotes are doubled because the value is placed
            // inside a quoted SQL literal, and the order number is treated the same way.
            string firmIdSql = (firmId ?? "").Replace("'", "''");
            DataTable dtPhOrder = DbClass.clsQueryClass.getDataTable("SELECT DISTINCT ORD_NO,SBT_ID FROM EORDER" +
                                   "	WHERE PROVIDER='" + clsThirdPartyPvder.PHARMARACK + "' AND IS_ONLINE=0 AND SBT_ID IS NOT NULL");
            if (dtPhOrder.Rows.Count > 0)
            {
                for (int j = 0; j < dtPhOrder.Rows.Count; j++)
                {
                    string ordNoSql = dtPhOrder.Rows[j]["ORD_NO"].ToString().Replace("'", "''");
                    // SUDORDDET carries the fixed text OrderDetails and marks the place where the
                    // item list is spliced in further down.
                    DataTable AJX_Processed_Status_Info = DbClass.clsQueryClass.getDataTable("SELECT DISTINCT '" + firmIdSql + "' AS FirmId, SBT.F_ORDNO AS OrderNo,SBT.AMS_ID AS PartyCode,'Processed' AS [Status], SBT.BILL_NO AS InvoiceNo, SBT.F_DATE AS InvoiceDate, EORDER.F_DATE AS [OrderDate],'OrderDetails' AS [SUDORDDET] FROM SBT INNER JOIN EORDER ON SBT.ID = EORDER.SBT_ID WHERE  EORDER.ORD_NO='" + ordNoSql + "' AND EORDER.PROVIDER='" + clsThirdPartyPvder.PHARMARACK + "'");
                    AJX_Processed_Status_Info = AppClass.clsDataTableWork.replaceDbNullToZero(AJX_Processed_Status_Info);
                    AJX_Processed_Status_Info = clsDataTableWork.replaceDoubleInvertedComma(AJX_Processed_Status_Info);
                    ajxProcessedStatus = clsJsonWork.DataTableToJsonObj(AJX_Processed_Status_Info);


                    // OrderedQty starts as the text 0 and is filled in below; its MaxLength of 10
                    // rejects longer values.
                    DataTable AJX_PROCESSED_STATUS_DETA = DbClass.clsQueryClass.getDataTable("SELECT PPT.P_NAME AS Item, PPT.PMS_ID AS ItemDetailId,'0' AS [OrderedQty], SPT.S_QNT AS ProcessedQty, SPT.F_RATE AS ProcessedPTR, SPT.F_MRP AS ProcessedMRP FROM  PPT INNER JOIN SPT ON PPT.F_RECSTO = SPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SPT.SBT_ID='" + dtPhOrder.Rows[j]["SBT_ID"].ToString() + "'");
                    AJX_PROCESSED_STATUS_DETA.Columns["OrderedQty"].ReadOnly = false;
                    AJX_PROCESSED_STATUS_DETA.Columns["OrderedQty"].MaxLength = 10;

                    DataTable dtOrderDetail = DbClass.clsQueryClass.getDataTable("SELECT PMS_ID,QNT FROM EORDER WHERE ORD_NO='" + ordNoSql + "' AND PROVIDER='" + clsThirdPartyPvder.PHARMARACK + "'");

                    // Each order line sets OrderedQty on the first item row with the same PMS_ID.
                    // Unmatched items keep 0, and a later item row with the same id is left
                    // untouched.
                    for (int i = 0; i < dtOrderDetail.Rows.Count; i++)
                    {
                        for (int k = 0; k < AJX_PROCESSED_STATUS_DETA.Rows.Count; k++)
                        {
                            DataRow drAjPros = AJX_PROCESSED_STATUS_DETA.Rows[k];
                            if (Convert.ToInt32(drAjPros["ItemDetailId"]) == Convert.ToInt32(dtOrderDetail.Rows[i]["PMS_ID"]))
                            {
                                drAjPros["OrderedQty"] = dtOrderDetail.Rows[i]["QNT"];

                                break;
                            }
                        }
                    }
                    AJX_PROCESSED_STATUS_DETA = AppClass.clsDataTableWork.replaceDbNullToZero(AJX_PROCESSED_STATUS_DETA);
                    AJX_PROCESSED_STATUS_DETA = clsDataTableWork.replaceDoubleInvertedComma(AJX_PROCESSED_STATUS_DETA);
                    string orderDetAjxJsonStr = clsJsonWork.DataTableToJsonObj(AJX_PROCESSED_STATUS_DETA);
                    orderDetAjxJsonStr = "\"OrderDetails\":" + orderDetAjxJsonStr;
                    // Removing the :"OrderDetails" value and then replacing the "SUDORDDET" key
                    // with "OrderDetails": followed by the item JSON turns
                    // "SUDORDDET":"OrderDetails" into "OrderDetails":[...]. This nests the items
                    // under the header.
                    ajxProcessedStatus = ajxProcessedStatus.Replace(":\"OrderDetails\"", "");
                    ajxProcessedStatus = ajxProcessedStatus.Replace("\"SUDORDDET\"", orderDetAjxJsonStr);
                    if (ajxProcessedStatus.Trim() != "")
                    {
                        // Every backslash in the payload becomes a hyphen before posting.
                        ajxProcessedStatus = ajxProcessedStatus.Replace('\\', '-');
                        string resPharmarack = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlOrderProcessedStatus, ajxProcessedStatus);
                        clsDbLogExt.saveDbLog("Processed Status :" + resPharmarack, clsThirdPartyPvder.PHARMARACK);
                        // Only a reply containing success marks the order online. Any other reply
                        // is logged, and the order is sent again on the next call.
                        if (resPharmarack.Contains("success"))
                        {                            

                            var eord = new EORDER();
                            eord.PROVIDER = clsThirdPartyPvder.PHARMARACK;
                            eord.IS_ONLINE = true;
                            eord.ORD_NO = dtPhOrder.Rows[j]["ORD_NO"].ToString();
                            eord.updOnlinePharmarack();   
                        }
                    }
                }
            }
        }
    }

}
