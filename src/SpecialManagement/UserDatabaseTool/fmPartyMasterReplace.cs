/*
 * Merges one party into another. Every row in the listed tables whose party column holds the old
 * party's id is repointed to the new party's id, then the old party is deleted and both lists are
 * reloaded. The click handler refuses an empty or identical pair and asks for confirmation first.
 * All updates share one open connection, and their affected-row counts are summed for the status
 * line.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement.UserDatabaseTool
{
    /// <summary>
    /// Party Master Replace: every bill, line, voucher and setting of the old party is moved to
    /// the new party, and the old party is then deleted from the party master.
    /// </summary>
    public partial class fmPartyMasterReplace : Form
    {
        private ucFormHeaderPanel pnlTitle;

        // The columns that hold a party id, table by table.
        private readonly string[,] partyColumns = {
            { "SBT", "AMS_ID" }, { "SPT", "AMS_ID" }, { "PIT", "AMS_ID" }, { "PIT", "F_ACOF" }, { "PPT", "AMS_ID" },
            { "RPT", "AMS_ID" }, { "RPT", "F_DBCODE" }, { "DBN", "F_DBCODE" }, { "FAT", "A_CODE" }, { "FAT", "V_NO" },
            { "TBT", "AMS_ID" }, { "TPT", "AMS_ID" }, { "CHQ", "AMS_ID" }, { "ORD", "AMS_ID" }, { "EORDER", "AMS_ID" },
            { "DIS", "AMS_ID" }, { "AMS_LCK", "AMS_ID" }, { "AMS_OLD", "AMS_ID" } };

        public fmPartyMasterReplace()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Party Master Replace";
        }

        private void fmPartyMasterReplace_Load(object sender, EventArgs e)
        {
            fillParty();
        }

        private void fillParty()
        {
            cmbOld.DisplayMember = "A_NAME";
            cmbOld.ValueMember = "ID";
            cmbOld.DataSource = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS ORDER BY A_NAME");
            cmbNew.DisplayMember = "A_NAME";
            cmbNew.ValueMember = "ID";
            // Each combo gets its own query result, so the two selections move independently.
            cmbNew.DataSource = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS ORDER BY A_NAME");
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Rejects a missing selection and the same party on both sides; with the same id,
            // every update would leave rows unchanged and the party they point to would then be
            // deleted.
            if (cmbOld.SelectedValue == null || cmbNew.SelectedValue == null || Convert.ToInt32(cmbOld.SelectedValue) == Convert.ToInt32(cmbNew.SelectedValue))
            {
                MessageBox.Show("Select Two Different Parties.", "Party Master Replace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("Are You Sure To Replace " + cmbOld.Text + " With " + cmbNew.Text + "?", "Party Master Replace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            int oldId = Convert.ToInt32(cmbOld.SelectedValue);
            int cnt = 0;
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                con.Open();
                // GetLength(0) is the number of pairs, 18; e.g. the pair FAT, V_NO gives UPDATE
                // FAT SET V_NO=@NEW WHERE V_NO=@OLD.
                for (int i = 0; i < partyColumns.GetLength(0); i++)
                {
                    SqlCommand cmd = new SqlCommand("UPDATE " + partyColumns[i, 0] + " SET " + partyColumns[i, 1] + "=@NEW WHERE " + partyColumns[i, 1] + "=@OLD", con);
                    cmd.Parameters.AddWithValue("@NEW", Convert.ToInt32(cmbNew.SelectedValue));
                    cmd.Parameters.AddWithValue("@OLD", oldId);
                    cnt += cmd.ExecuteNonQuery();
                }
            }
            // Runs only after every pair has been updated.
            new AMS { ID = oldId }.DeleteAMS(false);
            // cnt sums over all pairs, so a row changed in two columns counts twice; the lists are
            // reloaded so the deleted party drops out.
            lblStatus.Text = cnt + " Record(s) Moved.";
            fillParty();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
