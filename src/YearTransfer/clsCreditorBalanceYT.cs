/*
 * Carries creditor balances from the current period into the next one as opening-balance entries.
 * InvoiceBal and InvoiceBalSplit read pending bill balances per party from a PIT query and post
 * each one as a credit. BookBal and BookBalSplit read group ledger balances through FAT and post
 * the non-zero ones, choosing the side by sign. The Split variants share the static
 * clsConMember.db setting: they read while it points at the current database, then switch it to
 * the next database to check each party and save, and they report parties missing there through
 * clsStaticMemberYT_Split.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.YearTransfer
{
    class clsCreditorBalanceYT
    {
        #region Forward means April to March
        internal void InvoiceBal()
        {
            // The query is filtered to the current period, the firm from clsStaticMemberYT, F_CACR
            // 'R' and the purchase-return bill type, and its rows must supply AMS_ID, F_STTYPE and
            // BAL.
            DataTable dt = new PIT()
            {
                M_ID = clsStaticMemberYT.M_ID_CURRENT,
                BNAME_ID = clsStaticMemberYT.BNAME_ID,
                F_CACR = 'R',
                F_BILLTYPE = AppClass.clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN
            }.getPendingBillListAllPartyGroupBy();

            if (dt.Rows.Count > 0)
            {
                DataRow dr;
                // One instance is reused for every row; every property is assigned on each pass,
                // so no value carries over from the previous row.
                GstBilling.Master.clsOpeingBalanceExt clsOpBal = new Master.clsOpeingBalanceExt();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    clsOpBal.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    // Each entry is dated one day before the next period's start date, so it falls
                    // just ahead of that period's first day.
                    clsOpBal.F_DATE = clsStaticMemberYT.STDT_NEXT.AddDays(-1);
                    clsOpBal.A_CODE = Convert.ToInt32(dr["AMS_ID"]);
                    clsOpBal.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                    // Only the first character of F_STTYPE is kept as the firm type code.
                    clsOpBal.F_COMP = dr["F_STTYPE"].ToString()[0];
                    clsOpBal.PARTICULAR = "";
                    // Invoice balances are always posted on the credit side, whatever the sign of
                    // BAL.
                    clsOpBal.DBT_CDT = 'C';
                    clsOpBal.AMOUNT = Convert.ToDecimal(dr["BAL"]);
                    clsOpBal.SaveFATDynmicMid();
                }
            }
        }
        internal void InvoiceBalSplit()
        {
            // The PIT query runs against whichever database clsConMember.db names, so it must
            // point at the current year before the read.
            DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            DataTable dt = new PIT()
            {
                M_ID = clsStaticMemberYT_Split.M_ID_CURRENT,
                BNAME_ID = clsStaticMemberYT_Split.BNAME_ID,
                F_CACR = 'R',
                F_BILLTYPE = AppClass.clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN
            }.getPendingBillListAllPartyGroupBy();

            if (dt.Rows.Count > 0)
            {
                List<int> NotFoundList = new List<int>();
                // The switch happens only after the read, so the party lookup and the saves below
                // both go to the next year's database; if dt is empty, the setting stays on the
                // current database.
                DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                DataRow dr;
                GstBilling.Master.clsOpeingBalanceExt clsOpBal = new Master.clsOpeingBalanceExt();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    // A row whose party has no master record in the next year is not posted, and
                    // its AMS_ID is collected instead.
                    if (clsPartyMasterYT.IsMasterFoundInNextYear(Convert.ToInt32(dr["AMS_ID"])))
                    {
                        clsOpBal.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;
                        clsOpBal.F_DATE = clsStaticMemberYT_Split.STDT_NEXT.AddDays(-1);
                        clsOpBal.A_CODE = Convert.ToInt32(dr["AMS_ID"]);
                        clsOpBal.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                        clsOpBal.F_COMP = dr["F_STTYPE"].ToString()[0];
                        clsOpBal.PARTICULAR = "";
                        clsOpBal.DBT_CDT = 'C';
                        clsOpBal.AMOUNT = Convert.ToDecimal(dr["BAL"]);
                        clsOpBal.SaveFATDynmicMid();
                    }
                    else
                    {
                        NotFoundList.Add(Convert.ToInt32(dr["AMS_ID"]));
                    }
                }
                if (NotFoundList.Count > 0)
                {
                    // The missing parties are reported once per call as a whole list, and only
                    // when at least one party was missing.
                    clsStaticMemberYT_Split.AddToListPartyNotFoundNextYear(NotFoundList);
                }
            }
        }

        internal void BookBal()
        {
            DbClass.FAT clsFat = new FAT();
            clsFat.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            // F_COMP and BAL_ID narrow the balance query to this firm's type and the sundry
            // creditors group, and the same F_COMP is stamped on each saved entry.
            clsFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(clsStaticMemberYT.BNAME_ID);
            clsFat.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_CREADITORS);
            DataTable dt = clsFat.getDebotCredtorGroupBalance();

            if (dt.Rows.Count > 0)
            {
                decimal bal = 0;
                DataRow dr;
                GstBilling.Master.clsOpeingBalanceExt clsOpBal = new Master.clsOpeingBalanceExt();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    bal = Convert.ToDecimal(dr["BAL"]);
                    // Zero balances produce no entry.
                    if (bal != 0)
                    {
                        clsOpBal.M_ID = clsStaticMemberYT.M_ID_NEXT;
                        clsOpBal.F_DATE = clsStaticMemberYT.STDT_NEXT.AddDays(-1);
                        clsOpBal.A_CODE = Convert.ToInt32(dr["A_CODE"]);
                        clsOpBal.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                        clsOpBal.F_COMP = clsFat.F_COMP;
                        clsOpBal.PARTICULAR = "";
                        // The side follows the sign: BAL 1500 saves DBT_CDT 'C' with AMOUNT 1500,
                        // while BAL -200 saves 'D' with AMOUNT -200, because AMOUNT keeps the
                        // signed value.
                        if (bal > 0)
                        {
                            clsOpBal.DBT_CDT = 'C';
                        }
                        else
                        {
                            clsOpBal.DBT_CDT = 'D';
                        }
                        clsOpBal.AMOUNT = bal;
                        clsOpBal.SaveFATDynmicMid();
                    }
                }
            }
        }
        internal void BookBalSplit()
        {
            // F_COMP and BAL_ID are resolved while the current database is selected, before the
            // switch further down.
            DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            DbClass.FAT clsFat = new FAT();
            clsFat.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
            clsFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(clsStaticMemberYT_Split.BNAME_ID);
            clsFat.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_CREADITORS);
            DataTable dt = clsFat.getDebotCredtorGroupBalance();

            if (dt.Rows.Count > 0)
            {
                List<int> NotFoundList = new List<int>();
                decimal bal = 0;
                // From here on, the master lookups and saves use the next database, and the
                // setting is not restored when the method returns.
                DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                DataRow dr;
                GstBilling.Master.clsOpeingBalanceExt clsOpBal = new Master.clsOpeingBalanceExt();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    bal = Convert.ToDecimal(dr["BAL"]);
                    // The next-year check comes before the zero test, so a party missing next year
                    // is listed even when its balance is zero.
                    if (clsPartyMasterYT.IsMasterFoundInNextYear(Convert.ToInt32(dr["A_CODE"])))
                    {
                        if (bal != 0)
                        {
                            clsOpBal.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;
                            clsOpBal.F_DATE = clsStaticMemberYT_Split.STDT_NEXT.AddDays(-1);
                            clsOpBal.A_CODE = Convert.ToInt32(dr["A_CODE"]);
                            clsOpBal.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                            clsOpBal.F_COMP = clsFat.F_COMP;
                            clsOpBal.PARTICULAR = "";
                            if (bal > 0)
                            {
                                clsOpBal.DBT_CDT = 'C';
                            }
                            else
                            {
                                clsOpBal.DBT_CDT = 'D';
                            }
                            clsOpBal.AMOUNT = bal;
                            clsOpBal.SaveFATDynmicMid();
                        }
                    }
                    else
                    {
                        NotFoundList.Add(Convert.ToInt32(dr["A_CODE"]));
                    }
                }
                if (NotFoundList.Count > 0)
                {
                    clsStaticMemberYT_Split.AddToListPartyNotFoundNextYear(NotFoundList);
                }
            }
            #endregion
        }
    }
}
