/*
 * Builds an OLE DB connection over the Jet provider that reads dBase III tables from the folder
 * held in clsDbaseImportStaticMember.dbfPath.
 */
using System.Data.OleDb;
namespace GstBilling.OldDbaseImport
{
    class clsDbaseImportConMgr
    {
        public static OleDbConnection GetDbfConnection()
        {
            var connection = new OleDbConnection();
            connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + clsDbaseImportStaticMember.dbfPath + ";Extended Properties=dBase III ";
            return connection;
        }
    }
}
