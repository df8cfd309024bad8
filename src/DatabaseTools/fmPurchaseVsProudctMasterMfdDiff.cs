/*
 * Lists purchase lines in PPT whose company differs from the company on their linked PMS product
 * row, and overwrites them with the product's company on Update. The grid loads when the form
 * opens and reloads after each update, so a successful update leaves it empty. The SELECT and the
 * UPDATE share one join and one mismatch condition, so the rows changed are exactly the rows
 * listed.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Purchase Vs Product Master Company Mismatch: the purchase lines whose company differs from their product's company in the product master are listed, and Update gives them the product master's company.
    /// </summary>
    public partial class fmPurchaseVsProudctMasterMfdDiff : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmPurchaseVsProudctMasterMfdDiff()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Purchase Vs Product Master Company Mismatch";
        }

        private void fmPurchaseVsProudctMasterMfdDiff_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            // ISNULL turns NULL into an empty string on both sides, so a NULL company and an empty
            // one count as equal and are not listed. The inner join leaves out purchase lines that
            // have no matching PMS row.
            gridMain.DataSource = clsQueryClass.getDataTable("SELECT PPT.ID,PPT.INVOICE_NO AS [Inv.No.],PPT.P_NAME AS [Product Name],PPT.F_MFD AS [Purchase Company],PMS.F_MFD AS [Product Master Company] FROM PPT INNER JOIN PMS ON PMS.ID=PPT.PMS_ID WHERE ISNULL(PPT.F_MFD,'')<>ISNULL(PMS.F_MFD,'') ORDER BY PPT.P_NAME");
            gridMain.Columns["ID"].Visible = false;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure To Update?", "Purchase Vs Product Master Company Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD=PMS.F_MFD FROM PPT INNER JOIN PMS ON PMS.ID=PPT.PMS_ID WHERE ISNULL(PPT.F_MFD,'')<>ISNULL(PMS.F_MFD,'')");
            fillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
