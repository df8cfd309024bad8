using GstBilling.DbClass;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace GstBilling.StaticMember
{
    /// <summary>
    /// The explicit numbers may be stored or compared as integers, so existing values should not
    /// change.
    /// </summary>
    internal enum PARTY_TYPE
    {
        ALL_PARTY = 0,

        ALL_GENRAL = 1,
        ALL_DEBTOR = 2,
        ALL_CREDTOR = 3,
        DEBTOR_LOCAL = 4,
        DEBTOR_IGST = 5,
        CREDTOR_LOCAL = 6,
        CREDTOR_IGST = 7,
        ALL_DEBTOR_AND_CREDITOR_ALL = 8,
        ALL_DEBTOR_AND_CREDITOR_LOCAL = 9,
        ALL_DEBTOR_AND_CREDITOR_IGST = 10
    }
    /// <summary>
    /// These values have no explicit numbers, so inserting a member in the middle shifts the ones
    /// after it.
    /// </summary>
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
        DISTRIBUTION_PURCHASE,
    }
    public enum ENM_CALLER_OTHER
    {
        UPDATE_DATABASE,
        IMPORT_PINCOE_LST,
        IMPORT_HSN_LST,
    }
}
