/*
 * Imports cash payments to suppliers from the old dBase PCH table for the configured year. For
 * each cash row it finds the matching purchase invoice (PIT) and saves a PCH payment. It then
 * writes the paid and discount amounts back onto the invoice and posts ledger entries through FAT.
 * Rows with no matching invoice are skipped. The same PIT, PCH and FAT objects are reused for
 * every row, so each field the saves need must be assigned again on each pass.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;

namespace GstBilling.OldDbaseImport
{
    class clsCashPaidToSupplierImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase getDbf = new clsDbaseImportQueryClassDbase();
            // This full read only checks that the year's table has any rows before the cash-only
            // query runs.
            DataTable dtPIT = getDbf.GetDataTableDbf("SELECT * FROM PCH" + clsDbaseImportStaticMember.dBaseYear);
            if (dtPIT.Rows.Count > 0)
            {
                DataTable dtCashPCH = getDbf.GetDataTableDbf("SELECT " +
                    "F_DATE,INV_NO,F_PCODE,ENTRY,DBT_CDT,F_AMOUNT,F_CHQNO,F_BANK,F_DISC,F_INTE,F_BPL,F_REC_PIT,F_COMP,F_RECONC,F_REMARK,INV_DATE" +
                    " FROM PCH" + clsDbaseImportStaticMember.dBaseYear + " WHERE F_BANK='ACCASH'");

                AMS_OLD old_ams = new AMS_OLD();
                // Old party records are loaded once and used to map each row's old party code to a
                // party id.
                DataTable dtAmsOld = old_ams.SelectAllAMS_OLD();
                if (dtCashPCH.Rows.Count > 0)
                {
                    FAT _fat = new FAT();
                    PIT _pit = new PIT();
                    PCH _pch = new PCH();
                    DataRow dr;
                    int o = 0, pchId = 0;
                    for (int i = 0; i < dtCashPCH.Rows.Count; i++)
                    {
                        dr = dtCashPCH.Rows[i];

                        _pit.M_ID = clsStaticMember.M_ID;
                        _pit.F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                        _pit.INVOICE_NO = dr["INV_NO"].ToString();
                        _pit.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["F_PCODE"].ToString());
                        // Invoice number, party, type and this flag are set before the lookup. The
                        // lookup returns a positive invoice id when a match exists; otherwise the
                        // row is ignored.
                        _pit.F_CACR = 'R';

                        o = _pit.getPitIdByPchDetails();

                        if (o > 0)
                        {
                            _pit.ID = o;
                            // Loads the stored invoice, which supplies the type, party, invoice
                            // number and date used below.
                            _pit.GetPITDetailByID();
                           
                            _pch.M_ID = clsStaticMember.M_ID;
                            _pch.BNAME_ID = clsStaticMember.getFirmId(_pit.F_STTYPE.ToString());
                            _pch.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                            _pch.PIT_ID = o;
                            _pch.ENTRY = clsPchEntryMember.ENTRY;
                            _pch.DBT_CDT = 'D';
                            _pch.F_AMOUNT = Convert.ToDecimal(dr["F_AMOUNT"]);
                            _pch.F_CHQNO = "Cash Payment";
                            // A cash payment has no bank account.
                            _pch.BANK_ID = null;
                            _pch.F_DISC = Convert.ToDecimal(dr["F_DISC"]);

                            // The returned payment id is stored in each FAT entry's F_CONTROL to
                            // link the entry to this payment.
                            pchId = _pch.SavePCH();

                            _pit.F_PDAMT = _pch.F_AMOUNT;
                            _pit.ModifyPitPaidAmt();

                            _pit.F_DISC = _pch.F_DISC;
                            _pit.ModifyPitDiscountAmt();
                            
                            _fat.F_DATE = _pch.F_DATE;
                            _fat.V_NO = _pit.AMS_ID;
                            _fat.A_CODE = _pit.AMS_ID;

                            _fat.ENTRY = clsFatStaticMember.CASH_PAID_SUPPLIER_PAID_AMT;
                            _fat.F_COMP = _pit.F_STTYPE;
                            // DBT_CDT is reset here on every row, because the discount block
                            // leaves it as 'C'.
                            _fat.DBT_CDT = 'D';
                            _fat.F_BDATE = _pit.INV_DATE;
                            _fat.F_BILLNO = _pit.INVOICE_NO;
                            _fat.F_CONTROL = pchId;
                            _fat.PARTICULAR = "To Cash Payment Ag.Inv." + _pit.INVOICE_NO + "";
                            // A debit is posted as a negative amount, so a payment of 500 becomes
                            // -500.
                            _fat.AMOUNT = -_pch.F_AMOUNT;
                            _fat.SaveFAT();

                            // A discount posts a balanced pair. A discount of 20 gives -20 against
                            // the sales discount account and +20 credited back to the party.
                            if (_pch.F_DISC > 0)
                            {

                                _fat.A_CODE = EntryStaticMember.clsAmsStaticMember.Sales_Discount_Ac;
                                _fat.PARTICULAR = "To Discount Allowed on Invoice No. " + _pit.INVOICE_NO + " Dated:" +
                                     _pit.INV_DATE.ToString("dd/MM/yyyy");
                                _fat.AMOUNT = -_pch.F_DISC;
                                _fat.SaveFAT();
                                // Sets the account back to the party, because the shared FAT
                                // object still holds the discount account.
                                _fat.A_CODE = _pit.AMS_ID;
                                _fat.DBT_CDT = 'C';
                                _fat.PARTICULAR = "By Discount Allowed on Invoice No. " + _pit.INVOICE_NO + " Dated:" +
                                    _pit.INV_DATE.ToString("dd/MM/yyyy");
                                _fat.AMOUNT = _pch.F_DISC;
                                _fat.SaveFAT();
                            }
                            
                        }
                    }
                }
            }
        }
    }
}
