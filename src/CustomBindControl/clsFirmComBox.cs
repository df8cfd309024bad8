/*
 * Binds a combo box to a copy of the shared all-firms table, showing N_NAME and returning ID as
 * the value.
 */
using GstBilling.AppClass;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsFirmComBox
    {
        public void fillCombo(ComboBox cmb)
        {
            System.Data.DataTable dt = clsStaticMember.dtFirmNameIdOnlyAllFirm.Copy();
            cmb.DisplayMember = "N_NAME";
            cmb.ValueMember = "ID";
            cmb.DataSource = dt;
        }
    }
}
