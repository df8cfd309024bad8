/*
 * Maintains the user list: the grid shows every EMP row, a double-click loads one into the entry
 * boxes, and Save either inserts or updates it. The shared objEmp carries that choice, since ID 0
 * means a new user and any other ID means the row last loaded. clearControls resets the ID to 0
 * after each successful save and on New.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.Login
{
    /// <summary>
    /// User Master: the program's users (EMP). A new user gets no password here; the password is
    /// set in Password Managment.
    /// </summary>
    public partial class fmEmployee : Form
    {
        EMP objEmp = new EMP();
        UserCustomControl.ucFormHeaderPanel ucHeader;

        public fmEmployee()
        {
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "User Master";
        }

        private void fmEmployee_Load(object sender, EventArgs e)
        {
            fillGrid();
            clearControls();
        }

        private void fillGrid()
        {
            gridMain.DataSource = objEmp.SelectAllEMP();
        }

        private void clearControls()
        {
            objEmp.ID = 0;
            txtName.Text = "";
            txtAddr.Text = "";
            txtCity.Text = "";
            txtMob.Text = "";
            // A cleared form defaults to an active, non-estimate user.
            chkActive.Checked = true;
            chkEst.Checked = false;
            txtName.Focus();
        }

        private void gridMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The first grid column is taken as the user ID, so SelectAllEMP must return the ID
            // first; the header row (RowIndex -1) is skipped above.
            objEmp.ID = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells[0].Value);
            objEmp.GetEMPDetailByID();
            txtName.Text = objEmp.E_NAME;
            txtAddr.Text = objEmp.E_ADDR;
            txtCity.Text = objEmp.E_CITY;
            txtMob.Text = objEmp.E_MOB;
            chkActive.Checked = objEmp.ISACT;
            chkEst.Checked = objEmp.IS_EST;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("Enter User Name.");
                txtName.Focus();
                return;
            }
            objEmp.E_NAME = txtName.Text.Trim();
            objEmp.E_ADDR = txtAddr.Text;
            objEmp.E_CITY = txtCity.Text;
            objEmp.E_DIST = "";
            objEmp.E_MOB = txtMob.Text;
            objEmp.E_MAIL = "";
            objEmp.ISACT = chkActive.Checked;
            objEmp.IS_EST = chkEst.Checked;
            int i;
            // A new user gets today as both join date and birth date, with E_DIST and E_MAIL
            // empty; an edited user keeps the stored values of those fields.
            if (objEmp.ID == 0)
            {
                objEmp.E_JOINDT = DateTime.Today;
                objEmp.E_DOB = DateTime.Today;
                objEmp.CRDT = DateTime.Now;
                i = objEmp.SaveEMP();
            }
            else
            {
                // ModifyEMP writes every column, so the stored ones the screen does not show are
                // read first.
                EMP old = new EMP { ID = objEmp.ID };
                old.GetEMPDetailByID();
                objEmp.E_DIST = old.E_DIST;
                objEmp.E_PIN = old.E_PIN;
                objEmp.E_GENDER = old.E_GENDER;
                objEmp.E_JOINDT = old.E_JOINDT;
                objEmp.E_DOB = old.E_DOB;
                objEmp.E_MAIL = old.E_MAIL;
                objEmp.E_QES = old.E_QES;
                objEmp.E_ANS = old.E_ANS;
                // Copying E_PASS keeps the password set elsewhere, so an edit from this screen
                // leaves it unchanged.
                objEmp.E_PASS = old.E_PASS;
                objEmp.UPDT = DateTime.Now;
                i = objEmp.ModifyEMP();
            }
            // When the save returns 0 or less, the boxes and the loaded ID are kept, so the user
            // can retry.
            if (i > 0)
            {
                fillGrid();
                clearControls();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
