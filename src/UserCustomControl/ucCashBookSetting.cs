using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Which entry types the cash book shows; load reads the saved setting and Save stores it (the
    /// screen then hides the panel).
    /// </summary>
    public partial class ucCashBookSetting : UserControl
    {
        public ucCashBookSetting()
        {
            InitializeComponent();
        }
        public Button BtnSave
        {
            get { return btnSave; }
        }
        public Button BtnClose
        {
            get { return btnClose; }
        }
        private CASHSET objCashSet = new CASHSET();

        /// <summary>
        /// Shows the saved setting; with none saved every entry type starts ticked.
        /// </summary>
        internal void load()
        {
            if (objCashSet.NoOfRecordInTable() > 0)
            {
                objCashSet.getFirstIdFromTable();
                objCashSet.GetCASHSETDetailByID();
            }
            else
            {
                objCashSet.PRSET_CAS1 = objCashSet.PRSET_CAS2 = objCashSet.PRSET_CAS3 = true;
                objCashSet.PRSET_CAS4 = objCashSet.PRSET_CAS5 = objCashSet.PRSET_CAS6 = true;
            }
            chkCas1.Checked = objCashSet.PRSET_CAS1;
            chkCas2.Checked = objCashSet.PRSET_CAS2;
            chkCas3.Checked = objCashSet.PRSET_CAS3;
            chkCas4.Checked = objCashSet.PRSET_CAS4;
            chkCas5.Checked = objCashSet.PRSET_CAS5;
            chkCas6.Checked = objCashSet.PRSET_CAS6;
            chkCas1.Focus();
        }

        /// <summary>
        /// The first save adds the one setting row; later saves change it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            objCashSet.PRSET_CAS1 = chkCas1.Checked;
            objCashSet.PRSET_CAS2 = chkCas2.Checked;
            objCashSet.PRSET_CAS3 = chkCas3.Checked;
            objCashSet.PRSET_CAS4 = chkCas4.Checked;
            objCashSet.PRSET_CAS5 = chkCas5.Checked;
            objCashSet.PRSET_CAS6 = chkCas6.Checked;
            if (objCashSet.NoOfRecordInTable() == 0)
            {
                objCashSet.SaveCASHSET();
            }
            else
            {
                objCashSet.getFirstIdFromTable();
                objCashSet.ModifyCASHSET();
            }
        }
    }
}
