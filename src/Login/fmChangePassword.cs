/*
 * Lets the logged-in user replace their password: the present password is checked through
 * objEmp.IsLogin, the two new entries must match, and only then is the new one stored by
 * ChangePassword.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.Login
{
    /// <summary>
    /// Change Password: the logged-in user (clsStaticMember.EMP_ID) gives the present password and
    /// the new one twice.
    /// </summary>
    public partial class fmChangePassword : Form
    {
        EMP objEmp = new EMP();

        public fmChangePassword()
        {
            InitializeComponent();
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // The typed old password goes into E_PASS before IsLogin and is replaced by the new
            // one only after both checks pass, so the order of these steps matters.
            objEmp.ID = clsStaticMember.EMP_ID;
            objEmp.E_PASS = txtOldPass.Text;
            if (!objEmp.IsLogin())
            {
                lblStatus.Text = "Wrong Old Password.";
                txtOldPass.Focus();
                return;
            }
            if (txtNewPass.Text != txtConfirmPass.Text)
            {
                lblStatus.Text = "New Password And Confirm Password Not Same.";
                txtConfirmPass.Focus();
                return;
            }
            objEmp.E_PASS = txtNewPass.Text;
            if (objEmp.ChangePassword() > 0)
            {
                MessageBox.Show("Password Changed.");
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
