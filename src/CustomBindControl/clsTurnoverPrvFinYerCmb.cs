/*
 * Binds a combo box to four fixed turnover bands, showing the TXT text and using the int ID, 1 to
 * 4, as the value.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsTurnoverPrvFinYerCmb
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(int));

            DataRow dr = dt.NewRow();
            dr[0] = "Compunding Scheme";
            dr[1] = 1;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Less Than 1.5 Cr.";
            dr[1] = 2;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Greater 1.5 Cr. Less Than 5 Cr.";
            dr[1] = 3;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Greater Than 5 Cr.";
            dr[1] = 4;
            dt.Rows.Add(dr);

            // The DataSource is set before DisplayMember and ValueMember, and because the ID
            // column is typed int, SelectedValue comes back as a boxed int.
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
    }
}
