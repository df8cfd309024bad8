/*
 * Runs SQL Server database backups to a folder the user picks, either as plain backup files or
 * compressed into a ZIP. Both button handlers share the same checks: no backup on a LAN PC, a
 * folder on a drive other than the system drive, and enough free space when only the current
 * database is saved. They then call BackUpDb for the current database or BackUpDbAll for every
 * database listed in clsStaticMember.dtDbListStartWith_MAIN. Each backup routine fills bckFileList
 * and sets IsBckSuccesfull, and the Zip path reads both of them afterwards in zipBckFiles.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.DbClassExt;
using GstBilling.EntryStaticMember;
using GstBilling.Properties;
using GstBilling.UserCustomControl;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.Tools
{
  public class fmDatabaseBackup : Form
  {
    /// <summary>
    /// Full path and bare name of the ZIP most recently written by zipBckFiles.
    /// </summary>
    private string zipFileNameFull = "";
    private string zipFileNameOnly = "";
    private IContainer components;
    private Label lblLastBackupDate;
    private Label label2;
    private Label label1;
    private TextBox txtFolder;
    private ProgressBar progBackup;
    private Button btnBackup;
    private CheckBox chkAllYear;
    private Button button1;
    private GroupBox groupBox1;
    private Button btnClose;
    private PictureBox pictureBox1;
    private ucFormHeaderPanel pnlTitle;
    /// <summary>
    /// Paths of the backup files written by the latest BackUpDb or BackUpDbAll call, in the order
    /// they were written; zipBckFiles reads it.
    /// </summary>
    private List<string> bckFileList;
    /// <summary>
    /// True only when the latest backup call got through its try block; button1_Click checks it
    /// before zipping.
    /// </summary>
    private bool IsBckSuccesfull;

    /// <summary>
    /// The header panel is created after InitializeComponent and added to Controls after the group
    /// box.
    /// </summary>
    public fmDatabaseBackup()
    {
      this.InitializeComponent();
      this.pnlTitle = new ucFormHeaderPanel();
      this.Controls.Add(this.pnlTitle);
      this.pnlTitle.LblTitle.Text = "Database Backup";
    }

    /// <summary>
    /// Plain backup: the .bak files are left as written and are not zipped.
    /// </summary>
    private void btnBackup_Click(object sender, EventArgs e)
    {
      if (clsStaticMember.IS_LAN)
      {
        MessageBox.Show("This Is LAN PC, Unable To Backup.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        // The system drive root, e.g. "C:\" from "C:\Windows\system32"; a selected folder such as
        // "C:\Backups" is refused and "D:\Backups" is accepted.
        string systemRoot = Path.GetPathRoot(Environment.SystemDirectory == "" ? "/" : Environment.SystemDirectory);
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
        if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
          return;
        string path = folderBrowserDialog.SelectedPath;
        if (Path.GetPathRoot(path) == systemRoot)
        {
          MessageBox.Show("Please Select Other Than Windows Drive.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          this.txtFolder.Text = path;
          if (!this.chkAllYear.Checked)
          {
            // Room for one backup file plus 100 MB margin; e.g. a 250 MB database needs 350 MB
            // free. All-year mode skips the check.
            decimal neededMb = clsDbExtension.getDbSizeInMb() + new decimal(100);
            long totalFreeSpace = clsPath.getDriveInfo_Disk(path).TotalFreeSpace;
            if (clsPath.longToMb(totalFreeSpace) < Convert.ToDouble(neededMb))
            {
              MessageBox.Show("Not Enough Space.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              return;
            }
          }
          // txtFolder was just set from the dialog, so these checks catch an empty selection or a
          // folder that no longer exists.
          if (string.IsNullOrEmpty(this.txtFolder.Text))
          {
            GuiExtensionMethods.ShowMessage(this, "Please Select Backup Path.");
          }
          else if (!Directory.Exists(this.txtFolder.Text))
          {
            GuiExtensionMethods.ShowMessage(this, "Wrong Backup Path.");
          }
          else
          {
            this.progBackup.Show();
            // Refresh paints the progress bar before the backup call blocks the UI thread.
            this.Refresh();
            if (this.chkAllYear.Checked)
              this.BackUpDbAll(true, this.txtFolder.Text, false);
            else
              this.BackUpDb(true, this.txtFolder.Text, false);
            this.progBackup.Hide();
          }
        }
      }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Backs up each database named in the NAME column of dtDbListStartWith_MAIN, one file each,
    /// after shrinking it. Any exception stops the loop; files already written stay on disk and in
    /// bckFileList, and IsBckSuccesfull ends false.
    /// </summary>
    private void BackUpDbAll(bool IsMessage, string folder, bool IsFtp)
    {
      // clsConMember.db is saved here and written back after the try block, whether the loop
      // finished or threw.
      string database = clsConMember.db;
      this.Cursor = Cursors.WaitCursor;
      try
      {
        this.bckFileList = new List<string>();
        for (int index = 0; index < clsStaticMember.dtDbListStartWith_MAIN.Rows.Count; ++index)
        {
          Backup backup = new Backup();
          string dbName = clsStaticMember.dtDbListStartWith_MAIN.Rows[index]["NAME"].ToString();
          clsDbExtension.shrinkDatabase(dbName);
          string backupFile = folder + "\\" + clsFileNames.getManualBackupFileNameFull(dbName);
          backup.Action = BackupActionType.Database;
          backup.Database = dbName;
          backup.Devices.AddDevice(backupFile, DeviceType.File);
          // The bar restarts at 10 of 100 for each database, so the user sees progress per file
          // and not across the whole run.
          this.progBackup.Value = 0;
          this.progBackup.Maximum = 100;
          this.progBackup.Value = 10;
          // SMO raises PercentComplete every 10 percent, and ProgressEventHandler moves the bar to
          // that value.
          backup.PercentCompleteNotification = 10;
          backup.PercentComplete += new PercentCompleteEventHandler(this.ProgressEventHandler);
          backup.SqlBackup(clsConMgrSmo.GetServer());
          clsDbLogExt.saveDbLog("Database Manual Bakcup. [" + backupFile + "]", clsDbLogEntryMember.DBLOG);
          this.bckFileList.Add(backupFile);
          // Set on every pass, so a true value after the loop means no database threw.
          this.IsBckSuccesfull = true;
        }
        if (IsMessage)
        {
          MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        // An FTP run stores a DateTime in a separate setting, and the label shows only
        // lastBackupDate, e.g. "Monday, 05 March 2018 02:30 PM".
        if (IsFtp)
          Settings.Default.lstLastFtpBackupDate = DateTime.Now;
        else
          Settings.Default.lastBackupDate = DateTime.Now.ToString("dddd, dd MMMM yyyy hh:mm tt");
        Settings.Default.Save();
        this.setLastBackUpDate();
      }
      catch (Exception ex)
      {
        this.IsBckSuccesfull = false;
        MessageBox.Show(ex.ToString());
      }
      finally
      {
        this.Cursor = Cursors.Default;
        this.progBackup.Value = 0;
      }
      clsConMember.db = database;
    }

    /// <summary>
    /// Same steps as BackUpDbAll for the current database clsConMember.db alone, with the log entry
    /// written after the settings are saved.
    /// </summary>
    private void BackUpDb(bool IsMessage, string folder, bool IsFtp)
    {
      Backup backup = new Backup();
      this.Cursor = Cursors.WaitCursor;
      try
      {
        this.bckFileList = new List<string>();
        clsDbExtension.shrinkDatabase(clsConMember.db);
        string backupFile = folder + "\\" + clsFileNames.getManualBackupFileNameFull();
        backup.Action = BackupActionType.Database;
        backup.Database = clsConMember.db;
        backup.Devices.AddDevice(backupFile, DeviceType.File);
        this.progBackup.Value = 0;
        this.progBackup.Maximum = 100;
        this.progBackup.Value = 10;
        backup.PercentCompleteNotification = 10;
        backup.PercentComplete += new PercentCompleteEventHandler(this.ProgressEventHandler);
        backup.SqlBackup(clsConMgrSmo.GetServer());
        this.bckFileList.Add(backupFile);
        this.IsBckSuccesfull = true;
        if (IsMessage)
        {
          MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        if (IsFtp)
          Settings.Default.lstLastFtpBackupDate = DateTime.Now;
        else
          Settings.Default.lastBackupDate = DateTime.Now.ToString("dddd, dd MMMM yyyy hh:mm tt");
        Settings.Default.Save();
        this.setLastBackUpDate();
        clsDbLogExt.saveDbLog("Database Manual Bakcup. [" + backupFile + "]", clsDbLogEntryMember.DBLOG);
      }
      catch (Exception ex)
      {
        this.IsBckSuccesfull = false;
        MessageBox.Show(ex.ToString());
      }
      finally
      {
        this.Cursor = Cursors.Default;
        this.progBackup.Value = 0;
      }
    }

    /// <summary>
    /// Runs on each SMO notification; Percent runs 0–100, which matches the Maximum set before
    /// SqlBackup.
    /// </summary>
    private void ProgressEventHandler(object sender, PercentCompleteEventArgs e)
    {
      this.progBackup.Value = e.Percent;
    }

    private void fmDatabaseBackup_Load(object sender, EventArgs e)
    {
      this.progBackup.Hide();
      this.setLastBackUpDate();
    }

    private void setLastBackUpDate()
    {
      this.lblLastBackupDate.Text = Settings.Default.lastBackupDate;
    }

    /// <summary>
    /// Zip backup: runs the normal backup without its own message, then compresses the result and
    /// deletes the .bak files.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
      if (clsStaticMember.IS_LAN)
      {
        MessageBox.Show("This Is LAN PC, Unable To Backup.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        string systemRoot = Path.GetPathRoot(Environment.SystemDirectory == "" ? "/" : Environment.SystemDirectory);
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
        if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
          return;
        string path = folderBrowserDialog.SelectedPath;
        if (Path.GetPathRoot(path) == systemRoot)
        {
          MessageBox.Show("Please Select Other Than Windows Drive.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          this.txtFolder.Text = path;
          if (!this.chkAllYear.Checked)
          {
            // The backup file and its ZIP exist on the disk together until the .bak is deleted, so
            // twice the size is needed: a 250 MB database needs 600 MB.
            decimal neededMb = clsDbExtension.getDbSizeInMb() * new decimal(2) + new decimal(100);
            long totalFreeSpace = clsPath.getDriveInfo_Disk(path).TotalFreeSpace;
            if (clsPath.longToMb(totalFreeSpace) < Convert.ToDouble(neededMb))
            {
              MessageBox.Show("Not Enough Space.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              return;
            }
          }
          // Reset so a backup that never runs, e.g. when all-year mode has no databases, cannot
          // trigger a zip left over from an earlier run.
          this.IsBckSuccesfull = false;
          if (string.IsNullOrEmpty(this.txtFolder.Text))
          {
            GuiExtensionMethods.ShowMessage(this, "Please Select Backup Path.");
          }
          else if (!Directory.Exists(this.txtFolder.Text))
          {
            GuiExtensionMethods.ShowMessage(this, "Wrong Backup Path.");
          }
          else
          {
            this.progBackup.Show();
            this.Refresh();
            if (this.chkAllYear.Checked)
              this.BackUpDbAll(false, this.txtFolder.Text, false);
            else
              this.BackUpDb(false, this.txtFolder.Text, false);
            if (this.IsBckSuccesfull)
              this.zipBckFiles(this.txtFolder.Text, true);
            this.progBackup.Hide();
          }
        }
      }
    }

    /// <summary>
    /// Compresses bckFileList into one ZIP in folder and deletes the source files. Two or more
    /// files share one archive named from getAllZipFolderName; a single file keeps its own name.
    /// Callers must ensure the list is non-empty, because the else branch reads index 0.
    /// </summary>
    private void zipBckFiles(string folder, bool IsMessage)
    {
      try
      {
        if (this.bckFileList.Count > 1)
        {
          string args = "";
          for (int index = 0; index < this.bckFileList.Count; ++index)
            args = args + " \"" + this.bckFileList[index].ToString() + "\"";
          this.zipFileNameOnly = clsFileNames.getAllZipFolderName() + ".ZIP";
          this.zipFileNameFull = folder + "\\" + clsFileNames.getAllZipFolderName() + ".ZIP";
          clsZip.zip("\"" + this.zipFileNameFull + "\"", args, true);
          // The sources are deleted only after clsZip.zip returns; if it throws, the catch below
          // runs and the .bak files remain.
          for (int index = 0; index < this.bckFileList.Count; ++index)
            System.IO.File.Delete(this.bckFileList[index].ToString());
          if (IsMessage)
          {
            MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }
        else
        {
          string fileName = Path.GetFileName(this.bckFileList[0].ToString());
          // Swaps the last four characters for ".ZIP", e.g. "DATA.BAK" becomes "DATA.ZIP".
          this.zipFileNameOnly = fileName.Remove(fileName.Length - 4, 4) + ".ZIP";
          this.zipFileNameFull = folder + "\\" + fileName.Remove(fileName.Length - 4, 4) + ".ZIP";
          clsZip.zip("\"" + this.zipFileNameFull + "\"", "\"" + this.bckFileList[0].ToString() + "\"", true);
          System.IO.File.Delete(this.bckFileList[0].ToString());
          if (IsMessage)
          {
            MessageBox.Show("Database Backup Successfully.", "Database Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.ToString());
      }
    }

    /// <summary>
    /// Linear exact-match search of lst for folderName; a null list or entry makes it return false,
    /// since the exception is swallowed.
    /// </summary>
    private bool IsFolderFoundInFtpList(string folderName, List<string> lst)
    {
      bool found = false;
      try
      {
        int index = 0;
        while (index < lst.Count)
        {
          if (folderName == lst[index].ToString())
          {
            found = true;
            break;
          }
          ++index;
        }
      }
      catch
      {
      }
      return found;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places the controls and wires Normal, Zip, Close and Load to their handlers.
    /// </summary>
    private void InitializeComponent()
    {
      this.button1 = new Button();
      this.chkAllYear = new CheckBox();
      this.progBackup = new ProgressBar();
      this.btnBackup = new Button();
      this.txtFolder = new TextBox();
      this.lblLastBackupDate = new Label();
      this.label2 = new Label();
      this.label1 = new Label();
      this.groupBox1 = new GroupBox();
      this.pictureBox1 = new PictureBox();
      this.btnClose = new Button();
      this.groupBox1.SuspendLayout();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      this.SuspendLayout();
      this.button1.BackColor = Color.Gold;
      this.button1.FlatStyle = FlatStyle.Flat;
      this.button1.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.button1.ForeColor = Color.Black;
      this.button1.Location = new Point(270, 131);
      this.button1.Name = "button1";
      this.button1.Size = new Size(80, 30);
      this.button1.TabIndex = 2;
      this.button1.Text = "Zip";
      this.button1.UseVisualStyleBackColor = false;
      this.button1.Click += new EventHandler(this.button1_Click);
      this.chkAllYear.AutoSize = true;
      this.chkAllYear.ForeColor = Color.Black;
      this.chkAllYear.Location = new Point(174, 100);
      this.chkAllYear.Name = "chkAllYear";
      this.chkAllYear.Size = new Size(81, 22);
      this.chkAllYear.TabIndex = 35;
      this.chkAllYear.Text = "All Year";
      this.chkAllYear.UseVisualStyleBackColor = true;
      this.progBackup.Location = new Point(5, 180);
      this.progBackup.Name = "progBackup";
      this.progBackup.Size = new Size(691, 24);
      this.progBackup.TabIndex = 34;
      this.btnBackup.BackColor = Color.Gold;
      this.btnBackup.FlatStyle = FlatStyle.Flat;
      this.btnBackup.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnBackup.ForeColor = Color.Black;
      this.btnBackup.Location = new Point(174, 131);
      this.btnBackup.Name = "btnBackup";
      this.btnBackup.Size = new Size(80, 30);
      this.btnBackup.TabIndex = 1;
      this.btnBackup.Text = "Normal";
      this.btnBackup.UseVisualStyleBackColor = false;
      this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
      this.txtFolder.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtFolder.Location = new Point(169, 67);
      this.txtFolder.Name = "txtFolder";
      this.txtFolder.Size = new Size(300, 23);
      this.txtFolder.TabIndex = 4;
      this.lblLastBackupDate.AutoSize = true;
      this.lblLastBackupDate.ForeColor = Color.Black;
      this.lblLastBackupDate.Location = new Point(174, 34);
      this.lblLastBackupDate.Name = "lblLastBackupDate";
      this.lblLastBackupDate.Size = new Size(23, 18);
      this.lblLastBackupDate.TabIndex = 3;
      this.lblLastBackupDate.Text = "...";
      this.label2.AutoSize = true;
      this.label2.ForeColor = Color.Black;
      this.label2.Location = new Point(54, 69);
      this.label2.Name = "label2";
      this.label2.Size = new Size(112, 18);
      this.label2.TabIndex = 1;
      this.label2.Text = "Backup Path :";
      this.label1.AutoSize = true;
      this.label1.ForeColor = Color.Black;
      this.label1.Location = new Point(16, 35);
      this.label1.Name = "label1";
      this.label1.Size = new Size(150, 18);
      this.label1.TabIndex = 0;
      this.label1.Text = "Last Backup Date :";
      this.groupBox1.Controls.Add(this.pictureBox1);
      this.groupBox1.Controls.Add(this.button1);
      this.groupBox1.Controls.Add(this.progBackup);
      this.groupBox1.Controls.Add(this.btnClose);
      this.groupBox1.Controls.Add(this.btnBackup);
      this.groupBox1.Controls.Add(this.chkAllYear);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.lblLastBackupDate);
      this.groupBox1.Controls.Add(this.txtFolder);
      this.groupBox1.ForeColor = Color.FromArgb(192, 0, 0);
      this.groupBox1.Location = new Point(158, 40);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(700, 210);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Local Backup";
      this.pictureBox1.Image = Resources.thumb_256;
      this.pictureBox1.Location = new Point(501, 21);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(174, 149);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 37;
      this.pictureBox1.TabStop = false;
      this.btnClose.BackColor = Color.HotPink;
      this.btnClose.FlatStyle = FlatStyle.Flat;
      this.btnClose.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btnClose.ForeColor = Color.White;
      this.btnClose.Location = new Point(366, 129);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(73, 32);
      this.btnClose.TabIndex = 3;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.WhiteSmoke;
      this.ClientSize = new Size(1016, 640);
      this.ControlBox = false;
      this.Controls.Add(this.groupBox1);
      this.Font = new Font("Verdana", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.FormBorderStyle = FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = "fmDatabaseBackup";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Database Backup";
      this.Load += new EventHandler(this.fmDatabaseBackup_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((ISupportInitialize) this.pictureBox1).EndInit();
      this.ResumeLayout(false);
    }
  }
}
