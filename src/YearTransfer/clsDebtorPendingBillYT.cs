/*
 * Carries each pending debtor bill into the next year as an opening bill. For each pending ID the
 * bill is loaded, the first character of its number is replaced by a letter chosen from F_COMP,
 * and it is marked as opening. Paid and discount amounts are folded into the last-paid total and
 * zeroed, and M_ID moves to the next year. The split variants switch the static clsConMember.db
 * per bill: load from the current database, then switch to the next one before writing. Order
 * matters because every SBT call uses whichever database is set at that moment.
 */
using GstBilling.DbClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.YearTransfer
{
    class clsDebtorPendingBillYT
    {
        internal void transfer()
        {
            SBT objSBT = new SBT();
            objSBT.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            objSBT.BNAME_ID = clsStaticMemberYT.BNAME_ID;


            // Each row's ID column is used to reload the full bill.
            DataTable dt = objSBT.getPendingBillListAllParty();
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    objSBT.ID =Convert.ToInt32(dt.Rows[j]["ID"]);
                    objSBT.GetSBTDetailByID();

                    // Remove(0, 1) drops the first character. Example: "A123" under
                    // F_STTYPE_PAKKA_1 becomes "W123". An empty BILL_NO throws here, ending the
                    // loop with earlier bills already saved.
                    if (objSBT.F_COMP == GstBilling.EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_1)
                        objSBT.BILL_NO = "W" + objSBT.BILL_NO.Remove(0, 1);
                    else if (objSBT.F_COMP == GstBilling.EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_2)
                        objSBT.BILL_NO = "X" + objSBT.BILL_NO.Remove(0, 1);
                    else
                        objSBT.BILL_NO = "Z" + objSBT.BILL_NO.Remove(0, 1);

                    objSBT.F_BILLTYPE = AppClass.clsSbtEntryMember.F_BILLTYPE_OPEING;
                    // Here the carried paid total is last paid plus paid plus discount, for example
                    // 100 + 300 + 20 = 420, as in the split versions below.
                    objSBT.F_LASPDAMT = objSBT.F_LASPDAMT + objSBT.F_PDAMT + objSBT.F_DISC;
                    // Zeroed after being folded into F_LASPDAMT, so the next year doesn't count
                    // them twice.
                    objSBT.F_PDAMT = 0;
                    objSBT.F_DISC = 0;
                    // Set after loading, so the bill is read from the current year and saved under
                    // the next.
                    objSBT.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    objSBT.SaveSBT();
                }
            }
        }

         internal void transferSplit()
        {
            // Every SBT call goes to the database held in this static field.
            DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            SBT objSBT = new SBT();
            objSBT.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
            objSBT.BNAME_ID = clsStaticMemberYT_Split.BNAME_ID;


            DataTable dt = objSBT.getPendingBillListAllParty();
            if (dt.Rows.Count > 0)
            {
                List<int> L = new List<int>();
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Reset on each pass because the previous pass left it on the next-year
                    // database.
                    DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                    // A fresh SBT for each bill, so no field carries over from the last one.
                    objSBT = new SBT();
                    objSBT.ID = Convert.ToInt32(dt.Rows[j]["ID"]);
                    objSBT.GetSBTDetailByID();

                    if (objSBT.F_COMP == GstBilling.EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_1)
                        objSBT.BILL_NO = "W" + objSBT.BILL_NO.Remove(0, 1);
                    else if (objSBT.F_COMP == GstBilling.EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_2)
                        objSBT.BILL_NO = "X" + objSBT.BILL_NO.Remove(0, 1);
                    else
                        objSBT.BILL_NO = "Z" + objSBT.BILL_NO.Remove(0, 1);

                    objSBT.F_BILLTYPE = AppClass.clsSbtEntryMember.F_BILLTYPE_OPEING;
                    objSBT.F_LASPDAMT = objSBT.F_LASPDAMT+objSBT.F_PDAMT + objSBT.F_DISC;
                    objSBT.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;

                    objSBT.F_PDAMT = 0;
                    objSBT.F_DISC = 0;
                    DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                    // Runs against the next-year database. A bill whose party is missing there is
                    // not saved.
                    if (clsPartyMasterYT.IsMasterFoundInNextYear((int)objSBT.AMS_ID))
                        objSBT.SaveSBT();
                    else
                        L.Add((int)objSBT.AMS_ID);
                }

                // Reported once after the loop. If dt had rows, db is left on the next-year
                // database.
                if (L.Count > 0)
                    clsStaticMemberYT_Split.AddToListPartyNotFoundNextYear(L);

            }
        }

         /// <summary>
         /// Same transformation as transferSplit, but it only updates the last-paid amount in the
         /// next year and does no party check.
         /// </summary>
         internal void transferSplit_LastPaidUpdateRaldeTec()
        {
            DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            SBT objSBT = new SBT();
            objSBT.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
            objSBT.BNAME_ID = clsStaticMemberYT_Split.BNAME_ID;


            DataTable dt = objSBT.getPendingBillListAllParty();
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                    objSBT = new SBT();
                    objSBT.ID = Convert.ToInt32(dt.Rows[j]["ID"]);
                    objSBT.GetSBTDetailByID();

                    if (objSBT.AMS_ID == 60821)
                        MessageBox.Show("o");


                    if (objSBT.F_COMP == GstBilling.EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_1)
                        objSBT.BILL_NO = "W" + objSBT.BILL_NO.Remove(0, 1);
                    else if (objSBT.F_COMP == GstBilling.EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_2)
                        objSBT.BILL_NO = "X" + objSBT.BILL_NO.Remove(0, 1);
                    else
                        objSBT.BILL_NO = "Z" + objSBT.BILL_NO.Remove(0, 1);

                    objSBT.F_BILLTYPE = AppClass.clsSbtEntryMember.F_BILLTYPE_OPEING;

                    objSBT.F_LASPDAMT = objSBT.F_LASPDAMT + objSBT.F_PDAMT + objSBT.F_DISC;

                    objSBT.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;

                    objSBT.F_PDAMT = 0;
                    objSBT.F_DISC = 0;

                    DbClass.clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;

                    // Called after the switch, so the update goes to the next-year database.
                    objSBT.modifyLastPaidAmt();
                }
            }
        }

    }

    
}
