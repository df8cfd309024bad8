/*
 * Sends HTTP requests carrying a bearer token from clsStaticMemberRetailio.TOKEN plus fixed source
 * and version headers, and returns the response body as a string. postData sends JSON text with
 * PUT, and getData issues a GET. Neither method throws to its caller. Any exception, including an
 * error status raised by GetResponse, is turned into its ToString text and returned in place of a
 * body.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace GstBilling.Retailio
{
    class clsWebClientRetailio
    {
        internal static string postData(string url,string json)
        {
            // Only an empty string is handled here: it shows a message box and returns "" without
            // sending anything. A null url reaches WebRequest.Create, and that exception's text is
            // returned instead.
            if (url == "")
            {
                MessageBox.Show("Url Not Found.","Smart Retailio",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return "";
            }
            string res = null;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "PUT";


                httpWebRequest.Headers.Add("Authorization", "Bearer " + clsStaticMemberRetailio.TOKEN);

                httpWebRequest.Headers.Add("source", "api-client");
                httpWebRequest.Headers.Add("version", "1.0.0");


                // StreamWriter writes UTF-8 without a byte order mark. Disposing it closes the
                // request stream, which must happen before GetResponse sends the request.
                using (StreamWriter writer = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    writer.Write(json);
                }

                // GetResponse throws WebException for error status codes, so those replies land in
                // the catch and their body is never read.
                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    res = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                res = ex.ToString();
            }
            return res;
        }
        internal static string getData(string url)
        {
            string res = null;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                httpWebRequest.ContentType = "";
                httpWebRequest.Method = "GET";

                httpWebRequest.Headers.Add("Authorization", "Bearer " + clsStaticMemberRetailio.TOKEN);

                httpWebRequest.Headers.Add("source", "api-client");
                httpWebRequest.Headers.Add("version", "1.0.0");

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    res = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                res = ex.ToString();
            }
            return res;
        }
    }
}
