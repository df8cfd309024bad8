/*
 * Backs up SQL Server databases through SMO into a local folder, zips the resulting files and
 * uploads the zip to an FTP server on a background worker. The BACKUP button drives the sequence
 * on the UI thread. BackUpDb or BackUpDbAll fills bckFileList and sets IsBckSuccesfull.
 * zipBckFiles turns that list into one zip and stores its full path and bare name, and bgUploadFtp
 * then streams that zip while reporting progress. Each step reads fields the previous one set, so
 * they must run in this order, and a false IsBckSuccesfull after backup or zipping stops the chain
 * before upload.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.DbClassExt;
using GstBilling.EntryStaticMember;

using Microsoft.SqlServer.Management.Smo;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

using IOPath = System.IO.Path;

namespace GstBilling.Tools
{
    /// <summary>
    /// Form for backing up the database to cloud storage
    /// </summary>
    public class fmDatabaseBackupCloud : Form
    {
        // Private variables
        private string zipFileNameFull = "";
        /// <summary>
        /// Bare zip file name used to build the FTP target URI, while zipFileNameFull is the local
        /// path opened for reading; both are set by zipBckFiles before the upload starts.
        /// </summary>
        private string zipFileNameOnly = "";
        private UserCustomControl.ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Overlay shown while the synchronous backup and zip steps run; the constructor centres
        /// it.
        /// </summary>
        private UcDisplay.ucWaitPanel pnlWait;

        /// <summary>
        /// Runs the FTP upload off the UI thread so progUpload can advance while bytes are sent.
        /// </summary>
        private BackgroundWorker bgUploadFtp = new BackgroundWorker();

        /// <summary>
        /// The list of backup files
        /// </summary>
        private List<string> bckFileList;

        /// <summary>
        /// Shared outcome flag: set by the backup methods, cleared by any failure in backup or
        /// zipping, and read by button3_Click to decide whether to zip and upload.
        /// </summary>
        private bool IsBckSuccesfull;
        /// <summary>
        /// Set only by bgUpload_DoWork after the whole file is written; the completion handler
        /// shows the success message only when it is true.
        /// </summary>
        private bool IsUploaded;

        /// <summary>
        /// Initialize the fmDatabaseBackupCloud form
        /// </summary>
        public fmDatabaseBackupCloud()
        {
            // Must run first so the designer controls exist before the header and wait panels are
            // added on top of them.
            InitializeComponent();

            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Cloud Backup";

            pnlWait = new UcDisplay.ucWaitPanel();
            // Centres the panel on the form. With no border, Width equals the client width of
            // 1016, so a 400-pixel-wide panel would get x = (1016 - 400) / 2 = 308.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();

            bgUploadFtp.DoWork += bgUpload_DoWork;
            bgUploadFtp.ProgressChanged += bgUpload_ProgressChanged;
            bgUploadFtp.RunWorkerCompleted += bgUpload_RunWorkerCompleted;
            // Without this, ReportProgress in bgUpload_DoWork would throw
            // InvalidOperationException.
            bgUploadFtp.WorkerReportsProgress = true;
        }

        /// <summary>
        /// BackgroundWorker method for when the upload is completed
        /// </summary>
        private void bgUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The upload panel is hidden whether or not the upload succeeded; only the message
            // depends on IsUploaded.
            pnlUpload.Hide();

            //POP UP MESSAGE "UPLOAD SUCCESSFULLY"
            if (IsUploaded)
            {
                pnlWait.Hide();
                this.Refresh(); 
                MessageBox.Show("Backup Uploaded Successfully.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// BackgroundWorker method for progress notification
        /// </summary>
        private void bgUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values come from bgUpload_DoWork and stay within 0..100, matching the progress bar's
            // default range.
            progUpload.Value = e.ProgressPercentage;
        }
        
        /// <summary>
        /// Close button click event
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Alternative backup function for all databases starting with DatabaseName
        /// </summary>
        /// <param name="IsMessage">Whether to show a message when complete</param>
        /// <param name="folder">Folder to save the backup to</param>
        /// <param name="IsFtp">Whether this is for FTP upload</param>
        private void BackUpDbAll(bool IsMessage, string folder, bool IsFtp)
        {
            // The current database name is saved here and written back after the loop, so
            // clsConMember.db is restored even when the catch block has handled an error.
            string tempDb = clsConMember.db;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Backup bc;
                string dbName, pathFile;
                bckFileList = new List<string>();
                

                // One SMO backup per row of this table, each named from its NAME column.
                for (int i = 0; i < clsStaticMember.dtDbListStartWith_MAIN.Rows.Count; i++)
                {

                    bc = new Backup();
                    dbName = clsStaticMember.dtDbListStartWith_MAIN.Rows[i]["NAME"].ToString();
                    // Each database gets its own file in the same folder, and every path is
                    // collected for zipping.
                    pathFile = folder + @"\" + clsFileNames.getManualBackupFileNameFull(dbName);

                    bc.Action = BackupActionType.Database;
                    bc.Database = dbName;
                    bc.Devices.AddDevice(pathFile, DeviceType.File);
                    progBackup.Value = 0;
                    // Maximum is set before Value so that 10 always falls inside the bar's range.
                    progBackup.Maximum = 100;
                    progBackup.Value = 10;
                    // SMO raises PercentComplete at every 10 percent step, which
                    // ProgressEventHandler copies to progBackup.
                    bc.PercentCompleteNotification = 10;
                    bc.PercentComplete += ProgressEventHandler;
                    // Blocks until the backup finishes; an exception skips the rest of the loop
                    // and lands in the catch.
                    bc.SqlBackup(clsConMgrSmo.GetServer());
                    clsDbLogExt.saveDbLog("Database Manual Bakcup. [" + pathFile + "]", clsDbLogEntryMember.DBLOG);

                    // A path is added only after its backup completes. After a mid-loop failure
                    // the list holds only earlier files and the flag is false.
                    bckFileList.Add(pathFile);
                    IsBckSuccesfull = true;
                }
                if (IsMessage)
                { 
                     MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (IsFtp)
                {
                    // FTP runs store a DateTime that setLastBackUpDate shows on the label. Other
                    // runs store a preformatted string: weekday name, two-digit day, month name,
                    // year and 12-hour time with AM/PM.
                    Properties.Settings.Default.lstLastFtpBackupDate = DateTime.Now;
                }
                else
                {
                    Properties.Settings.Default.lastBackupDate = DateTime.Now.ToString("dddd, dd MMMM yyyy hh:mm tt");
                }
                Properties.Settings.Default.Save();
                // Refreshes the label from the FTP date only, so in a non-FTP run the label does
                // not change.
                setLastBackUpDate();
            }
            catch (Exception ex)
            {
                IsBckSuccesfull = false;
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
                progBackup.Value = 0;
            }

            clsConMember.db = tempDb;
        }

        /// <summary>
        /// Backup a single database
        /// </summary>
        /// <param name="IsMessage">Whether to show a message when complete</param>
        /// <param name="folder">Folder to save the backup to</param>
        /// <param name="IsFtp">Whether this is for FTP upload</param>
        private void BackUpDb(bool IsMessage, string folder, bool IsFtp)
        {
            // Backs up only the database named in clsConMember.db, producing a single-entry
            // bckFileList.
            Microsoft.SqlServer.Management.Smo.Backup bc = new Backup();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                bckFileList = new List<string>();
                    
                string pathFile = folder + @"\" + clsFileNames.getManualBackupFileNameFull();

                bc.Action = BackupActionType.Database;
                bc.Database = clsConMember.db;
                bc.Devices.AddDevice(pathFile, DeviceType.File);
                progBackup.Value = 0;
                progBackup.Maximum = 100;
                progBackup.Value = 10;
                bc.PercentCompleteNotification = 10;
                bc.PercentComplete += ProgressEventHandler;
                bc.SqlBackup(clsConMgrSmo.GetServer());

                bckFileList.Add(pathFile);
                IsBckSuccesfull = true;

                if (IsMessage)
                { 
                     MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (IsFtp)
                {
                    Properties.Settings.Default.lstLastFtpBackupDate = DateTime.Now;
                }
                else
                {
                    Properties.Settings.Default.lastBackupDate = DateTime.Now.ToString("dddd, dd MMMM yyyy hh:mm tt");
                }
                Properties.Settings.Default.Save();
                setLastBackUpDate();

                // The log entry is written after the settings are saved. If logging throws, the
                // catch clears IsBckSuccesfull even though the backup file exists.
                clsDbLogExt.saveDbLog("Database Manual Bakcup. [" + pathFile + "]", clsDbLogEntryMember.DBLOG);
            }
            catch (Exception ex)
            {
                IsBckSuccesfull = false;
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
                progBackup.Value = 0;
            }
        }
        
        /// <summary>
        /// Event handler for backup progress
        /// </summary>
        private void ProgressEventHandler(object sender, PercentCompleteEventArgs e)
        {
            // Receives SMO's completed percentage, 0 to 100, so it fits the bar's Maximum of 100.
            progBackup.Value = e.Percent;
        }

        /// <summary>
        /// Form load event
        /// </summary>
        private void fmDatabaseBackup_Load(object sender, EventArgs e)
        {
            // Both progress areas stay hidden until button3_Click shows them for a run.
            progBackup.Hide();
            pnlUpload.Hide();
            setLastBackUpDate();
        }
        
        /// <summary>
        /// Set the last backup date display
        /// </summary>
        private void setLastBackUpDate()
        {
            lblLastFtpBackupDate.Text = Properties.Settings.Default.lstLastFtpBackupDate.ToString("dddd, dd MMMM yyyy hh:mm tt");
        }
        
        

        /// <summary>
        /// Zip backup files
        /// </summary>
        private void zipBckFiles(string folder, bool IsMessage)
        {
            try
            {
                // With several files, each path is quoted and prefixed with a space into one
                // argument string. For files a and b the string becomes  "a" "b".
                if (bckFileList.Count > 1)
                {
                    string filesForArg = "";
                    for (int i = 0; i < bckFileList.Count; i++)
                    {
                        filesForArg += " \"" + bckFileList[i].ToString() + "\"";
                    }
                    // The bare name and the full path share the same base name, so the uploaded
                    // file name matches the local zip.
                    this.zipFileNameOnly = clsFileNames.getAllZipFolderName() + ".ZIP";
                    this.zipFileNameFull = folder + @"\" + clsFileNames.getAllZipFolderName() + ".ZIP";
                    clsZip.zip("\"" + this.zipFileNameFull + "\"", filesForArg, true);

                    //delete file
                    for (int i = 0; i < bckFileList.Count; i++)
                    {
                        File.Delete(bckFileList[i].ToString());
                    }

                    if (IsMessage)
                    { 
                         MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    //zip filepath only
                    string file = IOPath.GetFileName(bckFileList[0].ToString());
                    // Drops the last four characters and appends .ZIP, so a file named db1.bak
                    // becomes db1.ZIP. An empty list or a name shorter than four characters throws
                    // here, and the catch then clears the flag.
                    this.zipFileNameOnly = file.Remove((file.Length - 4), 4) + ".ZIP";
                    this.zipFileNameFull = folder + @"\" + file.Remove((file.Length - 4), 4) + ".ZIP";
                    clsZip.zip("\"" + this.zipFileNameFull + "\"", "\"" + bckFileList[0].ToString() + "\"", true);

                    File.Delete(bckFileList[0].ToString());

                    if (IsMessage)
                    { 
                         MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing the flag makes button3_Click return before the upload starts.
                IsBckSuccesfull = false;
                MessageBox.Show(ex.ToString());
            }
        }
        
        /// <summary>
        /// Backup button click for FTP upload
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // LAN machines cannot run this backup and return before any work starts.
            if (clsStaticMember.IS_LAN)
            {
                MessageBox.Show("This Is LAN PC, Unable To Backup.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //CHECK THERE IS MORE THAN ONE DRIVE
            if (clsPath.getWindowsDriveList().Length > 1)
            {
                // Get backup folder path
                string path = clsPath.getFirstWithoutWindowsDrive() + clsStaticMember.backupFolderName;

                // The folder is created on demand, so the first backup on a machine still has a
                // target.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                if (!String.IsNullOrEmpty(path))
                {
                    // The backup runs synchronously on the UI thread, so Refresh forces the wait
                    // panel and bar to paint before the message loop is blocked.
                    pnlWait.Show();
                    pnlWait.BringToFront();
                    pnlWait.Enable(true);
                    this.Refresh();
                    progBackup.Show();
                    this.Refresh();
                    // The checkbox chooses between backing up every database in the list and
                    // backing up the current one.
                    if (chkFtpAllYear.Checked)
                    {
                        BackUpDbAll(false, path, true);
                    }
                    else
                    {
                        BackUpDb(false, path, true);
                    }
                    // Zipping is attempted only after a successful backup, because it reads
                    // bckFileList.
                    if (IsBckSuccesfull)
                    {
                        pnlWait.LblMessage.Text = "Making Zip File...";
                        this.Refresh();
                        zipBckFiles(path, false);
                    }
                    this.progBackup.Hide();
                    pnlWait.Hide();
                    // Checked again after zipping, because a zip failure also clears the flag.
                    if (!IsBckSuccesfull)
                    {
                        return;
                    }
                    // Upload Panel
                    this.Refresh();
                    pnlUpload.Show();
                    pnlUpload.Enable(true);
                    pnlUpload.BringToFront();
                    this.Refresh();
                    //UPLOAD FILE
                    if (!bgUploadFtp.IsBusy)
                    {
                        // Calling RunWorkerAsync while the worker is busy would throw
                        // InvalidOperationException, hence the IsBusy guard around it.
                        bgUploadFtp.RunWorkerAsync();
                    }
                }
            }
            else
            {
                MessageBox.Show("Auto Database Backup Not Working, There Are Only One Drive/Partition On Computer.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// BackgroundWorker DoWork event for FTP upload
        /// </summary>
        private void bgUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Reset at the start so an earlier successful upload cannot trigger the success
                // message for this run.
                IsUploaded = false;
                string backupFolderName = clsFileNames.getFtpBackupFolderName();
                bool IsFolderAlreadyFound = false;

                // Check "backupFolderName" is already made. if not make it.
                List<string> ls_directorys = clsFtp.ListDirectory(clsPurchaseImportStaticMember.ipAdr, clsPurchaseImportStaticMember.FtpFolderGstBilling, clsPurchaseImportStaticMember.userName, clsPurchaseImportStaticMember.password);

                // The folder is created only when the listing lacks it, and the result of the
                // create call becomes the flag that allows the upload.
                IsFolderAlreadyFound = IsFolderFoundInFtpList(backupFolderName, ls_directorys);
                if (IsFolderAlreadyFound == false)
                {
                    // The path is joined with a backslash and then converted to forward slashes
                    // for FTP, so root\folder becomes root/folder.
                    IsFolderAlreadyFound = clsFtp.CreateDirectory(clsPurchaseImportStaticMember.ipAdr, (clsPurchaseImportStaticMember.FtpFolderGstBilling + @"\" + backupFolderName).Replace("\\", "/"), clsPurchaseImportStaticMember.userName, clsPurchaseImportStaticMember.password);
                }
                
                if (IsFolderAlreadyFound)
                {
                    // Get the object used to communicate with the server.
                    FtpWebRequest request = WebRequest.Create(new Uri(string.Format(@"ftp://{0}/{1}/{2}", clsPurchaseImportStaticMember.ipAdr, (clsPurchaseImportStaticMember.FtpFolderGstBilling + @"\" + backupFolderName), this.zipFileNameOnly))) as FtpWebRequest;
                    // Binary mode sends the zip bytes unchanged. Passive mode, keep-alive and a
                    // named connection group let connections be reused.
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.UseBinary = true;
                    request.UsePassive = true;
                    request.KeepAlive = true;
                    request.Credentials = new NetworkCredential(clsPurchaseImportStaticMember.userName, clsPurchaseImportStaticMember.password);
                    request.ConnectionGroupName = "group";

                    using (FileStream fs = File.OpenRead(this.zipFileNameFull))
                    {
                        using (Stream ftpStream = request.GetRequestStream())
                        {
                            // Copies the file in 1 MB chunks and reports progress after each
                            // chunk.
                            byte[] buffer = new byte[1 * 1024 * 1024];
                            int totalReadBytesCount = 0;
                            int readBytesCount;

                            while ((readBytesCount = fs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                ftpStream.Write(buffer, 0, readBytesCount);
                                totalReadBytesCount += readBytesCount;
                                // Percentage of the file sent so far. For a 3 MB file, the reports
                                // are 33, 66 and 100.
                                double progress = (totalReadBytesCount * 100.0 / fs.Length);
                                bgUploadFtp.ReportProgress((int)progress);
                            }
                        }
                    }
                    // Reached only after every chunk is written and both streams are disposed
                    // without an exception.
                    IsUploaded = true;
                }
            }
            catch(Exception ex) 
            { 
                // On failure IsUploaded stays false, so the completion handler shows no success
                // message.
                MessageBox.Show(ex.ToString()); 
            }
        }

        /// <summary>
        /// Check if a folder is already found on the FTP server
        /// </summary>
        private bool IsFolderFoundInFtpList(string folderName, List<string> lst)
        {
            // Exact, case-sensitive match against each listed name. A null list throws inside the
            // try, and false is returned, so the caller then tries to create the folder.
            bool ret = false;
            try
            {
                for (int i = 0; i < lst.Count; i++)
                {
                    if (folderName == lst[i].ToString())
                    {
                        ret = true;
                        break;
                    }
                }
            }
            catch { }
            return ret;
        }
        
        /// <summary>
        /// Designer-managed disposal
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when the form is disposed explicitly and the designer
            // created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private IContainer components;
        /// <summary>
        /// Shown only during the backup step, then hidden again.
        /// </summary>
        private ProgressBar progBackup;
        private Button btnClose;
        private GroupBox groupBox2;
        private Button button3;
        private CheckBox chkFtpAllYear;
        private Label label3;
        private Label lblLastFtpBackupDate;
        /// <summary>
        /// Placed directly on the form rather than inside groupBox2, so BringToFront can lift it
        /// above the other controls during upload.
        /// </summary>
        private Panel pnlUpload;
        private Label label4;
        private ProgressBar progUpload;
        private PictureBox pictureBox1;

        /// <summary>
        /// Builds and positions every designer control and wires the Click and Load events. The
        /// wait and header panels are added later by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            progBackup = new ProgressBar();
            btnClose = new Button();
            groupBox2 = new GroupBox();
            pictureBox1 = new PictureBox();
            button3 = new Button();
            chkFtpAllYear = new CheckBox();
            label3 = new Label();
            lblLastFtpBackupDate = new Label();
            pnlUpload = new Panel();
            label4 = new Label();
            progUpload = new ProgressBar();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            pnlUpload.SuspendLayout();
            SuspendLayout();
            // 
            // progBackup
            // 
            progBackup.Location = new Point(6, 172);
            progBackup.Name = "progBackup";
            progBackup.Size = new Size(670, 24);
            progBackup.TabIndex = 34;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.HotPink;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(772, 596);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(73, 32);
            btnClose.TabIndex = 3;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(pictureBox1);
            groupBox2.Controls.Add(button3);
            groupBox2.Controls.Add(chkFtpAllYear);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(progBackup);
            groupBox2.Controls.Add(lblLastFtpBackupDate);
            groupBox2.ForeColor = Color.FromArgb(0, 0, 192);
            groupBox2.Location = new Point(167, 45);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(682, 204);
            groupBox2.TabIndex = 36;
            groupBox2.TabStop = false;
            groupBox2.Text = "Cloud Backup (RENDAREN Online)";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.CLOUD_BCK;
            pictureBox1.Location = new Point(15, 34);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(136, 127);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 36;
            pictureBox1.TabStop = false;
            // 
            // button3
            // 
            button3.BackColor = Color.Gold;
            button3.FlatStyle = FlatStyle.Flat;
            button3.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button3.ForeColor = Color.Black;
            button3.Location = new Point(362, 108);
            button3.Name = "button3";
            button3.Size = new Size(80, 30);
            button3.TabIndex = 1;
            button3.Text = "BACKUP";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(button3_Click);
            // 
            // chkFtpAllYear
            // 
            chkFtpAllYear.AutoSize = true;
            chkFtpAllYear.ForeColor = Color.Black;
            chkFtpAllYear.Location = new Point(362, 68);
            chkFtpAllYear.Name = "chkFtpAllYear";
            chkFtpAllYear.Size = new Size(80, 22);
            chkFtpAllYear.TabIndex = 35;
            chkFtpAllYear.Text = "All Year";
            chkFtpAllYear.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(205, 34);
            label3.Name = "label3";
            label3.Size = new Size(150, 18);
            label3.TabIndex = 0;
            label3.Text = "Last Backup Date :";
            // 
            // lblLastFtpBackupDate
            // 
            lblLastFtpBackupDate.AutoSize = true;
            lblLastFtpBackupDate.ForeColor = Color.Black;
            lblLastFtpBackupDate.Location = new Point(362, 34);
            lblLastFtpBackupDate.Name = "lblLastFtpBackupDate";
            lblLastFtpBackupDate.Size = new Size(23, 18);
            lblLastFtpBackupDate.TabIndex = 3;
            lblLastFtpBackupDate.Text = "...";
            // 
            // pnlUpload
            // 
            pnlUpload.BorderStyle = BorderStyle.FixedSingle;
            pnlUpload.Controls.Add(label4);
            pnlUpload.Controls.Add(progUpload);
            pnlUpload.Location = new Point(306, 255);
            pnlUpload.Name = "pnlUpload";
            pnlUpload.Size = new Size(405, 72);
            pnlUpload.TabIndex = 37;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(154, 10);
            label4.Name = "label4";
            label4.Size = new Size(95, 18);
            label4.TabIndex = 1;
            label4.Text = "Uploading...";
            // 
            // progUpload
            // 
            progUpload.Location = new Point(27, 32);
            progUpload.Name = "progUpload";
            progUpload.Size = new Size(348, 23);
            progUpload.TabIndex = 0;
            // 
            // fmDatabaseBackupCloud
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(1016, 640);
            ControlBox = false;
            Controls.Add(pnlUpload);
            Controls.Add(groupBox2);
            Controls.Add(btnClose);
            Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "fmDatabaseBackupCloud";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cloud Backup";
            Load += new EventHandler(fmDatabaseBackup_Load);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            pnlUpload.ResumeLayout(false);
            pnlUpload.PerformLayout();
            ResumeLayout(false);
        }


        #endregion
    }
}
