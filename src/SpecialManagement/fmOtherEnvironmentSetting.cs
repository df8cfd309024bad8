/*
 * Edits one firm's PRINTER row for the working year through a two-column setting grid. Choosing a
 * firm builds a fresh PRINTER keyed by the firm and clsStaticMember.M_ID, loads its row, and lists
 * only the fields from F_HEAD up to, but not including, M_ID. Save hands the grid back to that
 * object, updates the row and reloads the shared settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Other Environment Setting: the firm's bill and account settings of the working year (its PRINTER
    /// row, the columns from F_HEAD to F_PRINTER); the screens read them through
    /// clsStaticMember.dtPrinter, which is filled again on saving.
    /// </summary>
    public partial class fmOtherEnvironmentSetting : Form
    {
        private ucFormHeaderPanel pnlTitle;
        private PRINTER objPrinter = new PRINTER();

        public fmOtherEnvironmentSetting()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Other Environment Setting";
        }

        private void fmOtherEnvironmentSetting_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            fillSetting();
        }

        private void cmbFirm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fillSetting();
        }

        private void fillSetting()
        {
            if (cmbFirm.SelectedValue == null)
                return;
            objPrinter = new PRINTER();
            objPrinter.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            // M_ID is set along with BNAME_ID so that the row read is the one for the working
            // year.
            objPrinter.M_ID = clsStaticMember.M_ID;
            objPrinter.GetPRINTERDetailByBnameId();
            // Skip to F_HEAD, then take until M_ID: fields F_HEAD, …, F_PRINTER, M_ID yield F_HEAD
            // through F_PRINTER; with no F_HEAD the list is empty.
            clsSettingGrid.fill(gridMain, objPrinter, typeof(PRINTER).GetFields().Select(f => f.Name).SkipWhile(n => n != "F_HEAD").TakeWhile(n => n != "M_ID").ToList());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbFirm.SelectedValue == null)
                return;
            clsSettingGrid.read(gridMain, objPrinter);
            // Only an update is made here, never an insert; the reload that follows lets the other
            // screens see the change.
            objPrinter.ModifyPRINTER();
            new clsMdiLoad().fillPrinterByMid();
            lblStatus.Text = "Setting Saved.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
