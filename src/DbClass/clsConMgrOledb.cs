/*
 * Builds an OLE DB connection to a database file from the static path and optional password. The
 * caller has to set both before calling.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    class clsConMgrOledb
    {
        internal static string pathDb;
        internal static string password;

        internal static OleDbConnection GetConnection()
        {
            OleDbConnection con = new OleDbConnection();
            // A null password selects the connection string with no database password. An empty
            // string still takes the branch that adds a password.
            if (password == null)
            {
               con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathDb + ";Persist Security Info=False";

            }
            else
            {
                con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathDb + ";Jet OLEDB:Database Password=" +
                       password;
            }
            return con;
        }
    }
}
