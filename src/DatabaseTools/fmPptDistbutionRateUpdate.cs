/*
 * Lists purchase lines whose F_STRATE disagrees with their linked PMS row and, after confirmation,
 * copies the master value over them. Load and Update both go through fillGrid, and the grid query
 * and the UPDATE share one join and WHERE clause, so the rows shown are the rows changed and a
 * refill after Update no longer lists them.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Purchase Distribution Rate Update: the purchase lines whose distribution rate (St.Rate) differs from their product's rate in the product master are listed, and Update gives them the product master's rate.
    /// </summary>
    public partial class fmPptDistbutionRateUpdate : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmPptDistbutionRateUpdate()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Purchase Distribution Rate Update";
        }

        private void fmPptDistbutionRateUpdate_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            // ISNULL reads a missing rate as 0 on both sides, so NULL against 0 is not listed
            // while NULL against 12.5 is; lines with no matching PMS row are left out.
            gridMain.DataSource = clsQueryClass.getDataTable("SELECT PPT.ID,PPT.INVOICE_NO AS [Inv.No.],PPT.P_NAME AS [Product Name],PPT.F_STRATE AS [Purchase St.Rate],PMS.F_STRATE AS [Product Master St.Rate] FROM PPT INNER JOIN PMS ON PMS.ID=PPT.PMS_ID WHERE ISNULL(PPT.F_STRATE,0)<>ISNULL(PMS.F_STRATE,0) ORDER BY PPT.P_NAME");
            gridMain.Columns["ID"].Visible = false;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure To Update?", "Purchase Distribution Rate Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Each PPT line takes the rate of the PMS row its PMS_ID names; a master NULL beside a
            // purchase rate of 5 writes NULL.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_STRATE=PMS.F_STRATE FROM PPT INNER JOIN PMS ON PMS.ID=PPT.PMS_ID WHERE ISNULL(PPT.F_STRATE,0)<>ISNULL(PMS.F_STRATE,0)");
            fillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
