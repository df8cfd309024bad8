/*
 * Sends PharmaRack data sets to the service. Each upload method serialises a DataTable to JSON,
 * turns every backslash into a hyphen, logs the payload through writeFile, posts it to its own URL
 * and logs the reply. Empty tables are never posted: firms, party, products, stock and outstanding
 * log a "no record" line, while schemes, salesmen, batch, invoices and invoice detail do nothing.
 * updateOrderStatus also marks the posted orders as delivered online when the reply contains
 * "success". getOrder fetches orders from the service.
 */
using System.Data;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.DbClassExt;
using GstBilling.EntryStaticMember;


namespace GstBilling.PharmaRack
{
    class clsUploadPharmaRack
    {
        /// <summary>
        /// Returns the service reply, or "" for an empty table. postData returns exception text
        /// when it fails, so a non-empty result does not mean the upload worked.
        /// </summary>
        internal string uploadGetFirms(DataTable dt)
        {
            string retValue = "";
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                // The replacement runs over the whole serialised text, so it changes a backslash
                // whether it came from a value or from the serializer.
                json = json.Replace('\\', '-');
                // The payload is logged before posting, so it stays on record even if the post
                // fails.
                writeFile("GetFirms", json);
                retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetFirms, json);
                clsDbLogExt.saveDbLog("Get Firms:" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
            else
            {
                clsDbLogExt.saveDbLog("Get Firms: No Record Found/File Locked.", clsThirdPartyPvder.PHARMARACK);
            }
            return retValue;
        }

        internal void uploadGetParty(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("GetParty", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetParty, json);
                clsDbLogExt.saveDbLog("Get Party:" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
            else
            {
                clsDbLogExt.saveDbLog("Get Party: No Record Found/File Locked.", clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadGetProducts(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("GetProducts", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetProducts, json);
                clsDbLogExt.saveDbLog("Get Products :" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
            else
            {
                clsDbLogExt.saveDbLog("Get Products : No Record Found/File Locked.", clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadGetProductsStock(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("GetProductsStock", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetProductsStock, json);
                clsDbLogExt.saveDbLog("Get Products Stock :" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
            else
            {
                clsDbLogExt.saveDbLog("Get Products Stock  : No Record Found/File Locked.", clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadGetSchemes(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("GetSchemes", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetSchemes, json);
                clsDbLogExt.saveDbLog("Get Schemes :" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadGetSalesmans(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("GetSalesmans", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetSalesmans, json);
                clsDbLogExt.saveDbLog("Get Salesmans :" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadGetBatch(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("GetBatch", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetBatch, json);
                clsDbLogExt.saveDbLog("Get Batch :" + retValue, clsThirdPartyPvder.PHARMARACK);
            }
        }

        /// <summary>
        /// BatchNo only appears in the log text, where it is joined straight to the reply with no
        /// separator. Batch 3 with reply "ok" logs "Invoices Batch :3ok".
        /// </summary>
        internal void uploadInvoice(DataTable dt, int BatchNo)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("Invoice", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetInvoices, json);
                clsDbLogExt.saveDbLog("Invoices Batch :" + BatchNo + retValue, clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadInvoiceDetail(DataTable dt, int BatchNo)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("InvoiceDetail", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlGetInvoiceDetails, json);
                clsDbLogExt.saveDbLog("Invoice Detail :" + BatchNo + retValue, clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void uploadOutstand(DataTable dt, int BatchNo)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("Outstanding", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlOutstanding, json);
                clsDbLogExt.saveDbLog("Outstanding :" + BatchNo + retValue, clsThirdPartyPvder.PHARMARACK);
            }
            else
            {
                clsDbLogExt.saveDbLog("Outstanding : No Data Found.", clsThirdPartyPvder.PHARMARACK);
            }
        }

        internal void updateOrderStatus(DataTable dt)
        {
            if (dt.Rows.Count > 0)
            {
                string json = clsJsonWork.DataTableToJsonObj(dt);
                json = json.Replace('\\', '-');
                writeFile("Update Order Status", json);
                string retValue = clsWebClientPharmaRack.postData(clsStaticMemberPharmaRack.urlUpdateOrderStatus, json);
                clsDbLogExt.saveDbLog("Update Order Status:" + retValue, clsThirdPartyPvder.PHARMARACK);
                // This is a case-sensitive substring test on the whole reply, and a match marks
                // every row in the table, not just some of them.
                if (retValue.Contains("success"))
                {
                    // One EORDER object is reused for all rows. PROVIDER and IS_DELV_ONL are set
                    // once, and only ORD_NO changes per row.
                    EORDER objEord = new EORDER();
                    objEord.PROVIDER = clsThirdPartyPvder.PHARMARACK;
                    objEord.IS_DELV_ONL = true; //Delivered online
                    for(int i=0;i < dt.Rows.Count; i++)
                    {
                        // The table must have an OrderNo column, because each value is written
                        // into ORD_NO before the update call.
                        objEord.ORD_NO = dt.Rows[i]["OrderNo"].ToString();
                        objEord.updDeleverdOnlinePharmarack();
                    }
                }
            }
            else
            {
                clsDbLogExt.saveDbLog("Update Order Status: No Data Found...", clsThirdPartyPvder.PHARMARACK);
            }
        }

        /// <summary>
        /// Despite the name, nothing goes to a file. The label and the full payload are written to
        /// the database log under the PharmaRack provider.
        /// </summary>
        void writeFile(string FileName, string strTxt)
        {
            clsDbLogExt.saveDbLog(FileName + " : " + strTxt, clsThirdPartyPvder.PHARMARACK);
        }

        /// <summary>
        /// Returns the raw reply text. This is "" after the warning box for an empty URL, or
        /// exception text when the request fails.
        /// </summary>
        internal string getOrder()
        {
            return clsWebClientPharmaRack.getData(clsStaticMemberPharmaRack.urlOrders);
        }
    }
}
