/*
 * Builds, but does not open, a SqlConnection from the server settings in clsConMember_Ret and the
 * database name in clsConMember.db. The caller must open and dispose it.
 */
using System.Data.SqlClient;

namespace GstBilling.DbClass
{
    class clsConMgr_Ret
    {
        public static SqlConnection GetConnecion()
        {

            SqlConnection conSQL = new SqlConnection();

            // When security_Ret is true the connection uses Windows integrated authentication;
            // otherwise it uses the stored user id and password.
            if (clsConMember_Ret.security_Ret == true)
            {
                conSQL.ConnectionString = "Data Source=" + clsConMember_Ret.server_Ret + ";Initial Catalog=" + clsConMember.db + ";Integrated Security=True;";
            }
            else
            {
                conSQL.ConnectionString = "Data Source=" + clsConMember_Ret.server_Ret + ";Initial Catalog=" + clsConMember.db + ";User Id=" + clsConMember_Ret.id_Ret + ";Password=" + clsConMember_Ret.password_Ret + ";";
            }


            return conSQL;
        }
    }
}
