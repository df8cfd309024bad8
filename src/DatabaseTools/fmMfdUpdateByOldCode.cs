/*
 * Moves products and purchase lines to a new company by matching their stored old company code.
 * Replace checks both boxes, then on one open connection updates PMS and then PPT, setting F_MFD
 * to the new value wherever F_ORMFD equals the old one, and shows the combined number of changed
 * rows in the status label.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Alter Product Company By Old Code: the products and purchase lines whose old company code
    /// (F_ORMFD) is the one given get the new company (F_MFD).
    /// </summary>
    public partial class fmMfdUpdateByOldCode : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmMfdUpdateByOldCode()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Alter Product Company By Old Code";
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only entries stop here with a warning and no database work.
            if (txtOld.Text.Trim() == "" || txtNew.Text.Trim() == "")
            {
                MessageBox.Show("Enter Old Code And New Company.", "Alter Product Company", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int cnt = 0;
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                con.Open();
                foreach (string table in new[] { "PMS", "PPT" })
                {
                    SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET F_MFD=@MFD WHERE F_ORMFD=@ORMFD", con);
                    cmd.Parameters.AddWithValue("@MFD", txtNew.Text.Trim());
                    cmd.Parameters.AddWithValue("@ORMFD", txtOld.Text.Trim());
                    // Rows match on F_ORMFD only, so a repeated run changes and counts the same
                    // rows again; e.g. 3 PMS rows and 7 PPT rows show 10.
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
