/*
 * Lists every pending credit bill for the current M_ID, not limited to one firm, tags each with
 * its party, and lets cash and discount be entered in the grid. Filling, totalling and saving go
 * through fmCashRealisationPartyWise's static helpers, so both screens share one grid layout and
 * save path. A successful save reloads the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.Entry
{
    /// <summary>
    /// Cash realisation bill by bill: the pending credit bills of all parties are listed, with
    /// the party name, and the cash received and discount are entered against any of them.
    /// </summary>
    public partial class fmCashRealisationBillWise : Form
    {
        public fmCashRealisationBillWise()
        {
            InitializeComponent();
        }

        private void fmCashRealisationBillWise_Load(object sender, EventArgs e)
        {
            dtDate.Value = DateTime.Now.Date;
            showBills();
        }

        private void showBills()
        {
            SBT objSbt = new SBT();
            objSbt.M_ID = clsStaticMember.M_ID;
            DataTable dt = objSbt.getPendingBillListAllParty();
            // PNAME is added here because the pending-bill query does not supply it.
            dt.Columns.Add("PNAME", typeof(string));
            AMS objAms = new AMS();
            foreach (DataRow dr in dt.Rows)
            {
                // One AMS object is reused for every row, and a bill with no party looks up party
                // 0.
                objAms.ID = dr["AMS_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["AMS_ID"]);
                objAms.GetAMSDetailByID();
                dr["PNAME"] = objAms.A_NAME + ", " + objAms.A_ADR;
            }
            fmCashRealisationPartyWise.fillGrid(gridMain, dt);
            fmCashRealisationPartyWise.showTotal(gridMain, lblTotal);
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The total is recomputed after every edited cell, not only on save.
            fmCashRealisationPartyWise.showTotal(gridMain, lblTotal);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (fmCashRealisationPartyWise.saveGrid(gridMain, dtDate.Value.Date))
            {
                // The list is reloaded only on success, so it reflects the save, while a failed
                // save leaves the entered figures in place.
                showBills();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
