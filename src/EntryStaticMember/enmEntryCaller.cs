/*
 * Defines two caller enums: ENM_CALLER_ENTRY names nine entry points such as sales, purchases and
 * backup on close, and ENM_CALLER_OTHER names three update and import tasks.
 */
namespace GstBilling.EntryStaticMember
{
    public enum ENM_CALLER_ENTRY
    {
        APP_CLOSE_BACKUP,
        CASH_REALISATION,
        CHEQUE_REALISATION,
        SALE_WELCOME,
        WHOLE_SALE,
        RETAIL_SALE,
        DISTRIBUTION_SALE,
        PURCHASE_WELCOME,
        DISTRIBUTION_PURCHASE
    }
    public enum ENM_CALLER_OTHER
    {
        UPDATE_DATABASE,
        IMPORT_PINCOE_LST,
        IMPORT_HSN_LST,
    }
}
