/*
 * Builds a fixed seven-row lookup table of reasons and binds it to a combo box. fillReasonList
 * calls getTable for a new table on every call, then shows the TXT column and returns the ID
 * column as the selected value.
 */
using System.Windows.Forms;
using System.Data;

namespace GstBilling.CustomBindControl
{
    class clsReasonForIssueDocCombox
    {
        /// <summary>
        /// Picking "Change in POS" in the bound box gives a SelectedValue of 5, the int from that
        /// row's ID column.
        /// </summary>
        public void fillReasonList(ComboBox cmb)
        {
            DataTable dt = getTable();

            cmb.DataSource = dt;
            cmb.DisplayMember = "TXT";
            cmb.ValueMember = "ID";

        }

        internal DataTable getTable()
        {
            DataTable dtTemp = new DataTable();

            dtTemp.Columns.Add("TXT", typeof(string));
            dtTemp.Columns.Add("ID", typeof(int));



            // Rows are filled by position, so column order matters: index 0 is TXT and index 1 is
            // ID. IDs run 1 to 7 in the order the rows are added.
            DataRow dr1 = dtTemp.NewRow();
            dr1[0] = "Sales Return";
            dr1[1] = 1;
            dtTemp.Rows.Add(dr1);

            dr1 = dtTemp.NewRow();
            dr1[0] = "Post Sale Discount";
            dr1[1] = 2;
            dtTemp.Rows.Add(dr1);


            dr1 = dtTemp.NewRow();
            dr1[0] = "Deficiency in Service";
            dr1[1] = 3;
            dtTemp.Rows.Add(dr1);

            dr1 = dtTemp.NewRow();
            dr1[0] = "Correction in Invoice";
            dr1[1] = 4;
            dtTemp.Rows.Add(dr1);

            dr1 = dtTemp.NewRow();
            dr1[0] = "Change in POS";
            dr1[1] = 5;
            dtTemp.Rows.Add(dr1);


            dr1 = dtTemp.NewRow();
            dr1[0] = "Finalization of Provisional Assess";
            dr1[1] = 6;
            dtTemp.Rows.Add(dr1);

            dr1 = dtTemp.NewRow();
            dr1[0] = "Others";
            dr1[1] = 7;
            dtTemp.Rows.Add(dr1);

            return dtTemp;
        }
    }
}
