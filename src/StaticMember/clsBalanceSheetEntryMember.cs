namespace GstBilling.StaticMember
{
    /// <summary>
    /// Two-letter GROUP_TYPE codes for balance sheet rows; each code must be unique within this
    /// set.
    /// </summary>
    class clsBalanceSheetEntryMember
    {

        ////////////    GROUP_TYPE     /////////////////
        internal static string NET_PROFIT = "NF";
        internal static string GROSS_PROFIT = "GF";
        internal static string SUNDRY_CREDITOR = "SC";
        internal static string SUNDRY_DEBITOR = "SD";
        internal static string BALANCE_SHEET_TOTAL = "BT";
        internal static string BALANCE_SHEET_GRAND_TOTAL = "BG";
        internal static string BALANCE_SHEET_CLOSING_CASH = "CS";
        internal static string BALANCE_SHEET_STOCK_VALUATION = "VL";
    }
}
