/*
 * Shows three period buttons under a title and exposes each button through a read-only property,
 * so containing code attaches its own click handlers. The control itself handles no clicks.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asks which period of the ledger to show.
    /// </summary>
    public partial class ucLaderOptionBtn : UserControl
    {
        public ucLaderOptionBtn()
        {
            InitializeComponent();
        }
        public Button BtnThisMonthOnly
        {
            get { return btnThisMonthOnly; }
        }
        public Button BtnUptoThisMonth
        {
            get { return btnUptoThisMonth; }
        }
        public Button BtnWholeYear
        {
            get { return btnWholeYear; }
        }
    }
}
