using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks for the GSTIN (and licences) of a party that has none; on Save the party and its state
    /// are updated and the panel hides, which the screen waits for.
    /// </summary>
    public partial class ucSaleGstinFill : UserControl
    {
        public ucSaleGstinFill()
        {
            InitializeComponent();
            objAms = new AMS();
        }
        internal AMS objAms;

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!GSTIN.IsValid(txtGstin.Text))
            {
                MessageBox.Show("Invalid GSTIN.", "GSTIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGstin.Focus();
                return;
            }
            objAms.GetAMSDetailByID();
            objAms.A_GSTIN = txtGstin.Text;
            objAms.A_DL_NO = txtDlNo.Text;
            objAms.A_DL_NO2 = txtDlNo2.Text;
            objAms.A_FOODLIC = txtFoodLic.Text;
            // The first two characters of a GSTIN are the state code, e.g. 27 for Maharashtra.
            objAms.STATE_CD = clsStaticMember.getStateIdByCode(Convert.ToInt32(txtGstin.Text.Substring(0, 2)));
            objAms.ModifyAMS();
            txtGstin.Clear();
            this.Hide();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
