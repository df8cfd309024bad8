/*
 * Supplies GST rate choices as a table with a TXT text column and an int ID column;
 * fillGstRateCombo binds that table to a ComboBox, and getTable can also be called alone.
 */
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CustomBindControl
{
    class clsGstRateCombo
    {
        internal void fillGstRateCombo(ComboBox cmb)
        {
            DataTable dt = getTable();
            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }
        /// <summary>
        /// Returns a new table on each call, with the rows in display order: ALL, then 0, 5, 12, 18
        /// and 28 percent.
        /// </summary>
        internal DataTable getTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TXT", typeof(string));
            dt.Columns.Add("ID", typeof(int));
            DataRow dr=dt.NewRow();
            dr[0] = "ALL";
            // "ALL" has ID 1, a value no rate row uses, so it cannot be mistaken for the 0 percent
            // row.
            dr[1] = 1;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "GST 0%";
            dr[1] = 0;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "GST 5%";
            dr[1] = 5;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "GST 12%";
            dr[1] = 12;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "GST 18%";
            dr[1] = 18;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr[0] = "GST 28%";
            dr[1] = 28;
            dt.Rows.Add(dr);         
            return dt;
        }
    }
}
