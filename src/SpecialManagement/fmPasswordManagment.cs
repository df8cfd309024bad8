/*
 * Sets the password, question and answer for a user picked from ucUserList. The form opens on the
 * list with the password panel hidden. Choosing a user loads that user into objEmp and swaps the
 * list for the panel, and a successful save swaps them back. objEmp carries the chosen user's ID
 * from the select step to the save step.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Password Managment: a user is chosen from the user list, then the password with its
    /// question and answer is set for that user.
    /// </summary>
    public partial class fmPasswordManagment : Form
    {
        /// <summary>
        /// Holds the selected user between selection and save, so SetPassword acts on the ID loaded
        /// in pnlUserLst_onItemSelect.
        /// </summary>
        EMP objEmp = new EMP();
        private ucFormHeaderPanel pnlTitle;
        private ucUserList pnlUserLst;

        public fmPasswordManagment()
        {
            InitializeComponent();
            // The panel stays hidden until a user is picked, so Save cannot run without an ID.
            pnlPassword.Hide();

            pnlTitle = new ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Password Managment";

            pnlUserLst = new ucUserList();
            // Centres the list using the form size.
            pnlUserLst.Location = new System.Drawing.Point((Width - pnlUserLst.Width) / 2, (Height - pnlUserLst.Height) / 2);
            Controls.Add(pnlUserLst);
            pnlUserLst.Show();
            pnlUserLst.BringToFront();

            pnlUserLst.onItemSelect += pnlUserLst_onItemSelect;
        }

        private void pnlUserLst_onItemSelect(Object sender, EventArgs e)
        {
            objEmp.ID = pnlUserLst.EMP_ID;
            // The stored question and answer are loaded so that they can be kept or edited. The
            // password boxes are not filled.
            objEmp.GetEMPDetailByIDLogin();
            pnlTitle.LblTitle.Text = "Password Managment [" + objEmp.E_NAME + "]";
            txtQes.Text = objEmp.E_QES;
            txtAns.Text = objEmp.E_ANS;
            pnlUserLst.Hide();
            pnlPassword.Show();
            txtPass.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The comparison is exact, so even a case difference stops the save.
            if (txtPass.Text != txtConfirmPass.Text)
            {
                MessageBox.Show("Password And Confirm Password Not Same.");
                txtConfirmPass.Focus();
                return;
            }
            objEmp.E_PASS = txtPass.Text;
            objEmp.E_QES = txtQes.Text;
            objEmp.E_ANS = txtAns.Text;
            // Only a positive result counts as saved. Otherwise no message is shown and the panel
            // stays open.
            if (objEmp.SetPassword() > 0)
            {
                MessageBox.Show("Password Saved.");
                pnlPassword.Hide();
                pnlUserLst.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
