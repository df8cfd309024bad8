using System.Data;
using System.Data.OleDb;

namespace GstBilling.AppClass
{
    /// <summary>
    /// Reads one sheet of an Excel file (sheet name with "$", as OLE DB names it) into a table
    /// through the ACE OLE DB provider, which has to be installed on the machine.
    /// </summary>
    class clsExcelFile
    {
        internal static DataTable getDataTable(string fileName, string sheetName)
        {
            DataTable dt = new DataTable();
            string conStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\"";
            using (OleDbConnection con = new OleDbConnection(conStr))
            {
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "]", con);
                da.Fill(dt);
            }
            return dt;
        }
    }
}
