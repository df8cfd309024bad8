/*
 * Rolls the PPT table in the next-year database forward and then empties that database's
 * transaction tables. All statements run one after another over a single connection, in the order
 * written.
 */
using GstBilling.DbClass;
using System.Data.SqlClient;

namespace GstBilling.YearTransfer
{
    class clsPptYT_Split
    {
        internal void transerPpt()
        {
            SqlConnection con = clsConMgr.GetConnecionDynmic(clsConMember.server, clsStaticMemberYT_Split.DATA_BASE_NEXT, clsConMember.security, clsConMember.id, clsConMember.password);

            // This is cleared so that no PPT row still points at PIT rows, which the batch below
            // deletes.
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PPT SET PIT_ID=NULL", con);

            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PPT SET F_RECSTO=F_RECSTO+1", con);

            // Example: P_QNT 10 with F_QNT13 4 and F_BQNT13 1 gives 7, and both F_ columns are
            // reset to 0.
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PPT SET P_QNT=P_QNT - F_QNT13 + F_BQNT13,F_QNT13=0,  F_BQNT13=0", con);

            // This must follow the previous step: P_QNT 3 with F_QNT13 5 gives -2, which is
            // clamped here to 0.
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PPT SET P_QNT=0 WHERE P_QNT<0", con);

            // This runs after the clamp, so AMOUNT is computed from the non-negative P_QNT.
            clsQueryClassDynmicConn.ExcuteQuery("UPDATE PPT SET AMOUNT=P_QNT*F_QNT ", con);

            // SPT.SBT_ID is nulled inside the batch before SBT rows are deleted, in the same way
            // as the PIT_ID step above.
            clsQueryClassDynmicConn.ExcuteQuery(@"DELETE FROM ADJ;
DELETE FROM DBN_PLAIN;
DELETE FROM DBN;
DELETE FROM FAT;
DELETE FROM RPT;
DELETE FROM RBT;
DELETE FROM TPT;
DELETE FROM TBT;
DELETE FROM DPT;
DELETE FROM DBT;
DELETE FROM PCH;
DELETE FROM PIT;
DELETE FROM CHQ;
UPDATE SPT SET SBT_ID=NULL;
DELETE FROM SBT;
DELETE FROM SBTEXT;
DELETE FROM SBT_LOG;
DELETE FROM SPT_LOG;
DELETE FROM EORDER;
DELETE FROM FTA;
DELETE FROM GMAIN;
DELETE FROM ORD;
DELETE FROM ORDTEMP;
DELETE FROM SPT_PLAIN;
DELETE FROM DBLOG;
DELETE FROM ERROR;

", con);
        }
    }
}
