/*
 * Builds a fixed four-row table of paper size choices and binds it to a combo box, which shows the
 * TXT column and yields the ID column as its value.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsPaperSizeCombo
    {
        internal void fillPaperSizeCombo(ComboBox cmb)
        {
            // Each call builds a new table, so two combo boxes filled this way never share one
            // data source.
            DataTable tbl = getTable();

            cmb.DataSource = tbl;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";
        }

        internal DataTable getTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("TXT", typeof(String));
            // ID equals the number of inches in the row's text, with 0 for the Ask row.
            tbl.Columns.Add("ID", typeof(int));

            DataRow dr = tbl.NewRow();
            dr[0] = "Ask";
            dr[1] = 0;
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr[0] = "6 Inch";
            dr[1] = 6;
            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr[0] = "8 Inch";
            dr[1] = 8;

            tbl.Rows.Add(dr);

            dr = tbl.NewRow();
            dr[0] = "12 Inch";
            dr[1] = 12;

            tbl.Rows.Add(dr);

            return tbl;
        }
    }
}
