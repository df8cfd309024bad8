/*
 * Holds fixed integer ids for ledger accounts such as bank charges, discounts, rounding off and
 * GST purchase and sale accounts, as public static fields that other code reads by name. The first
 * group is plain literals from 60000 to 60040. The last group is filled when the type is first
 * used: each passes a fix id from 60041 to 60049 to clsStaticMember.getPartyIdByFixId and keeps
 * the returned value. If any of those lookups throws, the runtime wraps it in a
 * TypeInitializationException and no field of this class can be read.
 */
using GstBilling.AppClass;

namespace GstBilling.EntryStaticMember
{
    internal class clsAmsStaticMember
    {
        /// <summary>
        /// These literal values are used directly as account ids, with no lookup. The fields are
        /// not readonly, so any code can overwrite them at run time.
        /// </summary>
        public static int Bank_Charges_Ac = 60000;
        public static int Bank_Interest_Ac = 60001;
        public static int Purchase_Discount_Ac = 60002;
        public static int Opening_Stock_Ac = 60003;
        public static int Rounding_Off_Ac = 60004;
        public static int Credit_Note_Ac = 60005;
        public static int Sales_Discount_Ac = 60006;
        public static int Breakage_Expiry_Settlement_Ac = 60007;
        public static int Carriage_Outward_Ac = 60008;
        public static int OPENING_STOCK_EXEMPT = 60009;
        public static int GST_0_Percent_PURCHASE_Ac = 60010;
        public static int CGST_SGST_5Percent_PURCHASE__Ac = 60011;
        public static int CGST_SGST_12Percent_PURCHASE_Ac = 60012;
        public static int CGST_SGST_18Percent_PURCHASE_Ac = 60013;
        public static int CGST_SGST_28Percent_PURCHASE_Ac = 60014;
        public static int IGST_5Percent_PURCHASE__Ac = 60015;
        public static int IGST_12Percent_PURCHASE_Ac = 60016;
        public static int IGST_18Percent_PURCHASE_Ac = 60017;
        public static int IGST_28Percent_PURCHASE_Ac = 60018;
        public static int CGST_2Point5Percent_5Percent_Ac = 60019;
        public static int CGST_6Percent_12Percent_Ac = 60020;
        public static int CGST_9Percent_18Percent_Ac = 60021;
        public static int CGST_14Percent_28Percent_Ac = 60022;
        public static int GST_0_Percent_SALE_Ac = 60023;
        public static int CGST_SGST_5Percent_SALE_Ac = 60024;
        public static int CGST_SGST_12Percent_SALE_Ac = 60025;
        public static int CGST_SGST_18Percent_SALE_Ac = 60026;
        public static int CGST_SGST_28Percent_SALE_Ac = 60027;
        public static int SGST_2Point5Percent_5Percent_Ac = 60028;
        public static int SGST_6Percent_12Percent_Ac = 60029;
        public static int SGST_9Percent_18Percent_Ac = 60030;
        public static int SGST_14Percent_28Percent_Ac = 60031;
        public static int IGST_5Percent_SALE_Ac = 60032;
        public static int IGST_12Percent_SALE_Ac = 60033;
        public static int IGST_18Percent_SALE_Ac = 60034;
        public static int IGST_28Percent_SALE_Ac = 60035;
        public static int IGST_5Percent__Ac = 60036;
        public static int IGST_12Percent_Ac = 60037;
        public static int IGST_18Percent_Ac = 60038;
        public static int IGST_28Percent_Ac = 60039;
        public static int OPENING_CASH = 60040;
        /// <summary>
        /// The value is whatever getPartyIdByFixId returns for 60041, read once when the type
        /// initializes. A change to the underlying data after that is not seen until the program
        /// restarts.
        /// </summary>
        public static int TCS_01Percent_Purchase__Ac =clsStaticMember.getPartyIdByFixId(60041);
        public static int TCS_075Percent_Purchase_Ac = clsStaticMember.getPartyIdByFixId(60042);
        public static int TCS_01Percent_Sale_Ac = clsStaticMember.getPartyIdByFixId(60043);
        public static int TCS_075Percent_Sale_Ac = clsStaticMember.getPartyIdByFixId(60044);
        public static int Carriage_Inward_Ac = clsStaticMember.getPartyIdByFixId(60045);
        public static int TDS_Point1Percent_Purchase_Ac = clsStaticMember.getPartyIdByFixId(60046);
        public static int CESS_On_Purchase_Ac = clsStaticMember.getPartyIdByFixId(60047);
        public static int CESS_On_Sale_Ac = clsStaticMember.getPartyIdByFixId(60048);
        public static int Shpping_Charge_Ac = clsStaticMember.getPartyIdByFixId(60049);
    }
}
