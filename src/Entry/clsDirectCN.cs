/*
 * Turns a goods-return-from-party entry, found by its RPT number, into a credit note. createCN
 * loads the return rows, adds working columns and prices each row through tableCalculation, then
 * takes the next credit-note number after the last one stored. memberValRpt stamps that number and
 * date onto every return row, and memberValRbt totals the rows, fills the per-slab GST fields and
 * saves the credit-note record. The shared DataTable and the credit-note number carry state
 * between these steps, so they only work in that order, and the caller must set the internal
 * fields before calling createCN.
 */
using System;
using System.Collections.Generic;
using GstBilling;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.EntryExupStaticMember;
using System.Data;
using System.Text.RegularExpressions;
using GstBilling.EntryStaticMember;
using GstBilling.Calculations;

namespace GstBilling.Entry
{
    class clsDirectCN
    {
     
        /// <summary>
        /// Used first for the lookup and then for one update per returned row, so its ID is
        /// overwritten on each pass.
        /// </summary>
        private RPT objRpt = new RPT();
        /// <summary>
        /// The credit-note record that createCN fills, saves and hands back to the caller.
        /// </summary>
        private RBT objRbt = new RBT();

        /// <summary>
        /// Next credit-note number, computed once in createCN and written to both the return rows
        /// and the credit-note record.
        /// </summary>
        private Int32 RBT_F_CRNOTE;
        

        /// <summary>
        /// Chooses between IGST and the CGST plus SGST pair, both for every row and for the saved
        /// slab fields.
        /// </summary>
        internal bool IsIgst = false;
        internal Int32 AMS_ID;

        internal Int32 BNAME_ID;

        internal String RPT_F_RPTNO;
        internal DateTime RPT_F_DATE;

        /// <summary>
        /// Holds the return rows plus the calculated columns; memberValRpt and memberValRbt both
        /// read it after createCN fills it.
        /// </summary>
        DataTable dtRpt;

        internal RBT createCN()
        {
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
            objRpt.M_ID    = clsStaticMember.M_ID;
            objRpt.BNAME_ID = BNAME_ID;
            objRpt.F_RPTNO = RPT_F_RPTNO;
            // Fetched by firm, return entry type and RPT number; the columns below are added to
            // this result so tableCalculation can write into them.
            dtRpt = objRpt.getAllRpt_GdrFromPartySaleBase_By_RptNo();

            #region Table Columns Calculations Members
            //table column Members.
            dtRpt.Columns.Add("amtAfterDis1", typeof(System.Decimal));
            dtRpt.Columns.Add("amtCgst", typeof(System.Decimal));
            dtRpt.Columns.Add("amtSgst", typeof(System.Decimal));
            dtRpt.Columns.Add("amtIgst", typeof(System.Decimal));
            dtRpt.Columns.Add("pureqnt", typeof(System.Decimal));
            dtRpt.Columns.Add("amtAfterDeal", typeof(System.Decimal));
            dtRpt.Columns.Add("amt", typeof(System.Decimal));

            #region Calculation On Table
            //table column calcution method
            for (int i = 0; i < dtRpt.Rows.Count; i++)
            {

                // Each row is priced in place; memberValRbt later sums the "amt" column written
                // here.
                tableCalculation(dtRpt.Rows[i], IsIgst);

            }
            #endregion

            #endregion Table Columns Calculations Members
            objRbt.BNAME_ID = BNAME_ID;
            objRbt.M_ID     = clsStaticMember.M_ID;
            
            objRbt.F_ENTRY  = clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;
            // One more than the highest stored credit-note number for this firm and entry type; it
            // must be set before the two member methods run.
            RBT_F_CRNOTE =objRbt.getLastCreditNoteNo()+1;

            //RPT Member Value
            memberValRpt();

            //RBT Member Value
            memberValRbt();

            return objRbt;
        }

        /// <summary>
        /// Prices one row in stages: quantity after any deal, amount after the deal, after the
        /// discount, then with tax, storing each stage in the added columns as a two-decimal value.
        /// </summary>
        private void tableCalculation(DataRow dr, Boolean IsIgst)
        {
            decimal DIS1 = 0;
            decimal DIS2 = 0;
            decimal Cgst = 0;
            decimal Sgst = 0;
            decimal Igst = 0;
            decimal amtAfDis1 = 0;

            decimal frate = 0;
            // A null discount leaves DIS1 at zero, which skips the discount step.
            if (dr["F_DISC"] != DBNull.Value)
            {
                DIS1 = System.Convert.ToDecimal(dr["F_DISC"]);
            }
      
            frate = System.Convert.ToDecimal(dr["F_REATE"]);
            Cgst = System.Convert.ToDecimal(dr["F_CGSTRATE"]);
            Sgst = System.Convert.ToDecimal(dr["F_SGSTRATE"]);
            Igst = System.Convert.ToDecimal(dr["F_IGSTRATE"]);

            string s_f_rqnt = "";

            if (dr["F_QNT"] != null)
            {
                s_f_rqnt = dr["F_QNT"].ToString();
            }
            
            
            decimal sale_qnt = System.Convert.ToDecimal(dr["S_QNT"]);
        
            string[] multipleSpilt;
            // A quantity such as "10+1" is split on the plus sign and both parts are passed with
            // the sale quantity to the deal calculation; any other value uses S_QNT as it is.
            if (s_f_rqnt.Contains("+"))
            {
                multipleSpilt = s_f_rqnt.Split('+');
                dr["pureqnt"] = clsDealCalculation.pdealmethodforposstive(System.Convert.ToDecimal(multipleSpilt[0]),
                System.Convert.ToDecimal(multipleSpilt[1]),
                sale_qnt);
            }
            else
            {
                dr["pureqnt"] = sale_qnt;
            }


            Decimal beforeDealAmt = 0;
            Decimal pureQnt = System.Convert.ToDecimal(dr["pureqnt"]);

            // Three deal forms: a value like "5%" cuts the amount by that share, a number with a
            // decimal point and up to two decimals is a per-unit deduction, and anything else,
            // including a plain "2", leaves the amount unchanged. Example: 10 units at 50 with
            // "5%" gives 500 − 25 = 475.00, and with "2.50" also gives 500 − 25 = 475.00.
            if (s_f_rqnt.Contains("%") == true)
            {
                beforeDealAmt = (pureQnt * frate);
                Decimal per = Decimal.Parse(s_f_rqnt.Remove((s_f_rqnt.Length - 1)));
                Decimal calper = (beforeDealAmt * per * (1 / 100.00m));
                dr["amtAfterDeal"]  = (beforeDealAmt - calper).ToString("0.00");
            }
            else if (Regex.IsMatch(s_f_rqnt, @"^\d+\.\d{0,2}$"))
            {
                beforeDealAmt = (pureQnt * frate);
                Decimal rs = System.Convert.ToDecimal(s_f_rqnt);
                Decimal calRs = (rs * pureQnt);
                dr["amtAfterDeal"] = (beforeDealAmt - calRs).ToString("0.00");
            }
            else
            {
                beforeDealAmt = (pureQnt * frate);
                dr["amtAfterDeal"] = beforeDealAmt.ToString("0.00");
            }
            
            
            // Read back from the row, so the discount works on the value already rounded to two
            // decimals.
            decimal amt = System.Convert.ToDecimal(dr["amtAfterDeal"]);
  
        decimal amtAfterDis = 0;

            // Example: 475.00 with a 10 percent discount leaves 427.50.
            if (DIS1 != 0)
            {
                decimal dis1 = (amt * DIS1 * (1 / 100.00m));
               
                amtAfterDis = amt - dis1;
            }
            else
            {
                amtAfterDis = amt;
            }

            if (DIS2 != 0)
            {
                amtAfterDis = amtAfterDis - (amtAfterDis * DIS2 * (1 / 100.00m));
            }

            dr["amtAfterDis1"] = amtAfterDis.ToString("0.00");
            decimal calCgst = 0;
            decimal calSgst = 0;
            decimal calIgst = 0;

           

           

            // Tax is added only for rows flagged F_TAX; other rows keep zero tax. Local example:
            // 427.50 at 6 and 6 percent gives 25.65 each and an amount of 478.80.
            if (Convert.ToBoolean(dr["F_TAX"]))
            {

                if (!IsIgst)
                {
                    calCgst = amtAfterDis * Cgst * (1 / 100.00m);
                    calSgst = amtAfterDis * Sgst * (1 / 100.00m);
                }
                else
                {
                    calIgst = amtAfterDis * Igst * (1 / 100.00m);
                }

                
                

            }

            // Stored rounded to two decimals, while the amount below adds the unrounded tax
            // values.
            dr["amtCgst"] = calCgst.ToString("0.00");
            dr["amtSgst"] = calSgst.ToString("0.00");
            dr["amtIgst"] = calIgst.ToString("0.00");


            decimal amount = 0;
            if (!IsIgst)
            {
                amount = amtAfterDis + calCgst + calSgst;
            }
            else
            {
                amount = amtAfterDis + calIgst;  
            }

            dr["amt"] = amount.ToString("0.00");

        }

        private void memberValRpt()
        {
            foreach (DataRow dr in dtRpt.Rows)
            {
                // The same objRpt serves every row, so ID, note number and date are set again
                // before each update call.
                objRpt.ID = Convert.ToInt32(dr["ID"]);

                objRpt.F_CRNOTE = RBT_F_CRNOTE;
                objRpt.F_CRDATE = RPT_F_DATE;

                objRpt.ModifyRPT_DirectCN();
            }
        }
        private void memberValRbt()
        {

            objRbt.F_DATE = RPT_F_DATE;
            objRbt.AMS_ID = AMS_ID;
            objRbt.F_CRNOTE = RBT_F_CRNOTE;

            // Summed from the "amt" column filled by tableCalculation.
            decimal F_TOTAMT = AppClass.clsDataTableWork.getSumOfColumnValue(dtRpt, "amt");


            // Math.Round on a decimal rounds to a whole number with halves going to the even
            // neighbour, so 478.80 becomes 479 and 478.50 becomes 478.
            objRbt.F_TOTAMT = Math.Round(F_TOTAMT);
            objRbt.F_ENTRY  = clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;
            objRbt.BNAME_ID = BNAME_ID;
            objRbt.M_ID     = clsStaticMember.M_ID;

            // Fills static totals on clsGstGrandTotal that the lines below read, so this call must
            // come first.
            clsGstGrandTotal.getGrandTotal_DirctCN(dtRpt, IsIgst);

            objRbt.F_SGSTAM0 = clsGstGrandTotal.ExemputedTaxVal;

            // Only one tax scheme is stored; the fields of the other scheme are set to zero
            // explicitly.
            if (IsIgst)
            {
                objRbt.F_IGSTAM5 = clsGstGrandTotal.TaxVal5;
                objRbt.F_IGST5 = clsGstGrandTotal.Igst5;
                objRbt.F_IGSTAM12 = clsGstGrandTotal.TaxVal12;
                objRbt.F_IGST12 = clsGstGrandTotal.Igst12;
                objRbt.F_IGSTAM18 = clsGstGrandTotal.TaxVal18;
                objRbt.F_IGST18 = clsGstGrandTotal.Igst18;
                objRbt.F_IGSTAM28 = clsGstGrandTotal.TaxVal28;
                objRbt.F_IGST28 = clsGstGrandTotal.Igst28;

                // Marks the note as IGST; the local branch stores the local value instead.
                objRbt.F_EXUP = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST;

                objRbt.F_CGST5 = 0;
                objRbt.F_CGST12 = 0;
                objRbt.F_CGST18 = 0;
                objRbt.F_CGST28 = 0;
                objRbt.F_SGST5 = 0;
                objRbt.F_SGST12 = 0;
                objRbt.F_SGST18 = 0;
                objRbt.F_SGST28 = 0;
                objRbt.F_TCSG5 = 0;
                objRbt.F_TCSG12 = 0;
                objRbt.F_TCSG18 = 0;
                objRbt.F_TCSG28 = 0;
            }
            else
            {
                objRbt.F_CGST5 = clsGstGrandTotal.Cgst2;
                objRbt.F_CGST12 = clsGstGrandTotal.Cgst6;
                objRbt.F_CGST18 = clsGstGrandTotal.Cgst9;
                objRbt.F_CGST28 = clsGstGrandTotal.Cgst14;
                objRbt.F_SGST5 = clsGstGrandTotal.Sgst2;
                objRbt.F_SGST12 = clsGstGrandTotal.Sgst6;
                objRbt.F_SGST18 = clsGstGrandTotal.Sgst9;
                objRbt.F_SGST28 = clsGstGrandTotal.Sgst14;
                objRbt.F_TCSG5 = clsGstGrandTotal.TaxVal5;
                objRbt.F_TCSG12 = clsGstGrandTotal.TaxVal12;
                objRbt.F_TCSG18 = clsGstGrandTotal.TaxVal18;
                objRbt.F_TCSG28 = clsGstGrandTotal.TaxVal28;

                objRbt.F_EXUP = clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL;

                objRbt.F_IGSTAM5 = 0;
                objRbt.F_IGST5 = 0;
                objRbt.F_IGSTAM12 = 0;
                objRbt.F_IGST12 = 0;
                objRbt.F_IGSTAM18 = 0;
                objRbt.F_IGST18 = 0;
                objRbt.F_IGSTAM28 = 0;
                objRbt.F_IGST28 = 0;
            }

            // Saved only after every field above is filled; createCN then returns this same
            // object.
            objRbt.SaveRBT();
        }
    }
}
