/*
 * Supplies a fixed four-row table of transport modes and binds it to a ComboBox, which shows the
 * TXT text and returns the ID code as SelectedValue.
 */
using System.Windows.Forms;
using System.Data;
namespace GstBilling.CustomBindControl.eWayBill
{
    class clsTransportModeCombo
    {
        internal void fillTransportModeCombo(System.Windows.Forms.ComboBox cmb)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = getTransportModeTable();
            // Both columns are strings, so SelectedValue yields "1" to "4" as text rather than as
            // numbers.
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        internal System.Data.DataTable getTransportModeTable()
        {
            System.Data.DataTable _Tbl = new System.Data.DataTable();
            // Row order sets the drop-down order, so Road, the first row, is the item selected
            // after binding.
            _Tbl.Columns.Add("TXT", typeof(string));            
            _Tbl.Columns.Add("ID", typeof(string));
            System.Data.DataRow rw = _Tbl.NewRow();
            rw[0] = "Road"; rw[1] = "1";
            _Tbl.Rows.Add(rw);
            rw = _Tbl.NewRow();
            rw[0] = "Rail"; rw[1] = "2";
            _Tbl.Rows.Add(rw);           
            rw = _Tbl.NewRow();
            rw[0] = "Air"; rw[1] = "3";
            _Tbl.Rows.Add(rw);           
            rw = _Tbl.NewRow();
            rw[0] = "Ship/Road cum Ship"; rw[1] = "4";
            _Tbl.Rows.Add(rw);           
            return _Tbl;
        }

    }
}
