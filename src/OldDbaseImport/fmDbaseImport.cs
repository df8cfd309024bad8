/*
 * Takes a folder of old .dbf tables and a choice of what to import, then runs the chosen importers
 * on a BackgroundWorker so that the form stays responsive. btnImport_Click checks the input,
 * stores the folder, year and retail flag in static members of clsDbaseImportStaticMember,
 * disables the form and starts the worker. bgWorker_DoWork runs the checked groups one after
 * another. Progress events show the shared status string, and completion re-enables the form.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.UserCustomControl;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// dBase Import: the old program's .dbf tables (named with the year after them, SBT + year)
    /// are read from the chosen folder and imported group by group, masters first since the
    /// later groups look parties and products up by their old codes.
    /// </summary>
    public partial class fmDbaseImport : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmDbaseImport()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "d-Base Import";
            // ReportProgress on this worker throws InvalidOperationException unless this is set,
            // and several importers are handed bgWorker.
            bgWorker.WorkerReportsProgress = true;
        }

        private void btnBrowseDbf_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog objDialog = new FolderBrowserDialog();
            if (objDialog.ShowDialog() == DialogResult.OK)
            {
                txtDbfPath.Text = objDialog.SelectedPath;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The path must name an existing folder; the .dbf files inside it are not checked
            // here.
            if (!Directory.Exists(txtDbfPath.Text))
            {
                MessageBox.Show("Invalid DBF Folder Path.", "d-Base Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Retail is a flag on the data rather than an import group, so checking it alone does
            // not count as a choice.
            if (!(chkMaster.Checked || chkOpening.Checked || chkPurchase.Checked || chkSale.Checked || chkAccounts.Checked))
            {
                MessageBox.Show("Please Select What You Want To Import.", "d-Base Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A backslash is appended so that the stored path always ends in a separator.
            clsDbaseImportStaticMember.dbfPath = txtDbfPath.Text + "\\";
            // The year is stored as trimmed text, with no check of its form.
            clsDbaseImportStaticMember.dBaseYear = txtYear.Text.Trim();
            clsDbaseImportStaticMember.IsRetail = chkRetail.Checked;
            clsDbaseImportStaticMember.StatusStrOfImport = "Please Wait...";
            // The form stays disabled until RunWorkerCompleted calls Enable(true), so Import
            // cannot start a second run; RunWorkerAsync on a busy worker would throw.
            this.Enable(false);
            bgWorker.RunWorkerAsync();
        }

        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. The groups run in this fixed order whichever boxes
            // are checked, and within a group the importers run one after another in the order
            // written.
            if (chkMaster.Checked)
            {
                clsPartyMasterImport objParty = new clsPartyMasterImport();
                objParty.ImportAms(bgWorker);
                objParty.ImportBms(bgWorker);
                objParty.ImportCms(bgWorker);
                objParty.ImportDms(bgWorker);
                new clsProductMasterImport().Import(bgWorker);
                new clsDoctorImport().ImportDoctor();
            }
            if (chkOpening.Checked)
            {
                new clsOpeningBalanceImport().Import();
                new clsListOpeningBalanceImport().Import();
                new clsOpeingBillDebtorImport().ImportPendingBillOnly(bgWorker);
            }
            if (chkPurchase.Checked)
            {
                new clsPurchaseDbfImport().Import(bgWorker);
                new clsPlainPurchaseImport().Import(bgWorker);
                new clsInwardFatImport().Import();
                new clsCreditNotePurchaseReturnFatImport().Import();
                new clsSupplierSettlementEntryImport().Import();
                new clsCashPaidToSupplierImport().Import();
                new clsChequeIssueToPartyImport().Import();
            }
            if (chkSale.Checked)
            {
                new clsSaleImportFastMode().Import(bgWorker);
                new clsOldSptImport().Import(bgWorker);
                new clsPlainSale().Import(bgWorker);
                new clsOutwardImport().Import(bgWorker);
                new clsGoodsReturnFromPartyImport().Import();
                new clsSeflfBrakageImport().Import();
                new clsRbtImport().Import();
                new clsDirectDebitNoteImport().Import();
                new clsFtaImport().Import();
                new clsCashRealisationImport().Import();
                new clsChequeRealisationImport().Import();
                new clsCreditNoteAdjestFromSaleImport().Import();
            }
            if (chkAccounts.Checked)
            {
                new clsBalImport().Import();
                new clsCashBookImport().Import();
                new clsJournalBookImport().Import();
                new clsSpecialManagmentImport().ImportSpecialMangagment();
            }
        }

        /// <summary>
        /// This runs on the UI thread. The label shows the shared status string rather than the
        /// event's percentage or user state.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblStatus.Text = clsDbaseImportStaticMember.StatusStrOfImport;
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread once DoWork has returned or thrown. It clears the status
            // line and switches the form back on after the message.
            lblStatus.Text = "";
            MessageBox.Show("Please Restart System For Better Performance.", "Imported Successfully.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Enable(true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
