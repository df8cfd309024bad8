/*
 * Copies credit-note RBT records into the next year. Both methods select the record IDs for the
 * business, then load each record, set its M_ID to the next year and save it. TransferSplit does
 * this across two databases by switching the shared clsConMember.db before each load and save.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;
using GstBilling.YearTransfer;
using GstBilling.EntryExupStaticMember;

namespace GstBilling.YearTransfer
{
    class clsCreditNoteYT
    {
        internal void Transfer(bool IsAllOrThisYearOnly)
        {
            RBT rbtObj = new RBT();

            // Passing true selects with M_ID set to 0 instead of the current year.
            if (IsAllOrThisYearOnly) { rbtObj.M_ID = 0; }
            else { rbtObj.M_ID = clsStaticMemberYT.M_ID_CURRENT; }

            rbtObj.BNAME_ID = clsStaticMemberYT.BNAME_ID;
            rbtObj.F_ENTRY = clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;

            DataTable dt = rbtObj.selectAllCreditNoteYearTransfer();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // The selection has already run, so reusing the object with M_ID now set to
                    // the next year does not change which rows are copied.
                    rbtObj.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                    rbtObj.GetRBTDetailByID();

                    rbtObj.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    rbtObj.SaveRBT();

                }

            }

        }

        internal void TransferSplit(bool IsAllOrThisYearOnly)
        {
            clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
            RBT rbtObj = new RBT();

            if (IsAllOrThisYearOnly) { rbtObj.M_ID = 0; }
            else { rbtObj.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT; }

            rbtObj.BNAME_ID = clsStaticMemberYT_Split.BNAME_ID;
            rbtObj.F_ENTRY = clsRbtEntryMember.F_ENTRY_CREDIT_NOTE;

            DataTable dt = rbtObj.selectAllCreditNoteYearTransfer();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Reset on every row, because the previous save left the shared setting on the
                    // next database, where it also stays after the loop.
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;
                    rbtObj = new RBT();
                    rbtObj.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                    rbtObj.GetRBTDetailByID();

                    rbtObj.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;
                    rbtObj.SaveRBT();

                }

            }

        }

    }
}
