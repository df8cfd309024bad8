/*
 * Sets REF_NO on FAT ledger rows for PIT purchase records. Each method selects PIT rows by
 * F_BILLTYPE and loads each one into a single reused PIT object. It then updates the FAT rows
 * whose cash or credit purchase entry, voucher number, bill number, bill date and F_CONTROL all
 * match that record.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;

namespace GstBilling.Setting.DbUpdate
{
    class clsPit_UpDb
    {
        internal static void updateFatRefNo_Purchase()
        {
            // Every bill type except purchase return is handled here; purchase returns get a
            // different REF_NO in the method below.
            DataTable dtt = clsQueryClass.getDataTable("SELECT * FROM PIT WHERE F_BILLTYPE!='"+ clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'");
            PIT pt = new PIT();
            for (int i = 0; i < dtt.Rows.Count; i++)
            {
                pt.ID = Convert.ToInt32(dtt.Rows[i]["ID"]);
                // Called after ID is assigned on each pass; the AMS_ID, INVOICE_NO and INV_DATE
                // used in the update are read from pt after this call.
                pt.GetPITDetailByID();
                clsQueryClass.ExcuteQuery("UPDATE FAT SET REF_NO='"+clsFatStaticMember.REF_NO_PURCHASE+"' WHERE (ENTRY='"+ clsFatStaticMember.CASH_PURCHASE + "' OR ENTRY='"+ clsFatStaticMember.CREDIT_PURCHASE + "' ) AND V_NO='"+sqlText(pt.AMS_ID)+ "' AND F_BILLNO='"+sqlText(pt.INVOICE_NO)+ "' AND F_BDATE='"+sqlText(pt.INV_DATE)+ "' AND F_CONTROL='"+pt.ID+ "'");
            }
        }

        internal static void updateFatRefNo_CreditNoteOfPurchaseReturn()
        {
            DataTable dtt = clsQueryClass.getDataTable("SELECT * FROM PIT WHERE F_BILLTYPE='" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "'");
            PIT pt = new PIT();
            for (int i = 0; i < dtt.Rows.Count; i++)
            {
                pt.ID = Convert.ToInt32(dtt.Rows[i]["ID"]);
                pt.GetPITDetailByID();
                clsQueryClass.ExcuteQuery("UPDATE FAT SET REF_NO='" + clsFatStaticMember.REF_NO_CREDIT_NOTE_OF_PURCHASE_RETURN + "' WHERE (ENTRY='" + clsFatStaticMember.CASH_PURCHASE + "' OR ENTRY='" + clsFatStaticMember.CREDIT_PURCHASE + "') AND  V_NO='" + sqlText(pt.AMS_ID) + "' AND F_BILLNO='" + sqlText(pt.INVOICE_NO) + "' AND F_BDATE='" + sqlText(pt.INV_DATE) + "' AND F_CONTROL='" + pt.ID + "'");
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value gives an empty string.
        /// </summary>
        private static string sqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
