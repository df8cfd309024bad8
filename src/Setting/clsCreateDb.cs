/*
 * Sets up the shared connection settings from the static fields, then runs two embedded SQL
 * scripts through one SMO server connection, first the schema script and then the data script.
 * Each script has "[GSTBILL]" replaced by the bracketed database name. For example, "MASTER"
 * becomes "[MASTER]", and "a]b" becomes "[a]]b]". An empty or null name is left as it is. Any
 * exception is shown in a message box and not rethrown.
 */
using System.Windows.Forms;
using GstBilling.DbClass;
using Microsoft.SqlServer.Management.Smo;

namespace GstBilling.Setting
{
    class clsCreateDb
    {
        internal static string server;
        internal static bool security;
        internal static string userId;
        internal static string password;
        internal static string db = "MASTER";
        internal static void createDb()
        {
            try
            {
                clsConMember.db = db;
                clsConMember.id = userId;
                clsConMember.password = password;
                clsConMember.security = security;
                clsConMember.server = server;

                string dbName = string.IsNullOrEmpty(db) ? db : "[" + db.Replace("]", "]]") + "]";

                string sql = GstBilling.Properties.Resources.GSTBILL_SCRIPT_ONLY;
                Server svrMgrSmo = clsConMgrSmo.GetServer();
                sql = sql.Replace("[GSTBILL]", dbName);
                svrMgrSmo.ConnectionContext.ExecuteNonQuery(sql);

                sql = GstBilling.Properties.Resources.GSTBILL_DATA_ONLY;
                sql = sql.Replace("[GSTBILL]", dbName);
                svrMgrSmo.ConnectionContext.ExecuteNonQuery(sql);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
    }
}
