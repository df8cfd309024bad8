/*
 * Copies each RPT record of the self-breakage entry type from the current period into the next
 * one. Transfer stays in one database and re-saves each row under M_ID_NEXT. TransferSplit reads
 * from the current database and saves into the next one by switching the shared clsConMember.db
 * around each load and save.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.YearTransfer
{
    class clsUnsalebleGoodsReutrnYT
    {
        internal void Transfer()
        {
            RPT _RPT = new RPT();
            _RPT.M_ID = clsStaticMemberYT.M_ID_CURRENT;
            _RPT.BNAME_ID = clsStaticMemberYT.BNAME_ID;
            _RPT.F_ENTRY = AppClass.clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;

            DataTable dt = _RPT.selectAllYearTransfer();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _RPT.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                    _RPT.GetRPTDetailByID();

                    // The same object is reused, so each row's loaded details are re-saved under
                    // the next M_ID.
                    _RPT.M_ID = clsStaticMemberYT.M_ID_NEXT;
                    _RPT.SaveRPT();
                }
            }
        }

        internal void TransferSplit()
        {
            clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;

            RPT _RPT = new RPT();
            _RPT.M_ID = clsStaticMemberYT_Split.M_ID_CURRENT;
            _RPT.BNAME_ID = clsStaticMemberYT_Split.BNAME_ID;
            _RPT.F_ENTRY = AppClass.clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;

            DataTable dt = _RPT.selectAllYearTransfer();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Reset on every pass because the previous iteration's save left the
                    // connection pointing at the next database.
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_CURRENT;

                    _RPT = new RPT();
                    _RPT.ID = Convert.ToInt32(dt.Rows[i]["ID"]);
                    _RPT.GetRPTDetailByID();

                    _RPT.M_ID = clsStaticMemberYT_Split.M_ID_NEXT;
                    clsConMember.db = clsStaticMemberYT_Split.DATA_BASE_NEXT;

                    _RPT.SaveRPT();
                }
            }
        }
    }
}
