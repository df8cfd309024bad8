/*
 * Caches one business-name row in static fields so screens can read its values without a query.
 * getDetailByBnameId fetches the row through clsStaticMember.getBnameDataRow and overwrites the
 * fields, which keep their values until the next call.
 */
using System;
using System.Data;

namespace GstBilling.MemoryTable
{
    class clsBnameMemory
    {
        public static int ID;
        public static int M_ID;

        public static string N_NAME;
        public static int N_TYPFRM;
        public static string N_ADD;
        public static string N_CITY;
        public static string N_DIST;
        public static string N_PIN;
        public static int N_STATCD;

        public static string N_DLNO1;
        public static string N_DLNO2;
        public static DateTime N_DLVALID;

        public static string R_DLNO1;
        public static string R_DLNO2;
        public static DateTime R_DLVALID;

        public static string N_GSTIN;
        public static string N_FSSAI;

        public static string N_PHOFF;
        public static string N_MOBILE;
        public static string N_FAX;
        public static string N_EMAIL;
        public static string N_URL;

        public static string N_STOCK1;
        public static string N_STOCK2;
        public static string N_STOCK3;
        public static string N_STOCK4;

        public static string N_JRD;
        public static char N_HEAD;
        public static string N_BRADD;

        public static DateTime? CRDT;
        public static DateTime? UPDT;

        public static char F_STTYPE;

        public static bool IS_PAKKA;


        internal static void getDetailByBnameId(int BNAME_ID)
        {
            DataRow dr = AppClass.clsStaticMember.getBnameDataRow(BNAME_ID);

            // ID comes from the argument, not the row. M_ID, CRDT, UPDT and IS_PAKKA are not
            // assigned here and keep their earlier values.
            ID = BNAME_ID;

            N_NAME = dr["N_NAME"].ToString();
            // A direct cast needs the column to hold exactly an int. DBNull or another type throws
            // InvalidCastException, which leaves the fields before this one updated and the rest
            // from the previous row.
            N_TYPFRM = (int)dr["N_TYPFRM"];
            N_ADD = dr["N_ADD"].ToString();
            N_CITY = dr["N_CITY"].ToString();
            N_DIST = dr["N_DIST"].ToString();
            N_PIN = dr["N_PIN"].ToString();
            N_STATCD = (int)dr["N_STATCD"];

            N_DLNO1 = dr["N_DLNO1"].ToString();
            N_DLNO2 = dr["N_DLNO2"].ToString();
            // N_DLVALID and R_DLVALID must hold non-null DateTime values, or the cast throws.
            N_DLVALID = (DateTime)dr["N_DLVALID"];

            R_DLNO1 = dr["R_DLNO1"].ToString();
            R_DLNO2 = dr["R_DLNO2"].ToString();
            R_DLVALID = (DateTime)dr["R_DLVALID"];

            N_GSTIN = dr["N_GSTIN"].ToString();
            N_FSSAI = dr["N_FSSAI"].ToString();

            N_PHOFF = dr["N_PHOFF"].ToString();
            N_MOBILE = dr["N_MOBILE"].ToString();
            N_FAX = dr["N_FAX"].ToString();
            N_EMAIL = dr["N_EMAIL"].ToString();
            N_URL = dr["N_URL"].ToString();

            N_STOCK1 = dr["N_STOCK1"].ToString();
            N_STOCK2 = dr["N_STOCK2"].ToString();
            N_STOCK3 = dr["N_STOCK3"].ToString();
            N_STOCK4 = dr["N_STOCK4"].ToString();

            N_JRD = dr["N_JRD"].ToString();
            // Only the first character is kept, so "AB" stores 'A'. An empty value or DBNull,
            // whose ToString is empty, throws IndexOutOfRangeException.
            N_HEAD = dr["N_HEAD"].ToString()[0];
            N_BRADD = dr["N_BRADD"].ToString();

            F_STTYPE = dr["F_STTYPE"].ToString()[0];
        }
    }
}
