/*
 * Posts stored credentials as form fields to the login URL and turns the JSON reply's access_token
 * into a header value such as "bearer abc".
 */
using GstBilling.BeltaNor;
using System.Collections.Specialized;

namespace GstBilling.ServiceWork
{
    class clsServiceWork
    {
        string getLoginResponse()
        {
            NameValueCollection collection = new NameValueCollection();
            collection.Add("UserName", clsAppStaticMember.UserId);
            collection.Add("Password",clsAppStaticMember.password);
            collection.Add("grant_type", clsAppStaticMember.grant_type);
            return clsWebClient.getResponse(clsAppStaticMember.Login_Url, collection);
        }
        internal string getLoginToken()
        {
            string response = getLoginResponse();
            // getResponse returns null on any request failure, so the caller gets null instead of
            // a token.
            if (response != null)
            {
                clsLoginMember obj = Newtonsoft.Json.JsonConvert.DeserializeObject<clsLoginMember>(response);
                response = "bearer " + obj.access_token;
            }
            return response;
        }
    }
}
