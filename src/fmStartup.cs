/*
 * Fills the year and user lists from the database, then checks the chosen user's password and sets
 * the shared login state. Enter in the password box and the Login button both lead to
 * btnLogin_Click. If the password fails, the status label says so and nothing else changes. If it
 * passes, setLoginStaticMember fills clsStaticMember from the year record, the user record and the
 * first settings row. Only then is fmMdi made and shown, while this form stays hidden until fmMdi
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling
{
    /// <summary>
    /// The start screen: the working year and the user's login. It sets what the screens read
    /// (the year and its dates, the user, the application settings), then opens the main window
    /// fmMdi, which loads the shared tables; closing fmMdi ends the program.
    /// </summary>
    public partial class fmStartup : Form
    {
        /// <summary>
        /// Kept for the whole form: the load step lists the years from it, and setLoginStaticMember
        /// later loads the chosen year into it.
        /// </summary>
        private clsAcadmic objMic = new clsAcadmic();
        private EMP objEmp = new EMP();

        public fmStartup()
        {
            InitializeComponent();
        }

        private void fmStartup_Load(object sender, EventArgs e)
        {
            // Years newest first, so the running year is selected.
            DataTable dtYear = objMic.GetAllActiveAcdmicList();
            // SelectedValue returns the ValueMember column (M_ID here, ID for users), which
            // btnLogin_Click reads; an empty table leaves SelectedValue null.
            cmbYear.DataSource = dtYear;
            cmbYear.DisplayMember = "M_MIC";
            cmbYear.ValueMember = "M_ID";

            DataTable dtUser = objEmp.SelectEmpNameAndIdOnly();
            cmbUser.DataSource = dtUser;
            cmbUser.DisplayMember = "EMPNAME";
            cmbUser.ValueMember = "ID";
        }

        private void fmStartup_Shown(object sender, EventArgs e)
        {
            txtPassword.Focus();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same handler as the button, so both take one login path.
                btnLogin.PerformClick();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Null when a list came back empty, so there is nothing to log in to.
            if (cmbYear.SelectedValue == null || cmbUser.SelectedValue == null)
            {
                lblStatus.Text = "Year Or User Not Found.";
                return;
            }
            // A fresh object each attempt, so IsLogin sees only this attempt's ID and password.
            objEmp = new EMP();
            objEmp.ID = Convert.ToInt32(cmbUser.SelectedValue);
            objEmp.E_PASS = txtPassword.Text;
            if (!objEmp.IsLogin())
            {
                lblStatus.Text = "Wrong Password.";
                // Selecting the text lets the user type over the wrong password.
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            // The shared members must be set before fmMdi is created and shown.
            setLoginStaticMember(Convert.ToInt32(cmbYear.SelectedValue));

            fmMdi fm = new fmMdi();
            // Closing fmMdi also closes this hidden form; without this handler it would stay open
            // unseen.
            fm.FormClosed += (s, a) => this.Close();
            this.Hide();
            fm.Show();
        }

        /// <summary>
        /// The working year (M_ID) with its dates, the logged in user and the application settings.
        /// </summary>
        private void setLoginStaticMember(int M_ID)
        {
            clsStaticMember.M_ID = M_ID;
            objMic.M_ID = M_ID;
            objMic.GetAcdmicById();
            clsStaticMember.STDT = objMic.M_STDT;
            clsStaticMember.ENDDT = objMic.M_ENDDT;
            clsStaticMember.ASSESMENT_YEAR = objMic.M_MIC;
            // M_MIC holds two parts joined by a hyphen: "X-Y" gives X as the from year and Y as
            // the to year.
            clsStaticMember.ASSMENT_FROM_YEAR = objMic.M_MIC.Split('-')[0];
            clsStaticMember.ASSMENT_TO_YEAR = objMic.M_MIC.Split('-')[1];
            new clsMdiLoad().fillMic();

            // Fills the rest of the user record from the ID set before IsLogin, so this is the
            // object that passed the check.
            objEmp.GetEMPDetailByID();
            clsStaticMember.EMP_ID = objEmp.ID;
            clsStaticMember.objEmp = objEmp;
            clsStaticMember.IsLogin = true;
            // A user allowed the estimate firm works on every firm.
            clsStaticMember.IsManager = objEmp.IS_EST;

            APPSET objAppSet = new APPSET();
            DataTable dtAppSet = objAppSet.SelectAllAPPSET();
            // Only the first settings row is used; with no rows the settings members keep their
            // earlier values.
            if (dtAppSet.Rows.Count > 0)
            {
                objAppSet.ID = Convert.ToInt32(dtAppSet.Rows[0]["ID"]);
                objAppSet.GetAPPSETDetailByID();
                clsStaticMember.APP_TYPE = objAppSet.APP_TYPE;
                clsStaticMember.DEFLT_FIRM = objAppSet.DEFLT_FIRM;
                clsStaticMember.IS_SALE_GSTRATE = objAppSet.IS_SALE_GSTRATE;
                clsStaticMember.IS_PUR_PDEAL = objAppSet.IS_PUR_PDEAL;
                clsStaticMember.IS_PUR_SDEAL = objAppSet.IS_PUR_SDEAL;
                clsStaticMember.IS_SALE_DEAL = objAppSet.IS_SALE_DEAL;
                clsStaticMember.IS_SLF_BRKG = objAppSet.IS_SLF_BRKG;
                clsStaticMember.IS_UNSALEBLE = objAppSet.IS_UNSALEBLE;
                clsStaticMember.IS_PLN_PURCHASE = objAppSet.IS_PLN_PURCHASE;
                clsStaticMember.IS_PLN_SALE = objAppSet.IS_PLN_SALE;
                clsStaticMember.IS_PLN_CN = objAppSet.IS_PLN_CN;
                clsStaticMember.IS_PLN_DN = objAppSet.IS_PLN_DN;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
