/*
 * Builds small in-memory tables of account-type choices and binds them to a WinForms ComboBox,
 * which shows the TXT text and returns the int ID as SelectedValue. Two variants exist: one ends
 * with an "All" entry and one stops after the three account kinds. Each fill call builds a new
 * table, so combos never share rows.
 */
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
namespace GstBilling.CustomBindControl
{
   internal class clsAccountTypeComboBox
    {
        public void fillCombo(ComboBox cmb)
        {
            DataTable dtbl = getBalCategoryDataTable();

            // DisplayMember and ValueMember must match the column names added in
            // getBalCategoryDataTable exactly, or the binding cannot resolve them.
            cmb.DataSource = dtbl;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }




        public DataTable getBalCategoryDataTable()
        {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("TXT", typeof(string));
            dtbl.Columns.Add("ID", typeof(int));

            DataRow dr = dtbl.NewRow();
            dr[0] = "Debitor A/c Only";
            // Debtor and creditor IDs come from the shared clsBalStaticMember constants, while the
            // general and "All" rows use the literal ints 0 and 1.
            dr[1] = clsBalStaticMember.SUNDRY_DEBTOR_AC;
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr[0] = "Creditor A/c Only";
            dr[1] = clsBalStaticMember.SUNDRY_CREADITORS;
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr[0] = "Genral A/c Only";
            dr[1] = 0;
            dtbl.Rows.Add(dr);
            
            dr = dtbl.NewRow();
            dr[0] = "All ";
            // Rows appear in the order added, so debtor is listed first.
            dr[1] = 1;
            dtbl.Rows.Add(dr);


            return dtbl;
        }

        public void fillComboNoAll(ComboBox cmb)
        {
            DataTable dtbl = getBalCategoryWithoutAll();

            cmb.DataSource = dtbl;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }




        /// <summary>
        /// Holds the same first three rows as getBalCategoryDataTable, so any change to them must
        /// be made in both methods.
        /// </summary>
        public DataTable getBalCategoryWithoutAll()
        {
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("TXT", typeof(string));
            dtbl.Columns.Add("ID", typeof(int));

            DataRow dr = dtbl.NewRow();
            dr[0] = "Debitor A/c Only";
            dr[1] = clsBalStaticMember.SUNDRY_DEBTOR_AC;
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr[0] = "Creditor A/c Only";
            dr[1] = clsBalStaticMember.SUNDRY_CREADITORS;
            dtbl.Rows.Add(dr);

            dr = dtbl.NewRow();
            dr[0] = "Genral A/c Only";
            dr[1] = 0;
            dtbl.Rows.Add(dr);


            return dtbl;
        }

    }
}
