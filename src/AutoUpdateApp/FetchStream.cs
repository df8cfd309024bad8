using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.AutoUpdateApp
{
    /// <summary>
    /// Downloads a URL into memory; redirects are not followed, so a 302 leaves ResponseData null.
    /// </summary>
    public class FetchStream
    {
        public HttpWebResponse Response { get; private set; }
        public byte[] ResponseData { get; private set; }

        public void Load(string url)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                // With redirects off a 302 comes back as the response itself and is handled by the
                // Found case.
                request.AllowAutoRedirect = false;

                Response = request.GetResponse() as HttpWebResponse;
                switch (Response.StatusCode)
                {
                    case HttpStatusCode.OK:
                        using (Stream stream = Response.GetResponseStream())
                        {
                            int b;

                            using (MemoryStream ms = new MemoryStream())
                            {
                                //Read until the stream equals - 1, which is the end of the stream
                                while ((b = stream.ReadByte()) != -1)
                                {
                                    //Write data to memory
                                    ms.WriteByte((byte)b);
                                }

                                //Outputs memory data as an array of bytes
                                ResponseData = ms.ToArray();
                            }
                        }
                        break;
                    case HttpStatusCode.Found:
                        Console.WriteLine("Found (302), ignoring ");
                        break;
                    default:
                        Console.WriteLine(Response.StatusCode);
                        break;
                }
            }
            catch (WebException wex)
            {
                // Errors are only logged; Response is taken from the exception when present, and
                // ResponseData stays null.
                Console.WriteLine(":Exception " + wex.Message);

                // Get the response, so we can check it for redirects.
                Response = wex.Response as HttpWebResponse;
            }
        }

        /// <summary>
        /// Returns null when the request fails or does not return 200, so callers must check before
        /// use.
        /// </summary>
        public static byte[] Get(string url)
        {
            FetchStream temp = new FetchStream();
            temp.Load(url);
            return temp.ResponseData;
        }

        //This code returns a string of the response May not be suitable for binary export.
        public string GetString()
        {
            // Response is null after a failure with no HTTP reply, so there is nothing to decode.
            if (Response == null)
            {
                return string.Empty;
            }
            System.Text.Encoding enc = string.IsNullOrEmpty(Response.ContentEncoding) ?
                         System.Text.Encoding.UTF8 : System.Text.Encoding.GetEncoding(Response.ContentEncoding);

            if (ResponseData == null)
            {
                return string.Empty;
            }
            else
            {
                return enc.GetString(ResponseData); ;
            }
        }
    }
}
