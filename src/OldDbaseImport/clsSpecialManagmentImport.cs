/*
 * For every row of the shared firm table, loads that firm's printer settings and asks the SBT bill
 * lookup for a bill number four times: cash 'C' or credit 'R', each with a tax invoice and a sale
 * invoice. The first character of each non-empty result goes into F_CASTX, F_CASBL, F_CRETX or
 * F_CREBL, and the printer record is then saved. One SBT object and one PRINTER object serve all
 * firms, so each lookup's inputs are set again just before it runs.
 */
using GstBilling.MemoryTable;
using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.OldDbaseImport
{
    class clsSpecialManagmentImport
    {
        internal void ImportSpecialMangagment()
        {
            DataTable dtFirmMain = clsStaticMember.dtFirmMain;
            SBT mstSBT = new SBT();
            mstSBT.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;

            PRINTER mstPRINTER = new PRINTER();
            mstPRINTER.M_ID = clsStaticMember.M_ID;
            string strBillno = string.Empty;

            for (int i = 0; i < dtFirmMain.Rows.Count; i++)
            {
                mstPRINTER.BNAME_ID = Convert.ToInt32(dtFirmMain.Rows[i]["ID"]);
                mstPRINTER.GetPRINTERDetailByBnameId();

                mstSBT.BNAME_ID = Convert.ToInt32(mstPRINTER.BNAME_ID);
                mstSBT.F_DATE = clsStaticMember.STDT;
                mstSBT.CASH_CRDT = 'C';
                mstSBT.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                strBillno = mstSBT.getBillNoForPrinterSetting();

                // An empty lookup result leaves F_CASTX as it already stands, and that value is
                // what ModifyPRINTER saves. The same holds for the other three fields below.
                if (strBillno != string.Empty) { mstPRINTER.F_CASTX = strBillno[0].ToString(); }

                mstSBT.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                strBillno = mstSBT.getBillNoForPrinterSetting();

                if (strBillno != string.Empty) { mstPRINTER.F_CASBL = strBillno[0].ToString(); }

                // From here CASH_CRDT stays 'R' for both credit lookups, and only BIL_TAXABL
                // changes between them.
                mstSBT.CASH_CRDT = 'R';
                mstSBT.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_TAX_INV;
                strBillno = mstSBT.getBillNoForPrinterSetting();

                if (strBillno != string.Empty) { mstPRINTER.F_CRETX = strBillno[0].ToString(); }

                mstSBT.BIL_TAXABL = clsSbtEntryMember.BIL_TAXABL_SALE_INV;
                strBillno = mstSBT.getBillNoForPrinterSetting();

                if (strBillno != string.Empty) { mstPRINTER.F_CREBL = strBillno[0].ToString(); }

                mstPRINTER.ModifyPRINTER();
            }
        }
    }
}
