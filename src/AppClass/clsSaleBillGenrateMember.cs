/*
 * Carries a sale bill's identifiers and its amounts as public mutable fields with no logic; unset
 * numbers stay zero, strings null and IsSave false.
 */
namespace GstBilling.AppClass
{
    public class clsSaleBillGenrateMember
    {
        public bool IsSave;

        public int BNAME_ID;
        public string F_STTYPE;
        public string F_BILLNO;
        public int SBT_ID;
        

        public decimal ExemputedSale;
        public decimal TaxVal5;
        public decimal TaxVal12;
        public decimal TaxVal18;
        public decimal TaxVal28;
        public decimal Cgst2;
        public decimal Cgst6;
        public decimal Cgst9;
        public decimal Cgst14;
        public decimal Sgst2;
        public decimal Sgst6;
        public decimal Sgst9;
        public decimal Sgst14;

        /// <summary>
        /// The Igst amounts sit apart from the Cgst and Sgst pairs, and nothing here makes the two
        /// sets exclusive.
        /// </summary>
        public decimal Igst5;
        public decimal Igst12;
        public decimal Igst18;
        public decimal Igst28;

        public decimal Total;
        public decimal RoundOff;
        public decimal Profit;
        public decimal TCS_075;
        public decimal TCS_PNT1;
        public decimal SpecialDiscAmt;
        public decimal F_CESSAMT;
        public decimal TOT_DIS;
        public decimal TOT_DIS_AMT;

        public decimal F_DIAGNOSIS;
        public string F_REMARK;
    }
}
