/*
 * Moves the lines of one unsaleable goods return to another party. The user types a return number
 * and picks a party from AMS. Every RPT row with that F_RPTNO and the current clsStaticMember.M_ID
 * then gets the new AMS_ID. The number of rows changed is shown in the status line.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement.UserDatabaseTool
{
    /// <summary>
    /// Unsaleble Goods Return - Party Update: the lines of an unsaleable goods return (RPT, by its
    /// return number in the working year) are given another party.
    /// </summary>
    public partial class fmUnsalebleGoodsReturnPartyUpdate : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmUnsalebleGoodsReturnPartyUpdate()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Unsaleble Goods Return - Party Update";
        }

        private void fmUnsalebleGoodsReturnPartyUpdate_Load(object sender, EventArgs e)
        {
            cmbNew.DisplayMember = "A_NAME";
            cmbNew.ValueMember = "ID";
            cmbNew.DataSource = clsQueryClass.getDataTable("SELECT ID,A_NAME FROM AMS ORDER BY A_NAME");
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // Only blank input is rejected; a number with no matching rows still runs and reports
            // 0 Record(s) Updated.
            if (txtOld.Text.Trim() == "" || cmbNew.SelectedValue == null)
            {
                MessageBox.Show("Enter Return No. And Select Party.", "Party Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int cnt;
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("UPDATE RPT SET AMS_ID=@AMS_ID WHERE F_RPTNO=@F_RPTNO AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@AMS_ID", Convert.ToInt32(cmbNew.SelectedValue));
                // The return number is sent as trimmed text and must equal F_RPTNO as stored. The
                // M_ID condition leaves the same number under another M_ID untouched.
                cmd.Parameters.AddWithValue("@F_RPTNO", txtOld.Text.Trim());
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                cnt = cmd.ExecuteNonQuery();
            }
            lblStatus.Text = cnt + " Record(s) Updated.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
