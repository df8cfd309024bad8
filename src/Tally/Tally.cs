/*
 * Holds the fixed ledger account names for purchase and sale postings, grouped by GST rate, tax
 * type, TCS, discount, freight and rounding. It also has an accessor that returns a resource
 * string. All members are static, so callers read them directly without creating an instance.
 */
namespace GstBilling.Tally
{
    /// <summary>
    /// Each rate has a taxable-value account followed by its tax accounts. Purchase names start
    /// with "Purchase" and sale names with "Sale", so editing a string changes the account name a
    /// caller receives.
    /// </summary>
    class clsStaticTaxMemberAccountOnly
    {
        public static string purchaseDiscAc = "Purchase Discount A/c";
        public static string roundOffAc = "Rounding Off A/c";

        public static string Ptcs1 = "TCS 0.1% PURCHASE A/C";
        public static string Ptcs75 = "TCS 0.75% PURCHASE A/C";

        public static string Pfreight = "Purchase Freight A/c";

        /// <summary>
        /// Under GST the intra-state rate is split equally between CGST and SGST. The 28% taxable
        /// account therefore pairs with two 14% accounts, 18% with 9% + 9%, 12% with 6% + 6%, and
        /// 5% with 2.5% + 2.5%.
        /// </summary>
        public static string Pgst28Taxable = "Purchase GST Taxable 28% A/c";
        public static string Pcgst14 = "Purchase CGST 14% A/c";
        public static string Psgst14 = "Purchase SGST 14% A/c";

        public static string Pgst18Taxable = "Purchase GST Taxable 18% A/c";
        public static string Pcgst9 = "Purchase CGST 9% A/c";
        public static string Psgst9 = "Purchase SGST 9% A/c";

        public static string Pgst12Taxable = "Purchase GST Taxable 12% A/c";
        public static string Pcgst6 = "Purchase CGST 6% A/c";
        public static string Psgst6 = "Purchase SGST 6% A/c";

        public static string Pgst5Taxable = "Purchase GST Taxable 5% A/c";
        public static string Pcgst2 = "Purchase CGST 2.5% A/c";
        public static string Psgst2 = "Purchase SGST 2.5% A/c";

        public static string Pexcempted = "Purchase Exempted A/c";

        /// <summary>
        /// IGST is a single tax on inter-state supplies. Each IGST taxable account therefore has
        /// one tax account at the full rate instead of a CGST/SGST pair.
        /// </summary>
        public static string Pigst5Taxable = "Purchase IGST Taxable 5% A/c";
        public static string Pigst5 = "Purchase IGST 5% A/C";

        public static string Pigst12Taxable = "Purchase IGST Taxable 12% A/c";
        public static string Pigst12 = "Purchase IGST 12% A/C";

        public static string Pigst18Taxable = "Purchase IGST Taxable 18% A/c";
        public static string Pigst18 = "Purchase IGST 18% A/C";

        public static string Pigst28Taxable = "Purchase IGST Taxable 28% A/c";
        public static string Pigst28 = "Purchase IGST 28% A/C";

        public static string PigstExempted = "Purchase IGST Exempted A/C";

        /// <summary>
        /// The sale accounts mirror the purchase block rate for rate, apart from the prefix. There
        /// is no sale-side rounding field; roundOffAc is the only one.
        /// </summary>
        public static string saleDiscAc = "Sale Discount A/c";

        public static string Stcs1 = "TCS 0.1% SALE A/C";
        public static string Stcs75 = "TCS 0.75% SALE A/C";

        public static string Sgst28Taxable = "Sale GST Taxable 28% A/c";
        public static string Scgst14 = "Sale CGST 14% A/c";
        public static string Ssgst14 = "Sale SGST 14% A/c";

        public static string Sgst18Taxable = "Sale GST Taxable 18% A/c";
        public static string Scgst9 = "Sale CGST 9% A/c";
        public static string Ssgst9 = "Sale SGST 9% A/c";

        public static string Sgst12Taxable = "Sale GST Taxable 12% A/c";
        public static string Scgst6 = "Sale CGST 6% A/c";
        public static string Ssgst6 = "Sale SGST 6% A/c";

        public static string Sgst5Taxable = "Sale GST Taxable 5% A/c";
        public static string Scgst2 = "Sale CGST 2.5% A/c";
        public static string Ssgst2 = "Sale SGST 2.5% A/c";

        public static string Sexcempted = "Sale Exempted A/c";

        public static string Sigst5Taxable = "Sale IGST Taxable 5% A/c";
        public static string Sigst5 = "Sale IGST 5% A/C";

        public static string Sigst12Taxable = "Sale IGST Taxable 12% A/c";
        public static string Sigst12 = "Sale IGST 12% A/C";

        public static string Sigst18Taxable = "Sale IGST Taxable 18% A/c";
        public static string Sigst18 = "Sale IGST 18% A/C";

        public static string Sigst28Taxable = "Sale IGST Taxable 28% A/c";
        public static string Sigst28 = "Sale IGST 28% A/C";

        public static string SigstExempted = "Sale IGST Exempted A/C";
    }

    class clsPredefinedLader
    {
        /// <summary>
        /// Returns the LADGER_AC_ONLY entry from the project's generated resources. Its text comes
        /// from the resource file, not from the fields above.
        /// </summary>
        internal static string getLaderAc_Only()
        {
            return GstBilling.Properties.Resources.LADGER_AC_ONLY;
        }
    }
}
