/*
 * Provides the HTTP calls to the PharmaRack service. Both methods send a POST with a JSON content
 * type and the two API-key headers from clsStaticMemberPharmaRack, then read the whole response
 * body as a string. Any exception is caught, and its ToString() text is returned instead, so
 * callers always get a string and must tell errors apart by content. postData writes a JSON body,
 * while getData sends an empty body after checking for an empty URL.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

using GstBilling.AppClass;


namespace GstBilling.PharmaRack
{
    class clsWebClientPharmaRack
    {
        internal static string postData(string url, string json)
        {
            string responseResult = null;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";

                var myHttpWebRequestHeaders = httpWebRequest.Headers;
                myHttpWebRequestHeaders.Add("DISTRIBUTORAPIKEY", clsStaticMemberPharmaRack.DIST_API_KEY);
                myHttpWebRequestHeaders.Add("BILLINGSOFTWAREAPIKEY", clsStaticMemberPharmaRack.SOFT_API_KEY);

                // The writer is disposed before GetResponse, which closes the request stream once
                // the body is fully written.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(json);
                }

                // HttpWebRequest.GetResponse throws a WebException on 4xx and 5xx statuses, so
                // those replies end in the catch and come back as exception text.
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    responseResult = streamReader.ReadToEnd();
                }
            }
            catch (Exception exception)
            {
                responseResult = exception.ToString();
            }

            return responseResult;

        }

        internal static string getData(string url)
        {
            // Only an exactly empty URL is caught here. A null URL reaches WebRequest.Create,
            // throws, and is returned as exception text.
            if (url == "")
            {
                MessageBox.Show("Url Not Found.", "Pharmarack", MessageBoxButtons.OK, MessageBoxIcon.Warning); return "";
            }

            string responseResult = null;
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                // The POST has no body, so the length is set to zero explicitly.
                httpWebRequest.ContentLength = 0;

                var myHttpWebRequestHeaders = httpWebRequest.Headers;
                myHttpWebRequestHeaders.Add("DISTRIBUTORAPIKEY", clsStaticMemberPharmaRack.DIST_API_KEY);
                myHttpWebRequestHeaders.Add("BILLINGSOFTWAREAPIKEY", clsStaticMemberPharmaRack.SOFT_API_KEY);

                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    responseResult = streamReader.ReadToEnd();
                }
            }
            catch (Exception exception)
            {
                responseResult = exception.ToString();
            }

            return responseResult;
        }
    }
}
