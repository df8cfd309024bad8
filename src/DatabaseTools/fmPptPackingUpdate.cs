/*
 * Finds purchase lines whose P_PACKING differs from the linked product master row, shows them, and
 * on a confirmed Update overwrites them with the master packing. fillGrid loads the list when the
 * form opens and again after each update, using the same join and WHERE clause as the UPDATE.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Purchase Packing Update: the purchase lines whose packing differs from their product's packing in the product master are listed, and Update gives them the product master's packing.
    /// </summary>
    public partial class fmPptPackingUpdate : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmPptPackingUpdate()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Purchase Packing Update";
        }

        private void fmPptPackingUpdate_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            // ISNULL maps NULL to an empty string on both sides, so NULL and '' count as equal;
            // lines without a PMS match are not shown.
            gridMain.DataSource = clsQueryClass.getDataTable("SELECT PPT.ID,PPT.INVOICE_NO AS [Inv.No.],PPT.P_NAME AS [Product Name],PPT.P_PACKING AS [Purchase Packing],PMS.P_PACKING AS [Product Master Packing] FROM PPT INNER JOIN PMS ON PMS.ID=PPT.PMS_ID WHERE ISNULL(PPT.P_PACKING,'')<>ISNULL(PMS.P_PACKING,'') ORDER BY PPT.P_NAME");
            gridMain.Columns["ID"].Visible = false;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure To Update?", "Purchase Packing Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // A NULL master packing is written as NULL, not as an empty string.
            clsQueryClass.ExcuteQuery("UPDATE PPT SET P_PACKING=PMS.P_PACKING FROM PPT INNER JOIN PMS ON PMS.ID=PPT.PMS_ID WHERE ISNULL(PPT.P_PACKING,'')<>ISNULL(PMS.P_PACKING,'')");
            fillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
