using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;

namespace GstBilling.Retailio
{
    /// <summary>
    /// Assigns parties to salesmen for a third-party provider (SALESMAN_ASSIGN), the assignments
    /// the provider's party list carries; a party is assigned once, Delete takes an assignment off.
    /// </summary>
    public partial class fmSalesmanAssignRetailio : Form
    {
        private string PROVIDER;
        private SALESMAN_ASSIGN objAssign = new SALESMAN_ASSIGN();

        public fmSalesmanAssignRetailio(string provider)
        {
            InitializeComponent();
            PROVIDER = provider;
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Salesman Assign";
        }

        private void fmSalesmanAssignRetailio_Load(object sender, EventArgs e)
        {
            cmbParty.DataSource = new AMS().SelectAllAMS();
            cmbParty.DisplayMember = "A_NAME";
            cmbParty.ValueMember = "ID";
            cmbSalesman.DataSource = new AMS().SelectAllAMS();
            cmbSalesman.DisplayMember = "A_NAME";
            cmbSalesman.ValueMember = "ID";
            showList();
        }

        void showList()
        {
            objAssign.PROVIDER = PROVIDER;
            DataTable dt = objAssign.getAssignListByProviderMoreDetails();
            dt.Columns.Add("PARTY", typeof(string)).SetOrdinal(1);
            DataTable dtParty = (DataTable)cmbParty.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["PARTY"] = dtParty.Select("ID=" + dt.Rows[i]["AMS_ID"])[0]["A_NAME"];
            }
            gridMain.DataSource = dt;
            clsGridDesign.GridDesign_Colord_Lowf(gridMain, true);
            gridMain.Columns["ID"].Visible = false;
            gridMain.Columns["AMS_ID"].Visible = false;
            gridMain.Columns["SALESMEN_ID"].Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbParty.SelectedValue == null || cmbSalesman.SelectedValue == null)
            {
                MessageBox.Show("Please Select Party And Salesman.", "Salesman Assign", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int amsId = Convert.ToInt32(cmbParty.SelectedValue);
            foreach (DataRow dr in ((DataTable)gridMain.DataSource).Rows)
            {
                if (Convert.ToInt32(dr["AMS_ID"]) == amsId)
                {
                    MessageBox.Show("Party Already Assigned.", "Salesman Assign", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            objAssign.AMS_ID = amsId;
            objAssign.SALESMEN_ID = Convert.ToInt32(cmbSalesman.SelectedValue);
            objAssign.PROVIDER = PROVIDER;
            objAssign.SaveSALESMAN_ASSIGN();
            showList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridMain.CurrentRow == null)
            {
                return;
            }
            objAssign.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ID"].Value);
            objAssign.DeleteSALESMAN_ASSIGN();
            showList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
