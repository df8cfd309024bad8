/*
 * Holds one product's details in static fields so other code can read them after a lookup by
 * product id. getDetailById fetches the product's DataRow from a shared list, copies each column
 * into the matching field and replaces database nulls with defaults. If the id is missing, it
 * reloads the list and tries again. Every field is static, so only one product is held at a time
 * and each load overwrites the last.
 */
using System;
using System.Data;

using GstBilling.AppClass;

namespace GstBilling.MemoryTable
{
    class clsPmsMemory
    {
        internal static Int32 ID;
        internal static Int32 M_ID;
        internal static string P_NAME;
        internal static string P_PACKING;
        internal static decimal F_CGST;
        internal static decimal F_SGST;
        internal static decimal F_IGST;
        internal static decimal F_CASE;
        internal static decimal F_PERBOX;
        internal static decimal F_PERUNIT;
        internal static Int32 F_MINSTOCK;
        internal static string F_MFD;
        internal static string F_ORMFD;
        internal static decimal F_STRATE;
        internal static decimal F_TRADE;
        internal static decimal F_MRP;
        internal static Int32 UNIT_CODE;
        internal static string P_DIVISION;
        internal static string F_LTEXTRA;
        internal static bool F_COR;
        internal static decimal F_WEIGHT;
        internal static string F_PDEAL;
        internal static decimal DISC_PRCNT;
        internal static decimal F_MAXDISC;
        internal static string F_RACKNO;
        internal static Nullable<Int32> SALT_ID;
        internal static bool IS_NORCO;
        internal static Nullable<Int32> F_DRUGACT;
        internal static string F_GROUP;
        internal static string F_BARCODE;
        internal static string F_UNQCODE;
        internal static Nullable<Int32> DEF_SALE_OPT;
        /// <summary>
        /// Fills the fields from the row for PMS_ID. M_ID, SALT_ID, IS_NORCO, F_DRUGACT, F_GROUP
        /// and F_BARCODE are not assigned here, so they keep whatever was stored before. If the id
        /// is found neither before nor after the reload, no field changes and the previous
        /// product's values remain.
        /// </summary>
        internal static void getDetailById(Int32 PMS_ID)
        {
            DataRow dr = clsStaticMember.getPmsDataRow(PMS_ID);
            if (dr != null)
            {
                // ID is taken from the argument, not from the row.
                ID = PMS_ID;
                P_NAME = dr["P_NAME"].ToString();
                // Null text columns become empty strings; P_NAME above needs no check because
                // DBNull.ToString() already yields an empty string.
                P_PACKING = dr["P_PACKING"] == DBNull.Value ? "" : dr["P_PACKING"].ToString();
                F_CGST = dr["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST"]);
                F_SGST = dr["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST"]);
                F_IGST = dr["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST"]);
                // Case, box and unit counts default to 1 rather than 0, so a missing pack size
                // reads as a single unit, while the taxes, rates and stock levels around them
                // default to 0.
                F_CASE = dr["F_CASE"] == DBNull.Value ? 1 : Convert.ToDecimal(dr["F_CASE"]);
                F_PERBOX = dr["F_PERBOX"] == DBNull.Value ? 1 : Convert.ToDecimal(dr["F_PERBOX"]);
                F_PERUNIT = dr["F_PERUNIT"] == DBNull.Value ? 1 : Convert.ToDecimal(dr["F_PERUNIT"]);
                F_MINSTOCK = dr["F_MINSTOCK"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_MINSTOCK"]);
                F_MFD = dr["F_MFD"] == DBNull.Value ? "" : dr["F_MFD"].ToString();
                F_ORMFD = dr["F_ORMFD"] == DBNull.Value ? "" : dr["F_ORMFD"].ToString();
                F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_STRATE"]);
                F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TRADE"]);
                F_MRP = dr["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_MRP"]);
                UNIT_CODE = dr["UNIT_CODE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["UNIT_CODE"]);
                P_DIVISION = dr["P_DIVISION"] == DBNull.Value ? "" : dr["P_DIVISION"].ToString();
                F_LTEXTRA = dr["F_LTEXTRA"] == DBNull.Value ? "" : dr["F_LTEXTRA"].ToString();
                F_COR = dr["F_COR"] == DBNull.Value ? false : Convert.ToBoolean(dr["F_COR"]);
                F_WEIGHT = dr["F_WEIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_WEIGHT"]);
                F_PDEAL = dr["F_PDEAL"] == DBNull.Value ? "" : dr["F_PDEAL"].ToString();
                DISC_PRCNT = dr["DISC_PRCNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DISC_PRCNT"]);
                F_MAXDISC = dr["F_MAXDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_MAXDISC"]);
                F_RACKNO = dr["F_RACKNO"] == DBNull.Value ? "" : dr["F_RACKNO"].ToString();
                F_UNQCODE = dr["F_UNQCODE"] == DBNull.Value ? "" : dr["F_UNQCODE"].ToString();
                // The unboxing cast needs the column to hold exactly an Int32; any other numeric
                // type throws InvalidCastException. A null column gives a null field rather than
                // 0.
                DEF_SALE_OPT = dr["DEF_SALE_OPT"] != DBNull.Value ? (Int32)dr["DEF_SALE_OPT"] : (Nullable<Int32>)null;
            }
            else
            {
                // The product is not in the list, so the list is reloaded and the lookup retried.
                // The lookup is retried only if the row is present after the reload.
                new clsMdiLoad().fillPmsList();
                // The recursive call runs at most once per miss, because it happens only after the
                // row is found, so the nested call takes the first branch.
                if (clsStaticMember.getPmsDataRow(PMS_ID) != null)
                    getDetailById(PMS_ID);
            }
        }
    }
}
