/*
 * Sends HTTP POST requests in two forms: URL-encoded form fields, used for login, and a JSON body
 * with an Authorization header, which the value from getLoginToken fits. Both return the reply
 * body as a string, or null when the request fails.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace GstBilling.ServiceWork
{
        class clsWebClient
        {
           internal static string getResponse(string url, NameValueCollection param)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        // UploadValues sends the collection form-encoded. Any exception, including
                        // an HTTP error status, is swallowed, so the method returns null.
                        byte[] responseBytes = client.UploadValues(url, "POST", param);
                        return Encoding.UTF8.GetString(responseBytes);
                    }
                }
                catch
                {
                }
                return null;
            }

            internal static string postData(string url, string token, string json)
            {
                string responseContent = null;
                try
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                    httpWebRequest.ContentType = "application/json";
                    httpWebRequest.Method = "POST";
                    httpWebRequest.Headers.Add("Authorization", token);
                    using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {

                        streamWriter.Write(json);
                    }
                    // GetResponse throws on a non-success status, so no error body is read. The
                    // exception is shown in a message box and null is returned.
                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        responseContent = streamReader.ReadToEnd();

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                return responseContent;
            }
            
            
  
        }
    

}
