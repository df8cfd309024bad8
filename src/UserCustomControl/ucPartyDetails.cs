using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Details of the party chosen from a party list, shown in the main window's right panel.
    /// </summary>
    public partial class ucPartyDetails : UserControl
    {
        public ucPartyDetails()
        {
            InitializeComponent();
        }
        public string PartyName
        {
            get { return lblPartyName.Text; }
            set { lblPartyName.Text = value; }
        }
        public string Address
        {
            get { return lblAddress.Text; }
            set { lblAddress.Text = value; }
        }
        public string City
        {
            get { return lblCity.Text; }
            set { lblCity.Text = value; }
        }
        public string Gstin
        {
            get { return lblGstin.Text; }
            set { lblGstin.Text = value; }
        }
        public string Phone
        {
            get { return lblPhone.Text; }
            set { lblPhone.Text = value; }
        }
        public string Mobile
        {
            get { return lblMobile.Text; }
            set { lblMobile.Text = value; }
        }
        public string DlNo
        {
            get { return lblDlNo.Text; }
            set { lblDlNo.Text = value; }
        }
        public string Balance
        {
            get { return lblBalance.Text; }
            set { lblBalance.Text = value; }
        }

        /// <summary>
        /// Loads the party into the shared memory table and shows it; a positive balance is CR and
        /// a negative one DB.
        /// </summary>
        internal void fillDetails(int ams_id)
        {
            clsAmsMemory.getDetailById(ams_id);
            PartyName = clsAmsMemory.A_NAME;
            Address = clsAmsMemory.A_ADR;
            City = clsAmsMemory.A_CITY;
            Gstin = clsAmsMemory.A_GSTIN;
            Phone = clsAmsMemory.A_PH_OFF;
            Mobile = clsAmsMemory.A_MOBILE;
            DlNo = clsAmsMemory.A_DL_NO;
            decimal bal = clsStaticMember.getPartyBalance(ams_id);
            Balance = bal >= 0 ? bal.ToString("0.00") + " CR" : (-bal).ToString("0.00") + " DB";
        }
    }
}
