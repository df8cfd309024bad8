using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.Entry
{
    /// <summary>
    /// Issues the credit note of a goods return from a party (the RPT rows of one return number):
    /// clsDirectCN numbers and saves the note and marks the return rows, and clsCreditNoteFat
    /// writes its ledger rows.
    /// </summary>
    public partial class fmCreditNoteIssue : Form
    {
        public fmCreditNoteIssue()
        {
            InitializeComponent();
        }

        private void fmCreditNoteIssue_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            dtDate.Value = DateTime.Now.Date;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            RPT objRpt = new RPT();
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
            objRpt.M_ID = clsStaticMember.M_ID;
            objRpt.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            objRpt.F_RPTNO = txtRptNo.Text.Trim();
            gridMain.DataSource = objRpt.getAllRpt_GdrFromPartySaleBase_By_RptNo();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            btnShow_Click(sender, e);
            if (gridMain.Rows.Count == 0)
            {
                MessageBox.Show("No Goods Return Found For This Return No.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // As the goods-return screen asks before it offers a note: a return whose lines
            // already carry a note number gets no second one.
            RPT objRpt = new RPT();
            objRpt.AMS_ID = Convert.ToInt32(gridMain.Rows[0].Cells["AMS_ID"].Value);
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
            objRpt.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            objRpt.M_ID = clsStaticMember.M_ID;
            objRpt.F_RPTNO = txtRptNo.Text.Trim();
            if (objRpt.coutCnOfRpt() != 0)
            {
                MessageBox.Show("Credit Note Of This Return No. Is Already Issued.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            clsDirectCN objCn = new clsDirectCN();
            objCn.RPT_F_RPTNO = txtRptNo.Text.Trim();
            objCn.RPT_F_DATE = dtDate.Value.Date;
            // The note is the return's: its party, and IGST when the return was saved as IGST.
            RPT objFirst = new RPT();
            objFirst.ID = Convert.ToInt32(gridMain.Rows[0].Cells["ID"].Value);
            objFirst.GetRPTDetailByID();
            objCn.IsIgst = objFirst.F_STHCHAR == clsRptEntryMember.F_STHCHAR_IGST;
            objCn.AMS_ID = objRpt.AMS_ID.Value;
            objCn.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            RBT objRbt = objCn.createCN();
            DbClass.FatEntry.clsCreditNoteFat.deleteFat(objRbt);
            DbClass.FatEntry.clsCreditNoteFat.fatSave(objRbt);
            MessageBox.Show("Credit Note No. " + objRbt.F_CRNOTE + " Saved.", "Credit Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtRptNo.Clear();
            gridMain.DataSource = null;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
