using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.Retailio
{
    /// <summary>
    /// The Retailio token, service urls and update frequencies (SMART_RETAILO_APPSET, one row):
    /// shown from the saved row, saved back to it (the first save adds it), then set into
    /// clsStaticMemberRetailio.
    /// </summary>
    public partial class fmRetailioApplicationSett : Form
    {
        private SMART_RETAILO_APPSET objAppset = new SMART_RETAILO_APPSET();

        public fmRetailioApplicationSett()
        {
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Retailio Application Setting";
        }

        private void fmRetailioApplicationSett_Load(object sender, EventArgs e)
        {
            if (objAppset.getRecoredCount() > 0)
            {
                objAppset.ID = objAppset.getFirstId();
                objAppset.GetSMART_RETAILO_APPSETDetailByID();
                txtToken.Text = objAppset.TOKEN;
                txtUrlProduct.Text = objAppset.URL_PRD;
                txtUrlParty.Text = objAppset.URL_PARTY;
                txtUrlOrderNoSalesman.Text = objAppset.URL_ORD_NMAN;
                txtUrlOrderSalesman.Text = objAppset.URL_ORD_MAN;
                txtUrlOrderStatus.Text = objAppset.URL_ORD_STAT;
                txtUrlOutstanding.Text = objAppset.URL_OUTBAL;
                numProductFq.Value = objAppset.PRD_FQ;
                numPartyFq.Value = objAppset.PRTY_FQ;
                numOrderFq.Value = objAppset.ORD_FQ;
                numOrderStatusFq.Value = objAppset.ORD_STAT_FQ;
                numOutstandingFq.Value = objAppset.OUT_BAL_FQ;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            objAppset.TOKEN = txtToken.Text.Trim();
            objAppset.URL_PRD = txtUrlProduct.Text.Trim();
            objAppset.URL_PARTY = txtUrlParty.Text.Trim();
            objAppset.URL_ORD_NMAN = txtUrlOrderNoSalesman.Text.Trim();
            objAppset.URL_ORD_MAN = txtUrlOrderSalesman.Text.Trim();
            objAppset.URL_ORD_STAT = txtUrlOrderStatus.Text.Trim();
            objAppset.URL_OUTBAL = txtUrlOutstanding.Text.Trim();
            objAppset.PRD_FQ = (int)numProductFq.Value;
            objAppset.PRTY_FQ = (int)numPartyFq.Value;
            objAppset.ORD_FQ = (int)numOrderFq.Value;
            objAppset.ORD_STAT_FQ = (int)numOrderStatusFq.Value;
            objAppset.OUT_BAL_FQ = (int)numOutstandingFq.Value;
            if (objAppset.getRecoredCount() > 0)
            {
                objAppset.ID = objAppset.getFirstId();
                objAppset.ModifySMART_RETAILO_APPSET();
            }
            else
            {
                objAppset.SaveSMART_RETAILO_APPSET();
            }
            new clsSetStaticMemberRetailio().setStaticMember();
            MessageBox.Show("Saved Successfully.", "Retailio", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
