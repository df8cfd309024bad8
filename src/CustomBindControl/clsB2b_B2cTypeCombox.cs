/*
 * Builds a fixed two-row lookup of supply types and binds it to a ComboBox, which shows the TXT
 * text and returns the ID code, "B2B" or "B2C", as the selected value.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsB2b_B2cTypeCombox
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dt = getB2bOrB2cTable();

            // DisplayMember and ValueMember must name the columns created in getB2bOrB2cTable; a
            // renamed column there breaks the binding here.
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        public DataTable getB2bOrB2cTable()
        {
            DataTable dtMain = new DataTable();
            dtMain.Columns.Add("TXT", typeof(string));
            dtMain.Columns.Add("ID", typeof(string));

            DataRow dr;
            dr = dtMain.NewRow();
            dr[0] = "B2B Supplies";
            dr[1] = "B2B";
            dtMain.Rows.Add(dr);

            dr = dtMain.NewRow();
            dr[0] = "B2C Supplies";
            dr[1] = "B2C";
            dtMain.Rows.Add(dr);

            return dtMain;
        }
    }
}
