/*
 * Builds a two-row lookup table that pairs display text in TXT with a one-character ID: Y for the
 * refund choice in the first row and N in the second.
 */
namespace GstBilling.CustomBindControl
{
    using System.Data;

    internal class clsIsRefundList
    {
        internal DataTable getTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("TXT", typeof(string));
            table.Columns.Add("ID", typeof(char));
            DataRow row = table.NewRow();
            row[0] = "Yes Refund";
            row[1] = "Y";
            table.Rows.Add(row);
            row = table.NewRow();
            row[0] = "Not Refund";
            row[1] = "N";
            table.Rows.Add(row);
            return table;
        }
    }
}
