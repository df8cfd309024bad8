using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Sale lines whose tax does not come to their taxable value at their rate (CGST, SGST, IGST
    /// amount against taxable value times rate, to the paisa); Update puts the computed tax in.
    /// </summary>
    public partial class fmSptWrongCalculation : Form
    {
        private const string WRONG = "ROUND(ISNULL(F_CGSTAMT,0)*ISNULL(F_CGSTRATE,0)/100,2)<>ISNULL(F_CGST,0) OR ROUND(ISNULL(F_SGSTAMT,0)*ISNULL(F_SGSTRATE,0)/100,2)<>ISNULL(F_SGST,0) OR ROUND(ISNULL(F_IGSTAMT,0)*ISNULL(F_IGSTRATE,0)/100,2)<>ISNULL(F_IGST,0)";

        public fmSptWrongCalculation()
        {
            InitializeComponent();
        }

        private void fmSptWrongCalculation_Load(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fillGrid()
        {
            gridMain.DataSource = clsQueryClass.getDataTable("SELECT ID,BILL_NO AS [Bill No.],F_CGSTAMT,F_CGSTRATE,F_CGST,F_SGSTAMT,F_SGSTRATE,F_SGST,F_IGSTAMT,F_IGSTRATE,F_IGST FROM SPT WHERE " + WRONG);
            gridMain.Columns["ID"].Visible = false;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure To Update?", "Sale Wrong Calculation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            clsQueryClass.ExcuteQuery("UPDATE SPT SET F_CGST=ROUND(ISNULL(F_CGSTAMT,0)*ISNULL(F_CGSTRATE,0)/100,2),F_SGST=ROUND(ISNULL(F_SGSTAMT,0)*ISNULL(F_SGSTRATE,0)/100,2),F_IGST=ROUND(ISNULL(F_IGSTAMT,0)*ISNULL(F_IGSTRATE,0)/100,2) WHERE " + WRONG);
            fillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
