/*
 * Supplies four fixed e-way bill transaction types, either as a table or bound straight to a combo
 * box with TXT shown and ID as the value.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl.eWayBill
{
    class clsTransectionTypeCombo
    {
        internal void fillTransectionTypeCombo(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt = getTransectionTypeTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
        /// <summary>
        /// Kept apart from the combo binding so the same table can be used without a control; the
        /// IDs are strings "1" to "4", so SelectedValue is a string.
        /// </summary>
        internal DataTable getTransectionTypeTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(string));

            DataRow newrow;

            newrow = dt.NewRow();
            newrow[0] = "Regular";
            newrow[1] = "1";
            dt.Rows.Add(newrow);

            newrow = dt.NewRow();
            newrow[0] = "Bill To-Ship To";
            newrow[1] = "2";
            dt.Rows.Add(newrow);

            newrow = dt.NewRow();
            newrow[0] = "Bill From-Dispatch From";
            newrow[1] = "3";
            dt.Rows.Add(newrow);

            newrow = dt.NewRow();
            // "2 and 3" refers to the rows with IDs "2" and "3" above.
            newrow[0] = "Combination of 2 and 3";
            newrow[1] = "4";
            dt.Rows.Add(newrow);

            return dt;
        }
    }
}
