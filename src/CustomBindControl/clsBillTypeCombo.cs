/*
 * Fills a ComboBox from an in-memory DataTable of two fixed bill types. TXT is the displayed text
 * and the one-character ID column is the value, so SelectedValue is 'C' for cash or 'R' for
 * credit.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsBillTypeCombo
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable Dtbl = new DataTable();
            Dtbl.Columns.Add("TXT", typeof(string));
            Dtbl.Columns.Add("ID", typeof(char));
            DataRow Dr = Dtbl.NewRow();
            Dr[0] = "C-Cash";
            Dr[1] = "C";
            Dtbl.Rows.Add(Dr);
            Dr = Dtbl.NewRow();
            Dr[0] = "R-Credit";
            Dr[1] = "R";
            Dtbl.Rows.Add(Dr);
            cmb.DataSource = Dtbl;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
    }
}
