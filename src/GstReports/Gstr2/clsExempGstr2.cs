/*
 * Builds a two-row exempt-supplies summary for the GSTR-2 report and binds it to a grid. getExemp
 * fills only the exempted column of each row through getNilRated, which queries the shared PIT
 * object for the report period set in static members. fillExemp then writes "0" into two of the
 * empty cells.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.GstReports.Gstr2
{
    class clsExempGstr2
    {
        PIT objPit = new PIT();

        internal void fillExemp(DataGridView gridExemp)
        {
            try
            {
                DataTable dt = getExemp();
                gridExemp.DataSource = dt;
                // Only the two named columns get "0"; the composition column stays empty.
                for (int i = 0; i < gridExemp.Rows.Count; i++)
                {
                    if (gridExemp.Rows[i].Cells["Nil Rated Supplies"].Value == DBNull.Value)
                        gridExemp.Rows[i].Cells["Nil Rated Supplies"].Value = "0";
                    if (gridExemp.Rows[i].Cells["Non-GST Supplies"].Value == DBNull.Value)
                        gridExemp.Rows[i].Cells["Non-GST Supplies"].Value = "0";
                }
            }
            catch (Exception Ex)
            {
                // Any failure, including a missing column name, shows the full exception text, and
                // the grid keeps whatever was already bound.
                MessageBox.Show(Ex.ToString());
            }
        }

        private DataTable getExemp()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Composition taxable person", typeof(string));
            dt.Columns.Add("Nil Rated Supplies", typeof(string));
            dt.Columns.Add("Exempted (other than nil rated/non GST supply )", typeof(string));
            dt.Columns.Add("Non-GST supplies", typeof(string));

            DataRow dr = dt.NewRow();
            dr["Description"] = "Inter-State supplies";
            // The inter-state row queries with 'E' and the intra-state row with 'U'.
            dr["Exempted (other than nil rated/non GST supply )"] = getNilRated('E'); dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Description"] = "Intra-State supplies";
            dr["Exempted (other than nil rated/non GST supply )"] = getNilRated('U'); dt.Rows.Add(dr);

            return dt;
        }

        private decimal getNilRated(char EXUP)
        {
            // All five fields of the shared objPit are reset on every call, so each query uses
            // only its own EXUP flag.
            objPit.BNAME_ID = clsGstReportStaticMember.BNAME_ID_GSTR2;
            objPit.M_ID = AppClass.clsStaticMember.M_ID;
            objPit.F_RECDT = clsGstReportStaticMember.stDt_Gstr2;
            objPit.F_ENDDT = clsGstReportStaticMember.endDt_Gstr2;
            objPit.F_EXUP = EXUP;
            return objPit.getNilRateGstr2();
        }

    }
}
