/*
 * Binds a ComboBox to a six-row table of application types, showing the TXT text and giving the
 * two-letter ID code as the selected value.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsApplicationTypeComboBox
    {
        public void fillCombo(ComboBox cmb)
        {

            // A new table is built on each call; the order of the rows sets the order of the list,
            // so Pharma Distribution is shown first.
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(string));
            DataRow dr = dt.NewRow();
            dr[0] = "Pharma Distribution";
            dr[1] = "PD";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Pharma Wholesale";
            dr[1] = "PW";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Pharma Retail";
            dr[1] = "PR";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "FMCG";
            dr[1] = "FM";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Paint";
            dr[1] = "PT";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Bags";
            dr[1] = "BG";
            dt.Rows.Add(dr);
            // The DataSource is set first; DisplayMember and ValueMember then name columns of that
            // table.
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
    }
}
