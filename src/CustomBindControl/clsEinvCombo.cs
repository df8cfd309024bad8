/*
 * Binds two fixed two-row lookup tables to combo boxes, one of portal names and one of IRP names,
 * each showing TXT and using the integer ID as the value.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsEinvCombo 
    {
        /// <summary>
        /// Builds a TXT/ID table with IDs 1 and 2, binds it to cmb and returns it so the caller can
        /// use the same rows.
        /// </summary>
        internal DataTable fillCmbIRP_URL(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            DataRow dr = dt.NewRow();
            dr[0] = "e-Inv1 Portal"; dr[1] = 1;
            dt.Rows.Add(dr);

           
            dr = dt.NewRow();
            dr[0] = "e-Inv2 Portal"; dr[1] = 2;
            dt.Rows.Add(dr);
            // DisplayMember and ValueMember must match the column names added above, or the
            // binding fails.
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
           
            return dt;
        }
        internal DataTable fillCmbIRP(ComboBox cmb)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            DataRow dr = dt.NewRow();
            dr[0] = "IRP-1"; dr[1] = 1;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "IRP-2"; dr[1] = 2;
            dt.Rows.Add(dr);
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
           
            return dt;
        }
    }
}
