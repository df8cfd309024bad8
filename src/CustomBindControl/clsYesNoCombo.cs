/*
 * Builds a two-row table that maps Yes and No to true and false and binds it to a combo box, so
 * the box's SelectedValue is a boolean.
 */
using System.Windows.Forms;

using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsYesNoCombo
    {
        internal void fillYesNoCombo(ComboBox cmb)
        {
            DataTable dt = getTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        internal DataTable getTable()
        {
            DataTable dt = new DataTable();
            // getTable fills rows by index, so TXT must stay column 0 and ID column 1.
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(bool));

            DataRow dr = dt.NewRow();
            dr[0] = "Yes";
            dr[1] = true;

            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "No";
            dr[1] = false;

            dt.Rows.Add(dr);
            return dt;
        }
    }
}
