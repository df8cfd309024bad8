using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Puts the discounts typed into every item of mainGrid (columns DiscColName_1 and
    /// DiscColName_2); IsReplace tells the screen, when the panel hides, whether it did.
    /// </summary>
    public partial class ucDiscountReplace : UserControl
    {
        public ucDiscountReplace()
        {
            InitializeComponent();
        }
        internal DataGridView mainGrid;
        internal string DiscColName_1;
        internal string DiscColName_2;
        internal bool IsReplace;

        private void btnReplace_Click(object sender, EventArgs e)
        {
            decimal disc1 = string.IsNullOrEmpty(txtDisc1.Text) ? 0 : Convert.ToDecimal(txtDisc1.Text);
            decimal disc2 = string.IsNullOrEmpty(txtDisc2.Text) ? 0 : Convert.ToDecimal(txtDisc2.Text);
            foreach (DataGridViewRow gr in mainGrid.Rows)
            {
                if (!gr.IsNewRow)
                {
                    gr.Cells[DiscColName_1].Value = disc1;
                    gr.Cells[DiscColName_2].Value = disc2;
                }
            }
            IsReplace = true;
            this.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            IsReplace = false;
            this.Hide();
        }
    }
}
