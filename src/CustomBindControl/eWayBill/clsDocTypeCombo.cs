/*
 * Builds a fixed five-row table of document types, each pairing a display label with a short code,
 * and binds it to a combo box. The user picks by label, while SelectedValue gives the code, such
 * as "INV" for "Tax Invoice". Each call to fillDocTypeCombo gets a new table from getDocTypeTable,
 * so no combo shares rows with another.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl.eWayBill
{
    class clsDocTypeCombo
    {

        internal void fillDocTypeCombo(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt = this.getDocTypeTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
        internal DataTable getDocTypeTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("TXT", typeof(string));
            tbl.Columns.Add("ID", typeof(string));

            DataRow dr = tbl.NewRow();
            // Index 0 is TXT and index 1 is ID, because that is the order in which the columns
            // were added.
            dr[0] = "Tax Invoice"; dr[1] = "INV";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr[0] = "Bill of Supply"; dr[1] = "BIL";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr[0] = "Bill of Entry"; dr[1] = "BOE";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr[0] = "Delivery Challan"; dr[1] = "CHL";
            tbl.Rows.Add(dr);
            dr = tbl.NewRow();
            dr[0] = "Others"; dr[1] = "OTH";
            tbl.Rows.Add(dr);

            return tbl;
        }
    }
}
