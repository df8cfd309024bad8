using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Asked when the discount of a sale line is changed: keeps it as the discount of the party on
    /// the product, its company or all products, or not; the panel then hides.
    /// </summary>
    public partial class ucSaleDiscountDiffPnl : UserControl
    {
        public ucSaleDiscountDiffPnl()
        {
            InitializeComponent();
        }
        internal int AMS_ID;
        internal int RECSTO;
        internal decimal DISC_1;
        internal int PMS_ID;
        internal string F_MFD;

        /// <summary>
        /// Stores the discount rule of the party; the newest rule is the one the sale screens
        /// apply next time.
        /// </summary>
        private void saveDiscount(string entry)
        {
            DIS objDis = new DIS();
            objDis.M_ID = clsStaticMember.M_ID;
            objDis.AMS_ID = AMS_ID;
            objDis.F_DISC = DISC_1;
            objDis.ENTRY = entry;
            objDis.IS_SALE = true;
            objDis.PMS_ID = entry == clsDisEntryMember.ENTRY_PRODUCT ? PMS_ID : (int?)null;
            objDis.F_MFD = entry == clsDisEntryMember.ENTRY_COMPANY ? F_MFD : null;
            objDis.SaveDIS();
            this.Hide();
        }

        private void btnProduct_Click(object sender, EventArgs e)
        {
            saveDiscount(clsDisEntryMember.ENTRY_PRODUCT);
        }

        private void btnCompany_Click(object sender, EventArgs e)
        {
            saveDiscount(clsDisEntryMember.ENTRY_COMPANY);
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            saveDiscount(clsDisEntryMember.ENTRY_GLOBALY);
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
