/*
 * Sends four data sets to remote endpoints for a date range: party master, product master, sale
 * transactions and price data. Every method follows the same path: query a DataTable for the
 * range, serialize it to JSON, post it with a login token from objServ, save the posted JSON to a
 * file, then show and deserialize the response. A null response returns null with no message. No
 * method catches exceptions, so a failure in the query, the post or the file write propagates to
 * the caller.
 */
using GstBilling.AppClass;
using GstBilling.DataWork;
using GstBilling.BeltaNor;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.ServiceWork
{
    class clsUpload
    {
        clsServiceWork objServ = new clsServiceWork();

        internal clsResponseMember uploadPartyMaster(DateTime stdt, DateTime enddt)
        {
            // .Date drops the time of day from both ends, so the range is passed as whole days.
            DataTable dt = clsPartyMaster.getPartyBetweenDate(stdt.Date, enddt.Date);
            string jsonData = clsJsonWork.DataTableToJsonObj(dt);
            // Every backslash in the JSON text becomes a hyphen, and this altered text is both
            // posted and saved.
            jsonData = jsonData.Replace('\\', '-');
            // getLoginToken is called again on each upload; no token is kept in this class.
            string ls_loginTokan = objServ.getLoginToken();
            string responsessions = clsWebClient.postData(clsAppStaticMember.CustomerMaster_Url, ls_loginTokan, jsonData);
            // The file name is a type letter, here C, then stockiest_code, then the end date as
            // six digits in ddMMyy order. It is written after the post, and a later upload with
            // the same end date overwrites it.
            File.WriteAllText(clsPath.appDataFolder + "\\C" + clsAppStaticMember.stockiest_code + enddt.ToString("ddMMyy").ToString() + ".JSON", jsonData);
            if (responsessions != null)
            {
                MessageBox.Show("Party Master : " + responsessions.ToString());
                return JsonConvert.DeserializeObject<clsResponseMember>(responsessions);
            }
            else
            {
                return null;
            }
        }

        internal clsResponseMember uploadProductMaster(DateTime stdt, DateTime enddt)
        {
            DataTable dt = clsProductMaster.getProductBetweenDateFinal(stdt.Date, enddt.Date);
            string jsonData = clsJsonWork.DataTableToJsonObj(dt);
            jsonData = jsonData.Replace('\\', '-');
            string ls_loginTokan = objServ.getLoginToken();
            string responsessions = clsWebClient.postData(clsAppStaticMember.ProductMaster_Url, ls_loginTokan, jsonData);
            File.WriteAllText(clsPath.appDataFolder + "\\P" + clsAppStaticMember.stockiest_code + enddt.ToString("ddMMyy").ToString() + ".JSON", jsonData);
            if (responsessions != null)
            {

                MessageBox.Show("Product Master :" + responsessions.ToString());
                return JsonConvert.DeserializeObject<clsResponseMember>(responsessions);
            }
            else
            {
                return null;
            }
        }

        internal clsResponseMember uploadSaleTransection(DateTime stdt, DateTime enddt)
        {
            DataTable dt = clsSaleTransection.getSaleTranscBetweenDateFinal(stdt.Date, enddt.Date);
            string jsonData = clsJsonWork.DataTableToJsonObj(dt);
            jsonData = jsonData.Replace('\\', '-');
            string ls_loginTokan = objServ.getLoginToken();
            string responsessions = clsWebClient.postData(clsAppStaticMember.SaleTransection_Url, ls_loginTokan, jsonData);
            File.WriteAllText(clsPath.appDataFolder + "\\S" + clsAppStaticMember.stockiest_code + enddt.ToString("ddMMyy").ToString() + ".JSON", jsonData);
            if (responsessions != null)
            {

                MessageBox.Show("Sale Transecction :" + responsessions.ToString());
                return JsonConvert.DeserializeObject<clsResponseMember>(responsessions);
            }
            else
            {
                return null;
            }



        }

        internal clsResponseMember uploadPricData(DateTime stdt, DateTime enddt)
        {
            DataTable dt = clsPriceData.getPriceDataBetweenDate(stdt.Date, enddt.Date);
            string jsonData = clsJsonWork.DataTableToJsonObj(dt);
            jsonData = jsonData.Replace('\\', '-');
            string ls_loginTokan = objServ.getLoginToken();
            string responsessions = clsWebClient.postData(clsAppStaticMember.PriceData_Url, ls_loginTokan, jsonData);
            // Price data files use the letter M, while C, P and S mark the other three uploads, so
            // files with the same end date do not collide.
            File.WriteAllText(clsPath.appDataFolder + "\\M" + clsAppStaticMember.stockiest_code + enddt.ToString("ddMMyy").ToString() + ".JSON", jsonData);
            if (responsessions != null)
            {
                MessageBox.Show("Pric Data :" + responsessions.ToString());
                return JsonConvert.DeserializeObject<clsResponseMember>(responsessions);
            }
            else
            {
                return null;
            }
        }
    }
}
