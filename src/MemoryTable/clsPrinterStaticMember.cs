/*
 * Holds one firm's settings in static fields shared across the whole process. getDetailByBnameId
 * fills them from the row returned by clsStaticMember.getPrinterDataRow. Early columns are copied
 * or cast directly, while later ones fall back to defaults when NULL. When no row exists, it saves
 * default settings for every firm and active entry, then reloads through
 * clsMdiLoad.fillPrinterByMid without filling the fields on that call. The fields keep the last
 * successful load's values until the next load.
 */
using System;

namespace GstBilling.MemoryTable
{
    class clsPrinterStaticMember
    {
        /// <summary>
        /// getDetailByBnameId never assigns ID or BNAME_ID, so they hold whatever other code last
        /// put there.
        /// </summary>
        public static int ID;
        public static int? BNAME_ID;
        public static string F_HEAD;
        public static string F_WKHOLI;
        public static string F_GOBILL;
        public static string F_UPST;
        public static string F_DISTRT;
        public static string F_EXUP;
        public static int F_PD1;
        public static string F_CONSIG;
        public static string F_EXUPBL1;
        public static string F_GPPER;
        public static string F_CASBL;
        public static string F_CASTX;
        public static string F_CREBL;
        public static string F_CRETX;
        public static decimal F_ROUND;
        public static int F_BILSTL;
        public static int F_RETSTL1;
        public static string F_CTRADE;
        public static string F_SINVST;
        public static string F_CTAX;
        public static string F_CRNOTE;
        public static string F_CDIS;
        public static string F_STATE;
        public static string F_IMPO;
        public static string F_CDEAL;
        public static string F_CHSINV;
        public static string F_EXP;
        public static string F_CHPINV;
        public static string F_VDEAL;
        public static string F_VDISC;
        public static string F_VTRMRP;
        public static string F_CONBSE;
        public static string F_VTNOTN;

        /// <summary>
        /// These three hold only the first character of their text columns.
        /// </summary>
        public static char F_RETWHO;
        public static char F_RETBSER;
        public static char F_PRINTER;

        public static int F_BILSTL_DIST;
        public static string BIL_CNT;
        public static string IS_CMPW_BSRL;
        public static string IS_DIVW_BSRL;
        public static decimal F_CBAMTCTRL;
        public static string F_PS_B2C_C;
        public static string F_PS_B2C_R;
        public static string F_PS_B2B_C;
        public static string F_PS_B2B_R;
        public static string F_OUTW_B2C_C;
        public static string F_OUTW_B2C_R;
        public static string F_OUTW_B2B_C;
        public static string F_OUTW_B2B_R;
        public static int F_TURNOVER_PRV_YR;
        public static int F_PRD_CNT_SRCH_LST;
        public static string IS_COLOR;
        public static bool IS_CESS;
        public static int QNT_POINT;
        public static int AMT_POINT;
        public static string DATE_FORMT;
        public static bool IS_MINUS_STK;
        public static bool IS_EXCESS_PAY;
        public static bool IS_EXCESS_REC;
        public static bool NARR_DRCR;
        public static int PDF_SIZE;
        public static bool IS_MINUS_SALE_DIS;
        public static string IS_SHIP_GST_PURCHASE;
        public static string IS_SHIP_GST_SALE;
        public static string IS_USR_WISE_LOGIN;
        public static string IS_PUR_OTH_SRVR;
        public static int? AMS_ID_VIJB_RET;
        public static string IS_RET_IN_STRIP;
        public static string IS_EINV;
        public static string IS_EWB;
        
        /// <summary>
        /// The parameter hides the static BNAME_ID, so loading does not record which firm the
        /// values came from.
        /// </summary>
        internal static void getDetailByBnameId(int BNAME_ID)
        {

            System.Data.DataRow dr = AppClass.clsStaticMember.getPrinterDataRow(BNAME_ID);
            // A null row means this firm has no settings yet, and the else branch creates them.
            if (dr != null)
            {
                // ToString turns a NULL into an empty string. The direct (int) and (decimal) casts
                // further down throw InvalidCastException on NULL, and nothing here catches it.
                F_HEAD = dr["F_HEAD"].ToString();
                F_WKHOLI = dr["F_WKHOLI"].ToString();
                F_GOBILL = dr["F_GOBILL"].ToString();
                F_UPST = dr["F_UPST"].ToString();
                F_DISTRT = dr["F_DISTRT"].ToString();
                F_EXUP = dr["F_EXUP"].ToString();
                F_PD1 = (int)dr["F_PD1"];
                F_CONSIG = dr["F_CONSIG"].ToString();
                F_EXUPBL1 = dr["F_EXUPBL1"].ToString();
                F_GPPER = dr["F_GPPER"].ToString();
                F_CASBL = dr["F_CASBL"].ToString();
                F_CASTX = dr["F_CASTX"].ToString();
                F_CREBL = dr["F_CREBL"].ToString();
                F_CRETX = dr["F_CRETX"].ToString();
                F_ROUND = (decimal)dr["F_ROUND"];
                F_BILSTL = (int)dr["F_BILSTL"];
                F_RETSTL1 = (int)dr["F_RETSTL1"];
                F_CTRADE = dr["F_CTRADE"].ToString();
                F_SINVST = dr["F_SINVST"].ToString();
                F_CTAX = dr["F_CTAX"].ToString();
                F_CRNOTE = dr["F_CRNOTE"].ToString();
                F_CDIS = dr["F_CDIS"].ToString();
                F_STATE = dr["F_STATE"].ToString();
                F_IMPO = dr["F_IMPO"].ToString();
                F_CDEAL = dr["F_CDEAL"].ToString();
                F_CHSINV = dr["F_CHSINV"].ToString();
                F_EXP = dr["F_EXP"].ToString();
                F_CHPINV = dr["F_CHPINV"].ToString();
                F_VDEAL = dr["F_VDEAL"].ToString();
                F_VDISC = dr["F_VDISC"].ToString();
                F_VTRMRP = dr["F_VTRMRP"].ToString();
                F_CONBSE = dr["F_CONBSE"].ToString();
                F_VTNOTN = dr["F_VTNOTN"].ToString();

                // An empty column value makes the [0] index throw IndexOutOfRangeException.
                F_RETWHO = (dr["F_RETWHO"].ToString())[0];
                F_RETBSER = (dr["F_RETBSER"].ToString())[0];
                F_PRINTER = (dr["F_PRINTER"].ToString())[0];
                // A NULL falls back to F_BILSTL, which is assigned a few lines above, so that line
                // must stay earlier.
                F_BILSTL_DIST = (dr["F_BILSTL_DIST"] == System.DBNull.Value) ? F_BILSTL : Convert.ToInt32(dr["F_BILSTL_DIST"]);
                BIL_CNT = dr["BIL_CNT"].ToString();
                IS_CMPW_BSRL = dr["IS_CMPW_BSRL"].ToString();
                IS_DIVW_BSRL = dr["IS_DIVW_BSRL"].ToString();
                // A NULL amount becomes 0, and NULL text columns in this group become empty
                // strings.
                F_CBAMTCTRL = (dr["F_CBAMTCTRL"] == System.DBNull.Value) ? 0 : Convert.ToDecimal(dr["F_CBAMTCTRL"]);
                F_PS_B2C_C = (dr["F_PS_B2C_C"] == System.DBNull.Value) ? "" : dr["F_PS_B2C_C"].ToString();
                F_PS_B2C_R = (dr["F_PS_B2C_R"] == System.DBNull.Value) ? "" : dr["F_PS_B2C_R"].ToString();
                F_PS_B2B_C = (dr["F_PS_B2B_C"] == System.DBNull.Value) ? "" : dr["F_PS_B2B_C"].ToString();
                F_PS_B2B_R = (dr["F_PS_B2B_R"] == System.DBNull.Value) ? "" : dr["F_PS_B2B_R"].ToString();
                F_OUTW_B2C_C = (dr["F_OUTW_B2C_C"] == System.DBNull.Value) ? "" : dr["F_OUTW_B2C_C"].ToString();
                F_OUTW_B2C_R = (dr["F_OUTW_B2C_R"] == System.DBNull.Value) ? "" : dr["F_OUTW_B2C_R"].ToString();
                F_OUTW_B2B_C = (dr["F_OUTW_B2B_C"] == System.DBNull.Value) ? "" : dr["F_OUTW_B2B_C"].ToString();
                F_OUTW_B2B_R = (dr["F_OUTW_B2B_R"] == System.DBNull.Value) ? "" : dr["F_OUTW_B2B_R"].ToString();

                // A NULL value falls back to 4, and the next line falls back to 50.
                F_TURNOVER_PRV_YR = (dr["F_TURNOVER_PRV_YR"] == System.DBNull.Value) ? 4 : (int)dr["F_TURNOVER_PRV_YR"];
                F_PRD_CNT_SRCH_LST = (dr["F_PRD_CNT_SRCH_LST"] == System.DBNull.Value) ? 50 : (int)dr["F_PRD_CNT_SRCH_LST"];
                IS_COLOR = (dr["IS_COLOR"] == System.DBNull.Value) ? "NO" : dr["IS_COLOR"].ToString();

                IS_CESS = (dr["IS_CESS"] == System.DBNull.Value) ? false : (bool)dr["IS_CESS"];


                // QNT_POINT defaults to 1 and AMT_POINT to 2 when NULL.
                QNT_POINT = (dr["QNT_POINT"] == System.DBNull.Value) ? 1 : (int)dr["QNT_POINT"];
                AMT_POINT = (dr["AMT_POINT"] == System.DBNull.Value) ? 2 : (int)dr["AMT_POINT"];
                // The default pattern is the same one the day-first date parsers expect. A
                // non-string column value throws at this cast.
                DATE_FORMT = (dr["DATE_FORMT"] == System.DBNull.Value) ? "dd/MM/yyyy" : (string)dr["DATE_FORMT"];

                IS_MINUS_STK = (dr["IS_MINUS_STK"] == System.DBNull.Value) ? false : (bool)dr["IS_MINUS_STK"];
                IS_EXCESS_PAY = (dr["IS_EXCESS_PAY"] == System.DBNull.Value) ? false : (bool)dr["IS_EXCESS_PAY"];
                IS_EXCESS_REC = (dr["IS_EXCESS_REC"] == System.DBNull.Value) ? false : (bool)dr["IS_EXCESS_REC"];
                NARR_DRCR = (dr["NARR_DRCR"] == System.DBNull.Value) ? false : (bool)dr["NARR_DRCR"];
                PDF_SIZE = (dr["PDF_SIZE"] == System.DBNull.Value) ? 12 : (int)dr["PDF_SIZE"];
                IS_MINUS_SALE_DIS = (dr["IS_MINUS_SALE_DIS"] == System.DBNull.Value) ? false : (bool)dr["IS_MINUS_SALE_DIS"];
                IS_SHIP_GST_PURCHASE = (dr["IS_SHIP_GST_PURCHASE"] == System.DBNull.Value) ? "NO" : dr["IS_SHIP_GST_PURCHASE"].ToString();
                IS_SHIP_GST_SALE = (dr["IS_SHIP_GST_SALE"] == System.DBNull.Value) ? "NO" : dr["IS_SHIP_GST_SALE"].ToString();
                IS_USR_WISE_LOGIN = (dr["IS_USR_WISE_LOGIN"] == System.DBNull.Value) ? "NO" : dr["IS_USR_WISE_LOGIN"].ToString();
                IS_PUR_OTH_SRVR = (dr["IS_PUR_OTH_SRVR"] == System.DBNull.Value) ? "NO" : dr["IS_PUR_OTH_SRVR"].ToString();
                // A NULL value stays null here instead of taking a number default.
                AMS_ID_VIJB_RET = (dr["AMS_ID_VIJB_RET"] != System.DBNull.Value) ? (int?)Convert.ToInt32(dr["AMS_ID_VIJB_RET"]) : (int?)null;
                IS_RET_IN_STRIP = (dr["IS_RET_IN_STRIP"] == System.DBNull.Value) ? "NO" : dr["IS_RET_IN_STRIP"].ToString();
                IS_EINV = (dr["IS_EINV"] == System.DBNull.Value) ? "NO" : dr["IS_EINV"].ToString();
                IS_EWB = (dr["IS_EWB"] == System.DBNull.Value) ? "NO" : dr["IS_EWB"].ToString();


            }
            else
            {
                // This branch writes defaults but leaves the static fields unchanged during this
                // call.
                DbClass.clsAcadmic pacd = new DbClass.clsAcadmic();

                System.Data.DataTable dtac = pacd.GetAllActiveAcdmicList();
                System.Data.DataTable dtF = AppClass.clsStaticMember.dtFirmMain;
                // When dtFirmMain is null, nothing is saved and no reload runs.
                if (dtF != null)
                {
                    // Runs one save per firm and per active entry, so 2 firms and 3 entries make 6
                    // saveDefaultOtherEnvirSett calls.
                    for (int i = 0; i < dtF.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtac.Rows.Count; j++)
                        {
                            int MID = Convert.ToInt32(dtac.Rows[j]["M_ID"]);
                            new DbClass.clsPrinterDefault().saveDefaultOtherEnvirSett(Convert.ToInt32(dtF.Rows[i]["ID"]), MID);
                        }
                    }
                    // Reloads printer data after the defaults are saved.
                    new AppClass.clsMdiLoad().fillPrinterByMid();
                }
            }
        }
    }
}
