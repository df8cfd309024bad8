using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks for the paper size to print on; the screen attaches the Click handlers and hides the
    /// panel.
    /// </summary>
    public partial class ucPaperSize : UserControl
    {
        public ucPaperSize()
        {
            InitializeComponent();
        }
        public Button Btn6Inch
        {
            get { return btn6Inch; }
        }
        public Button Btn8Inch
        {
            get { return btn8Inch; }
        }
        public Button Btn12Inch
        {
            get { return btn12Inch; }
        }
    }
}
