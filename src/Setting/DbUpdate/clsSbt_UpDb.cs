/*
 * For every SBT row except opening bills, loads the record into one reused SBT object with
 * GetSBTDetailByID. It then sets the sale REF_NO on the cash or credit sale FAT rows that match
 * that record.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;

namespace GstBilling.Setting.DbUpdate
{
    class clsSbt_UpDb
    {
        internal static void updateFatRefNo_Control_Sbt()
        {
            DataTable dtt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE F_BILLTYPE!='" + clsSbtEntryMember.F_BILLTYPE_OPEING + "' ");
            SBT sb = new SBT();
            for (int i = 0; i < dtt.Rows.Count; i++)
            {
                sb.ID = Convert.ToInt32(dtt.Rows[i]["ID"]);
                sb.GetSBTDetailByID();
                // Unlike the purchase update, F_CONTROL is written here rather than matched, so
                // the matched FAT rows take this SBT ID.
                clsQueryClass.ExcuteQuery("UPDATE FAT SET REF_NO='"+ clsFatStaticMember.REF_NO_SALE + "',F_CONTROL='" + sb.ID + "' WHERE (ENTRY='"+ clsFatStaticMember.CASH_SALE + "' OR ENTRY='"+ clsFatStaticMember.CREDIT_SALE + "' ) AND V_NO='"+sqlText(sb.AMS_ID)+ "' AND F_BILLNO='"+sqlText(sb.BILL_NO)+ "' AND F_BDATE='"+ sqlText(sb.F_DATE)+ "' ");
            }
        }

        private static string sqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
