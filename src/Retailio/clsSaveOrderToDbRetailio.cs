/*
 * Saves the orders in a Retailio JSON payload as EORDER rows, one row per ordered item. Each entry
 * of the "orders" array supplies its uniqueId, date, retailer code and status, and each of its
 * orderItems adds a name, item code and quantity. One EORDER object is refilled for every item
 * before the duplicate check and the save.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace GstBilling.Retailio
{
    class clsSaveOrderToDbRetailio
    {
        // One generator for every order: new ones made within the same tick share its seed and
        // give the same values.
        static readonly Random rnd1 = new Random();

        internal static void save(string strJson)
        {
            try
            {
                EORDER eOrder = new EORDER();  
                JObject joOrder = JObject.Parse(strJson);

                JArray jaOrder = (JArray)joOrder["orders"];

                for (int j = 0; j < jaOrder.Count; j++)
                {
                    JObject joOrder1 = (JObject)jaOrder[j];
                    int uniqueId = (int)joOrder1["uniqueId"];

                    string orderDate = (string)joOrder1["orderDate"];
                    string distributorRetailerCode = (string)joOrder1["distributorRetailerCode"];
                    String orderStatus = ((string)joOrder1["orderStatus"]);
                    
                    // Drawn once per order, so every item row of one order carries the same
                    // ERP_REFID.
                    int rand1 = rnd1.Next(10000000, 99999999);  
                    JArray jorderItems = (JArray)joOrder1["orderItems"];              

                    for (int j1 = 0; j1 < jorderItems.Count; j1++)
                    {
                        JObject joOrderItems = (JObject)jorderItems[j1];
                        string name = (String)joOrderItems["name"];
                        string distributorItemCode = (string)joOrderItems["distributorItemCode"];
                        int orderedQuantity = (int)joOrderItems["orderedQuantity"];


                        // Every field is set again for each item, so nothing from the previous
                        // item carries over on the shared object.
                        eOrder.ORD_NO = uniqueId.ToString();
                        eOrder.F_DATE = Convert.ToDateTime(orderDate);
                        eOrder.STATUS = orderStatus;
                        eOrder.AMS_ID = Convert.ToInt32(distributorRetailerCode);
                        eOrder.PRD_NAME = name;
                        eOrder.PMS_ID = Convert.ToInt32(distributorItemCode);
                        eOrder.QNT = orderedQuantity;
                        eOrder.IS_ONLINE = false;
                        eOrder.ERP_REFID = rand1;
                        eOrder.PROVIDER = GstBilling.EntryStaticMember.clsThirdPartyPvder.RETAILIO;
                        eOrder.REMARK = "";

                      

                        // If the filled row already exists, the rest of this order's items are
                        // skipped and the loop moves on to the next order.
                        if (eOrder.IsOrderAlreadyExits()) { break; };
                        {
                            eOrder.SaveEORDER();
                        }
                    }
                }

            }
            catch (Exception er)
            {
                // Any parse, cast or save error ends the whole batch here; rows saved before the
                // error stay saved.
                MessageBox.Show(er.ToString());
            }
        }
    }
}
