/*
 * For each row from SelectAllPptByMid, the code reloads the record by ID, moves it to M_ID_NEXT
 * and clears PIT_ID. It folds the scheme quantities out of P_QNT, recomputes AMOUNT, assigns a new
 * F_RECSTO and saves the record. It then saves a YT stock row linking the current year to the
 * next, keyed by ppt.ID.
 */
using System;
using System.Data;

namespace GstBilling.YearTransfer
{
    class clsPptYT
    {

        internal void transerPpt()
        {
            DbClass.YT yt = new DbClass.YT();
            yt.F_ENTRY = EntryStaticMember.clsYtEntryMember.F_ENTRY_STOCK;
            yt.M_ID_FROM = clsStaticMemberYT.M_ID_CURRENT;
            yt.M_ID_TO = clsStaticMemberYT.M_ID_NEXT;

            //save ppt
            // and
            //save link

            DbClass.PPT ppt = new DbClass.PPT();
            DataTable dt = ppt.SelectAllPptByMid();
            if (dt.Rows.Count > 0)
            {
                int recsto = ppt.getNextRecsto();
                DataRow dr;
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    dr = dt.Rows[i];
                    ppt.ID = Convert.ToInt32(dr["ID"]);
                    ppt.GetPPTDetailByID();
                    ppt.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    ppt.PIT_ID = null;

                    // Example: P_QNT 100, F_QNT13 10 and F_BQNT13 4 give 94, and AMOUNT becomes 94
                    // × F_QNT.
                    ppt.P_QNT = ppt.P_QNT - ppt.F_QNT13 + ppt.F_BQNT13; //remove bill scheme
                    ppt.AMOUNT = ppt.P_QNT * ppt.F_QNT;

                    // getNextRecsto is read once before the loop, so the copied rows take
                    // consecutive values from it.
                    ppt.F_RECSTO = recsto++;
                    ppt.F_QNT13 = 0;
                    ppt.F_BQNT13 = 0;

                    ppt.SavePPT();

                    yt.UNQ = ppt.ID;
                    yt.SaveYT();


                }
            }
        }

    }
}
