/*
 * Holds static integer ids 1000 to 1015, skipping 1001 and 1011, one per named account heading.
 */
namespace GstBilling.AppClass
{
    class clsBalStaticMember
    {
        
        public static int OPENING_STOCK = 1000, PURCHASE_AC = 1002, TRADING_AC = 1003, SALES_AC = 1004, PROFIT_AND_LOSS_AC = 1005, PARTNERS_CAPITAL_AC = 1006, LOAN_AND_ADVANCES = 1007, SECURED_LOAN_FROM_BANK = 1008, SUNDRY_CREADITORS = 1009, FIXED_ASSETS = 1010, SUNDRY_DEBTOR_AC = 1012, CURRENT_ASSEST = 1013, FAIMLY_DEPOSIT_AC = 1014, BANK_AC = 1015;
    }
}
