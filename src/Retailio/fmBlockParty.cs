using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Retailio
{
    /// <summary>
    /// The parties blocked for a third-party provider (AMS_LCK): a party is picked, marked blocked
    /// with a reason and saved (a party already listed for the provider is changed, not added
    /// again); Delete takes the selected row off the list.
    /// </summary>
    public partial class fmBlockParty : Form
    {
        private string PROVIDER;
        private AMS_LCK objLck = new AMS_LCK();

        public fmBlockParty(string provider)
        {
            InitializeComponent();
            PROVIDER = provider;
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Block Retailer";
        }

        private void fmBlockParty_Load(object sender, EventArgs e)
        {
            cmbParty.DataSource = new AMS().SelectAllAMS();
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            showList();
        }

        void showList()
        {
            objLck.PROVIDER = PROVIDER;
            gridMain.DataSource = objLck.getPartyListByProvider();
            clsGridDesign.GridDesign_Colord_Lowf(gridMain, true);
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["AMS_ID"].Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbParty.SelectedValue == null)
            {
                MessageBox.Show("Please Select Party.", "Block Retailer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            objLck.AMS_ID = Convert.ToInt32(cmbParty.SelectedValue);
            objLck.PROVIDER = PROVIDER;
            objLck.IS_LCK = chkLock.Checked;
            objLck.F_TYPE = "";
            objLck.A_RESON = txtReason.Text;
            objLck.ID = objLck.IsAlreadyExistByAmsIdAndProvider();
            if (objLck.ID > 0)
            {
                objLck.ModifyAMS_LCK();
            }
            else
            {
                objLck.SaveAMS_LCK();
            }
            txtReason.Clear();
            showList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
            {
                return;
            }
            objLck.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);
            objLck.DeleteAMS_LCK();
            showList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
