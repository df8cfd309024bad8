/*
 * Fills a combo box with the state list, showing S_NAME and returning ID. The rows come from a
 * copy of the cached table in clsStaticMember when it is loaded, otherwise from a new STATLST
 * query. The second method can also leave out one state by its S_CODE.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;
namespace GstBilling.CustomBindControl
{
    class clsSateListComboBox
    {
        public void fillStateList(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            if (clsStaticMember.dtStateList == null)
            {
                STATLST state = new STATLST();
                dt = state.SelectAllSTATLST_ID_NAME();
            }

            else
            {
                // Copy gives this combo its own table, so the later filtering and binding leave
                // the cached table unchanged.
                dt = clsStaticMember.dtStateList.Copy();
            }
            cmb.DataSource = dt;
            cmb.DisplayMember = "S_NAME";
            cmb.ValueMember = "ID";
        }
        public void fillStateListRemoveSpecfic(ComboBox cmb,int scode)
        {
            DataTable dt = new DataTable();
             if (clsStaticMember.dtStateList == null)
            {
            STATLST state = new STATLST();
            dt = state.SelectAllSTATLST_ID_NAME();
            }
             else
            {
                dt = clsStaticMember.dtStateList.Copy();
            }
            // CopyToDataTable throws when no row is left, for example when the list holds only the
            // excluded state; Field<int> also throws on a null S_CODE.
            dt = dt.AsEnumerable()
                   .Where(r => r.Field<int>("S_CODE") != scode)
                   .CopyToDataTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "S_NAME";
            cmb.ValueMember = "ID";
        }

    }

}
