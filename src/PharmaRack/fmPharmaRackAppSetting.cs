/*
 * Edits the one-row PHARMARACK_APPSET settings. On load, the first row (if any) fills the two key
 * boxes and the checkbox. On save, the trimmed box values and the check state go into the same
 * objAppset, which modifies the first row, or inserts one when the table is empty.
 * clsSetStaticMemberPharaRack then runs. The header panel is created and added in the constructor,
 * after InitializeComponent.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.PharmaRack
{
    /// <summary>
    /// The Pharmarack keys and the outstanding choice (PHARMARACK_APPSET, one row): shown from the
    /// saved row, saved back to it (the first save adds it), then set into clsStaticMemberPharmaRack
    /// for the requests.
    /// </summary>
    public partial class fmPharmaRackAppSetting : Form
    {
        /// <summary>
        /// One instance serves both Load and Save, so values read in Load stay on it until Save
        /// overwrites them.
        /// </summary>
        private PHARMARACK_APPSET objAppset = new PHARMARACK_APPSET();

        public fmPharmaRackAppSetting()
        {
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Pharmarack Application Settings";
        }

        private void fmPharmaRackAppSetting_Load(object sender, EventArgs e)
        {
            if (objAppset.getRecoredCount() > 0)
            {
                objAppset.ID = objAppset.getFirstId();
                objAppset.GetPHARMARACK_APPSETDetailByID();
                txtDistApiKey.Text = objAppset.DIST_API_KEY;
                txtSoftApiKey.Text = objAppset.SOFT_API_KEY;
                chkOutstanding.Checked = objAppset.IS_OUTSTNDING;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trim drops spaces around a pasted key; an empty box saves an empty key.
            objAppset.DIST_API_KEY = txtDistApiKey.Text.Trim();
            objAppset.SOFT_API_KEY = txtSoftApiKey.Text.Trim();
            objAppset.IS_OUTSTNDING = chkOutstanding.Checked;
            // The count is taken again at save time, so a row added since the form opened is
            // modified rather than duplicated.
            if (objAppset.getRecoredCount() > 0)
            {
                objAppset.ID = objAppset.getFirstId();
                objAppset.ModifyPHARMARACK_APPSET();
            }
            else
            {
                objAppset.SavePHARMARACK_APPSET();
            }
            // Runs only after the write, whichever branch was taken.
            new clsSetStaticMemberPharaRack().setStaticMember();
            MessageBox.Show("Saved Successfully.", "Pharmarack", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
