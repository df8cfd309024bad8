/*
 * Saves an error message as a new ERROR record. The record is stamped with the current local time,
 * has IS_ONNET set to false and is linked to the system info IDs held in clsStaticMember.
 */
namespace GstBilling.ErrorReporting
{
    using GstBilling.AppClass;
    using GstBilling.DbClass;
    using System;

    public class clsErrorReportToLocal
    {
        internal static void Report(string ErrorMsz)
        {
            ERROR error = new ERROR();
            error.SYSINF_ID = clsStaticMember.SYSINFO_ID;
            error.F_DATE = DateTime.Now;
            error.ERR = ErrorMsz;
            error.IS_ONNET = false;
            // A missing SYSINFO_ONNET_ID stays null.
            error.SYSINFO_ONNET_ID = clsStaticMember.SYSINFO_ONNET_ID.HasValue ? new int?(Convert.ToInt32(clsStaticMember.SYSINFO_ONNET_ID)) : null;
            error.SaveERROR();
        }
    }
}
