/*
 * Holds the closing figures of a purchase invoice and shows each one on its own label; the remark
 * is the only entry the user types here. The hosting screen pushes in every amount through a
 * property. Each setter keeps the exact decimal in a field and writes a two-decimal copy to the
 * matching label, so reading a property back gives the stored value, not the label text. IsIgst
 * switches which group of tax labels is visible: the IGST set, or the CGST and SGST set. No
 * property depends on another, so they can be set in any order.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Totals of a purchase invoice by tax rate, with shipping, TCS, TDS and expense, set by the
    /// screen; the remark is typed here.
    /// </summary>
    public partial class ucPurchaseFinalTotal : UserControl
    {
        /// <summary>
        /// The property setters write straight to labels, so they can be used only after this
        /// constructor has run InitializeComponent.
        /// </summary>
        public ucPurchaseFinalTotal()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each decimal property below follows the same pattern: a backing field that starts at
        /// zero, a getter that returns that field, and a setter that stores the value and then
        /// refreshes its label.
        /// </summary>
        private decimal _exemputedpurchase;
        public decimal ExemputedPurchase
        {
            get { return _exemputedpurchase; }
            set
            {
                _exemputedpurchase = value;
                // "0.00" rounds only the shown text, which uses the current culture's decimal
                // separator; in a culture with a dot, 1234.5 shows as 1234.50 and 3.456 shows as
                // 3.46, while the getter still returns 3.456.
                lblExemputedPurchase.Text = value.ToString("0.00");
            }
        }
        private decimal _taxval5;
        public decimal TaxVal5
        {
            get { return _taxval5; }
            set
            {
                _taxval5 = value;
                lblTaxVal5.Text = value.ToString("0.00");
            }
        }
        private decimal _taxval12;
        public decimal TaxVal12
        {
            get { return _taxval12; }
            set
            {
                _taxval12 = value;
                lblTaxVal12.Text = value.ToString("0.00");
            }
        }
        private decimal _taxval18;
        public decimal TaxVal18
        {
            get { return _taxval18; }
            set
            {
                _taxval18 = value;
                lblTaxVal18.Text = value.ToString("0.00");
            }
        }
        private decimal _taxval28;
        public decimal TaxVal28
        {
            get { return _taxval28; }
            set
            {
                _taxval28 = value;
                lblTaxVal28.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// The CGST and SGST amounts at every rate are hidden together when IsIgst is true, but
        /// their values stay stored and readable through the getters.
        /// </summary>
        private decimal _cgst2;
        public decimal Cgst2
        {
            get { return _cgst2; }
            set
            {
                _cgst2 = value;
                lblCgst2.Text = value.ToString("0.00");
            }
        }
        private decimal _cgst6;
        public decimal Cgst6
        {
            get { return _cgst6; }
            set
            {
                _cgst6 = value;
                lblCgst6.Text = value.ToString("0.00");
            }
        }
        private decimal _cgst9;
        public decimal Cgst9
        {
            get { return _cgst9; }
            set
            {
                _cgst9 = value;
                lblCgst9.Text = value.ToString("0.00");
            }
        }
        private decimal _cgst14;
        public decimal Cgst14
        {
            get { return _cgst14; }
            set
            {
                _cgst14 = value;
                lblCgst14.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// CESS appears in neither list in IsIgst, so its label stays visible in both modes, as do
        /// the taxable values, TCS, TDS and expense figures.
        /// </summary>
        private decimal _cess;
        public decimal CESS
        {
            get { return _cess; }
            set
            {
                _cess = value;
                lblCESS.Text = value.ToString("0.00");
            }
        }
        private decimal _sgst2;
        public decimal Sgst2
        {
            get { return _sgst2; }
            set
            {
                _sgst2 = value;
                lblSgst2.Text = value.ToString("0.00");
            }
        }
        private decimal _sgst6;
        public decimal Sgst6
        {
            get { return _sgst6; }
            set
            {
                _sgst6 = value;
                lblSgst6.Text = value.ToString("0.00");
            }
        }
        private decimal _sgst9;
        public decimal Sgst9
        {
            get { return _sgst9; }
            set
            {
                _sgst9 = value;
                lblSgst9.Text = value.ToString("0.00");
            }
        }
        private decimal _sgst14;
        public decimal Sgst14
        {
            get { return _sgst14; }
            set
            {
                _sgst14 = value;
                lblSgst14.Text = value.ToString("0.00");
            }
        }
        private decimal _dicsount;
        public decimal Dicsount
        {
            get { return _dicsount; }
            set
            {
                _dicsount = value;
                lblDicsount.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// IGST amounts are visible only while IsIgst is true; setting them while it is false still
        /// stores and formats the value, ready for when the group is shown.
        /// </summary>
        private decimal _igst5;
        public decimal Igst5
        {
            get { return _igst5; }
            set
            {
                _igst5 = value;
                lblIgst5.Text = value.ToString("0.00");
            }
        }
        private decimal _igst12;
        public decimal Igst12
        {
            get { return _igst12; }
            set
            {
                _igst12 = value;
                lblIgst12.Text = value.ToString("0.00");
            }
        }
        private decimal _igst18;
        public decimal Igst18
        {
            get { return _igst18; }
            set
            {
                _igst18 = value;
                lblIgst18.Text = value.ToString("0.00");
            }
        }
        private decimal _igst28;
        public decimal Igst28
        {
            get { return _igst28; }
            set
            {
                _igst28 = value;
                lblIgst28.Text = value.ToString("0.00");
            }
        }
        private decimal _frieght;
        public decimal Frieght
        {
            get { return _frieght; }
            set
            {
                _frieght = value;
                lblFrieght.Text = value.ToString("0.00");
            }
        }
        private decimal _ship_val;
        public decimal SHIP_VAL
        {
            get { return _ship_val; }
            set
            {
                _ship_val = value;
                lblSHIP_VAL.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// The rate goes through the same two-decimal format as the amounts, so a rate of 18 shows
        /// as 18.00.
        /// </summary>
        private decimal _ship_gst_rate;
        public decimal SHIP_GST_RATE
        {
            get { return _ship_gst_rate; }
            set
            {
                _ship_gst_rate = value;
                lblSHIP_GST_RATE.Text = value.ToString("0.00");
            }
        }
        private decimal _ship_cgst;
        public decimal SHIP_CGST
        {
            get { return _ship_cgst; }
            set
            {
                _ship_cgst = value;
                lblSHIP_CGST.Text = value.ToString("0.00");
            }
        }
        private decimal _ship_sgst;
        public decimal SHIP_SGST
        {
            get { return _ship_sgst; }
            set
            {
                _ship_sgst = value;
                lblSHIP_SGST.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// SHIP_IGST switches with the IGST labels, while SHIP_VAL and SHIP_GST_RATE stay visible
        /// whichever way IsIgst is set.
        /// </summary>
        private decimal _ship_igst;
        public decimal SHIP_IGST
        {
            get { return _ship_igst; }
            set
            {
                _ship_igst = value;
                lblSHIP_IGST.Text = value.ToString("0.00");
            }
        }
        private decimal _tcspoint1;
        public decimal TcsPoint1
        {
            get { return _tcspoint1; }
            set
            {
                _tcspoint1 = value;
                lblTcsPoint1.Text = value.ToString("0.00");
            }
        }
        private decimal _tcspoint75;
        public decimal TcsPoint75
        {
            get { return _tcspoint75; }
            set
            {
                _tcspoint75 = value;
                lblTcsPoint75.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// Negative values are stored and shown as given, so -12.5 shows as -12.50; nothing here
        /// limits the range of any amount.
        /// </summary>
        private decimal _tds;
        public decimal TDS
        {
            get { return _tds; }
            set
            {
                _tds = value;
                lblTDS.Text = value.ToString("0.00");
            }
        }
        private decimal _expenseval;
        public decimal ExpenseVal
        {
            get { return _expenseval; }
            set
            {
                _expenseval = value;
                lblExpenseVal.Text = value.ToString("0.00");
            }
        }
        private decimal _adjest;
        public decimal Adjest
        {
            get { return _adjest; }
            set
            {
                _adjest = value;
                lblAdjest.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// ExpNarr keeps no field of its own; it reads and writes the label text directly, so it
        /// returns exactly the text last assigned.
        /// </summary>
        public string ExpNarr
        {
            get { return lblExpNarr.Text; }
            set { lblExpNarr.Text = value; }
        }
        /// <summary>
        /// Remark reads the text box at the moment it is called, so it returns whatever the user
        /// has typed so far, and setting it replaces that text.
        /// </summary>
        public string Remark
        {
            get { return txtRemark.Text; }
            set { txtRemark.Text = value; }
        }
        /// <summary>
        /// Total is only stored and shown as given; its setter does not add up the other
        /// properties, so the screen must assign it once it has worked out the sum.
        /// </summary>
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                lblTotal.Text = value.ToString("0.00");
            }
        }
        /// <summary>
        /// The field starts as false, but the setter does not run at construction. Until IsIgst is
        /// first assigned, the labels keep their designer visibility while the getter already
        /// reports false.
        /// </summary>
        private bool _isIgst;
        /// <summary>
        /// An inter-state invoice shows the IGST amounts; one within the state shows CGST and SGST.
        /// </summary>
        public bool IsIgst
        {
            get { return _isIgst; }
            set
            {
                _isIgst = value;
                // True shows the IGST captions and values, including the shipping IGST pair.
                foreach (Control c in new Control[] { lblCapIgst5, lblIgst5, lblCapIgst12, lblIgst12, lblCapIgst18, lblIgst18, lblCapIgst28, lblIgst28, lblCapSHIP_IGST, lblSHIP_IGST })
                {
                    c.Visible = value;
                }
                // The CGST and SGST pairs and their shipping counterparts take the opposite
                // visibility, so exactly one tax group is shown after each assignment; assigning
                // the same value again only repeats the same visibility.
                foreach (Control c in new Control[] { lblCapCgst2, lblCgst2, lblCapCgst6, lblCgst6, lblCapCgst9, lblCgst9, lblCapCgst14, lblCgst14, lblCapSgst2, lblSgst2, lblCapSgst6, lblSgst6, lblCapSgst9, lblSgst9, lblCapSgst14, lblSgst14, lblCapSHIP_CGST, lblSHIP_CGST, lblCapSHIP_SGST, lblSHIP_SGST })
                {
                    c.Visible = !value;
                }
            }
        }
    }
}
