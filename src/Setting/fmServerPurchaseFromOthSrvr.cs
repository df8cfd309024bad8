/*
 * Edits a second set of connection settings, the Settings.Default fields ending in _Ret, with the
 * same load, test and save flow as the main server form. IsConnected gates Save and writes any
 * error to lblStatus itself. A successful Save persists the values and copies them into the
 * clsConMember_Ret fields, without looking up or creating any database.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Properties;

namespace GstBilling.Setting
{
    /// <summary>
    /// Server settings of the other (retail) server that purchases are taken from (clsConMember_Ret, the settings ending in _Ret): server, Windows or SQL login, user and password. Tests the
    /// connection and saves the settings.
    /// </summary>
    public partial class fmServerPurchaseFromOthSrvr : Form
    {
        public fmServerPurchaseFromOthSrvr()
        {
            InitializeComponent();
        }

        private void fmServerPurchaseFromOthSrvr_Load(object sender, EventArgs e)
        {
            txtServer.Text = Settings.Default.server_Ret;
            // Both radio buttons come from the one saved flag, so exactly one is checked.
            rdbWindows.Checked = Settings.Default.security_Ret;
            rdbSql.Checked = !Settings.Default.security_Ret;
            txtUser.Text = Settings.Default.id_Ret;
            txtPassword.Text = Settings.Default.password_Ret;
        }

        /// <summary>
        /// User and password are editable only with SQL login; checking rdbWindows unchecks rdbSql
        /// and raises this event too.
        /// </summary>
        private void rdbSql_CheckedChanged(object sender, EventArgs e)
        {
            txtUser.Enabled = rdbSql.Checked;
            txtPassword.Enabled = rdbSql.Checked;
        }

        private bool IsConnected()
        {
            // The test connects to clsStaticMember.MasterDb, the same database the main server
            // form tests against; the password is passed untrimmed.
            SqlConnection con = clsConMgr.GetConnecionDynmic(txtServer.Text.Trim(), clsStaticMember.MasterDb, rdbWindows.Checked, txtUser.Text.Trim(), txtPassword.Text);
            try
            {
                con.Open();
                con.Close();
                return true;
            }
            catch (Exception ex)
            {
                con.Close();
                lblStatus.Text = ex.Message;
                return false;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (IsConnected())
            {
                lblStatus.Text = "Connection Successful.";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed test leaves its error in lblStatus and nothing is saved.
            if (!IsConnected())
            {
                return;
            }
            Settings.Default.server_Ret = txtServer.Text.Trim();
            Settings.Default.security_Ret = rdbWindows.Checked;
            Settings.Default.id_Ret = txtUser.Text.Trim();
            Settings.Default.password_Ret = txtPassword.Text;
            Settings.Default.Save();

            // Copied after Save so the running session and the persisted settings hold the same
            // values.
            clsConMember_Ret.server_Ret = Settings.Default.server_Ret;
            clsConMember_Ret.security_Ret = Settings.Default.security_Ret;
            clsConMember_Ret.id_Ret = Settings.Default.id_Ret;
            clsConMember_Ret.password_Ret = Settings.Default.password_Ret;
            lblStatus.Text = "Settings Saved.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
