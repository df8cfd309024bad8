/*
 * Keeps the keyboard shortcut bindings for the billing forms in one place, grouped into common
 * actions, purchase, sale, accounting menus, report menus and utility keys. Each binding is a
 * public static Keys field rather than a constant, so any code can reassign it at run time and
 * later reads see the new value. Several bindings share a key; for example, F2 is used by
 * purchase, by sale and by the accounting master menu.
 */
using System.Windows.Forms;

namespace GstBilling.AppClass
{
    public class clsShortKeys
    {
        internal static void sendRighKey()
        {
        }

        /// <summary>
        /// SaveKey and PARTY_LEDER_WHATSAPP are both Keys.W. Both recalculate-grid keys and
        /// Sale_StockCorrection share Keys.R with RestKey. Keys is an enum, so each field holds its
        /// own value, and reassigning one leaves the others unchanged.
        /// </summary>
        public static Keys PARTY_LEDER_WHATSAPP = Keys.W;
        public static Keys SaveKey = Keys.W;
        public static Keys RestKey = Keys.R;
        public static Keys CloseKey = Keys.Q;
        public static Keys PrintKey = Keys.P;
        public static Keys CheckUnchekAll = Keys.A;

        #region Purchase
        /// <summary>
        /// Within purchase, F2 is bound three times (product in invoice, new party, new product)
        /// and F8 twice (sold details, change sold item).
        /// </summary>
        public static Keys Purchase_Previous_Purchase_Product_Detail = Keys.F3;
        public static Keys Purchase_ProductInInvoice = Keys.F2;
        public static Keys Purchase_AddNewParty = Keys.F2;
        public static Keys Purchase_AddNewProduct = Keys.F2;
        public static Keys Purchase_ProductSoldDetails = Keys.F8;        
        public static Keys Purchase_InvConvert = Keys.F9;
        public static Keys Purchase_ChangeSoldItemPurchase = Keys.F8;
        #region Discount Replace
        public static Keys Purchase_DiscountReplace = Keys.D;
        #endregion Discount Replace
        #region Recacluate Main Grid
        public static Keys Purchase_RecacluateMainGrid = Keys.R;
        #endregion Recacluate Main Grid

        #endregion Purchase

        #region Sale
        /// <summary>
        /// Sale uses F1 to F8, with F7 declared further down as Sale_ShippingWithGst, plus F11, F12
        /// and letter keys. F9 and F10 are not used here.
        /// </summary>
        public static Keys Sale_Help = Keys.F1;
        public static Keys Sale_AddNewParty = Keys.F2;
        public static Keys Sale_PartyPendingBillList = Keys.F3;
        public static Keys Sale_PreviousBatchSoldToParty = Keys.F4;
        public static Keys Sale_DisableDateValidation = Keys.F5;
        public static Keys Sale_PartyBalanceDetail = Keys.F6;
        public static Keys Sale_PartyLadgerBook = Keys.F8;        
        
        public static Keys Sale_ProductLandingDetail = Keys.F11;
        public static Keys Sale_SalesmenOutstanding = Keys.F12;
        public static Keys Sale_BatchWiseStock = Keys.S;

        public static Keys Sale_ProfitTotalDetails = Keys.P;
        public static Keys Sale_PreviousSoldProduct = Keys.V;
        public static Keys Sale_OrderList = Keys.O;
        public static Keys Sale_StockCorrection = Keys.R;

        #region Recacluate Main Grid
        public static Keys Sale_RecacluateMainGrid = Keys.R;
        #endregion Recacluate Main Grid
        public static Keys Sale_EnableMainGrid = Keys.E;

        public static Keys Sale_ForceClose = Keys.X;

        public static Keys Sale_ShippingWithGst = Keys.F7;

        #region Discount Replace
        public static Keys Sale_DiscountReplace = Keys.D;
        #endregion Discount Replace
        #endregion Sale
        
        #region Accounting
        /// <summary>
        /// The menu keys run F2 to F9 across accounting and reports, then F10 and F11 serve the
        /// calculator and year switch. All of them overlap the sale and purchase function keys
        /// above.
        /// </summary>
        public static Keys MasterMenuKey = Keys.F2;
        public static Keys VoucherMenuKey = Keys.F3;
        public static Keys DaybookMenuKey = Keys.F4;
        #endregion Accounting

        #region ALL REPORTS SHORT KEYS
        public static Keys ReportsMenuKey = Keys.F5;
        public static Keys ListingMenuKey = Keys.F6;
        public static Keys InventoryMenuKey = Keys.F7;
        public static Keys SpecialManagmentMenuKey = Keys.F8;
        public static Keys GstReportsMenuKey = Keys.F9;
        #endregion

        #region RAW DATA
        public static Keys CalculatorKey = Keys.F10;
        public static Keys SwitchWorkingYear = Keys.F11;
        #endregion RAW DATA

        public static Keys BarcodeMngtSearch = Keys.F;

    }
}
