/*
 * Builds an empty table with four text columns (Bill No., Date, Party Name, Bill Amount) that a
 * caller can fill with sale bill rows.
 */
using System.Data;

namespace GstBilling.Tally
{
    class clsSaleWrongDataTable
    {
        internal static DataTable getTableStructure()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Bill No.", typeof(string));
            table.Columns.Add("Date", typeof(string));
            table.Columns.Add("Party Name", typeof(string));
            table.Columns.Add("Bill Amount", typeof(string));
            return table;
        }
    }
}
