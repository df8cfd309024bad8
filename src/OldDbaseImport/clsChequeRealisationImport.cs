/*
 * Imports cheque and RTGS receipts from a dBase table named "CHQ" plus the import year into the
 * CHQ, SBT and FAT records. Each source row is matched to an SBT bill and saved as a CHQ record.
 * Rows whose DBT_CDT is 'B' also update that bill's paid amount and save a credit FAT entry. After
 * every row is handled, debitToBank and debitToBankRtgs read back the deposited cheque and RTGS
 * CHQ rows and save a debit FAT entry against the bank code for each group they find. The later
 * passes depend on the CHQ rows saved by the first loop, so the two calls must come after it.
 */
using System;
using System.Data;
using GstBilling.OldDbaseImport;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.OldDbaseImport
{
    class clsChequeRealisationImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase mdb = new clsDbaseImportQueryClassDbase();
            // The first query only tests whether the table has rows. GetDataTableDbf returns an
            // empty table when a query fails, so a missing year table skips the whole import
            // without any message.
            if (mdb.GetDataTableDbf("SELECT * FROM CHQ" + clsDbaseImportStaticMember.dBaseYear).Rows.Count > 0)
            {
                DataTable dt = mdb.GetDataTableDbf("SELECT DATE,REF_NO,V_NO,A_CODE,ENTRY,PARTICULAR, DBT_CDT,AMOUNT, F_CHQNO, F_BANK, F_CHQDT, F_BCODE, F_BDATE,F_CONTROL,F_COMP FROM CHQ" + clsDbaseImportStaticMember.dBaseYear);

                AMS_OLD dbAms_old = new AMS_OLD();
                // The old party table is loaded once and reused to resolve both A_CODE and F_BCODE
                // for every row.
                DataTable dtAmsOld = dbAms_old.SelectAllAMS_OLD();

                if (dt.Rows.Count > 0)
                {
                    // These entity objects are reused for all rows. Each row assigns its values
                    // over those left by the previous row.
                    FAT dbFat = new FAT();
                    CHQ dbChq = new CHQ();
                    SBT dbSbt = new SBT();

                    DataRow dr;
                    int sbtId = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];

                        dbSbt.F_DATE = Convert.ToDateTime(dr["DATE"]);
                        dbSbt.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["A_CODE"].ToString());
                        dbSbt.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                        dbSbt.CASH_CRDT = 'R';
                        dbSbt.M_ID = clsStaticMember.M_ID;
                        dbSbt.BILL_NO = dr["V_NO"].ToString();
                        // The properties assigned just above are set on the same object before
                        // this id lookup runs.
                        sbtId = dbSbt.getSbtIdByFatDetails_NoDate();
                        // When a bill is found, dbSbt is reloaded by that id before its F_COMP,
                        // AMS_ID and BILL_NO are read below.
                        if (sbtId != 0)
                        {
                            dbSbt.ID = sbtId;
                            dbSbt.GetSBTDetailByID();
                        }
                        else
                        {
                            // If no bill is found, the user only sees a message and the import
                            // goes on. The CHQ record is still saved with SBT_ID 0.
                            System.Windows.Forms.MessageBox.Show("Bill No. " + dbSbt.BILL_NO + "Not Found Against CHQ");
                        }

                        dbChq.M_ID = clsStaticMember.M_ID;
                        dbChq.BNAME_ID = clsStaticMember.getFirmId(dbSbt.F_COMP.ToString());
                        dbChq.DATE = Convert.ToDateTime(dr["DATE"]);
                        dbChq.SBT_ID = sbtId;
                        dbChq.AMS_ID = dbSbt.AMS_ID.Value;
                        dbChq.DBT_CDT = Convert.ToChar(dr["DBT_CDT"]);
                        dbChq.REF_NO = dr["REF_NO"].ToString();
                        dbChq.F_CHQNO = dr["F_CHQNO"].ToString();
                        dbChq.PARTICULAR = dr["PARTICULAR"].ToString();
                        dbChq.F_BANK = dr["F_BANK"].ToString();
                        // The match is exact and case-sensitive on both values. A bank of "rtgs",
                        // or an RTGS bank with a real cheque number, is saved as a cheque entry.
                        if (dbChq.F_BANK == "RTGS" && dbChq.F_CHQNO == "Amt.Rec.Th.RTGS")
                        {
                            dbChq.ENTRY = EntryExupStaticMember.clsChqEntryMember.RTGS_ENTRY;
                        }
                        else
                        {
                            dbChq.ENTRY = EntryExupStaticMember.clsChqEntryMember.CHEQUE_ENTRY;
                        }
                        dbChq.F_CHQDT = Convert.ToDateTime(dr["F_CHQDT"]);
                        // A blank bank code is stored as null. Otherwise it is resolved to a party
                        // id through the same old party table used for A_CODE.
                        dbChq.F_BCODE = (dr["F_BCODE"] == DBNull.Value ? (int?)null : clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["F_BCODE"].ToString()));
                        dbChq.F_BDATE = (dr["F_BDATE"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_BDATE"]));
                        dbChq.F_CONTROL = (Convert.ToInt32(dr["F_CONTROL"] == DBNull.Value ? 0 : dr["F_CONTROL"]));
                        dbChq.AMOUNT = Convert.ToDecimal(dr["AMOUNT"]);
                        dbChq.SaveCHQ();

                        // Only 'B' rows touch the bill and FAT tables. Rows with any other DBT_CDT
                        // value save only the CHQ record.
                        if (Convert.ToChar(dr["DBT_CDT"]) == 'B')
                        {
                            dbSbt.ID = sbtId;
                            // This row's full amount is passed to ModifySbtPaidAmt for the bill
                            // found above.
                            dbSbt.F_PDAMT = Convert.ToDecimal(dr["AMOUNT"]);
                            dbSbt.ModifySbtPaidAmt();

                            dbFat.V_NO = dbSbt.AMS_ID;
                            dbFat.F_DATE = Convert.ToDateTime(dr["F_BDATE"]);
                            dbFat.ENTRY = clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                            dbFat.F_COMP = dbSbt.F_COMP;
                            dbFat.A_CODE = dbSbt.AMS_ID;
                            dbFat.DBT_CDT = 'C';
                            // For example, cheque 123456 against bill 45 gives "Cheque No.123456
                            // Ag. Bill 45".
                            dbFat.PARTICULAR = "Cheque No." + dr["F_CHQNO"].ToString() + " Ag. Bill " + dbSbt.BILL_NO;
                            dbFat.AMOUNT = Convert.ToDecimal(dr["AMOUNT"]);
                            // The FAT record keeps the bill's own date, with the time removed,
                            // alongside the bank date set above.
                            dbFat.F_BDATE = dbSbt.F_DATE.Date;
                            dbFat.F_BILLNO = dbSbt.BILL_NO;
                            // A blank F_CONTROL is stored as 0, as for the CHQ record.
                            dbFat.F_CONTROL = (Convert.ToInt32(dr["F_CONTROL"] == DBNull.Value ? 0 : dr["F_CONTROL"]));
                            dbFat.SaveFAT();
                        }
                    }

                    // Both passes query the CHQ table, so they see every record saved by the loop
                    // above.
                    debitToBank();
                    debitToBankRtgs();
                }
            }
        }
        /// <summary>
        /// Posts the bank-side debit for deposited cheques. For each deposited-cheque row, it
        /// fetches the CHQ detail rows with the same cheque number and party. It then saves one
        /// debit FAT entry using the first detail row's bill, bank date and bank code, with the
        /// row's chqAmt negated.
        /// </summary>
        private void debitToBank()
        {
            FAT dbFat = new FAT();
            CHQ dbChq = new CHQ();
            SBT dbSbt = new SBT();

            // ENTRY is set on the same object before the select is run.
            dbChq.ENTRY = EntryExupStaticMember.clsChqEntryMember.CHEQUE_ENTRY;
            DataTable dt = dbChq.SelectAllCHQ_DepositedOnlyChq();
            DataRow dr;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                dbChq.F_CHQNO = dr["chqNo"].ToString();
                dbChq.M_ID = clsStaticMember.M_ID;
                dbChq.AMS_ID = Convert.ToInt32(dr["AMS_ID"]);
                DataTable dt2 = dbChq.GetCHQDetailBy_ChqNo_Import();
                if (dt2.Rows.Count != 0)
                {
                    string partic = "Cheque No." + dbChq.F_CHQNO + " Ag. Bill";

                    // A bill number is added only when exactly one detail row matches. A cheque
                    // covering two bills gives just "Cheque No.778 Ag. Bill".
                    if (dt2.Rows.Count == 1)
                    {
                        for (int j = 0; j < dt2.Rows.Count; j++)
                        {
                            dbSbt.ID = Convert.ToInt32(dt2.Rows[j]["SBT_ID"]);
                            dbSbt.GetSBTDetailByID();
                            partic = partic + " " + dbSbt.BILL_NO;
                        }
                    }

                    // The first detail row supplies the company, the party, the bank date and the
                    // bank code for the entry.
                    dbSbt.ID = Convert.ToInt32(dt2.Rows[0]["SBT_ID"]);
                    dbSbt.GetSBTDetailByID();

                    dbFat.V_NO = dbSbt.AMS_ID;
                    dbFat.F_COMP = dbSbt.F_COMP;
                    dbFat.F_DATE = Convert.ToDateTime(dt2.Rows[0]["F_BDATE"]).Date;
                    dbFat.ENTRY = clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                    dbFat.A_CODE = Convert.ToInt32(dt2.Rows[0]["F_BCODE"]);
                    dbFat.DBT_CDT = 'D';
                    dbFat.PARTICULAR = partic;
                    // The amount is stored negated with DBT_CDT 'D', so a chqAmt of 5000 is saved
                    // as -5000.
                    dbFat.AMOUNT = -Convert.ToDecimal(dr["chqAmt"]);
                    dbFat.SaveFAT();

                    partic = "";
                }
            }
        }
        /// <summary>
        /// RTGS counterpart of debitToBank. Instead of matching on a cheque number, it groups CHQ
        /// detail rows by date, bank code and party.
        /// </summary>
        private void debitToBankRtgs()
        {
            FAT dbFat = new FAT();
            CHQ dbChq = new CHQ();
            SBT dbSbt = new SBT();

            dbChq.ENTRY = EntryExupStaticMember.clsChqEntryMember.RTGS_ENTRY;
            DataTable dt = dbChq.SelectAllCHQ_DepositedOnlyRtgs();
            DataRow dr;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // The date comes back as text and is parsed in American order, with the time
                // removed, before it is used in the lookup.
                dbChq.DATE = clsDate.getDateFormStr_American(dr["date"].ToString()).Date;
                dbChq.F_BCODE = Convert.ToInt32(dr["F_BCODE"]);
                dbChq.AMS_ID = Convert.ToInt32(dr["AMS_ID"]);
                DataTable dt2 = dbChq.GetCHQDetailBy_BankPartyDate();
                string partic;
                int j;
                if (dt2.Rows.Count > 0)
                {
                    // With a single matching bill 45, this becomes "Amt.Rec.Th.RTGS Ag. Bill 45".
                    partic = "Amt.Rec.Th.RTGS Ag. Bill";

                    if (dt2.Rows.Count == 1)
                    {
                        for (j = 0; j < dt2.Rows.Count; j++)
                        {
                            dbSbt.ID = Convert.ToInt32(dt2.Rows[j]["SBT_ID"]);
                            dbSbt.GetSBTDetailByID();
                            partic = partic + " " + dbSbt.BILL_NO;
                        }
                    }

                    dbSbt.ID = Convert.ToInt32(dt2.Rows[0]["SBT_ID"]);
                    dbSbt.GetSBTDetailByID();

                    dbFat.V_NO = dbSbt.AMS_ID;
                    dbFat.F_COMP = dbSbt.F_COMP;
                    dbFat.F_DATE = Convert.ToDateTime(dt2.Rows[0]["F_BDATE"]).Date;
                    dbFat.ENTRY = clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK;
                    dbFat.A_CODE = Convert.ToInt32(dt2.Rows[0]["F_BCODE"]);
                    dbFat.DBT_CDT = 'D';
                    dbFat.PARTICULAR = partic;
                    dbFat.AMOUNT = -Convert.ToDecimal(dr["chqAmt"]);
                    dbFat.SaveFAT();

                    partic = "";
                }
            }
        }
    }
}
