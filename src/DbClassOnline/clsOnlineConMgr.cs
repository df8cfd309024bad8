/*
 * Builds, without opening, a SQL Server connection whose server, catalog, user id and password are
 * read from clsConMemberOnline's static fields on each call.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClassOnline
{
    class clsOnlineConMgr
    {
        public static SqlConnection GetConnecion()
        {

            SqlConnection con = new SqlConnection();
            con.ConnectionString = "Data Source=" + clsConMemberOnline.server + ";Initial Catalog=" + clsConMemberOnline.db + ";User Id=" + clsConMemberOnline.id + ";Password=" + clsConMemberOnline.password + ";";
            return con;

        }
    }
}
