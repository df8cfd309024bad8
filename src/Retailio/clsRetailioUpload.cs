/*
 * Turns DataTables into JSON payloads, posts them to Retailio endpoints through
 * clsWebClientRetailio, and saves each server reply to the database log under the RETAILIO entry.
 * Most methods serialize the table with clsJsonWork and wrap the result under a "data" key, but
 * each endpoint gets its own text edits before posting. The invoiced, failed, dispatched and
 * delivered status uploads update local order records only when the reply contains "eventId".
 */
using System;
using System.Data;
using System.IO;
using Newtonsoft.Json.Linq;


namespace GstBilling.Retailio

{
    class clsRetailioUpload
    {
        internal void uploadProductMaster(DataTable dt)
        {

            string res;
            string json;


            json = GstBilling.AppClass.clsJsonWork.DataTableToJsonObj(dt);
            json = "{\"data\":" + json + "}" ;

            // Every backslash in the whole payload becomes '-', including any inside values, so a
            // product name A\B is sent as A-B.
            json = json.Replace('\\', '-');

            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlProduct, json);

            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Product Master :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);
        }
        internal void uploadPartyMaster(DataTable dt)
        {
            string res;
            string json;

            json = AppClass.clsJsonWork.DataTableToJsonObj(dt);

            // Two marker columns whose values equal their names turn into a nested object: the
            // first marker opens "unformattedData" and the second closes it. For example
            // {"id":1,"SUD1SUD":"SUD1SUD","addr":"x","SUD2SUD":"SUD2SUD"} becomes
            // {"id":1,"unformattedData": {"addr":"x"}}. Each marker must appear in exactly this
            // text, or the braces will not match.
            json = json.Replace("\"SUD1SUD\":\"SUD1SUD\",", "\"unformattedData\": {");
            json = json.Replace(",\"SUD2SUD\":\"SUD2SUD\"", "}");

            json = "{\"data\":" + json + "}";
            json = json.Replace('\\', '-');


            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlParty, json);


            // Runs after the post and overwrites Retailer.Json in the current working directory on
            // every call.
            System.IO.File.WriteAllText("Retailer.Json", json);

            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Party/Retailer Master :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);
        }

        internal void uploadInvoicedStatus(DataTable dt)
        {
            string res;
            string json;


            json = GstBilling.AppClass.clsJsonWork.DataTableToJsonObj(dt);

            // A cell holding the text "[SUD1991]" is sent as an empty JSON array instead of a
            // string.
            json = json.Replace("\"[SUD1991]\"","[]");
            // remove prifix and suffix 
            // first and last character
            json = json.Substring(1, json.Length - 2);


            // Puts back the outer brackets removed above, so the rows end up as the array under
            // "data".
            json = "{\"data\":[" +  json + "]}";

            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlOrderStatus, json);

            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Invoiced Status :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);


            // The reply is checked as plain text, so "eventId" anywhere in it counts as success;
            // other replies are only logged.
            if (res.Contains("eventId"))
            {
                clsOrderStatusRetailio obj = new clsOrderStatusRetailio();
                obj.updateOrderOnlineLocal(dt);
            }


        }
        internal void uploadProcessedStatus(DataTable dt)
        {

            string res;
            string json;
            json = GstBilling.AppClass.clsJsonWork.DataTableToJsonObj(dt);

            json = "{\"data\":" + json + "}";
            // Uses the same order-status URL as the other status uploads, but never updates local
            // records, whatever the reply.
            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlOrderStatus, json);
            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Processed Status :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);
        }
        internal void uploadFaildStatus(DataTable dt)
        {
            string res;
            string json;
            json = GstBilling.AppClass.clsJsonWork.DataTableToJsonObj(dt);
            json = "{\"data\":" + json + "}";
            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlOrderStatus, json);
            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Faild Status :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);

            if (res.Contains("eventId"))
            {
                clsOrderStatusRetailio obj = new clsOrderStatusRetailio();
                obj.updateFailedOnlineLocal(dt);
            }


        }
        internal void uploadDispachedStatus(DataTable dt)
        {
            string res;
            string json;
            json = GstBilling.AppClass.clsJsonWork.DataTableToJsonObj(dt);
            json = "{\"data\":" + json + "}";
            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlOrderStatus, json);
            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Dispached Status :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);

            if (res.Contains("eventId"))
            {
                clsOrderStatusRetailio obj = new clsOrderStatusRetailio();
                obj.updateDispachedOnlineLocal(dt);
            }


        }
        internal void uploadDeleverdStatus(DataTable dt)
        {
            string res;
            string json;
            json = GstBilling.AppClass.clsJsonWork.DataTableToJsonObj(dt);
            json = "{\"data\":" + json + "}";
            res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlOrderStatus, json);
            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Delivered Status :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);


            if (res.Contains("eventId"))
            {
                clsOrderStatusRetailio obj = new clsOrderStatusRetailio();
                obj.updateDeleverdOnlineLocal(dt);
            }
        }
        internal void uploadInvAndOutstaind(string json)
        {
            // Removes every " 00:00:00", so midnight timestamps are sent as date-only text and
            // other times are left unchanged. The caller's JSON is posted as it is, with no "data"
            // wrapper.
            json = json.Replace(" 00:00:00",""); 
            string res = clsWebClientRetailio.postData(clsStaticMemberRetailio.urlInvAndOutstanding, json);

            GstBilling.DbClassExt.clsDbLogExt.saveDbLog("Outstanding Balance and Invoice Data :" + res, EntryStaticMember.clsDbLogEntryMember.RETAILIO);
        }

    }
}
