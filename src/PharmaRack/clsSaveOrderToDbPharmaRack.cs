/*
 * Turns a JSON array of orders into saved order lines, one per item. Each order's header values
 * are read once and copied onto every item line, and all of those lines share one random reference
 * number. A single EORDER object is refilled and saved for each item, and the method returns the
 * count of saved lines.
 */
using System;

using GstBilling.DbClass;
using Newtonsoft.Json.Linq;

namespace GstBilling.PharmaRack
{
    class clsSaveOrderToDbPharmaRack
    {
        // One generator for every order: new ones made within the same tick share its seed and
        // give the same values.
        static readonly Random generator = new Random();

        internal static int save(string strJson)
        {
            int ret = 0;
            EORDER objData = new EORDER();
            JArray arrOrder = JArray.Parse(strJson);
            for (int i = 0; i < arrOrder.Count; i++)
            {
                JObject jInformation = (JObject)arrOrder[i];
                // Convert.ToInt32 of a missing (null) string yields 0 instead of throwing.
                int FIRM_ID = Convert.ToInt32((string)jInformation["FirmId"]);
                string ORDER_NO = (string)jInformation["OrderNo"];
                string ORDER_DATE = (string)jInformation["OrderDate"];
                string PARTY_CODE = (string)jInformation["PartyCode"];
                string STATUS = "Pending";
                string SALESMEN_CODE = (string)jInformation["SalesmanCode"];
                // The upper bound is exclusive, so ids run from 10000000 to 99999998; the same id
                // goes on every item of this order.
                var orderID = generator.Next(10000000, 99999999);
                JArray jItemDetails = (JArray)jInformation["OrderDetails"];
                for (int j = 0; j < jItemDetails.Count; j++)
                {
                    JObject itDetail = (JObject)jItemDetails[j];
                    var itemName = (string)itDetail["Item"];
                    var itemCode = (string)itDetail["ItemDetailId"];
                    int qty = Convert.ToInt32((string)itDetail["Qty"]);
                    
                    // objData is reused across items and orders, so every field that is saved must
                    // be set on each pass, as SBT_ID and IS_ONLINE are here.
                    objData.ORD_NO = ORDER_NO;
                    objData.F_DATE = Convert.ToDateTime(ORDER_DATE);
                    objData.STATUS = STATUS;
                    objData.AMS_ID = Convert.ToInt32(PARTY_CODE);
                    objData.PRD_NAME = itemName;
                    objData.PMS_ID = Convert.ToInt32(itemCode);
                    objData.QNT = qty;
                    objData.SBT_ID = null;
                    objData.IS_ONLINE = false;
                    objData.ERP_REFID = orderID;
                    objData.PROVIDER = EntryStaticMember.clsThirdPartyPvder.PHARMARACK;
                    objData.REMARK =(string) itDetail["ItemWiseRemarks"];
                    if(objData.REMARK==null) { objData.REMARK = ""; }
                    objData.DEAL =(string) itDetail["Free"];
                    if (SALESMEN_CODE == null) { objData.SMAN_ID = null; }
                    else { objData.SMAN_ID = Convert.ToInt32(SALESMEN_CODE); }
                    objData.F_COMP = FIRM_ID.ToString();

                    // break leaves only this order's item loop: its remaining items are skipped
                    // and not counted, and the outer loop moves on to the next order.
                    if (objData.IsOrderAlreadyExits()) { break; }

                    ret++;
                    objData.SaveEORDER();
                }
            }
            return ret;
        }
    }
}
