/*
 * Binds a combo box to a new two-row table of vehicle types, which shows the label from TXT while
 * SelectedValue returns the one-letter code from ID, either "R" or "O".
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl.eWayBill
{
    class clsVehicleTypeCombo
    {
        internal void fillVehicleTypeCombo(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt = this.getVehicleTypeTable();
            cmb.DataSource = dt;
            // These member names must match the column names created in getVehicleTypeTable.
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
        internal DataTable getVehicleTypeTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("TXT", typeof(string));
            tbl.Columns.Add("ID", typeof(string));

            DataRow dr = tbl.NewRow();
            dr[0] = "Regular"; dr[1] = "R";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr[0] = "ODC"; dr[1] = "O";
            tbl.Rows.Add(dr);

            return tbl;
        }
    }
}
