/*
 * Fills cmbFirm from the firm table, then for the chosen firm reads its printer row to get the
 * bill style number and loads the SPS row of that style into the grid through clsSettingGrid. Save
 * copies the grid back into the same objSps, inserts or modifies it by its ID, and loads it again.
 * objSps is replaced on every fillSetting call, so Save always writes the style that was last
 * shown.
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
    /// Sale Printing Setting: the print style of the firm's sale bill (the SPS row of the firm's bill
    /// style number F_BILSTL: page size, heads, foots, what is printed with the product), made when
    /// the style has none; filled again into clsStaticMember.dtSps on saving.
    /// </summary>
    public partial class fmSalePrintingSetting : Form
    {
        private ucFormHeaderPanel pnlTitle;
        private SPS objSps = new SPS();

        public fmSalePrintingSetting()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sale Printing Setting";
        }

        private void fmSalePrintingSetting_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            // DisplayMember and ValueMember are set before DataSource so that SelectedValue
            // already gives the ID column when fillSetting runs right after.
            cmbFirm.DataSource = clsStaticMember.dtFirmMain;
            fillSetting();
        }

        private void cmbFirm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            fillSetting();
        }

        private void fillSetting()
        {
            // SelectedValue is null when the firm table has no rows; nothing is loaded and the
            // grid keeps whatever it showed.
            if (cmbFirm.SelectedValue == null)
                return;
            PRINTER objPrinter = new PRINTER();
            objPrinter.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            objPrinter.M_ID = clsStaticMember.M_ID;
            objPrinter.GetPRINTERDetailByBnameId();
            // A new SPS is made each time so that values of the style shown before cannot stay in
            // it; its ID is 0 unless the lookup fills it.
            objSps = new SPS();
            objSps.ST_NO = objPrinter.F_BILSTL;
            objSps.GetSPSDetailBy_ST_NO();
            // clsSettingGrid.read writes only the rows listed here, so the left-out key and
            // byte-array fields keep the values loaded from the database.
            clsSettingGrid.fill(gridMain, objSps, typeof(SPS).GetFields().Where(f => f.FieldType != typeof(byte[])).Select(f => f.Name).Where(n => n != "ID" && n != "ST_NO").ToList());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbFirm.SelectedValue == null)
                return;
            clsSettingGrid.read(gridMain, objSps);
            if (objSps.ID == 0)
                objSps.SaveSPS_WithoutImg();
            else
                objSps.ModifySPS();
            // Loading the row again by ST_NO gives objSps the stored ID, so a later Save takes the
            // modify path instead of inserting again.
            fillSetting();
            new clsMdiLoad().fillSalePrintSetting();
            lblStatus.Text = "Setting Saved.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
