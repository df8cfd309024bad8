/*
 * Carries sundry debtor balances from the current accounting year into the next year as
 * opening-balance entries. Each method reads one result set for the current year's M_ID. It then
 * writes one opening-balance record per party through a single reused clsOpeingBalanceExt, dated
 * the day before the next year's start. BillBal and BillBalSplit work from pending bills grouped
 * by party, while BookBal and BookBalSplit work from account balances under the sundry debtor
 * balance group. The Split variants read from the current-year database, switch the shared
 * clsConMember.db to the next-year database before writing, and report parties missing there to
 * clsStaticMemberYT_Split instead of saving them.
 */
using GstBilling.AppClass;
using System;
using System.Collections.Generic;
using System.Data;
using GstBilling.DbClass;
using GstBilling.Master;

namespace GstBilling.YearTransfer
{
    class clsDebtorBalanceYT
    {
        /// <summary>
        /// Writes each party's pending bill balance as a debit opening balance in the next year;
        /// rows are not filtered, so every returned row produces a saved record, zero balances
        /// included.
        /// </summary>
        internal void BillBal()
        {
            SBT _obj = new SBT();
            _obj.M_ID = YearTransfer.clsStaticMemberYT.M_ID_CURRENT;
            DataTable _dtLedAll = _obj.getPendingBillListAllPartyGroupBy();
            if (_dtLedAll.Rows.Count > 0)
            {
                DataRow _row;
                // One instance serves every row, and each field is reassigned before each save, so
                // no value carries over from the previous party.
                clsOpeingBalanceExt _objOpExt = new clsOpeingBalanceExt();
                for (int _int = 0; _int < _dtLedAll.Rows.Count; _int++)
                {
                    _row = _dtLedAll.Rows[_int];

                    _objOpExt.M_ID = YearTransfer.clsStaticMemberYT.M_ID_NEXT;
                    _objOpExt.F_DATE = YearTransfer.clsStaticMemberYT.STDT_NEXT.AddDays(-1);
                    _objOpExt.A_CODE = Convert.ToInt32(_row["AMS_ID"]);
                    _objOpExt.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                    // Takes the first character of the row's F_COMP text, so an empty value throws
                    // here.
                    _objOpExt.F_COMP = _row["F_COMP"].ToString()[0];
                    _objOpExt.PARTICULAR = "";
                    _objOpExt.DBT_CDT = 'D';
                    // The sign of BAL is flipped while the side stays 'D': a BAL of -1500 is saved
                    // as 1500, and a BAL of 1500 as -1500.
                    _objOpExt.AMOUNT = -Convert.ToDecimal(_row["BAL"]);

                    _objOpExt.SaveFATDynmicMid();
                }

            }
        }
        /// <summary>
        /// Carries forward the non-zero balance of each account under the sundry debtor balance
        /// group, for the firm type of BNAME_ID in the current year.
        /// </summary>
        internal void BookBal()
        {
            FAT _objFat = new FAT();
            _objFat.M_ID = YearTransfer.clsStaticMemberYT.M_ID_CURRENT;
            _objFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(YearTransfer.clsStaticMemberYT.BNAME_ID);
            _objFat.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_DEBTOR_AC);
            DataTable _dtGroup = _objFat.getDebotCredtorGroupBalance();
            if (_dtGroup.Rows.Count > 0)
            {
                decimal _decBalance = 0;
                DataRow _row;
                clsOpeingBalanceExt _objExt = new clsOpeingBalanceExt();

                for (int _int = 0; _int < _dtGroup.Rows.Count; _int++)
                {
                    _row = _dtGroup.Rows[_int];
                    _decBalance = Convert.ToDecimal(_row["BAL"]);
                    // Zero balances are skipped, so settled accounts get no opening record.
                    if (_decBalance != 0)
                    {
                        _objExt.M_ID = YearTransfer.clsStaticMemberYT.M_ID_NEXT;
                        _objExt.F_DATE = YearTransfer.clsStaticMemberYT.STDT_NEXT.AddDays(-1);
                        _objExt.A_CODE = Convert.ToInt32(_row["A_CODE"]);
                        _objExt.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                        _objExt.F_COMP = _objFat.F_COMP;
                        _objExt.PARTICULAR = "";
                        // The side follows the sign and the signed amount is kept as is: a BAL of
                        // 2500 becomes 'C' with 2500, and a BAL of -800 becomes 'D' with -800.
                        if (_decBalance > 0)
                        {
                            _objExt.DBT_CDT = 'C';
                        }
                        else
                        {
                            _objExt.DBT_CDT = 'D';
                        }
                        _objExt.AMOUNT = _decBalance;
                        _objExt.SaveFATDynmicMid();
                    }
                }

            }
        }
        //BILL WISE
        internal void BillBalSplit()
        {
            // The shared connection target is pointed at the current-year database before the
            // query, because the pending bills are read from there.
            DbClass.clsConMember.db = YearTransfer.clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            SBT _obj = new SBT();
            _obj.M_ID = YearTransfer.clsStaticMemberYT_Split.M_ID_CURRENT;
            // Unlike BillBal, the query is also narrowed by the firm type of BNAME_ID, though each
            // saved record still takes F_COMP from its own row.
            _obj.F_COMP = AppClass.clsStaticMember.getFirmSttype(YearTransfer.clsStaticMemberYT_Split.BNAME_ID);
            DataTable _dtLedAll = _obj.getPendingBillListAllPartyGroupBy();
            if (_dtLedAll.Rows.Count > 0)
            {
                List<int> _lstPartyNotFound = new List<int>();
                // From here on, existence checks and saves use the next-year database; when the
                // query returns no rows this switch is not reached, and clsConMember.db is left on
                // the current database.
                clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                DataRow _row;
                clsOpeingBalanceExt _objOpExt = new clsOpeingBalanceExt();
                for (int _int = 0; _int < _dtLedAll.Rows.Count; _int++)
                {
                    _row = _dtLedAll.Rows[_int];
                    // Only parties that exist in the next year receive an opening balance; the
                    // rest are collected by AMS_ID instead.
                    if (clsPartyMasterYT.IsMasterFoundInNextYear(Convert.ToInt32(_row["AMS_ID"])))
                    {

                        _objOpExt.M_ID = YearTransfer.clsStaticMemberYT_Split.M_ID_NEXT;
                        _objOpExt.F_DATE = YearTransfer.clsStaticMemberYT_Split.STDT_NEXT.AddDays(-1);
                        _objOpExt.A_CODE = Convert.ToInt32(_row["AMS_ID"]);
                        _objOpExt.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                        _objOpExt.F_COMP = _row["F_COMP"].ToString()[0];
                        _objOpExt.PARTICULAR = "";
                        _objOpExt.DBT_CDT = 'D';
                        _objOpExt.AMOUNT = -Convert.ToDecimal(_row["BAL"]);
                        _objOpExt.SaveFATDynmicMid();
                    }
                    else
                    {
                        _lstPartyNotFound.Add(Convert.ToInt32(_row["AMS_ID"]));
                    }
                }
                // The shared split list is only touched when at least one party was missing.
                if (_lstPartyNotFound.Count > 0)
                {
                    YearTransfer.clsStaticMemberYT_Split.AddToListPartyNotFoundNextYear(_lstPartyNotFound);
                }
            }
        }
        //Bal Wise
        internal void BookBalSplit()
        {
            // Follows the same steps as BookBal, but reads from the current-year database and then
            // switches to the next-year database for the checks and saves.
            DbClass.clsConMember.db = YearTransfer.clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            FAT _objFat = new FAT();
            _objFat.M_ID = YearTransfer.clsStaticMemberYT_Split.M_ID_CURRENT;
            _objFat.F_COMP = AppClass.clsStaticMember.getFirmSttype(YearTransfer.clsStaticMemberYT_Split.BNAME_ID);
            _objFat.BAL_ID = AppClass.clsStaticMember.getBalIdByGlCode(AppClass.clsBalStaticMember.SUNDRY_DEBTOR_AC);
            DataTable _dtGroup = _objFat.getDebotCredtorGroupBalance();
            if (_dtGroup.Rows.Count > 0)
            {
                List<int> _lstPartyNotFound = new List<int>();
                decimal _decBalance = 0;
                DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                DataRow _row;
                clsOpeingBalanceExt _objExt = new clsOpeingBalanceExt();

                for (int _int = 0; _int < _dtGroup.Rows.Count; _int++)
                {
                    _row = _dtGroup.Rows[_int];
                    _decBalance = Convert.ToDecimal(_row["BAL"]);
                    // The existence check runs before the zero check, so a party missing from the
                    // next year is listed even when its balance is zero.
                    if (clsPartyMasterYT.IsMasterFoundInNextYear(Convert.ToInt32(_row["A_CODE"])))
                    {
                        if (_decBalance != 0)
                        {
                            _objExt.M_ID = YearTransfer.clsStaticMemberYT_Split.M_ID_NEXT;
                            _objExt.F_DATE = YearTransfer.clsStaticMemberYT_Split.STDT_NEXT.AddDays(-1);
                            _objExt.A_CODE = Convert.ToInt32(_row["A_CODE"]);
                            _objExt.ENTRY = AppClass.clsFatStaticMember.OPENING_BALANCE;
                            _objExt.F_COMP = _objFat.F_COMP;
                            _objExt.PARTICULAR = "";
                            if (_decBalance > 0)
                            {
                                _objExt.DBT_CDT = 'C';
                            }
                            else
                            {
                                _objExt.DBT_CDT = 'D';
                            }
                            _objExt.AMOUNT = _decBalance;
                            _objExt.SaveFATDynmicMid();
                        }
                    }
                    else
                    {
                        _lstPartyNotFound.Add(Convert.ToInt32(_row["A_CODE"]));
                    }
                }
                if (_lstPartyNotFound.Count > 0)
                {
                    YearTransfer.clsStaticMemberYT_Split.AddToListPartyNotFoundNextYear(_lstPartyNotFound);
                }
            }
        }
    }
}
