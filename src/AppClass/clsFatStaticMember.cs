/*
 * String codes for the ENTRY column of FAT rows, plus codes whose names begin with REF_NO_ or
 * GID_. The cash book queries pass these codes as parameters to select rows by ENTRY. The fields
 * are public static and not readonly, so any assignment changes the code that every later query
 * sends.
 */
namespace GstBilling.AppClass
{
    internal class clsFatStaticMember
    {
        public static string CASH_PURCHASE = "CP";
        /// <summary>
        /// Shares the value JV with JOURNAL_BOOK, so a filter on ENTRY for either code matches the
        /// rows of both.
        /// </summary>
        public static string CASH_REALISATION_DISCOUNT_AMT = "JV";
        public static string CASH_REALISATION_PAID_AMT = "CR";
        public static string CASH_SALE = "CS";
        public static string CHEQUE_DEPOSIT_IN_BNK = "CH";
        public static string CHEQUE_ISSUE_TO_SUPPLIER_PAID_AMT = "PT";
        public static string CREDIT_NOTE_ADJSTMNT_ON_BILL = "GR";
        public static string GID_INWARD_SERVICES = "INWARD_SRV";
        public static string GID_PLAIN_CREIDT_NOTE = "PLAIN_CN";
        public static string GID_PLAIN_CREIDT_NOTE_HSN = "PLAIN_CN_HSN";
        public static string INWARD_CASH = "IC";
        public static string INWARD_CREDIT = "IR";
        public static string JOURNAL_BOOK = "JV";
        public static string OPENING_BALANCE = "OP";
        public static string REF_NO_CHEQUE_DEPOSIT_IN_BNK = "CHQ_DEP";
        public static string PARTY_SETTLMENT_MEMO = "WP";
        /// <summary>
        /// CASH_BOOK holds PV and is one of the six codes summed in the cash book total for earlier
        /// days.
        /// </summary>
        public static string CASH_BOOK = "PV";
        public static string CREDIT_NOTE_PLAIN = "CN";
        public static string DEBIT_NOTE_PLAIN = "DB";
        public static string CREDIT_PURCHASE = "RP";
        public static string CREDIT_SALE = "RS";
        public static string REF_NO_CASH_REALISATION_DISCOUNT = "CR_DS";
        public static string CASH_PAID_SUPPLIER_PAID_AMT = "PC";
        public static string REF_NO_CHEQUE_REALISATION_DISCOUNT = "CH_DS";
        public static string REF_NO_CREDIT_NOTE_OF_PURCHASE_RETURN = "CR_PR";
        public static string REF_NO_CREDIT_NOTE_SALE = "CR_CN";
        public static string REF_NO_OUTWARD_SRV = "OUTWARD_SERV";
        public static string REF_NO_PLAIN_PURCHASE = "PL_PR";
        public static string REF_NO_PLAIN_SALE = "PL_SL";
        public static string REF_NO_PURCHASE = "RP_PU";
        public static string REF_NO_RTGS_DISCOUNT = "RTGS_DS";
        public static string REF_NO_RTGS_PAID = "RTGS_PD";
        public static string REF_NO_SALE = "RS_SL";
        public static string SUPPLIER_SETTLMENT_MEMO = "AD";
        public static string REF_NO_SALE_ADD_LESS = "SALE_ADDLES";
    }
}
