using System.Windows.Forms;

namespace GstBilling.Entry
{
    /// <summary>
    /// A question with No (the default) and Yes; ShowBox answers true for Yes.
    /// </summary>
    public partial class fmConfirmDialogNoYes : Form
    {
        public fmConfirmDialogNoYes()
        {
            InitializeComponent();
        }

        internal static bool ShowBox(string message, Form owner)
        {
            using (fmConfirmDialogNoYes fm = new fmConfirmDialogNoYes())
            {
                fm.lblMessage.Text = message;
                fm.lblMessage.MaximumSize = new System.Drawing.Size(fm.ClientSize.Width - 30, 0);
                return fm.ShowDialog(owner) == DialogResult.Yes;
            }
        }
    }
}
