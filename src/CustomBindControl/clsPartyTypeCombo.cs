/*
 * Binds a combo box to a two-row in-memory table that shows the TXT text and gives the matching ID
 * as the selected value.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsPartyTypeCombo
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(int));

            DataRow dr = dt.NewRow();
            dr[0] = "Creditor"; dr[1] =9;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "Debtor"; dr[1] = 11;
            dt.Rows.Add(dr);
            // DisplayMember and ValueMember name the columns created above, so renaming a column
            // means changing them too.
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
    }
}
