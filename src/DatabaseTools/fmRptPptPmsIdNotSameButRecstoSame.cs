using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// The goods return lines (RPT) whose product differs from the product of the purchase batch they share the stock record (F_RECSTO) with; Update gives them the batch's product.
    /// </summary>
    public partial class fmRptPptPmsIdNotSameButRecstoSame : Form
    {
        public fmRptPptPmsIdNotSameButRecstoSame()
        {
            InitializeComponent();
        }

        private void fmRptPptPmsIdNotSameButRecstoSame_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.DataSource = clsQueryClass.getDataTable("SELECT RPT.ID,RPT.F_RPTNO AS [No.],RPT.F_RECSTO,RPT.PMS_ID AS [Return Product],PPT.PMS_ID AS [Purchase Product],PPT.P_NAME AS [Purchase Product Name] FROM RPT INNER JOIN PPT ON PPT.F_RECSTO=RPT.F_RECSTO WHERE RPT.PMS_ID<>PPT.PMS_ID");
            gridMain.Columns["ID"].Visible = false;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure To Update?", "Goods Return Vs Purchase Product Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            clsQueryClass.ExcuteQuery("UPDATE RPT SET PMS_ID=PPT.PMS_ID FROM RPT INNER JOIN PPT ON PPT.F_RECSTO=RPT.F_RECSTO WHERE RPT.PMS_ID<>PPT.PMS_ID");
            fillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
