/*
 * Defines eight static two-letter string codes on one class for other code to refer to; the fields
 * are not readonly, so assembly code can reassign them.
 */
namespace GstBilling.EntryStaticMember
{
    class clsBalanceSheetEntryMember
    {
        internal static string NET_PROFIT = "NF";
        internal static string GROSS_PROFIT = "GF";
        internal static string SUNDRY_CREDITOR= "SC";
        internal static string SUNDRY_DEBITOR= "SD";
        internal static string BALANCE_SHEET_TOTAL = "BT";
        internal static string BALANCE_SHEET_GRAND_TOTAL = "BG";
        internal static string BALANCE_SHEET_CLOSING_CASH = "CS";
        internal static string BALANCE_SHEET_STOCK_VALUATION = "VL";

    }
}
