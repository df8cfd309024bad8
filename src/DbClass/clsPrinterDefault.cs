/*
 * Stores a fixed set of starting PRINTER values for a firm by filling a PRINTER object and handing
 * it to PRINTER.SavePRINTER.
 */
namespace GstBilling.DbClass
{
    /// <summary>
    /// Writes the default printer and environment settings row (PRINTER) of a firm for one year,
    /// used when a firm has no settings yet.
    /// </summary>
    class clsPrinterDefault
    {
        /// <summary>
        /// BNAME_ID and M_ID are the only values taken from the caller; every other field is a
        /// constant, so each call writes identical defaults for the given pair.
        /// </summary>
        internal int saveDefaultOtherEnvirSett(int BNAME_ID, int M_ID)
        {
            // Yes/no settings are mostly the strings "NO", but IS_CESS is a bool, and F_RETWHO,
            // F_RETBSER and F_PRINTER are single characters; quantities default to one decimal
            // place and amounts to two.
            PRINTER objPrinter = new PRINTER
            {
                BNAME_ID = BNAME_ID, M_ID = M_ID,
                F_HEAD = "", F_WKHOLI = "", F_GOBILL = "NO", F_UPST = "NO", F_DISTRT = "", F_EXUP = "NO", F_PD1 = 0, F_CONSIG = "NO", F_EXUPBL1 = "NO", F_GPPER = "NO",
                F_CASBL = "A", F_CASTX = "B", F_CREBL = "C", F_CRETX = "D", F_ROUND = 1, F_BILSTL = 1, F_RETSTL1 = 1, F_BILSTL_DIST = 1,
                F_CTRADE = "NO", F_SINVST = "NO", F_CTAX = "NO", F_CRNOTE = "NO", F_CDIS = "NO", F_STATE = "NO", F_IMPO = "NO", F_CDEAL = "NO", F_CHSINV = "NO", F_EXP = "NO",
                F_CHPINV = "NO", F_VDEAL = "NO", F_VDISC = "NO", F_VTRMRP = "NO", F_CONBSE = "NO", F_VTNOTN = "NO",
                F_RETWHO = 'W', F_RETBSER = 'F', F_PRINTER = 'L',
                BIL_CNT = "1", IS_CMPW_BSRL = "NO", IS_DIVW_BSRL = "NO", F_CBAMTCTRL = 0,
                F_PS_B2C_C = "", F_PS_B2C_R = "", F_PS_B2B_C = "", F_PS_B2B_R = "", F_OUTW_B2C_C = "", F_OUTW_B2C_R = "", F_OUTW_B2B_C = "", F_OUTW_B2B_R = "",
                F_TURNOVER_PRV_YR = 4, F_PRD_CNT_SRCH_LST = 50, IS_COLOR = "NO", IS_CESS = false, QNT_POINT = 1, AMT_POINT = 2, DATE_FORMT = "dd/MM/yyyy",
                PDF_SIZE = 12, IS_SHIP_GST_PURCHASE = "NO", IS_SHIP_GST_SALE = "NO", IS_USR_WISE_LOGIN = "NO", IS_PUR_OTH_SRVR = "NO", IS_RET_IN_STRIP = "NO",
                IS_EINV = "NO", IS_EWB = "NO"
            };
            // Returns SavePRINTER's result unchanged, so the caller reads success the same way as
            // for a direct save.
            return objPrinter.SavePRINTER();
        }
    }
}
