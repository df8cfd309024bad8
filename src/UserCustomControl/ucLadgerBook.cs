using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Ledger of a party between STDT and ENDDT, with its opening balance and running balance; the screen closes it from GridLedger.
    /// </summary>
    public partial class ucLadgerBook : UserControl
    {
        public ucLadgerBook()
        {
            InitializeComponent();
        }
        public DataGridView GridLedger
        {
            get { return gridLedger; }
        }
    }
}
