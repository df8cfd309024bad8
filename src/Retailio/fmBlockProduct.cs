using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Retailio
{
    /// <summary>
    /// The products blocked for a third-party provider (PMS_LCK): a product is picked, marked
    /// blocked with a reason and saved (a product already listed for the provider is changed, not
    /// added again); Delete takes the selected row off the list.
    /// </summary>
    public partial class fmBlockProduct : Form
    {
        private string PROVIDER;
        private PMS_LCK objLck = new PMS_LCK();

        public fmBlockProduct(string provider)
        {
            InitializeComponent();
            PROVIDER = provider;
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Block Product";
        }

        private void fmBlockProduct_Load(object sender, EventArgs e)
        {
            cmbProduct.DataSource = new PMS().SelectAllPMS();
            cmbProduct.DisplayMember = "P_NAME";
            cmbProduct.ValueMember = "ID";
            showList();
        }

        void showList()
        {
            objLck.PROVIDER = PROVIDER;
            gridMain.DataSource = objLck.getProductListDetailByProvider();
            clsGridDesign.GridDesign_Colord_Lowf(gridMain, true);
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["PMS_ID"].Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedValue == null)
            {
                MessageBox.Show("Please Select Product.", "Block Product", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            objLck.PMS_ID = Convert.ToInt32(cmbProduct.SelectedValue);
            objLck.PROVIDER = PROVIDER;
            objLck.IS_LCK = chkLock.Checked;
            objLck.F_TYPE = "";
            objLck.A_RESON = txtReason.Text;
            objLck.ID = objLck.IsAlreadyExistByPmsIdAndProvider();
            if (objLck.ID > 0)
            {
                objLck.ModifyPMS_LCK();
            }
            else
            {
                objLck.SavePMS_LCK();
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
            objLck.DeletePMS_LCK();
            showList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
