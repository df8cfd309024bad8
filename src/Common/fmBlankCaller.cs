/*
 * Shows a borderless chooser that, depending on the entry kind passed to the constructor, either
 * opens the backup form or reveals one of four hidden option panels centered on itself, with focus
 * on that panel's first button. Each panel button builds the chosen entry form, gives it this
 * form's MDI parent so it opens as a sibling child window, and shows it. The cash and cheque
 * buttons then close the chooser. The purchase and sale buttons pick the form and bill-type
 * constants from clsStaticMember.APP_TYPE.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;

namespace GstBilling.Common
{
    public partial class fmBlankCaller : Form
    {
        /// <summary>
        /// Set once in the constructor and read only in the Shown handler, where it decides which
        /// panel, if any, appears.
        /// </summary>
        ENM_CALLER_ENTRY TO_CALL;
        public fmBlankCaller(ENM_CALLER_ENTRY _TO_CALL)
        {
            InitializeComponent();
            // Turns on double-buffered painting done entirely in WM_PAINT. UpdateStyles applies
            // the new styles to the window that already exists.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            TO_CALL = _TO_CALL;
            // All four panels start hidden, so only the one picked in the Shown handler ever
            // appears. For APP_CLOSE_BACKUP, or any value not matched there, the form stays blank.
            pnlCashRealisation.Hide();
            pnlChequeRealisatin.Hide();
            pnlPurchase.Hide();
            pnlSale.Hide();
        }

        private void fmBlankCaller_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs at Shown rather than Load because Focus only takes effect on a control whose form
        /// is already visible.
        /// </summary>
        private void fmBlankCaller_Shown(object sender, EventArgs e)
        {
            if (TO_CALL == ENM_CALLER_ENTRY.APP_CLOSE_BACKUP)
            {
                GstBilling.Tools.fmTakeBackup objFm = new GstBilling.Tools.fmTakeBackup();
                // Centers the backup form on this form's size and does not close the chooser. With
                // the designer's 1016x640 size and a 400x200 backup form, this gives (308, 220).
                objFm.Location = new Point((this.Width - objFm.Width) / 2, (this.Height - objFm.Height) / 2);
                objFm.MdiParent = this.MdiParent;
                objFm.Show();
            }
            else if (TO_CALL == ENM_CALLER_ENTRY.CASH_REALISATION)
            {
                // Integer centering with the designer sizes: (1016-439)/2 = 288 and (640-86)/2 =
                // 277, so the panel lands at (288, 277). The other three panels share the 439x86
                // size, so they land at the same spot.
                pnlCashRealisation.Location = new Point((this.Width - pnlCashRealisation.Width) / 2, (this.Height - pnlCashRealisation.Height) / 2);
                pnlCashRealisation.Show();
                pnlCashRealisation.BringToFront();
                pnlCashRealisation.Enabled = true;
                btnCashRealisation_Normal.Focus();
            }
            else if (TO_CALL == ENM_CALLER_ENTRY.CHEQUE_REALISATION)
            {
                pnlChequeRealisatin.Location = new Point((this.Width - pnlChequeRealisatin.Width) / 2, (this.Height - pnlChequeRealisatin.Height) / 2);
                pnlChequeRealisatin.Show();
                pnlChequeRealisatin.BringToFront();
                pnlChequeRealisatin.Enabled = true;
                btnChequeRealisation_Normal.Focus();
            }
            else if (TO_CALL == ENM_CALLER_ENTRY.PURCHASE_WELCOME)
            {
                pnlPurchase.Location = new Point((this.Width - pnlPurchase.Width) / 2, (this.Height - pnlPurchase.Height) / 2);
                pnlPurchase.Show();
                pnlPurchase.BringToFront();
                pnlPurchase.Enabled = true;
                btnPurchaseLocal.Focus();
            }
            else if (TO_CALL == ENM_CALLER_ENTRY.SALE_WELCOME)
            {
                pnlSale.Location = new Point((this.Width - pnlSale.Width) / 2, (this.Height - pnlSale.Height) / 2);
                pnlSale.Show();
                pnlSale.BringToFront();
                pnlSale.Enabled = true;
                btnSaleLocal.Focus();
            }
        }

        /// <summary>
        /// The new form is shown before this one closes, so the entry form is already up under the
        /// shared MDI parent when the chooser goes away.
        /// </summary>
        private void btnCashRealisation_Normal_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCashRealisation objFm = new GstBilling.Entry.fmCashRealisation();
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
            this.Close();
        }

        private void btnCashRealisation_PartyWise_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCashRealisationPartyWise objFm = new GstBilling.Entry.fmCashRealisationPartyWise();
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
            this.Close();
        }

        private void btnCashRealisationBillWise_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmCashRealisationBillWise objFm = new GstBilling.Entry.fmCashRealisationBillWise();
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
            this.Close();
        }

        /// <summary>
        /// This works while a panel button has focus because the designer sets KeyPreview, so the
        /// form sees the key before the focused control does.
        /// </summary>
        private void fmBlankCaller_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void fmBlankCaller_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The form has no border or control box, so activating any other window is one of the two
        /// ways it closes. Escape is the other. A form already hidden by its own closing (Mono
        /// deactivates the last MDI child while closing it) is not closed a second time.
        /// </summary>
        private void fmBlankCaller_Deactivate(object sender, EventArgs e)
        {
            if (this.Visible)
                this.Close();
        }

        private void btnChequeRealisation_Normal_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmChequeRealisation objFm = new GstBilling.Entry.fmChequeRealisation();
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
            this.Close();
        }

        private void btnChequeRealisation_PartyWise_Click(object sender, EventArgs e)
        {
            GstBilling.Entry.fmChequeRealisationPartyWise objFm = new GstBilling.Entry.fmChequeRealisationPartyWise();
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
            this.Close();
        }

        /// <summary>
        /// Only the distribution type passes F_BILLTYPE_DISTRIBUTION. Every other branch, including
        /// the fallback, passes F_BILLTYPE_NORMAL, and all branches use F_EXUP_LOCAL. This handler
        /// does not call Close, so the chooser stays open until Deactivate or Escape closes it.
        /// </summary>
        private void btnPurchaseLocal_Click(object sender, EventArgs e)
        {
            Form objFm = null;
            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_WHOLESALE)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_LOCAL);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_DISTRIBUTION)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_DISTRIBUTION, clsPitEntryMember.F_EXUP_LOCAL);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_LOCAL);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_LOCAL);
            }
            else
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_LOCAL);
            }

            objFm.MdiParent = this.MdiParent;
            objFm.Show();
        }

        /// <summary>
        /// Mirrors the local purchase handler with F_EXUP_IGST in place of F_EXUP_LOCAL.
        /// Distribution again is the only type with its own bill type.
        /// </summary>
        private void btnPurchaseIgst_Click(object sender, EventArgs e)
        {
            Form objFm = null; ;
            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_WHOLESALE)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_IGST);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_DISTRIBUTION)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_DISTRIBUTION, clsPitEntryMember.F_EXUP_IGST);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_IGST);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_IGST);
            }
            else
            {
                objFm = new GstBilling.Entry.fmPurchase(clsPitEntryMember.F_BILLTYPE_NORMAL, clsPitEntryMember.F_EXUP_IGST);
            }
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
        }

        /// <summary>
        /// The retail type gets a different form class, fmRetailSale, which takes only the bill
        /// type. The distribution type gets the distribution-local bill type. Paint and any other
        /// type fall back to the whole-sale local bill type with an empty second argument.
        /// </summary>
        private void btnSaleLocal_Click(object sender, EventArgs e)
        {
            Form objFm = null;

            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_WHOLESALE)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, "");
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_DISTRIBUTION)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL, "");
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL)
            {
                objFm = new GstBilling.Retail.fmRetailSale(clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, "");
            }
            else
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL, "");
            }
            objFm.MdiParent = this.MdiParent;
            // In full-window mode the sale form is sized from the MDI parent, so this.MdiParent
            // must be set here. For example, a parent 1366 wide gives a 1346x640 client area
            // placed at the top-left corner.
            if (clsStaticMember.IS_FULL_WINDOW_MODE == true)
            {
                objFm.ClientSize = new Size(this.MdiParent.Width - 20, 640);
                objFm.Location = new Point(0, 0);
            }
            objFm.Show();
        }

        /// <summary>
        /// Anchors each top-level DataGridView or Panel on the given form to all four edges, so
        /// they stretch when that form is resized. Controls nested inside those panels are not
        /// visited.
        /// </summary>
        private void setControlAnchor(Form objFm)
        {
            foreach (Control objControll in objFm.Controls)
            {
                if (objControll is DataGridView || objControll is Panel)
                {
                    objControll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
        }
        /// <summary>
        /// Follows the local sale handler with the IGST bill types, but skips the full-window
        /// sizing. The FMCG branch builds the same form as the fallback.
        /// </summary>
        private void btnSaleIgst_Click(object sender, EventArgs e)
        {
            Form objFm = null;

            if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_WHOLESALE)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST, "");
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_DISTRIBUTION)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST, "");
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PHARAM_RETAIL)
            {
                objFm = new GstBilling.Retail.fmRetailSale(clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST);
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_PAINT)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST, "");
            }
            else if (clsStaticMember.APP_TYPE == clsAppSetEntryMember.APP_TYPE_FMCG)
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST, "");
            }
            else
            {
                objFm = new GstBilling.Entry.fmSale(clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST, "");
            }
            objFm.MdiParent = this.MdiParent;
            objFm.Show();
        }

    }
}
