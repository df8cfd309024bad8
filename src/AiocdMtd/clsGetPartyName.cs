/*
 * Finds the first row whose int ID column equals AMS_ID and returns its A_NAME; no match, or any
 * error, gives an empty string.
 */
using System.Data;
using System.Linq;

namespace GstBilling.AiocdMtd
{
    class clsGetPartyName
    {
        internal static string getPartyName(DataTable dt, int AMS_ID)
        {
            try
            {
                return (from r in dt.AsEnumerable()
                        where r.Field<int>("ID") == AMS_ID
                        select r.Field<string>("A_NAME")).First();
            }
            catch
            {
                return "";
            }
        }
    }
}
