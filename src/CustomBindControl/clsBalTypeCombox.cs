/*
 * Binds a combo box to a heads table, showing F_HEADS and returning ID. It uses the shared cached
 * table when one exists and otherwise loads a fresh one through BAL.
 */
using System.Data;
using GstBilling.DbClass;
using GstBilling.AppClass;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsBalTypeCombox
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            if (clsStaticMember.dtBal == null)
            {
                BAL objBal = new BAL();
                dt = objBal.get_Id_Head();
            }
            else
            {
                // Copy gives the combo its own table, so edits through this binding leave the
                // shared cache unchanged.
                dt = clsStaticMember.dtBal.Copy();
            }
            cmb.DisplayMember = "F_HEADS";
            cmb.ValueMember = "ID";
            cmb.DataSource = dt;      
        }
    }
}
