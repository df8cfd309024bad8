/*
 * Lists the backup files in an FTP folder and lets the user either download one into a chosen
 * folder or restore the SQL Server database from it. Show List fills the grid with one row per
 * remote file and keeps its byte size in a hidden column. A click on a row's Download or Restore
 * button sets folderPath and IsRestore, then starts bgDownloadFtp. The worker copies the file over
 * FTP and reports percent progress. Its completion handler then either reports success or, for a
 * restore, unzips the archive, backs up the current database and restores from the extracted .BAK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;

namespace GstBilling.Tools
{
    public class fmFtpDbBackupList : Form
    {
        /// <summary>
        /// The header and wait panels are built in code rather than in InitializeComponent, so they
        /// are added to Controls after the designer controls.
        /// </summary>
        ucFormHeaderPanel pnlTitle;
        UcDisplay.ucWaitPanel pnlWait;
        public fmFtpDbBackupList()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Cloud Backup List";

            pnlWait = new UcDisplay.ucWaitPanel();
            // Centres the wait panel using the form's size as it stands at construction time.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            // These handlers are attached only once, here. The same worker serves both Download
            // and Restore, and IsRestore decides what happens after it finishes.
            bgDownloadFtp.DoWork += new DoWorkEventHandler(bgDownloadFtp_DoWork);
            bgDownloadFtp.ProgressChanged += new ProgressChangedEventHandler(bgUpload_ProgressChanged);
            bgDownloadFtp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgUpload_RunWorkerCompleted);
            bgDownloadFtp.WorkerReportsProgress = true;
        }
        BackgroundWorker bgDownloadFtp = new BackgroundWorker();
        /// <summary>
        /// Full local path of the downloaded file. DoWork builds it, and the completion handler
        /// uses it to unzip or delete the file.
        /// </summary>
        string localFileFull = "";
        /// <summary>
        /// Target folder, set by the cell click before the worker starts. DoWork and Restore both
        /// read it.
        /// </summary>
        string folderPath = "";
        string remoteFileName = "";
        private bool IsRestore;
        /// <summary>
        /// Remote size in bytes, taken from the hidden actualSize column and used as the 100% mark
        /// for progress.
        /// </summary>
        long actualSize;
        /// <summary>
        /// Runs on the worker thread and reads the grid's current row to pick the file, so the
        /// clicked row must still be current when the worker starts. Any exception reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void bgDownloadFtp_DoWork(object sender, DoWorkEventArgs e)
        {
            actualSize = Convert.ToInt64(gridMain.CurrentRow.Cells["actualSize"].Value);
            remoteFileName = gridMain.CurrentRow.Cells["fname"].Value.ToString();
            // Same remote folder path that fillGrid lists files from.
            string fileName = EntryStaticMember.clsPurchaseImportStaticMember.FtpFolderGstBilling +
            "//" + clsFileNames.getFtpBackupFolderName();

            localFileFull = folderPath + "\\" + remoteFileName;

            System.Net.FtpWebRequest request = null;
            System.Net.FtpWebResponse responce = null;
            System.IO.Stream ftpStream = null;
            System.IO.FileStream outputStream = null;
            // The file is copied in chunks of 2048 bytes.
            int bufferSize = 2048;
            try
            {
                // Get the object used to communicate with the server.
                request = (System.Net.FtpWebRequest)
                        System.Net.WebRequest.Create(new Uri(String.Format("ftp://{0}/{1}/{2}",
                                                              EntryStaticMember.clsPurchaseImportStaticMember.ipAdr,
                                                              fileName,
                                                              remoteFileName)));
                request.Credentials = new System.Net.NetworkCredential(
                    EntryStaticMember.clsPurchaseImportStaticMember.userName,
                    EntryStaticMember.clsPurchaseImportStaticMember.password);
                request.UseBinary = true;
                request.UsePassive = true;
                request.KeepAlive = true;

                responce = (System.Net.FtpWebResponse)request.GetResponse();
                ftpStream = responce.GetResponseStream();

                outputStream = new System.IO.FileStream(localFileFull, System.IO.FileMode.Create);

                byte[] buffer = new byte[bufferSize];

                int bytesRead = ftpStream.Read(buffer, 0, bufferSize);
                int tot = 0;
                while (bytesRead > 0)
                {
                    outputStream.Write(buffer, 0, bytesRead);
                    bytesRead = ftpStream.Read(buffer, 0, bufferSize);

                    tot = tot + bytesRead;
                    try
                    {
                        // When the size is zero or less (shown as "Nil" in the grid), progress
                        // reporting is skipped. Example: with actualSize 10000 and tot 5000,
                        // percentage is 50.
                        if (actualSize > 0)
                        {
                            double percentage = tot * 100d / actualSize;
                            bgDownloadFtp.ReportProgress((int)percentage);
                        }
                    }
                    catch { }
                }

                outputStream.Close();
                ftpStream.Close();
                responce.Close();
                request = null;
            }
            catch (Exception)
            {
                // On failure, the partial local file is closed and deleted so that no truncated
                // backup is left behind. The exception is then rethrown so the completion handler
                // sees it.
                if (outputStream != null)
                {
                    try { outputStream.Close(); } catch { }
                    try { System.IO.File.Delete(localFileFull); } catch { }
                }
                try { if (ftpStream != null) ftpStream.Close(); } catch { }
                try { if (responce != null) responce.Close(); } catch { }
                throw;
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends. For a restore the steps run in a fixed
        /// order: unzip, delete the zip, back up the current database, then restore. If the
        /// pre-restore backup fails, the database is never touched.
        /// </summary>
        private void bgUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlDownload.Hide();
            if (e.Error != null)
            {
                MessageBox.Show("Download Failed. " + e.Error.Message, "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // No error means DoWork copied the whole file.
            if (!IsRestore)
            {
                MessageBox.Show("Download Completed Succesfully.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            pnlWait.LblMessage.Text = "Unzipping, Please Wait...";
            pnlWait.Show(); pnlWait.Enable(true); pnlWait.BringToFront();
            // Refresh forces the message to paint, because the unzip and restore that follow run
            // on the UI thread and block repainting.
            this.Refresh();

            // Extracts into the same folder. Restore later looks for the extracted file at
            // folderPath plus the remote name, with .ZIP changed to .BAK.
            clsZip.uzip(localFileFull, folderPath);
            System.IO.File.Delete(localFileFull);

            pnlWait.LblMessage.Text = "Taking Backup Before Restore, Please Wait...";
            this.Refresh();
            if (BackupBeforRestore())
            {
                pnlWait.LblMessage.Text = "Restoring Database, Please Wait...";
                this.Refresh();
                Restore();
            }
        }
        /// <summary>
        /// Requires getWindowsDriveList to return more than one entry. It writes the safety backup
        /// into a folder on the drive given by getFirstWithoutWindowsDrive and creates that folder
        /// if it is missing. It tells the user and returns false when there is only one drive or
        /// when the backup call fails.
        /// </summary>
        bool BackupBeforRestore()
        {
            if (clsPath.getWindowsDriveList().Length > 1)
            {
                // This local folderPath hides the field of the same name, so the download folder
                // that Restore reads stays unchanged.
                string folderPath = clsPath.getFirstWithoutWindowsDrive() +
                                    clsStaticMember.backupFolderName;
                if (!System.IO.Directory.Exists(folderPath))
                { System.IO.Directory.CreateDirectory(folderPath); }

                //backup database first
                if (!clsDatabaseBackupRestore.backup(folderPath + @"\" + clsFileNames.getRestoreBackupFileNameFull()))
                {
                    MessageBox.Show("Unable To Restore Data, Backup Faild Before Restore.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                return true;
            }

            MessageBox.Show("Unable To Restore Data, There Are Only One Drive/Partition On Computer.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }
        /// <summary>
        /// Replaces the database named by clsConMember.db with the extracted backup. On success it
        /// deletes the .BAK and exits the application. On any error it shows the full exception
        /// text and leaves the program running.
        /// </summary>
        void Restore()
        {
            Microsoft.SqlServer.Management.Smo.Restore myRestore = new Microsoft.SqlServer.Management.Smo.Restore();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Example: the remote name "shop_1.zip" becomes "SHOP_1.BAK". ToUpper runs first,
                // so a lower-case extension still matches ".ZIP".
                string backupFile = folderPath + remoteFileName.ToUpper().Replace(".ZIP", ".BAK");
                string dbName = clsConMember.db;
                Microsoft.SqlServer.Management.Smo.Server Server = clsConMgrSmo.GetServer();
                // Other processes on the database are killed first so the restore can take it
                // over.
                Server.KillAllProcesses(dbName);

                myRestore.Database = dbName;
                myRestore.Action = Microsoft.SqlServer.Management.Smo.RestoreActionType.Database;
                myRestore.Devices.AddDevice(backupFile,
                        Microsoft.SqlServer.Management.Smo.DeviceType.File);
                myRestore.PercentCompleteNotification = 10;
                // ReplaceDatabase lets the restore overwrite the existing database of that name.
                myRestore.ReplaceDatabase = true;

                myRestore.SqlRestore(Server);
                System.IO.File.Delete(backupFile);

                MessageBox.Show("Restore of " + dbName + " Completed, Run Program Again.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                fmMdi.IsClosingChecked = false;
                Application.Exit();
            }
            catch (Microsoft.SqlServer.Management.Smo.SmoException ex)
            {
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void bgUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progDownload.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// The Download and Restore button columns go in at positions 0 and 1. The cell click
        /// handler matches on the column names "Download" and "Restore". The hidden actualSize
        /// column holds the raw byte count that DoWork reads.
        /// </summary>
        private void gridCol()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("fname", "File Name");
            gridMain.Columns.Add("size", "Size");
            clsGridAddColumn.ButtonColumnInsert(gridMain, 0, "Download");
            clsGridAddColumn.ButtonColumnInsert(gridMain, 1, "Restore");
            gridMain.Columns.Add("actualSize", "actualSize");
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["fname"].Width = 710;
            gridMain.Columns["size"].Width = 100;
            gridMain.Columns["actualSize"].Visible = false;

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["fname"].ReadOnly = true;
            gridMain.Columns["size"].ReadOnly = true;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["size"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.Columns["fname"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridMain.AllowUserToAddRows = false;

            clsGridDesign.GridDesign_Marg(gridMain, false, 12, 14);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnShowList_Click(object sender, EventArgs e)
        {
            // Without a connection nothing is fetched and the grid keeps its previous rows.
            if (!clsInternetConnection.CheckForInternetConnection())
            {
                MessageBox.Show("Please Check Your Internet Connection.", "Cloud Backup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            fillGrid();
        }
        private void fmFtpDbBackupList_Load(object sender, EventArgs e)
        {
            pnlDownload.Hide();
            gridCol();
        }
        /// <summary>
        /// Rebuilds the grid from the FTP listing, making one extra FTP call per file to get its
        /// size. If the backup folder is not in the parent folder, the grid is left empty and no
        /// message is shown.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();
            pnlWait.Show(); pnlWait.Enable(true); pnlWait.BringToFront();
            this.Refresh();
            if (IsOkyToFetch())
            {
                string fileName = EntryStaticMember.clsPurchaseImportStaticMember.FtpFolderGstBilling +
                "//" + clsFileNames.getFtpBackupFolderName();

                List<string> FtpList = clsFtp.ListDirectory(EntryStaticMember.clsPurchaseImportStaticMember.ipAdr,
                    fileName, EntryStaticMember.clsPurchaseImportStaticMember.userName,
                    EntryStaticMember.clsPurchaseImportStaticMember.password);


                if (FtpList.Count > 0)
                {
                    for (int n = 0; n < FtpList.Count; n++)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
                        dr.Cells["sl"].Value = (n + 1).ToString();
                        dr.Cells["fname"].Value = FtpList[n].ToString();

                        long fsize = clsFtp.GetFileSize(EntryStaticMember.clsPurchaseImportStaticMember.ipAdr,
                                    fileName + "//" + FtpList[n].ToString(),
                                    EntryStaticMember.clsPurchaseImportStaticMember.userName,
                                    EntryStaticMember.clsPurchaseImportStaticMember.password);
                        dr.Cells["actualSize"].Value = fsize;
                        // Sizes of zero or less display as "Nil". Only positive sizes go through
                        // longToGB.
                        if (fsize > 0)
                        {
                            dr.Cells["size"].Value = clsPath.longToGB(fsize, 1);
                        }
                        else
                        {
                            dr.Cells["size"].Value = "Nil";
                        }
                    }

                    gridMain.Focus();
                    pnlWait.Hide();
                }
                else
                {
                    pnlWait.Hide();
                    MessageBox.Show("No Backup Found.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Hides the wait panel on every path, including when IsOkyToFetch returns false.
            pnlWait.Hide();
        }
        /// <summary>
        /// Lists the parent FTP folder and checks that the backup folder name appears in it.
        /// </summary>
        bool IsOkyToFetch()
        {
            string folderName = clsFileNames.getFtpBackupFolderName();

            List<string> lstFolder = clsFtp.ListDirectory(EntryStaticMember.clsPurchaseImportStaticMember.ipAdr,
                EntryStaticMember.clsPurchaseImportStaticMember.FtpFolderGstBilling,
                EntryStaticMember.clsPurchaseImportStaticMember.userName,
                EntryStaticMember.clsPurchaseImportStaticMember.password);
            return IsFolderFoundInFtpList(folderName, lstFolder);
        }
        /// <summary>
        /// Uses an exact, case-sensitive match. If the list is null or reading it throws, the catch
        /// leaves the result false.
        /// </summary>
        bool IsFolderFoundInFtpList(string folderName, List<string> lst)
        {
            bool IsFolderExist = false;
            try
            {
                for (int n = 0; n < lst.Count; n++)
                {
                    if (folderName == lst[n].ToString())
                    {
                        IsFolderExist = true;
                        break;
                    }
                }
            }
            catch { }
            return IsFolderExist;
        }

        /// <summary>
        /// Clicks are ignored while a download is running, so folderPath and IsRestore cannot
        /// change under the worker. Progress resets on every click. Download asks the user for a
        /// folder, while Restore picks one itself.
        /// </summary>
        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            progDownload.Value = 0;
            if (!bgDownloadFtp.IsBusy)
            {
                string strColName = gridMain.Columns[e.ColumnIndex].Name;
                if (strColName == "Download")
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        IsRestore = false;
                        folderPath = fbd.SelectedPath;
                        pnlDownload.Show(); pnlDownload.BringToFront();
                        pnlDownload.Enable(true);
                        this.Refresh();
                        bgDownloadFtp.RunWorkerAsync();
                    }
                }
                else if (strColName == "Restore")
                {
                    // Restore is refused when clsStaticMember.IS_LAN is set.
                    if (!clsStaticMember.IS_LAN)
                    {
                        folderPath = clsPath.getFirstWithoutWindowsDrive_AvlableMb(1000); //1GB
                        // An empty string means no drive has enough free space.
                        if (folderPath == "")
                        {
                            MessageBox.Show("Not Enough Space.", "Cloud Restore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        IsRestore = true;
                        pnlDownload.Show(); pnlDownload.BringToFront();
                        pnlDownload.Enable(true);
                        this.Refresh();
                        bgDownloadFtp.RunWorkerAsync();
                    }
                    else
                    {
                        MessageBox.Show("LAN PC, Unable To Restore.", "Cloud Restore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private IContainer components = null;
        private DataGridView gridMain;
        private Button btnClose;
        private Button btnShowList;
        private Panel pnlDownload;
        private Label label1;
        private ProgressBar progDownload;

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
            this.gridMain = new DataGridView();
            this.btnClose = new Button();
            this.btnShowList = new Button();
            this.pnlDownload = new Panel();
            this.label1 = new Label();
            this.progDownload = new ProgressBar();
            ((ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new Point(19, 84);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(979, 544);
            this.gridMain.TabIndex = 2;
            this.gridMain.CellContentClick += new DataGridViewCellEventHandler(this.gridMain_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.HotPink;
            this.btnClose.FlatStyle = FlatStyle.Popup;
            this.btnClose.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(523, 46);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(73, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click_1);
            // 
            // btnShowList
            // 
            this.btnShowList.BackColor = Color.HotPink;
            this.btnShowList.FlatStyle = FlatStyle.Popup;
            this.btnShowList.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnShowList.ForeColor = Color.White;
            this.btnShowList.Location = new Point(421, 46);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new Size(82, 32);
            this.btnShowList.TabIndex = 0;
            this.btnShowList.Text = "Show List";
            this.btnShowList.UseVisualStyleBackColor = false;
            this.btnShowList.Click += new EventHandler(this.btnShowList_Click);
            // 
            // pnlDownload
            // 
            this.pnlDownload.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDownload.Controls.Add(this.label1);
            this.pnlDownload.Controls.Add(this.progDownload);
            this.pnlDownload.Location = new Point(306, 284);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Size = new Size(405, 72);
            this.pnlDownload.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(142, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(118, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Downloading...";
            // 
            // progDownload
            // 
            this.progDownload.Location = new Point(27, 32);
            this.progDownload.Name = "progDownload";
            this.progDownload.Size = new Size(348, 23);
            this.progDownload.TabIndex = 0;
            // 
            // fmFtpDbBackupList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDownload);
            this.Controls.Add(this.btnShowList);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gridMain);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmFtpDbBackupList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FTP Backup List";
            this.Load += new EventHandler(this.fmFtpDbBackupList_Load);
            ((ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlDownload.ResumeLayout(false);
            this.pnlDownload.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
