/*
 * Binds a ComboBox to a fixed four-row table of balance categories, shown by name and valued by a
 * one-letter code.
 */
using System.Windows.Forms;
using System.Data;
namespace GstBilling.CustomBindControl
{
    class clsBalCategoryTypeComBox
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dtbl = getBalCategoryDataTable();

            cmb.DataSource = dtbl;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        public DataTable getBalCategoryDataTable()
        {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("TXT", typeof(string));
            // The column is typed char, so SelectedValue is a char such as 'A', not a string;
            // callers must compare it as a char.
            dtbl.Columns.Add("ID", typeof(char));

            DataRow dr = dtbl.NewRow();
            dr[0] = "Asset";
            dr[1] = 'A';
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr[0] = "Liabilities";
            dr[1] = 'L';
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr[0] = "Income";
            dr[1] = 'I';
            dtbl.Rows.Add(dr);



            dr = dtbl.NewRow();
            dr[0] = "Expenditure";
            dr[1] = 'E';
            dtbl.Rows.Add(dr);



            // A new table is built on every call.
            return dtbl;
        }
    }
}
