using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// The purchase return lines (DPT) whose product differs from the product of the purchase batch they share the stock record (F_RECSTO) with; Update gives them the batch's product.
    /// </summary>
    public partial class fmDptPptPmsIdNotSameButRecstoSame : Form
    {
        public fmDptPptPmsIdNotSameButRecstoSame()
        {
            InitializeComponent();
        }

        private void fmDptPptPmsIdNotSameButRecstoSame_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.DataSource = clsQueryClass.getDataTable("SELECT DPT.ID,DPT.BILL_NO AS [No.],DPT.F_RECSTO,DPT.PMS_ID AS [Return Product],PPT.PMS_ID AS [Purchase Product],PPT.P_NAME AS [Purchase Product Name] FROM DPT INNER JOIN PPT ON PPT.F_RECSTO=DPT.F_RECSTO WHERE DPT.PMS_ID<>PPT.PMS_ID");
            gridMain.Columns["ID"].Visible = false;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure To Update?", "Purchase Return Vs Purchase Product Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            clsQueryClass.ExcuteQuery("UPDATE DPT SET PMS_ID=PPT.PMS_ID FROM DPT INNER JOIN PPT ON PPT.F_RECSTO=DPT.F_RECSTO WHERE DPT.PMS_ID<>PPT.PMS_ID");
            fillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
