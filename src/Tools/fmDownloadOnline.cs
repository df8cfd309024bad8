using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Tools
{
    /// <summary>
    /// Help > Download Update: the program's new build is fetched from the program's FTP folder
    /// into the Downloads folder (clsFileNames.exeDownloadFolerWithFileName), to be put in place
    /// of the running one by hand.
    /// </summary>
    public partial class fmDownloadOnline : Form
    {
        public fmDownloadOnline()
        {
            InitializeComponent();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "Downloading, Please Wait...";
            Refresh();
            if (clsFtp.DownloadFile(clsPurchaseImportStaticMember.ipAdr, clsPurchaseImportStaticMember.FtpFolderGstBilling, "GstBilling.exe", clsFileNames.exeDownloadFolerWithFileName,
                clsPurchaseImportStaticMember.ipAdr, clsPurchaseImportStaticMember.userName, clsPurchaseImportStaticMember.password))
                lblStatus.Text = "Update Downloaded To " + clsFileNames.exeDownloadFolerWithFileName;
            else
                lblStatus.Text = "Unable To Download Update.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
