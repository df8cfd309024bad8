/*
 * Fills a combo box with unit names from UNITLST. A placeholder row with ID "0" and text "Select"
 * goes first.
 */
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.CustomBindControl
{
    class clsUnitQantityComboBox
    {
        public void fillUnitList(ComboBox cmb)
        {
            UNITLST objUnitLst = new UNITLST();
            DataTable dt = objUnitLst.SelectAllUNITLST_CMB();
            DataRow dr = dt.NewRow();
            // Columns are set by position, so the query's first two columns must hold the id and
            // the name.
            dr[0] ="0";
            dr[1] = "Select";
            dt.Rows.InsertAt(dr, 0);
            cmb.DataSource = dt;
            cmb.DisplayMember = "NM";
            cmb.ValueMember = "ID";
        }
    }
}
