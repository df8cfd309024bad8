using System;
using System.Linq;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Sale Bill Entry Setting: the settings row of the sale bill entry in the working year (BSET,
    /// its S_ columns), made when there is none; the sale screens read it through
    /// clsBsetStaticMember, which is filled again on saving.
    /// </summary>
    public partial class fmSaleBillEntrySetting : Form
    {
        private ucFormHeaderPanel pnlTitle;
        private BSET objBset = new BSET();

        public fmSaleBillEntrySetting()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Sale Bill Entry Setting";
        }

        private void fmSaleBillEntrySetting_Load(object sender, EventArgs e)
        {
            objBset.M_ID = clsStaticMember.M_ID;
            if (objBset.NoOfRecordInTable() > 0)
            {
                objBset.getFirstIdFromTable();
                objBset.GetBSETDetailByID();
            }
            clsSettingGrid.fill(gridMain, objBset, typeof(BSET).GetFields().Where(f => f.Name.StartsWith("S_")).Select(f => f.Name).ToList());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            clsSettingGrid.read(gridMain, objBset);
            if (objBset.ID == 0)
            {
                objBset.SaveBSET();
                objBset.getFirstIdFromTable();
            }
            else
                objBset.ModifyBSET();
            new clsMdiLoad().fillBsetStaticMember();
            lblStatus.Text = "Setting Saved.";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
