/*
 * Builds a fixed two-row table of valuation types, Landing with ID 0 and Without Tax with ID 1,
 * and binds it to a combo box that shows the TXT column and returns the ID column as its selected
 * value.
 */
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.CustomBindControl
{
    class clsValuationTypeCombo
    {
        internal void fillValuationType(ComboBox cmb)
        {
            DataTable dt = getTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        /// <summary>
        /// It returns Table containing ValuationType.
        /// </summary>
        internal DataTable getTable()
        {
            DataTable dtValuationType = new DataTable();
            dtValuationType.Columns.Add("TXT", typeof(string));
            // ID is typed int, so a combo bound to this table returns a boxed int, 0 or 1, as
            // SelectedValue rather than a string.
            dtValuationType.Columns.Add("ID", typeof(int));
            {
                DataRow dr = dtValuationType.NewRow();
                dr[0] = "Landing";
                dr[1] = 0;
                dtValuationType.Rows.Add(dr);
            }
            {
                DataRow dr = dtValuationType.NewRow();
                dr[0] = "Without Tax";
                dr[1] = 1;
                dtValuationType.Rows.Add(dr);
            }
            return dtValuationType;
        }
    }
}
