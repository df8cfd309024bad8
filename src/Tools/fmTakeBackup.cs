using System;
using System.IO;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.Tools
{
    /// <summary>
    /// The closing backup: shown by fmBlankCaller when the main window closes, it backs the
    /// working database up into the backup folder of the first drive other than the Windows
    /// drive, as the daily backup does, and then ends the program.
    /// </summary>
    public partial class fmTakeBackup : Form
    {
        public fmTakeBackup()
        {
            InitializeComponent();
        }

        private void fmTakeBackup_Shown(object sender, EventArgs e)
        {
            lblStatus.Text = "Database Backup In Process, Please Wait...";
            Refresh();
            string filePath = clsPath.getFirstWithoutWindowsDrive() + clsStaticMember.backupFolderName + "\\";
            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);
            clsDatabaseBackupRestore.backup(filePath + clsFileNames.getAutoBackupFileNameFull());
            Application.Exit();
        }
    }
}
