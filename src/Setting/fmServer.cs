/*
 * Loads the saved connection settings into the form, checks entered ones against the server, and
 * on Save persists them to Settings.Default and copies them into the shared clsConMember fields.
 * IsConnected gates both buttons and writes any error to lblStatus itself, so callers only set the
 * success text. The working database then comes from Settings.Default.mainDb in single-file mode,
 * or else from the first row of the year database list, which is created first when that list is
 * empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.Properties;

namespace GstBilling.Setting
{
    /// <summary>
    /// Server settings: the database server, Windows or SQL login, user and password. Tests the
    /// connection, saves the settings, and creates the company database (clsCreateDb) when the
    /// server has none.
    /// </summary>
    public partial class fmServer : Form
    {
        public fmServer()
        {
            InitializeComponent();
        }

        private void fmServer_Load(object sender, EventArgs e)
        {
            txtServer.Text = Settings.Default.server;
            // Both radio buttons are set from the one saved flag, so exactly one is checked
            // whatever was stored.
            rdbWindows.Checked = Settings.Default.security;
            rdbSql.Checked = !Settings.Default.security;
            txtUser.Text = Settings.Default.id;
            txtPassword.Text = Settings.Default.password;
        }

        /// <summary>
        /// Only SQL login takes a user and password; checking rdbWindows unchecks rdbSql, which
        /// raises this same event, so rdbWindows needs no handler.
        /// </summary>
        private void rdbSql_CheckedChanged(object sender, EventArgs e)
        {
            txtUser.Enabled = rdbSql.Checked;
            txtPassword.Enabled = rdbSql.Checked;
        }

        /// <summary>
        /// Opens and closes a connection to the server's MASTER database with the settings on the
        /// form.
        /// </summary>
        internal bool IsConnected()
        {
            // Connects to clsStaticMember.MasterDb rather than a company database, so the test
            // does not need one; the password, unlike server and user, is passed untrimmed.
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
            if (!IsConnected())
            {
                return;
            }
            Settings.Default.server = txtServer.Text.Trim();
            Settings.Default.security = rdbWindows.Checked;
            Settings.Default.id = txtUser.Text.Trim();
            Settings.Default.password = txtPassword.Text;
            // Save persists the values for later runs; the clsConMember fields below carry the
            // same values in the running session.
            Settings.Default.Save();

            clsConMember.server = Settings.Default.server;
            clsConMember.security = Settings.Default.security;
            clsConMember.id = Settings.Default.id;
            clsConMember.password = Settings.Default.password;

            // Single-file mode always uses Settings.Default.mainDb and skips both the lookup and
            // the creation.
            if (clsStaticMember.IsSingleFileDatabase)
            {
                clsConMember.db = Settings.Default.mainDb;
                lblStatus.Text = "Settings Saved.";
                return;
            }
            DataTable dtDb = clsDbExtension.getAssmentYearByDbName();
            if (dtDb.Rows.Count == 0)
            {
                // The company database of the running financial year (April to March), named
                // like the year databases the program lists: MAIN_2026_2027.
                int stYear = DateTime.Now.Month >= 4 ? DateTime.Now.Year : DateTime.Now.Year - 1;
                clsCreateDb.server = clsConMember.server;
                clsCreateDb.security = clsConMember.security;
                clsCreateDb.userId = clsConMember.id;
                clsCreateDb.password = clsConMember.password;
                // Traced: in month 3 of year Y, stYear is Y-1 and the name is MAIN_(Y-1)_Y; from
                // month 4 onward stYear is Y, giving MAIN_Y_(Y+1).
                clsCreateDb.db = "MAIN_" + stYear + "_" + (stYear + 1);
                clsCreateDb.createDb();
                // The list is read again to pick up the new database; if it is still empty, the
                // else branch reports that.
                dtDb = clsDbExtension.getAssmentYearByDbName();
            }
            if (dtDb.Rows.Count > 0)
            {
                clsConMember.db = dtDb.Rows[0]["NAME"].ToString();
                lblStatus.Text = "Settings Saved. Database : " + clsConMember.db;
            }
            else
            {
                lblStatus.Text = "Settings Saved. Company Database Not Created.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
