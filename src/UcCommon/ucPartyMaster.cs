using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Makes a new party from a sale screen: on Save the party is added under F_SHEDULE and AMS_ID
    /// and NAME_ADR are set; the panel then hides, which the screen waits for.
    /// </summary>
    public partial class ucPartyMaster : UserControl
    {
        public ucPartyMaster()
        {
            InitializeComponent();
        }
        public TextBox TxtName
        {
            get { return txtName; }
        }
        internal int F_SHEDULE;
        internal bool IsIgst;
        internal int AMS_ID;
        internal string NAME_ADR;
        /// <summary>
        /// Stays false: this panel only adds parties.
        /// </summary>
        internal bool IsPartyModified;

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                txtName.Focus();
                return;
            }
            if (txtGstin.Text != "" && !GSTIN.IsValid(txtGstin.Text))
            {
                MessageBox.Show("Invalid GSTIN.", "Party", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGstin.Focus();
                return;
            }
            AMS objAms = new AMS();
            objAms.M_ID = clsStaticMember.M_ID;
            objAms.BAL_ID = clsStaticMember.getBalIdByGlCode(F_SHEDULE);
            objAms.A_NAME = txtName.Text.Trim().ToUpper();
            objAms.A_ADR = txtAdr.Text.Trim().ToUpper();
            objAms.A_CITY = txtCity.Text.Trim().ToUpper();
            objAms.A_GSTIN = txtGstin.Text;
            objAms.A_MOBILE = txtMobile.Text;
            // The other fields as the party master fills them for a new party.
            objAms.A_DIST = objAms.A_PIN = objAms.A_DL_NO = objAms.A_DL_NO2 = objAms.A_PH_OFF = objAms.A_EMAIL = "";
            objAms.A_AREA = objAms.A_OTHRID = objAms.A_RET_DL_NO = objAms.A_RET_DL_NO2 = objAms.A_FOODLIC = "";
            objAms.PARTY_TYP = "W";
            objAms.IS_ACT = true;
            objAms.A_DL_VAL = DateTime.Now.Date;
            objAms.A_RET_DL_VAL = DateTime.Now.Date;
            // A GSTIN gives the state (its first two characters); without one, a local party is
            // of the firm's state.
            if (txtGstin.Text != "")
            {
                objAms.STATE_CD = clsStaticMember.getStateIdByCode(Convert.ToInt32(txtGstin.Text.Substring(0, 2)));
            }
            else if (!IsIgst)
            {
                objAms.STATE_CD = clsStaticMember.getStateIdByCode(clsStaticMember.STATE_CODE);
            }
            AMS_ID = objAms.SaveAMS_GetId();
            NAME_ADR = objAms.A_NAME + "," + objAms.A_ADR;
            IsPartyModified = false;
            clearTxt();
            this.Hide();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            AMS_ID = 0;
            clearTxt();
            this.Hide();
        }

        private void clearTxt()
        {
            txtName.Clear();
            txtAdr.Clear();
            txtCity.Clear();
            txtGstin.Clear();
            txtMobile.Clear();
        }
    }
}
