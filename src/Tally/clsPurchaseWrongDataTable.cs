using System.Data;

namespace GstBilling.Tally
{
    class clsPurchaseWrongDataTable
    {
        internal static DataTable getTableStructure()
        {
            // One row per purchase invoice whose posted amounts do not add up to its total.
            DataTable table = new DataTable();
            table.Columns.Add("Invoice No.", typeof(string));
            table.Columns.Add("Rec.Date", typeof(string));
            table.Columns.Add("Party Name", typeof(string));
            table.Columns.Add("Inv.Amount", typeof(string));
            return table;
        }
    }
}
