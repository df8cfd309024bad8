/*
 * Copies rows into log tables. Each method builds one INSERT ... SELECT and passes it to
 * clsQueryClass.ExcuteQuery. The statement copies the current SBT or SPT row, or every SPT row of
 * one SBT_ID, and adds the reason text and the server time. The reason is written into the SQL as
 * a literal with its single quotes doubled, and the integer key is written inside quotes as well.
 * Each statement runs on a new highest-priority thread, and the method joins that thread before it
 * returns.
 */
using GstBilling.DbClass;
using System;

namespace GstBilling.ErrorReporting
{
    /// <summary>
    /// Static helpers only; no state is kept between calls.
    /// </summary>
    class clsDbChangesLog
    {
        /// <summary>
        /// Runs on a separate background thread and waits for it, so the copy is made before the
        /// caller goes on to change the row; a query failure is not reported to the caller.
        /// </summary>
        internal static void sbtModify(int SBT_ID,string MOD_NRR)
        {
            // The caller blocks on Join below, so this thread adds no concurrency; it only gives
            // the insert its own thread with raised priority.
            var thread2 = new System.Threading.Thread(delegate ()
            {
                System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                // Set from inside the thread once it is running; a background thread does not keep
                // the process alive when the application exits.
                System.Threading.Thread.CurrentThread.IsBackground = true;


                // Target and SELECT column lists must stay in the same order and count: MOD_NRR
                // comes first here as a literal and F_MOD_DATE, last, is filled by GETDATE() on
                // the server. Example: a reason of can't becomes 'can''t', and a null reason
                // becomes ''.
                clsQueryClass.ExcuteQuery("INSERT INTO [SBT_LOG]([MOD_NRR],[M_ID],[BNAME_ID],[F_DATE],[BILL_NO],[AMS_ID],[CASH_CRDT],[BIL_TOT_AM],[F_CST],[F_PDAMT],[BIL_TAXABL],[F_CANCEL],[F_COMP],[F_CRAMT],[F_CBAMT],[F_DBAMT],[F_TNETP],[F_BILLTYPE],[F_SPAMT],[F_LASPDAMT],[F_ROUND],[F_ORDNO],[F_ORDDT],[F_PVTMARK],[F_CARRIER],[F_GRNO],[F_GRDT],[F_NOOFCASE],[F_PCODE2],[F_DOCT],[F_NAME1],[F_WEIGHT],[F_QUOT],[F_FRAMT],[F_COMPANY],[F_DUEDT],[F_ACD],[F_MCD],[F_RCD],[F_LCD],[F_CHQAMT],[F_CHQNO],[F_CHQDT],[F_ORDTHU],[F_DBNO],[F_CNDATE],[F_FORM31],[F_TQTY],[F_AREA],[F_DISC],[F_SGSTAM0],[F_CGST5],[F_CGST12],[F_CGST18],[F_CGST28],[F_SGST5],[F_SGST12],[F_SGST18],[F_SGST28],[F_TCSG5],[F_TCSG12],[F_TCSG18],[F_TCSG28],[F_IGSTAM5],[F_IGST5],[F_IGSTAM12],[F_IGST12],[F_IGSTAM18],[F_IGST18],[F_IGSTAM28],[F_IGST28],[F_CESSAMT],[F_HSN],[F_REMARK],[F_NOPR],[AMS_ID3],[DBTCDT_ADDLESS],[ADD_LESS],[F_TIME],[TCS1],[TCS75],[F_MOD_DATE]) SELECT '" + (MOD_NRR ?? "").Replace("'", "''") + "',[M_ID],[BNAME_ID],[F_DATE],[BILL_NO],[AMS_ID],[CASH_CRDT],[BIL_TOT_AM],[F_CST],[F_PDAMT],[BIL_TAXABL],[F_CANCEL],[F_COMP],[F_CRAMT],[F_CBAMT],[F_DBAMT],[F_TNETP],[F_BILLTYPE],[F_SPAMT],[F_LASPDAMT],[F_ROUND],[F_ORDNO],[F_ORDDT],[F_PVTMARK],[F_CARRIER],[F_GRNO],[F_GRDT],[F_NOOFCASE],[F_PCODE2],[F_DOCT],[F_NAME1],[F_WEIGHT],[F_QUOT],[F_FRAMT],[F_COMPANY],[F_DUEDT],[F_ACD],[F_MCD],[F_RCD],[F_LCD],[F_CHQAMT],[F_CHQNO],[F_CHQDT],[F_ORDTHU],[F_DBNO],[F_CNDATE],[F_FORM31],[F_TQTY],[F_AREA],[F_DISC],[F_SGSTAM0],[F_CGST5],[F_CGST12],[F_CGST18],[F_CGST28],[F_SGST5],[F_SGST12],[F_SGST18],[F_SGST28],[F_TCSG5],[F_TCSG12],[F_TCSG18],[F_TCSG28],[F_IGSTAM5],[F_IGST5],[F_IGSTAM12],[F_IGST12],[F_IGSTAM18],[F_IGST18],[F_IGSTAM28],[F_IGST28],[F_CESSAMT],[F_HSN],[F_REMARK],[F_NOPR],[AMS_ID3],[DBTCDT_ADDLESS],[ADD_LESS],[F_TIME],[TCS1],[TCS75],GETDATE() FROM  SBT WHERE ID='" + SBT_ID + "'");

            });
            thread2.Start();
            thread2.Join();
        }



        /// <summary>
        /// Logs one SPT row, chosen by its own ID, into SPT_LOG; unlike the SBT log, F_MOD_DATE
        /// comes second to last here and MOD_NRR is the last column.
        /// </summary>
        internal static void sptModify(int ID,string MOD_NRR)
        {
            var thread2 = new System.Threading.Thread(delegate ()
            {
                System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                System.Threading.Thread.CurrentThread.IsBackground = true;

                // If no SPT row has this ID, the SELECT yields nothing and no log row is written.
                clsQueryClass.ExcuteQuery("INSERT INTO [SPT_LOG](F_DATE, SBT_ID, PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, BILL_NO, AMS_ID, F_MOD_DATE, MOD_NRR) SELECT F_DATE, SBT_ID, PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, BILL_NO, AMS_ID, GETDATE(),'" + (MOD_NRR ?? "").Replace("'", "''") + "' FROM  SPT WHERE ID='" + ID + "'");

            });
            thread2.Start();
            thread2.Join();
        }



        /// <summary>
        /// Logs every SPT row whose SBT_ID matches in one statement; GETDATE() is evaluated once
        /// for the query, so all copies share the same time and reason.
        /// </summary>
        internal static void sptModifySbtId(int SBT_ID, string MOD_NRR)
        {
            var thread2 = new System.Threading.Thread(delegate ()
            {
                System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
                System.Threading.Thread.CurrentThread.IsBackground = true;

                // Same column mapping as sptModify, with only the WHERE clause differing, so a
                // change to one column list has to be made in both.
                clsQueryClass.ExcuteQuery("INSERT INTO [SPT_LOG](F_DATE, SBT_ID, PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, BILL_NO, AMS_ID, F_MOD_DATE, MOD_NRR) SELECT F_DATE, SBT_ID, PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, BILL_NO, AMS_ID, GETDATE(),'" + (MOD_NRR ?? "").Replace("'", "''") + "' FROM  SPT WHERE SBT_ID='" + SBT_ID + "'");

            });
            thread2.Start();
            // As in the other two methods, Join holds the caller until the copy has finished.
            thread2.Join();
        }
    }
}
