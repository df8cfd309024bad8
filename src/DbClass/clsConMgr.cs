/*
 * Builds unopened SqlConnection objects from a server, a database and a login choice: Windows
 * integrated security when the flag is true, otherwise a user id and password. GetConnecion takes
 * all of these from the static clsConMember settings and GetConnecionDynmic from its arguments.
 * GetConnecionDynmicPredict takes everything from clsConMember except the database name, so the
 * caller can reach another database on the configured server.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling;

namespace GstBilling.DbClass
{
    public class clsConMgr
    {
        public static SqlConnection GetConnecion()
        {
            SqlConnection con = new SqlConnection();
            if (clsConMember.security)
            {
                // With integrated security no id or password is put in the string, and the
                // connection signs in as the Windows account running the process.
                con.ConnectionString = "Data Source=" + clsConMember.server + ";Initial Catalog=" + clsConMember.db + ";Integrated Security=True;";
            }
            else
            {
                con.ConnectionString = "Data Source=" + clsConMember.server + ";Initial Catalog=" + clsConMember.db + ";User Id=" + clsConMember.id + ";Password=" + clsConMember.password + ";";
            }
            return con;
        }

        public static SqlConnection GetConnecionDynmic(string server, string db, bool security, string uname, string pass)
        {
            SqlConnection con = new SqlConnection();
            if (security)
            {
                con.ConnectionString = "Data Source=" + server + ";Initial Catalog=" + db + ";Integrated Security=True;";
            }
            else
            {
                con.ConnectionString = "Data Source=" + server + ";Initial Catalog=" + db + ";User Id=" + uname + ";Password=" + pass + ";";
            }
            return con;
        }

        public static SqlConnection GetConnecionDynmicPredict(string db)
        {
            SqlConnection con = new SqlConnection();
            if (clsConMember.security)
            {
                con.ConnectionString = "Data Source=" + clsConMember.server + ";Initial Catalog=" + db + ";Integrated Security=True;";
            }
            else
            {
                con.ConnectionString = "Data Source=" + clsConMember.server + ";Initial Catalog=" + db + ";User Id=" + clsConMember.id + ";Password=" + clsConMember.password + ";";
            }
            return con;
        }

    }
}
