/*
 * Reads the unit list from the UNITLST table on the instance's own connection, either as ID plus a
 * combined display label for a combo box or as the plain ID, U_CODE and U_NAME columns. On failure
 * it closes the connection and returns an empty table without a message.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace GstBilling.DbClass
{
    public class UNITLST
    {
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public char U_CODE;
        public string U_NAME;

        internal DataTable SelectAllUNITLST_CMB()
        {
            DataTable dtTable = new DataTable();
            try
            {
                // NM joins the code and the name; for example, code K and name Kilogram give "K :
                // Kilogram". Under SQL Server's default settings, a NULL in either column makes NM
                // NULL.
                SqlCommand cmd = new SqlCommand("SELECT ID,(U_CODE+' : '+U_NAME) AS NM FROM UNITLST", con);
                con.Open();
                SqlDataReader objSdr = cmd.ExecuteReader();
                dtTable.Load(objSdr); con.Close();
            }
            catch
            {
                con.Close();
            }
            return dtTable;
        }
        internal DataTable SelectAllUNITLST()
        {
            DataTable dtTable = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,U_CODE,U_NAME FROM UNITLST", con);
                con.Open();
                SqlDataReader objSdr = cmd.ExecuteReader();
                dtTable.Load(objSdr); con.Close();
            }
            catch
            {
                con.Close();
            }
            return dtTable;
        }
    }
}
