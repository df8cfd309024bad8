/*
 * Copies locally stored records to their online counterparts. uploadSysinfo reads the local
 * system-info record chosen by clsStaticMember.SYSINFO_ID and sends it with the current time, then
 * records the online id it gets back. uploadError sends each pending error row and flags that row
 * as uploaded.
 */
using System;
using System.Data;

using System.Management;
using GstBilling.AppClass;
using GstBilling.DbClassOnline;
using GstBilling.DbClass;

namespace GstBilling.ErrorReporting
{
    class clsErrorReportOnnet
    {
        internal static void uploadSysinfo()
        {
            SYSINFO_ONLINE _SYSINFO_ONLINE = new SYSINFO_ONLINE();
            SYSINFO_LOCAL _SYSINFO_LOCAL = new SYSINFO_LOCAL();

            _SYSINFO_LOCAL.ID = clsStaticMember.SYSINFO_ID;
            _SYSINFO_LOCAL.GetSYSINFODetailByID();

            _SYSINFO_ONLINE.F_DATE = DateTime.Now;
            _SYSINFO_ONLINE.PROCESSOR_ID = _SYSINFO_LOCAL.PROCESSOR_ID;
            _SYSINFO_ONLINE.HDD_SERIAL = _SYSINFO_LOCAL.HDD_SERIAL;
            _SYSINFO_ONLINE.OS_NAME = _SYSINFO_LOCAL.OS_NAME;
            _SYSINFO_ONLINE.MAC = _SYSINFO_LOCAL.MAC;
            _SYSINFO_ONLINE.COMP_NAME = _SYSINFO_LOCAL.COMP_NAME;

            _SYSINFO_ONLINE.BNAME = _SYSINFO_LOCAL.BNAME;
            _SYSINFO_ONLINE.ADR = _SYSINFO_LOCAL.ADR;
            _SYSINFO_ONLINE.CITY = _SYSINFO_LOCAL.CITY;
            _SYSINFO_ONLINE.DIST = _SYSINFO_LOCAL.DIST;
            _SYSINFO_ONLINE.MOBILE = _SYSINFO_LOCAL.MOBILE;
            _SYSINFO_ONLINE.F_GSTIN = _SYSINFO_LOCAL.F_GSTIN;
            _SYSINFO_ONLINE.TYP = "GB";
            _SYSINFO_ONLINE.IS_ACT = true;

            // Only a positive id from SaveSYSINFO counts as success. For 0 or less, the local
            // record and the static members stay as they were.
            int ONNET_ID = _SYSINFO_ONLINE.SaveSYSINFO();

            if (ONNET_ID > 0)
            {
                _SYSINFO_LOCAL.IS_ONNET = true;
                _SYSINFO_LOCAL.ONNET_ID = ONNET_ID;
                _SYSINFO_LOCAL.updateOnnetId();

                // The static members are updated alongside the stored row, so the running program
                // has the new online id without reloading it.
                clsStaticMember.SYSINFO_IS_ONNET = true;
                clsStaticMember.SYSINFO_ONNET_ID = ONNET_ID;
            }
        }


      

        
        internal static void uploadError()
        {
            ERROR_ONLINE _ERROR_ONLINE = new ERROR_ONLINE();
            ERROR _ERROR = new ERROR();

            DataTable dtErrorPending = _ERROR.SelectAllERROR_PendingToUploadeOnNet();

            if (dtErrorPending.Rows.Count > 0)
            {
                DataRow dr;

                // One ERROR_ONLINE object is reused for every row, and each pass overwrites all
                // the fields it sets before SaveERROR. Each row is flagged IS_ONNET right after
                // its save call, and no outcome is checked between the two calls.
                for (int i = 0; i < dtErrorPending.Rows.Count; i++)
                {
                    dr = dtErrorPending.Rows[i];

                    // Convert.ToInt32 throws on DBNull, and nothing here catches it, so such a row
                    // stops the loop with the earlier rows already flagged.
                    _ERROR_ONLINE.SYSINF_ID =Convert.ToInt32(dr["SYSINFO_ONNET_ID"]);
                    _ERROR_ONLINE.F_DATE=Convert.ToDateTime(dr["F_DATE"]);
                    _ERROR_ONLINE.ERR = dr["ERR"].ToString();
                    _ERROR_ONLINE.IS_ACTIVE = true;

                    _ERROR_ONLINE.SaveERROR();

                    _ERROR.ID = Convert.ToInt32(dr["ID"]);
                    _ERROR.IS_ONNET = true;
                    _ERROR.updateErrorOnNet();

                }
            }
        }
    }
}
