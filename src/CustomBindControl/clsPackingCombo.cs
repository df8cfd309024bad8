/*
 * Fills combo boxes with packing choices from small two-column tables. In these tables the display
 * text TXT and the value ID are the same string, so SelectedValue equals the text shown.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsPackingCombo
    {
        internal void fillCmb(ComboBox cmb)
        {
            DataTable dt = getTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
        /// <summary>
        /// Binds the same way as fillCmb, but uses the table that leaves out Case.
        /// </summary>
        internal void fillCmb_NoCase(ComboBox cmb)
        {
            DataTable dt = getTable_NoCase();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        /// <summary>
        /// Rows come in the fixed order Normal, Case, Unit, so SelectedIndex 1 means Case here but
        /// Unit in getTable_NoCase.
        /// </summary>
        internal DataTable getTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(string));

            DataRow dr = dt.NewRow();
            dr[0] = "Normal"; dr[1] = "Normal";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Case"; dr[1] = "Case";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Unit"; dr[1] = "Unit";
            dt.Rows.Add(dr);

            return dt;
        }
        /// <summary>
        /// Holds only Normal and Unit, with the same column names, so the two tables can swap on
        /// one combo box.
        /// </summary>
        internal DataTable getTable_NoCase()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(string));

            DataRow dr = dt.NewRow();
            dr[0] = "Normal"; dr[1] = "Normal";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Unit"; dr[1] = "Unit";
            dt.Rows.Add(dr);

            return dt;
        }
    }
}
