/*
 * Looks up the display text for a breakage-type ID character by scanning the freshly loaded
 * breakage-type table; First throws when no row's ID matches.
 */
using GstBilling.CustomBindControl;
using System.Data;
using System.Linq;

namespace GstBilling.AppClass
{
    class clsTxtOfBreakage
    {

        internal static string getTxt(char value)
        {
            clsBreakageType objBreakage = new clsBreakageType();
            var dt = objBreakage.getBreakageType_Fresh();
            return dt.AsEnumerable()
                .Where(r => r.Field<char>("ID") == value)
                .Select(r => r.Field<string>("TXT"))
                .First();
        }
    }
}
