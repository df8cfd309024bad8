/*
 * Builds the opening of a GSTR-1 JSON document.
 */
namespace GstBilling.Json

{
    class clsJsonStartLine_Gstr1

    {

      



        /// <summary>
        /// Returns an unclosed object for the caller to complete; gstin and month are joined into
        /// it as given, and IsNewVersion picks the version string.
        /// </summary>
        internal static string getStartLine(string gstin,string month,bool IsNewVersion)

        {

            if(IsNewVersion)

                return "{\"gstin\":\"" + gstin + "\",\"fp\":\"" + month + "\",\"version\":\"GST3.2.2\",\"hash\":\"hash\"";

            else

                return "{\"gstin\":\"" + gstin + "\",\"fp\":\"" + month + "\",\"version\":\"GST3.0.3\",\"hash\":\"hash\"";

        }

    }

}
