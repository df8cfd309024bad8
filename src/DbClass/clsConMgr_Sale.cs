/*
 * Builds a new, unopened SqlConnection for the sale server. The server, security mode and login
 * come from clsConMember_Sale, and the database name comes from clsConMember.db.
 */
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    class clsConMgr_Sale
    {
        public static SqlConnection GetConnecion()
        {

            SqlConnection con = new SqlConnection();
            // True selects Windows integrated authentication. Otherwise the SQL login id and
            // password are put into the connection string.
            if (clsConMember_Sale.security_Sale == true)
            {
                con.ConnectionString = "Data Source=" + clsConMember_Sale.server_Sale + ";Initial Catalog=" + clsConMember.db + ";Integrated Security=True;";
            }
            else
            {
                con.ConnectionString = "Data Source=" + clsConMember_Sale.server_Sale + ";Initial Catalog=" + clsConMember.db + ";User Id=" + clsConMember_Sale.id_Sale + ";Password=" + clsConMember_Sale.password_Sale + ";";
            }
            return con;
        }
 
    }
}
