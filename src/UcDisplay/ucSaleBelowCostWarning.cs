using System;
using System.Windows.Forms;

namespace GstBilling.UcDisplay
{
    /// <summary>
    /// Warns that the sale rate typed is below the cost of the item.
    /// </summary>
    public partial class ucSaleBelowCostWarning : UserControl
    {
        public ucSaleBelowCostWarning()
        {
            InitializeComponent();
        }
        public Button BtnBelowCastOK
        {
            get { return btnBelowCastOK; }
        }
    }
}
