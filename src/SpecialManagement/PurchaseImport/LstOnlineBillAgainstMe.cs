/*
 * Windows form that lists bills other firms have filed against the current firm's GSTIN and
 * downloads the file attached to a chosen bill from an FTP server. Show List queries the rows
 * through SBT_GODADDY and fills the grid, keeping each bill's id in a hidden column. Clicking a
 * Download cell asks for a target folder, shows the progress panel and starts the background
 * worker. The worker reads the id of the current grid row, fetches that bill's details, streams
 * the remote file to "<folder>\<bill no>.csv" and records success or the error text in fields. The
 * completion handler reads those fields once the worker ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using System.Data.SqlClient;
using GstBilling.GridClass;
using GstBilling.DbClassOnline;
namespace GstBilling.SpecialManagement.PurchaseImport
{
    /// <summary>
    /// The grid must be built by the Load handler before fillGrid or a Download click, because both
    /// address cells by column name.
    /// </summary>
    public class LstOnlineBillAgainstMe : Form
    {
         /// <summary>
         /// Shared data object: fillGrid sets its GSTIN filter, and the worker sets its ID and
         /// reads BILL_NO and SPT from it.
         /// </summary>
         SBT_GODADDY objSbtGod = new SBT_GODADDY();
        /// <summary>
        /// Result flags set by the worker and read by the completion handler; they are reset at the
        /// start of each run.
        /// </summary>
        private bool IsDownloaded;
        private string strDownloadException = "";
        /// <summary>
        /// Target folder chosen in the click handler before the worker starts.
        /// </summary>
        string folderPath;
        BackgroundWorker bgDownloadFtp = new BackgroundWorker();
        long actualSize;
        int SBT_ID=0;
        /// <summary>
        /// The header panel is created after InitializeComponent and added last; the worker
        /// handlers are wired once here, and progress reporting is turned on so ReportProgress
        /// calls are allowed.
        /// </summary>
        public LstOnlineBillAgainstMe()
        {
            InitializeComponent();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "List Of OnNet Bill Against Me";
            bgDownloadFtp.DoWork += new DoWorkEventHandler(bgDownloadFtp_DoWork);
            bgDownloadFtp.ProgressChanged += new ProgressChangedEventHandler(bgUpload_ProgressChanged);

            bgDownloadFtp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgUpload_RunWorkerCompleted);
            bgDownloadFtp.WorkerReportsProgress = true;
        }

        #region "BACKGROUND WORKER METHODS FOR DOWNLOADING"

        private void bgDownloadFtp_DoWork(object sender, DoWorkEventArgs e)
        {
            IsDownloaded = false;
            strDownloadException = "";
            // The bill id comes from the hidden sbt_id cell of whichever row is current when the
            // worker runs.
            SBT_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
            objSbtGod.ID =Convert.ToInt32( SBT_ID);
            
            objSbtGod.GetSBTDetailByID();
            // When the bill has an empty SPT (remote file name), nothing is downloaded,
            // IsDownloaded stays false and the failure message is shown with empty details.
            if ((objSbtGod.SPT != ""))
            {
                long ac1 = 1048576;
                // The size used for progress is fixed rather than read from the server: 0.01 ×
                // 1048576 = 10485.76, which Convert.ToInt64 rounds to 10486 bytes.
                actualSize = Convert.ToInt64(0.01m * ac1);   
                string ftpFileName = objSbtGod.SPT;
                string ftpFolder = clsPurchaseImportStaticMember.FtpFolderNamePurchaseImport;
                // Characters that are not allowed in file names split the bill number and are
                // rejoined with "_", so "A/12" is saved as "A_12.csv"; a null bill number gives
                // ".csv".
                string toLocation = folderPath + @"\" + string.Join("_", (objSbtGod.BILL_NO ?? "").Split(Path.GetInvalidFileNameChars())) + ".csv";

                 FtpWebRequest request = null;
                 FtpWebResponse response = null;
                 Stream reader = null;
                 int bufferSize = 2048;
                 try
                 {
                    //create object for ftp request
                     request = WebRequest.Create(new Uri(string.Format("ftp://{0}/{1}/{2}",
                         clsPurchaseImportStaticMember.ipAdr, ftpFolder, ftpFileName))) as FtpWebRequest;

                    //set credential for access ftp server
                    request.Credentials = new NetworkCredential(clsPurchaseImportStaticMember.userName, clsPurchaseImportStaticMember.password);
                    request.UseBinary = true;
                    request.UsePassive = true;
                    request.KeepAlive = true;

                    //send request to server for download
                    response = (FtpWebResponse)request.GetResponse();
                    reader = response.GetResponseStream();

                     // FileMode.Create replaces any file of the same name already in the folder.
                     FileStream fileStream = new FileStream(toLocation, FileMode.Create);
                    byte[] buffer = new byte[bufferSize];
                    // The first block is read before the loop; a read of 0 bytes marks the end of
                    // the stream.
                    int bytesRead = reader.Read(buffer, 0, bufferSize);
                    int totalbytesDownloaded = 0;
                    while (bytesRead > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                        bytesRead = reader.Read(buffer, 0, bufferSize);
                        // The count is increased by the read that has just been made, so the first
                        // block is not counted.
                        totalbytesDownloaded = totalbytesDownloaded + bytesRead;

                        try
                        {
                            // With actualSize at 10486, 5243 bytes give 50%; files larger than
                            // that give more than 100, and the ProgressChanged handler clamps the
                            // value.
                            if (actualSize > 0)
                            {
                                double percentProgress = totalbytesDownloaded * 100.0 / actualSize;
                                bgDownloadFtp.ReportProgress((int)percentProgress);
                            }
                        }
                        catch { }
                    }
         
                    // Success is set only after the full stream has been written, so an exception
                    // during the transfer leaves it false.
                    IsDownloaded = true;
                    fileStream.Close();
                    reader.Close();
                    response.Close();
                    request = null;
                }
                catch (Exception ex)
                {
                    // Only the message is kept; it appears in the completion dialog inside the
                    // braces.
                    strDownloadException = ex.Message;
                }
            }
        }
        /// <summary>
        /// Runs after the worker ends, hides the progress panel and reports the result from the
        /// shared fields.
        /// </summary>
        private void bgUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlDownload.Hide();
            if (IsDownloaded == true)
                MessageBox.Show("Download Completed Succesfully.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Unable To Download, Please Try After Sometime, Details:{" + strDownloadException + "}", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bgUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage is clamped to the bar's range, so 250 shows as the maximum and a
            // negative value as the minimum.
            progDownload.Value = Math.Max(progDownload.Minimum, Math.Min(e.ProgressPercentage, progDownload.Maximum));
        }
        #endregion
        void gridCol()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Supplier Name");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("amt", "Amount");
            // Holds the bill id that the worker reads; it is hidden from the user below.
            gridMain.Columns.Add("sbt_id", "sbt_id");
            // Adds the Download button column at position 6, before the hidden id column.
            clsGridAddColumn.ButtonColumnInsert(gridMain, 6, "Download");
            gridMain.Columns["sbt_id"].Visible = false;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 290;
            gridMain.Columns["gstin"].Width = 170;
            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["billNo"].Width = 130;
            gridMain.Columns["amt"].Width = 120;

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["gstin"].ReadOnly = true;
            gridMain.Columns["date"].ReadOnly = true;
            gridMain.Columns["billNo"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;

            gridMain.Columns["amt"].DefaultCellStyle.Format = "0.00";

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.AllowUserToAddRows = false;
            // Applies the shared grid styling after the columns exist.
            GridClass.clsGridDesign.GridDesign_Marg(gridMain, false, 12, 14);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShowList_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fmFtpDbBackupList_Load(object sender, EventArgs e)
        {
            pnlDownload.Hide();
            gridCol();
        }
        /// <summary>
        /// Reloads all rows each time, clearing the previous list first.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();
            // Filters bills by the GSTIN of the firm returned by getFirmIdOfFirstPakaa.
            objSbtGod.N_GSTIN = AppClass.clsStaticMember.getFirmGstin( AppClass.clsStaticMember.getFirmIdOfFirstPakaa());
            DataTable dtbl= objSbtGod.getAllBillAginstMe();

            // An empty result leaves the grid empty and shows a warning.
            if (dtbl.Rows.Count > 0)
            {
                DataGridViewRow r;
                DataRow row;
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    row = dtbl.Rows[i];
                    gridMain.Rows.Add();
                    r = gridMain.Rows[gridMain.Rows.Count - 1];
                    // Serial numbers start at 1 and follow the query's row order.
                    r.Cells["sl"].Value = i + 1;
                    r.Cells["pname"].Value = row["N_NAME"];
                    r.Cells["gstin"].Value = row["N_GSTIN"];
                    r.Cells["date"].Value = row["F_DATE"];
                    r.Cells["billNo"].Value = row["BILL_NO"];
                    r.Cells["amt"].Value = row["BIL_TOT_AMT"];
                    r.Cells["sbt_id"].Value = row["SBT_ID"];
                }
                gridMain.Focus();
            }
            else
                MessageBox.Show("Sorry No Data Found.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Starts a download only when no download is already running, and only for clicks in the
        /// column named Download.
        /// </summary>
        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (bgDownloadFtp.IsBusy != true)
            {
                string columnNamebtn = gridMain.Columns[e.ColumnIndex].Name;
                if (columnNamebtn == "Download")
                {
                    FolderBrowserDialog folderDlg = new FolderBrowserDialog();
                    if (folderDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Cancelling the folder dialog leaves folderPath and the panel as they
                        // were, and no download starts.
                        folderPath = folderDlg.SelectedPath;
                        pnlDownload.Show();
                        pnlDownload.BringToFront();
                        pnlDownload.Enabled = true;
                        // Refresh draws the progress panel before the worker starts.
                        this.Refresh();
                        bgDownloadFtp.RunWorkerAsync();
                    }
                }
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Button btnClose;
        private Button btnShowList;
        private Panel pnlDownload;
        private Label label1;
        private ProgressBar progDownload;
        private UserCustomControl.ucFormHeaderPanel pnlTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShowList = new System.Windows.Forms.Button();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.progDownload = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(1, 84);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1015, 544);
            this.gridMain.TabIndex = 2;
            this.gridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.HotPink;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(523, 46);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // btnShowList
            // 
            this.btnShowList.BackColor = System.Drawing.Color.HotPink;
            this.btnShowList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowList.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowList.ForeColor = System.Drawing.Color.White;
            this.btnShowList.Location = new System.Drawing.Point(421, 46);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new System.Drawing.Size(82, 32);
            this.btnShowList.TabIndex = 0;
            this.btnShowList.Text = "Show List";
            this.btnShowList.UseVisualStyleBackColor = false;
            this.btnShowList.Click += new System.EventHandler(this.btnShowList_Click);
            // 
            // pnlDownload
            // 
            this.pnlDownload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDownload.Controls.Add(this.label1);
            this.pnlDownload.Controls.Add(this.progDownload);
            this.pnlDownload.Location = new System.Drawing.Point(306, 284);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Size = new System.Drawing.Size(405, 72);
            this.pnlDownload.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(142, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Downloading...";
            // 
            // progDownload
            // 
            this.progDownload.Location = new System.Drawing.Point(27, 32);
            this.progDownload.Name = "progDownload";
            this.progDownload.Size = new System.Drawing.Size(348, 23);
            this.progDownload.TabIndex = 0;
            // 
            // LstOnlineBillAgainstMe
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDownload);
            this.Controls.Add(this.btnShowList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "LstOnlineBillAgainstMe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List Of OnNet Bill Against Me";
            this.Load += new System.EventHandler(this.fmFtpDbBackupList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlDownload.ResumeLayout(false);
            this.pnlDownload.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
