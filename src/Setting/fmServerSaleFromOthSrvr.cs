/*
 * Lets the user edit the connection details of the server that sales are taken from, test them,
 * and save them only after a test connection opens. Load copies the saved _Sale settings into the
 * fields. Save writes the fields back to Settings.Default, persists them, then copies the same
 * values into the static clsConMember_Sale members. Both Test and Save go through IsConnected,
 * which puts any failure message in lblStatus.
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
    /// Server settings of the other server that sales are taken from (clsConMember_Sale, the settings ending in _Sale): server, Windows or SQL login, user and password. Tests the
    /// connection and saves the settings.
    /// </summary>
    public partial class fmServerSaleFromOthSrvr : Form
    {
        public fmServerSaleFromOthSrvr()
        {
            InitializeComponent();
        }

        private void fmServerSaleFromOthSrvr_Load(object sender, EventArgs e)
        {
            txtServer.Text = Settings.Default.server_Sale;
            // A true security_Sale means a Windows login, so the two radio buttons are set from
            // the same flag and exactly one ends up checked.
            rdbWindows.Checked = Settings.Default.security_Sale;
            rdbSql.Checked = !Settings.Default.security_Sale;
            txtUser.Text = Settings.Default.id_Sale;
            txtPassword.Text = Settings.Default.password_Sale;
        }

        private void rdbSql_CheckedChanged(object sender, EventArgs e)
        {
            // User and password only apply to a SQL login, so they are enabled only while rdbSql
            // is checked.
            txtUser.Enabled = rdbSql.Checked;
            txtPassword.Enabled = rdbSql.Checked;
        }

        private bool IsConnected()
        {
            // Built from the typed values, not the saved settings, and pointed at the master
            // database, so a test checks the server and login before anything is saved. The
            // password is passed untrimmed, unlike server and user.
            SqlConnection con = clsConMgr.GetConnecionDynmic(txtServer.Text.Trim(), clsStaticMember.MasterDb, rdbWindows.Checked, txtUser.Text.Trim(), txtPassword.Text);
            try
            {
                con.Open();
                con.Close();
                return true;
            }
            catch (Exception ex)
            {
                // On failure the exception message goes to lblStatus and false is returned, so
                // callers need to show nothing more.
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
            // Nothing is saved unless a connection with the typed values opens.
            if (!IsConnected())
            {
                return;
            }
            Settings.Default.server_Sale = txtServer.Text.Trim();
            Settings.Default.security_Sale = rdbWindows.Checked;
            Settings.Default.id_Sale = txtUser.Text.Trim();
            Settings.Default.password_Sale = txtPassword.Text;
            Settings.Default.Save();

            // The saved settings are copied into clsConMember_Sale so code that reads those
            // members sees the new values in this run.
            clsConMember_Sale.server_Sale = Settings.Default.server_Sale;
            clsConMember_Sale.security_Sale = Settings.Default.security_Sale;
            clsConMember_Sale.id_Sale = Settings.Default.id_Sale;
            clsConMember_Sale.password_Sale = Settings.Default.password_Sale;
            lblStatus.Text = "Settings Saved.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
