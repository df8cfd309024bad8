using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.Calculator
{
    /// <summary>
    /// Calculator (F10): the sum is typed as one line (12.5*4+10) and its result shown as it is
    /// typed. Enter closes it with the result left in clsStaticMember.CAL_RESULT, which the main
    /// window pastes into the focused box or grid cell; Escape closes it with no result.
    /// </summary>
    public partial class fmCalculator : Form
    {
        public fmCalculator()
        {
            InitializeComponent();
        }

        private void txtExpr_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblResult.Text = Convert.ToDecimal(new DataTable().Compute(txtExpr.Text, "")).ToString("0.##");
            }
            catch
            {
                lblResult.Text = "";
            }
        }

        private void txtExpr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                lblResult.Text = "";
                Close();
            }
        }

        private void fmCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsStaticMember.CAL_RESULT = lblResult.Text;
        }
    }
}
