/*
 * Binds a combo box or a list box to a copy of the shared party table
 * clsStaticMember.dtAmsNameAdrCityGstinCombo, with a "Select" row of ID 0 inserted first. Copying
 * leaves the shared table unchanged; the source must have TXT and ID columns.
 */
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
namespace GstBilling.CustomBindControl
{
    class clsPartyCombo
    {
        public void fillComboPartyNameAdrCityGstin(ComboBox cmb)
        {

            DataTable dt = new DataTable();
            dt = clsStaticMember.dtAmsNameAdrCityGstinCombo.Copy();
            DataRow dr = dt.NewRow();
            dr["TXT"] = "Select";
            dr["ID"] = 0;
            // InsertAt 0 puts the placeholder at index 0, so a SelectedValue of 0 marks it.
            dt.Rows.InsertAt(dr, 0);
            
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        public void fillListPartyNameAdrCityGstin(ListBox lst)
        {
            DataTable dt = new DataTable();
            dt = clsStaticMember.dtAmsNameAdrCityGstinCombo.Copy();
            DataRow dr = dt.NewRow();
            dr["TXT"] = "Select";
            dr["ID"] = 0;
            dt.Rows.InsertAt(dr, 0);

            lst.DataSource = dt;
            lst.DisplayMember = "TXT";
            lst.ValueMember = "ID";
        }
    }
}
