using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    public partial class fmDbTool : Form
    {
        private void button102_Click(object sender, EventArgs e)
        {
            DataTable dtPPT = clsQueryClass.getDataTable("SELECT F_RECSTO FROM PPT");
            // SPT is read once before the loop; the deletes touch only PPT.
            DataTable dtSPT = clsQueryClass.getDataTable("SELECT F_RECSTO FROM SPT");

            int rec = 0;

            for (int i = 0; i < dtPPT.Rows.Count; i++)
            {
                rec = Convert.ToInt32(dtPPT.Rows[i]["F_RECSTO"]);

                // A record number of 0 also returns 0, so PPT rows with 0 are always deleted.
                if (getSptRecsto(rec, dtSPT) == 0)
                {
                    clsQueryClass.ExcuteQuery("DELETE FROM PPT WHERE F_RECSTO='" + rec + "'");
                }
            }
            MessageBox.Show("OK");
        }
        public static int getSptRecsto(int recsto, DataTable dtSpt)
        {
            try
            {
                var rows = dtSpt.AsEnumerable().Where(r => r.Field<int?>("F_RECSTO") == recsto).Select(r => r.Field<int>("F_RECSTO"));
                // First throws when no SPT row matches, and the catch turns that into 0; a null
                // F_RECSTO matches nothing, and a column that is not int throws a cast error,
                // which is not caught here.
                if (rows.First() == 0)
                {
                    return 0;
                }
                else
                {
                    return rows.First();
                }
            }
            catch (InvalidOperationException)
            {
                return 0;
            }
        }
    }
}
