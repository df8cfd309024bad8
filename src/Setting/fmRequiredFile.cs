/*
 * Checks nine library and template files by relative name, which File.Exists resolves against the
 * current directory, and lists each one it does not find. The count label comes from
 * clsFileNames.getMissingFileCount, not from the list length.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.Setting
{
    /// <summary>
    /// Opened by Program instead of the main window when files the program needs are missing
    /// beside it (clsFileNames.getMissingFileCount); lists them.
    /// </summary>
    public partial class fmRequiredFile : Form
    {
        public fmRequiredFile()
        {
            InitializeComponent();
        }

        private void fmRequiredFile_Load(object sender, EventArgs e)
        {
            string[] files = { clsFileNames.GSTR1_BLANK_FILE, clsFileNames.GSTR2_BLANK_FILE, clsFileNames.ITEXT_SHARP, clsFileNames.Z7A_DLL, clsFileNames.Z7A_EXE,
                               clsFileNames.ZXA7_DLL, clsFileNames.MSOFFICE_DLL, clsFileNames.MS_OFF_NTRP_EXL_DLL, clsFileNames.NEWTSOFT_JSON_DLL };
            // Clearing first keeps a repeated load from doubling the entries.
            lstFiles.Items.Clear();
            foreach (string file in files)
            {
                if (!File.Exists(file))
                {
                    lstFiles.Items.Add(file);
                }
            }
            lblCount.Text = "Missing Files : " + clsFileNames.getMissingFileCount();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
