using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Save, Refresh and Close buttons of an entry screen; the screen attaches the Click handlers.
    /// </summary>
    public partial class ucSavePanel1 : UserControl
    {
        public ucSavePanel1()
        {
            InitializeComponent();
        }
        public Button BtnSave
        {
            get { return btnSave; }
        }
        public Button BtnRefresh
        {
            get { return btnRefresh; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
    }
}
