/*
 * Probes internet access by requesting a fixed HTTP address and returns true when a response
 * arrives, false when the request throws, which includes error status codes and timeouts.
 */
using System.Net;

namespace GstBilling.AppClass
{
class clsInternetConnection
{
    /// <summary>
    /// To Check For Internet Connection
    /// </summary>
    public static bool CheckForInternetConnection()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.gstatic.com/generate_204");
                request.KeepAlive = false;
                // Limits the wait for a response to 10000 ms.
                request.Timeout = 10000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // The using block disposes the response before true reaches the caller.
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
