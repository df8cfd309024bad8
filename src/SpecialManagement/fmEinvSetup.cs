/*
 * Edits one firm's EINV row through a two-column setting grid. Choosing a firm builds a fresh EINV
 * for it, loads the stored row if one exists, and lists every public field except the keys and the
 * two timestamps. Save hands the grid back to the same object, stamps it, and then updates the
 * existing row or inserts a new one.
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
    /// e-Invoice/EWB Setup: the firm's e-invoice and e-way bill access (its EINV row: the GSP and
    /// its user, the portal addresses), made when the firm has none.
    /// </summary>
    public partial class fmEinvSetup : Form
    {
        private ucFormHeaderPanel pnlTitle;
        /// <summary>
        /// Replaced on every fill, so Save always writes the object loaded for the firm now shown.
        /// </summary>
        private EINV objEinv = new EINV();

        public fmEinvSetup()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "e-Invoice/EWB Setup";
        }

        private void fmEinvSetup_Load(object sender, EventArgs e)
        {
            cmbFirm.DisplayMember = "N_NAME";
            cmbFirm.ValueMember = "ID";
            // SelectionChangeCommitted fires only on a user's choice, not when the data source is
            // bound, so the first firm is loaded by the explicit call below.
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
            objEinv = new EINV();
            objEinv.BNAME_ID = Convert.ToInt32(cmbFirm.SelectedValue);
            // With no stored row, the grid shows a blank EINV that carries only the firm's
            // BNAME_ID.
            if (objEinv.IsBname_Id_Exits())
                objEinv.GetEINVDetailBy_BNAME_ID();
            clsSettingGrid.fill(gridMain, objEinv, typeof(EINV).GetFields().Select(f => f.Name).Where(n => n != "ID" && n != "BNAME_ID" && n != "CRDT" && n != "MODDT").ToList());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbFirm.SelectedValue == null)
                return;
            clsSettingGrid.read(gridMain, objEinv);
            objEinv.MODDT = DateTime.Now;
            // The existence check runs again here, so a row stored for this firm after the fill is
            // updated rather than inserted twice; CRDT is set only on the insert.
            if (objEinv.IsBname_Id_Exits())
                objEinv.ModifyEINV();
            else
            {
                objEinv.CRDT = DateTime.Now;
                objEinv.SaveEINV();
            }
            lblStatus.Text = "Setting Saved.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
