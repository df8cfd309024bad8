/*
 * Wraps one shared EORDER instance to read Retailio orders by status and to flag local orders as
 * sent online. Each getter first sets STATUS and then runs the matching EORDER query. Each update
 * method walks the rows of a response table, loads ORD_NO and PROVIDER, and for most methods also
 * ERP_REFID, from each row, then calls the matching EORDER update. Because the same instance is
 * reused, a property that one method sets keeps its value in later calls.
 */
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using System;
using System.Data;

namespace GstBilling.Retailio
{
    class clsOrderStatusRetailio
    {
        /// <summary>
        /// Shared by every method; values such as ERP_REFID or the IS_* flags stay set between
        /// calls and rows.
        /// </summary>
        EORDER objOrd = new EORDER();
        internal DataTable getInvoicedData()
        {
            objOrd.STATUS = "Invoiced";
            return objOrd.getOrderStatusOffNet();
        }
        internal DataTable getProcessedData()
        {
            objOrd.STATUS = "Pending";
            return objOrd.getOrderStatusProcessed();
        }
        internal DataTable getFaildData()
        {
            objOrd.STATUS = "Failed";
            return objOrd.getOrderStatusFailed();
        }
        internal DataTable getDispachedData()
        {
            objOrd.STATUS = "Dispatched";
            return objOrd.getOrderStatusDispached();
        }
        internal DataTable getDeleverdData()
        {
            objOrd.STATUS = "Delivered";
            return objOrd.getOrderStatusDeliverd();
        }
        internal void updateOrderOnlineLocal(DataTable dt)
        {
            // Expects columns uniqueId and erpReferenceId; Convert.ToInt32 throws when
            // erpReferenceId is null in the database or is not numeric.
            foreach (DataRow dr in dt.Rows)
            {
                objOrd.IS_ONLINE = true;
                objOrd.ORD_NO = dr["uniqueId"].ToString();
                objOrd.ERP_REFID = Convert.ToInt32(dr["erpReferenceId"]);
                objOrd.PROVIDER = clsThirdPartyPvder.RETAILIO;
                objOrd.updateOrderIsOnline();
            }
        }
        internal void updateFailedOnlineLocal(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                // Leaves ERP_REFID untouched, so the EORDER instance still holds whatever value an
                // earlier call gave it.
                objOrd.IS_FAIL_ONL = true;
                objOrd.ORD_NO = dr["uniqueId"].ToString();
                objOrd.PROVIDER = clsThirdPartyPvder.RETAILIO;
                objOrd.updFaildOnline();
            }
        }
        internal void updateDispachedOnlineLocal(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                objOrd.IS_DISP_ONL = true;
                objOrd.ORD_NO = dr["uniqueId"].ToString();
                objOrd.ERP_REFID = Convert.ToInt32(dr["erpReferenceId"]);
                objOrd.PROVIDER = clsThirdPartyPvder.RETAILIO;
                objOrd.updDispachedOnline();
            }
        }
        internal void updateDeleverdOnlineLocal(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                objOrd.IS_DELV_ONL = true;
                objOrd.ORD_NO = dr["uniqueId"].ToString();
                objOrd.ERP_REFID = Convert.ToInt32(dr["erpReferenceId"]);
                objOrd.PROVIDER = clsThirdPartyPvder.RETAILIO;
                objOrd.updDeleverdOnline();
            }
        }
    }
}
