/*
 * Uploads a zip file to the URL held in clsAiocdStaticMember. The whole file is read into memory
 * and wrapped with the developer and stockist values in a one-element UploadDDP array. That array
 * is serialised to JSON and POSTed. The response body is returned on HTTP 200, and any exception
 * comes back as its text instead. A string is returned in every case, so callers must tell success
 * from failure by its content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;
using System.Collections;

namespace GstBilling.AiocdMtd
{
    class clsUploadAiocdMtd
    {
        internal static string Upload(String zipFilePath)
        {
          
            string responseMessage = "";
            HttpWebResponse response = null;
            try
            {


                ArrayList lstContent = new ArrayList();

                List<UploadDDP> lstuploadddp = new List<UploadDDP>();

                String url = clsAiocdStaticMember.url;
                String filePath = zipFilePath;

                FileStream fs = File.OpenRead(filePath);
                // The buffer is sized to the whole file, so the zip travels as a single byte array
                // in one request.
                byte[] arr = new byte[fs.Length];

                fs.Read(arr, 0, arr.Length);

                lstContent.Add(arr);

                // Password is filled with the stockist code, the same value as UserID.
                lstuploadddp.Add(new UploadDDP() { DeveloperID = clsAiocdStaticMember.DeveloperID, UserID = clsAiocdStaticMember.stockiestCode, Password = clsAiocdStaticMember.stockiestCode, Content = arr });

                fs.Close(); ;


                UploadDDP[] arrUploadddp = lstuploadddp.ToArray();


                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Accept = "application/json";

                // The JSON body is written, flushed and the writer disposed before GetResponse is
                // called, so the request body is complete when it is sent.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    string json = new JavaScriptSerializer().Serialize(arrUploadddp);
                    streamWriter.Write(json);
                    streamWriter.Flush();
                }


                response = (HttpWebResponse)httpWebRequest.GetResponse();

                // Only a 200 response has its body read; any other status that does not throw
                // leaves the empty string.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        responseMessage = streamReader.ReadToEnd();

                    }

                }


            }
            catch (Exception ex)
            {
                responseMessage= ex.ToString();
               
            }
            finally
            {
                // Closing in finally releases the response whether reading succeeded or threw.
                if (response != null)
                    response.Close();
            }

            return responseMessage;
        }

        /// <summary>
        /// Shape of one upload entry; the property names become the JSON keys.
        /// </summary>
        public class UploadDDP
        {
            public String DeveloperID { get; set; }
            public String UserID { get; set; }
            public String Password { get; set; }
            public byte[] Content { get; set; }
        }
    }
}
