/*
 * Holds static settings for the sale database: server, login id and password, all null until
 * assigned, plus a security flag that starts false and a database name that starts as "GSTBILL".
 */
namespace GstBilling.DbClass
{
    class clsConMember_Sale
    {
        public clsConMember_Sale()
        {
        }
        public static string server_Sale;
        public static string id_Sale;
        public static string password_Sale;
        public static bool security_Sale = false;
        public static string db_Sale = "GSTBILL";
    }
}
