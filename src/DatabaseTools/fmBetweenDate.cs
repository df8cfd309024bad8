using System;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Asks for a date range for the DB tool that opened it: STDT and ENDDT, with IsContinue set
    /// when OK closed it.
    /// </summary>
    public partial class fmBetweenDate : Form
    {
        public DateTime STDT, ENDDT;
        public bool IsContinue;

        public fmBetweenDate()
        {
            InitializeComponent();
            dtStdt.Value = clsStaticMember.STDT;
            dtEndDt.Value = clsStaticMember.ENDDT;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            STDT = dtStdt.Value.Date;
            ENDDT = dtEndDt.Value.Date;
            IsContinue = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
