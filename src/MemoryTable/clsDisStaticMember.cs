/*
 * Caches one discount row in static fields; getDetailById reads the row through
 * clsStaticMember.getDisDataRow and overwrites the values.
 */
using System;
using System.Data;

namespace GstBilling.MemoryTable
{
    class clsDisStaticMember
    {
        public static int ID = 0;
        public static int M_ID = 0;
        public static int? AMS_ID;

        public static decimal F_DISC;
        public static decimal F_DISC2;
        public static decimal F_DISC3;
        public static int? PMS_ID;
        public static string ENTRY;
        public static bool IS_SALE;
        public static string F_MFD;

        internal static void getDetailById(int ID)
        {
            DataRow dr = AppClass.clsStaticMember.getDisDataRow(ID);



            // The decimal and bool casts throw on DBNull; only PMS_ID (to null) and F_MFD (to "")
            // accept it. ID, M_ID and AMS_ID are never assigned here.
            F_DISC = (decimal)dr["F_DISC"];
            F_DISC2 = (decimal)dr["F_DISC2"];
            F_DISC3 = (decimal)dr["F_DISC3"];
            PMS_ID = dr["PMS_ID"] == DBNull.Value ? (int?)null : (int)dr["PMS_ID"];
            ENTRY = dr["ENTRY"].ToString();
            IS_SALE = (bool)dr["IS_SALE"];
            F_MFD = dr["F_MFD"] == DBNull.Value ? "" : dr["F_MFD"].ToString();
        }
    }
}
