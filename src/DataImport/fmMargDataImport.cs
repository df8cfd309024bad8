/*
 * Lets the user pick a folder of DBF files, tick one or more import categories and run those
 * imports on a BackgroundWorker. The folder is kept, with a trailing backslash, in a static member
 * shared with the import classes. Status text goes back the other way through another static
 * string, which the progress handler copies into the wait panel. Import checks the path and the
 * selection, disables the form, shows the wait panel and starts the worker. DoWork runs the ticked
 * categories in a fixed order, and completion hides the panel, reports the outcome and re-enables
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.UserCustomControl;
using GstBilling.DataImport.Marg;
using GstBilling.UcDisplay;
using GstBilling.DataImport.Vayapar;

using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    public partial class fmMargDataImport : Form
    {
        IMPORT_LST objImportLst = new IMPORT_LST();

        public fmMargDataImport()
        {
            InitializeComponent();

            #region Header Panel And Wait Panel
            //FormHeader Panel - It Contains Only Caption Which Float the Form Up Side in Mouse Drag.
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Marg Import";

            //Wait Panel - It is Contained System Message which is Displayed The Process is in Progress, and Otherwise Hide
            pnlWait = new ucWaitPanel();
            // Centres the wait panel on the form. With no border the form is 1016 wide, so a
            // 400-wide panel would sit at x = (1016 - 400) / 2 = 308.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
            #endregion

            // Without this, calls to ReportProgress made through the worker passed to each import
            // class would throw InvalidOperationException instead of raising ProgressChanged.
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// The path box is read-only and starts empty, so at load the shared path is just a
        /// backslash until a folder is chosen with Browse.
        /// </summary>
        private void fmDbaseImport_Load(object sender, EventArgs e)
        {
            //Program Set Path Anywher when It is Running in Local Lan System oprating under Bar Architecture.
            clsMargDataImportStaticMember.dbfPath = txtDbfPath.Text + "\\";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        //Event Called at Updation of Source Dbf file Path
        private void btnBrowseDbf_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog objDialog = new FolderBrowserDialog();
            // This dialog is the only way to set the path, because the text box is read-only. The
            // stored value gets a separator, so C:\Data becomes C:\Data\.
            if (objDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtDbfPath.Text = objDialog.SelectedPath;
                //Program Set Path Anywher when It is Running in Local Lan System oprating under Bar Architecture.
                clsMargDataImportStaticMember.dbfPath = txtDbfPath.Text + "\\";
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Two checks run before anything starts: the path must be non-empty, then the
            // directory must exist. Each failure returns focus to the Import button.
            if (String.IsNullOrEmpty(txtDbfPath.Text))
            {
                MessageBox.Show("Please Select DBF Folder First.");
                btnImport.Focus();
                return;
            }

            if (!Directory.Exists(txtDbfPath.Text))
            {
                MessageBox.Show("Invalid DBF Folder Path.");
                btnImport.Focus();
                return;
            }

            if (chkDis.Checked || chkPendings.Checked || chkHsn.Checked || chkProductMaster.Checked || chkPartyMaster.Checked || chkSale.Checked || chkPurchase.Checked)
            {
                // The form is disabled before the worker starts, and the wait panel is then
                // enabled again and shown on top.
                this.Enable(false);
                clsMargDataImportStaticMember.StatusStrOfImport = "Please Wait...";
                pnlWait.Enable(true);
                pnlWait.Show();
                pnlWait.BringToFront();
                pnlWait.Refresh();
                // RunWorkerAsync throws if the worker is already busy, which is why the shortcut
                // key checks IsBusy before calling this handler.
                bgWorker.RunWorkerAsync();
            }
            else
                MessageBox.Show("Please Select What You Want To Import.", "d-Base Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Runs on the worker thread, and each ticked category runs in turn. An exception from any
        /// step ends the run, so later categories are skipped and the exception reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            clsMargDataImportStaticMember.StatusStrOfImport = "Please Wait...";

            if (chkProductMaster.Checked)
            {
                clsProductMasterMargImport objPrd = new clsProductMasterMargImport();
                objPrd.Import(bgWorker);
            }
            if (chkPartyMaster.Checked)
            {
                clsPartyMasterMargImport objPry = new clsPartyMasterMargImport();
                objPry.ImportDms(bgWorker);
            }
            if (chkPurchase.Checked)
            {
                // When Purchase is ticked, the purchase import is followed by the stock import.
                clsPurchaseMargImport objPur = new clsPurchaseMargImport();
                objPur.Import(bgWorker);

                clsStockMargImport objStock = new clsStockMargImport();
                objStock.Import(bgWorker);
            }
            if (chkSale.Checked)
            {
                clsSaleMargImport objSal = new clsSaleMargImport();
                objSal.Import(bgWorker);
            }
            if (chkHsn.Checked)
            {
                new clsHsnMargImport().ImportHsn(bgWorker);
                new clsHsnMargImport().ImportProductCompnay(bgWorker);
            }

            if (chkPendings.Checked)
            {
                // Pendings runs four steps in sequence: old pendings, current pendings, ledger,
                // then opening balances.
                new clsPendingsMargImport().ImportOld(bgWorker);
                new clsPendingsMargImport().ImportCurrent(bgWorker);
                new clsLedgerMargImport().Import(bgWorker);
                new clsOpeingBalanceMargImport().Import(bgWorker);
            }

            if (chkDis.Checked)
            {
                // Runs last, so when Sale is also ticked, the sale import has finished before
                // discounts are built from sales.
                new clsDiscMargMakeFromSale().Import(bgWorker);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The form is re-enabled whether the run failed or succeeded.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlWait.Hide();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "Import Failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Please Restart System For Better Performance.", "Imported Successfully.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Enable(true);
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The progress percentage is ignored. The label shows whatever status string the
            // import classes last stored in the shared static member.
            pnlWait.LblMessage.Invoke(new MethodInvoker(delegate { pnlWait.LblMessage.Text = clsMargDataImportStaticMember.StatusStrOfImport; }));
        }

        private void fmDbaseImport_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see this shortcut before any child control does. The import
            // starts only when no run is in progress.
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                if (!bgWorker.IsBusy)
                    btnImport_Click(sender, e);
                return;
            }

            if (e.Alt && e.KeyCode == clsShortKeys.Sale_EnableMainGrid)
            {
                // Asks for confirmation, then re-enables every control but keeps the path box
                // disabled, so the path can still only be changed through Browse.
                if (MessageBox.Show("Are You Want To Enable All Control?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Enable(true);
                    txtDbfPath.Enabled = false;
                }
            }
        }

        private void fmDbaseImport_Shown(object sender, EventArgs e)
        {
            txtDbfPath.Focus();
        }

        private void chkPurchase_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pnbFooter_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chkPendings_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
