/*
 * Binds a ComboBox to six fixed firm types held in an in-memory DataTable. TXT is the displayed
 * text and the int ID column is the value, so SelectedValue reads as 0 to 5.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsFirmTypeComboBox
    {
        public void fillFirmTypeList(ComboBox cmb)
        {
                DataTable Dtbl = new DataTable();
                Dtbl.Columns.Add("ID", typeof(int));
                Dtbl.Columns.Add("TXT", typeof(string));
                DataRow Dr = Dtbl.NewRow();
                // The ID column is typed int, so the DataTable converts the string "0" when it is
                // stored. The 'Select' row comes first and carries ID 0, which is what
                // SelectedValue holds while that placeholder is shown.
                Dr[0] = "0";
                Dr[1] = "Select";
                Dtbl.Rows.Add(Dr);
                Dr = Dtbl.NewRow();
                Dr[0] = "1";
                Dr[1] = "Propritership";
                Dtbl.Rows.Add(Dr);
                Dr = Dtbl.NewRow();
                Dr[0] = "2";
                Dr[1] = "Partnership";
                Dtbl.Rows.Add(Dr);
                Dr = Dtbl.NewRow();
                Dr[0] = "3";
                Dr[1] = "Private Limited";
                Dtbl.Rows.Add(Dr);
                Dr = Dtbl.NewRow();
                Dr[0] = "4";
                Dr[1] = "Public Limited";
                Dtbl.Rows.Add(Dr);
                Dr = Dtbl.NewRow();
                Dr[0] = "5";
                Dr[1] = "Society";
                Dtbl.Rows.Add(Dr);
                cmb.DataSource = Dtbl;
                cmb.DisplayMember = "TXT";
                cmb.ValueMember = "ID";
        }
    }
}
