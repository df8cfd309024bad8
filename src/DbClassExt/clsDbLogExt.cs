/*
 * Writes log entries to the database on a new high-priority background thread for each call, so
 * callers never wait on the save. A lock on the one shared DBLOG object keeps each call's field
 * values together until SaveDBLOG runs.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.ServiceWork;

namespace GstBilling.DbClassExt
{
    class clsDbLogExt
    {
        static DBLOG objDbLog = new DBLOG();

        internal static void saveDbLog(string txtLog, string F_ENTRY)
        {
            new Thread(() =>
            {
                Thread.CurrentThread.Priority = ThreadPriority.Highest;
                Thread.CurrentThread.IsBackground = true;

                lock (objDbLog)
                {
                    objDbLog.F_DATE = DateTime.Now;
                    objDbLog.F_LOG = txtLog;
                    objDbLog.F_TYPE = F_ENTRY;

                    objDbLog.SaveDBLOG();
                }
            }).Start();
        }
    }
}
