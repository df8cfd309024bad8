/*
 * Holds process-wide values: server, login id, password, a security flag (off by default) and
 * database name GSTBILL.
 */
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    public class clsConMember_Ret
    {
        public static string server_Ret, id_Ret, password_Ret;      
        public static bool security_Ret = false;
        public static string db_Ret = "GSTBILL";
    }
}
