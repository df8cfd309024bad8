/*
 * Replaces one HSN code with another on every line of the PPT, SPT and RPT tables and reports how
 * many rows changed. The constructor adds a header panel; the Replace handler checks both boxes,
 * opens one connection, runs the same parameterised UPDATE on each table in turn and adds up their
 * affected-row counts for the status label.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// HSN Replace: every purchase, sale and goods return line that carries the old HSN code is
    /// given the new one.
    /// </summary>
    public partial class fmHsnReplace : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmHsnReplace()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "HSN Replace";
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Both codes are trimmed first, so a box holding only spaces counts as empty and
            // nothing is run.
            if (txtOld.Text.Trim() == "" || txtNew.Text.Trim() == "")
            {
                MessageBox.Show("Enter Old And New HSN Code.", "HSN Replace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int cnt = 0;
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                con.Open();
                foreach (string table in new[] { "PPT", "SPT", "RPT" })
                {
                    SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET F_HSN=@NEW WHERE F_HSN=@OLD", con);
                    cmd.Parameters.AddWithValue("@NEW", txtNew.Text.Trim());
                    cmd.Parameters.AddWithValue("@OLD", txtOld.Text.Trim());
                    // ExecuteNonQuery gives the rows changed in each table, e.g. 4 in PPT, 0 in
                    // SPT and 1 in RPT show 5.
                    cnt += cmd.ExecuteNonQuery();
                }
            }
            lblStatus.Text = cnt + " Record(s) Updated.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
