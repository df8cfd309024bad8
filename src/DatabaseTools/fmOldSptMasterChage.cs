/*
 * Lets the user search for two debtor parties and move records in SPT from the first party's
 * account ID to the second's. Typing in either box refills its popup list. Picking an item loads
 * that party's AMS record by ID into objAms or objAms2 and writes "name,address" into the box.
 * Update needs both boxes non-blank and both IDs non-zero. It runs a single UPDATE, logs the
 * statement text, and then clears the boxes and both IDs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using GstBilling;
using GstBilling.CustomControl;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    public partial class fmOldSptMasterChage : Form
    {
        /// <summary>
        /// Popup search list for the source party, which feeds objAms.
        /// </summary>
        private UserCustomControl.ucPartyListSimple pnlPartyList;
        /// <summary>
        /// Popup search list for the target party, which feeds objAms2.
        /// </summary>
        private UserCustomControl.ucPartyListSimple pnlPartyList2;

        #region Constructor
        public fmOldSptMasterChage()
        {
            InitializeComponent();

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            // Centres the list on the form. It stays hidden until a search fills it.
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();

            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlPartyList2 = new UserCustomControl.ucPartyListSimple();
            pnlPartyList2.Location = new Point((this.Width - pnlPartyList2.Width) / 2, (this.Height - pnlPartyList2.Height) / 2);
            this.Controls.Add(pnlPartyList2);
            pnlPartyList2.ctr = txtPartyName;
            pnlPartyList2.Hide();

            pnlPartyList2.onItemSelect += new EventHandler(pnlPartyList_onItemSelect2);
        }
        #endregion


        /// <summary>
        /// Source party record. Its ID is the value the UPDATE matches against. Editing the box
        /// text after a pick leaves this ID unchanged.
        /// </summary>
        DbClass.AMS objAms = new DbClass.AMS();
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the ID comes from the list. The full record is reloaded so the name and address
            // can be shown.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
        }
        /// <summary>
        /// Target party record. Its ID is the value written into SPT.
        /// </summary>
        DbClass.AMS objAms2 = new DbClass.AMS();
        private void pnlPartyList_onItemSelect2(object sender, EventArgs e)
        {
            objAms2.ID = pnlPartyList2.objAms.ID;
            objAms2.GetAMSDetailByID();
            txtPartyName2.Text = objAms2.A_NAME + "," + objAms2.A_ADR;
        }

        #region Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Methods
        #endregion

        /// <summary>
        /// Down moves focus into the list only while the list is showing. Escape hides the list.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // party list focus
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
            }
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text hides the list instead of searching. Any other text refills it
            // with matches from ALL_DEBTOR parties on every change.
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            }
            else
                pnlPartyList.Hide();
        }

        /// <summary>
        /// Puts the caret in the source box as soon as the form appears.
        /// </summary>
        private void fmPaymentCheck_Shown(object sender, EventArgs e)
        {
            txtPartyName.Focus();
        }

        private void txtPartyName2_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName2.Text.Trim() != "")
            {
                pnlPartyList2.fillList(txtPartyName2.Text, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
            }
            else
                pnlPartyList2.Hide();
        }

        private void txtPartyName2_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPartyName2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // party list focus
                if (pnlPartyList2.Visible)
                {
                    pnlPartyList2.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList2.Visible)
                {
                    pnlPartyList2.Hide();
                }
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {

            // Both accounts must have been picked (non-zero IDs). The IDs are reset along with
            // the boxes after an update, so both accounts must be picked again.
            if (txtPartyName.Text.Trim() != "" && txtPartyName2.Text.Trim() != "" && objAms.ID != 0 && objAms2.ID != 0)
            {
                // Only SPT rows whose SBT_ID is NULL are moved. Rows that already have an SBT_ID
                // keep the source party's AMS_ID.
                string str = "UPDATE SPT SET AMS_ID='" + objAms2.ID + "' WHERE AMS_ID='" + objAms.ID + "' AND SBT_ID IS NULL";
                clsQueryClass.ExcuteQuery(str);
                // The exact statement text is saved through saveDbLog after it runs.
                DbClassExt.clsDbLogExt.saveDbLog(str, "");
                txtPartyName.Clear();
                txtPartyName2.Clear();
                objAms.ID = 0;
                objAms2.ID = 0;
            }
            else
            {
                // show error & return.
                MessageBox.Show("Enter Party Name First.");
            }


        }
    }
}
