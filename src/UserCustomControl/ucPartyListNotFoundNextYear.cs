using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GstBilling.AppClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Lists the parties (lstParty) whose balance could not be carried to the next year because
    /// they are missing there.
    /// </summary>
    public partial class ucPartyListNotFoundNextYear : UserControl
    {
        public ucPartyListNotFoundNextYear()
        {
            InitializeComponent();
        }
        internal List<int> lstParty;

        internal void fillData()
        {
            lstNotFound.Items.Clear();
            foreach (int amsId in lstParty)
            {
                lstNotFound.Items.Add(clsStaticMember.getPartyNameAdr(amsId));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
