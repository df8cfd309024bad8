using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks a question set in Title; No comes first so that it has the focus.
    /// </summary>
    public partial class ucNoYes : UserControl
    {
        public ucNoYes()
        {
            InitializeComponent();
        }
        public Button BtnNo
        {
            get { return btnNo; }
        }
        public Button BtnYes
        {
            get { return btnYes; }
        }
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
    }
}
