/*
 * Exports sale data for a date range. The four outputs are the customer master, product master,
 * sale and price data. Both buttons first copy the form's stockist code, company list and dates
 * into clsAppStaticMember through setMember, then pass the range on. Make Files writes four text
 * files into the chosen folder, while Upload sends the same four sets through
 * ServiceWork.clsUpload.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.BeltaNor
{
    /// <summary>
    /// IMS iDEA: the customer master, product master, sale and price files of a period, for the
    /// stockist code and the companies given (clsAppStaticMember), written into a folder as
    /// pipe-headed text files (clsMakeTextFiles) or sent to the service (ServiceWork.clsUpload).
    /// </summary>
    public partial class fmBeltaNor : Form
    {
        public fmBeltaNor()
        {
            InitializeComponent();
            // The header panel is created here, after InitializeComponent, and is added to
            // Controls after the designer's controls.
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "IMS iDEA";
        }

        private void fmBeltaNor_Load(object sender, EventArgs e)
        {
            // The default range runs from the first of the current month to today.
            dtStdt.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtEndDt.Value = DateTime.Today;
            txtStockistCode.Text = clsAppStaticMember.stockiest_code;
            txtMfd.Text = clsAppStaticMember.mfd;
            txtFolder.Text = AppClass.clsPath.appDataFolder;
        }

        /// <summary>
        /// Both actions call this first, so the shared members always hold the form's current,
        /// trimmed values. Dates are cut to midnight.
        /// </summary>
        void setMember()
        {
            clsAppStaticMember.stockiest_code = txtStockistCode.Text.Trim();
            clsAppStaticMember.mfd = txtMfd.Text.Trim();
            clsAppStaticMember.stdt = dtStdt.Value.Date;
            clsAppStaticMember.endt = dtEndDt.Value.Date;
        }

        private void btnMakeFiles_Click(object sender, EventArgs e)
        {
            // Only the folder's existence is checked. Upload does not use the folder.
            if (!Directory.Exists(txtFolder.Text))
            {
                MessageBox.Show("Folder Not Found.", "IMS iDEA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            setMember();
            // Each file name is a letter (C, P, S or M), then the stockist code, the end date as
            // six digits in ddMMyy order, and ".txt".
            string suffix = clsAppStaticMember.stockiest_code + clsAppStaticMember.endt.ToString("ddMMyy") + ".txt";
            clsMakeTextFiles objFiles = new clsMakeTextFiles();
            objFiles.makePartyMaster(clsAppStaticMember.stdt, clsAppStaticMember.endt, Path.Combine(txtFolder.Text, "C" + suffix));
            objFiles.makeProductMaster(clsAppStaticMember.stdt, clsAppStaticMember.endt, Path.Combine(txtFolder.Text, "P" + suffix));
            objFiles.makeSaleTransection(clsAppStaticMember.stdt, clsAppStaticMember.endt, Path.Combine(txtFolder.Text, "S" + suffix));
            objFiles.makePricData(clsAppStaticMember.stdt, clsAppStaticMember.endt, Path.Combine(txtFolder.Text, "M" + suffix));
            MessageBox.Show("Files Saved.", "IMS iDEA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            setMember();
            ServiceWork.clsUpload objUpload = new ServiceWork.clsUpload();
            objUpload.uploadPartyMaster(clsAppStaticMember.stdt, clsAppStaticMember.endt);
            objUpload.uploadProductMaster(clsAppStaticMember.stdt, clsAppStaticMember.endt);
            objUpload.uploadSaleTransection(clsAppStaticMember.stdt, clsAppStaticMember.endt);
            // The four uploads run in this fixed order with no message afterwards.
            objUpload.uploadPricData(clsAppStaticMember.stdt, clsAppStaticMember.endt);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
