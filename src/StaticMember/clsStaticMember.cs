/*
 * Holds process-wide settings and cached lookup tables as static members, and answers lookups
 * against those tables for the rest of the billing program. Flags and values are plain public
 * static fields that any code may read or overwrite at run time. A group of properties forwards to
 * clsPrinterStaticMember, so those settings live in one store. The DataTable fields start out null
 * and must be filled before any getter runs, because each getter queries its table through LINQ to
 * DataSet with no null check. Getters differ when nothing matches: some throw, some return a
 * default value, and some show a message box first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.AppClass
{
    /// <summary>
    /// Inherits from clsDateStaticMember, so callers reach the date members and these members
    /// through the same class name. Every member is static, so there is one shared copy per
    /// process.
    /// </summary>
    public class clsStaticMember : StaticMember.clsDateStaticMember
    {
        public static bool IS_RENDAREN_MOBILE = true;
        public static bool IS_YT_INPROCESS = false;
        public static bool IS_RENDAREN = true;
        public static bool IS_DEBTOR_AND_CREDITOR_PARTY_LIST = false;
        public static bool IS_MULTI_BILL_WITH_ESTIMATE = false;
        /// <summary>
        /// Running total that goes with IS_MULTI_BILL_WITH_ESTIMATE. It is a plain static field, so
        /// whoever sets the flag also owns resetting this value.
        /// </summary>
        public static decimal MULTI_BILL_WITH_ESTIMATE_TOT = 0.0M;
        public static bool IS_MTD_AIOCD_RUNNING = false;
        public static string CAL_RESULT = "";
        public static bool IsSingleFileDatabase = false;
        public static bool IS_LAN = false;
        public static string MasterDb = "MASTER";
        public static string backupFolderName = "RENDAREN BACKUP";
        /// <summary>
        /// Parsed from a string at type initialisation, which gives the same value as the literal
        /// 50000M.
        /// </summary>
        public static decimal EWAY_AMT = Convert.ToDecimal("50000");
        public static bool DifferentiateCashCreditParty = true;
        public static bool IsSaleQuestoinMarkAscendingOrder = false;
        public static bool IsSaleQuestoinMarkAdvance = true;
        public static bool IsLogin = false, IsManager = false, IsLocalIgstAsk = true;
        public static bool IsAdmin = false;
        /// <summary>
        /// The digit separators only group the digits and do not change the value, which is
        /// 5,000,000.
        /// </summary>
        public static decimal TCS_LIMIT = 50_00_000M;

        public static bool BLOCK_PURCHASE_SALE_OPEN = true;
        public static bool BLOCK_MULTIPLE_ENTRY_OPEN = true;
        public static bool IsBigFont = false;
        public static bool IsMdiRightPanel = false;
        public static bool Is_Restart_Inprocess = false;
        //Database properties
        public static int SYSINFO_ID;
        //update For Without Online and With Online
        public static bool SYSINFO_IS_ONNET;
        /// <summary>
        /// Nullable, so null can stand apart from any real id, including 0.
        /// </summary>
        public static int? SYSINFO_ONNET_ID;
        /// <summary>
        /// M_ID is the current year id used by getPrinterDataRow to filter printer rows. It is
        /// separate from the m_id parameter that the dtMic getters take.
        /// </summary>
        public static int EMP_ID, M_ID;
        public static string ASSESMENT_YEAR, ASSMENT_FROM_YEAR, ASSMENT_TO_YEAR;
        public static int STATE_CODE = 9; // DEFAULT UTTAR PRADESH

        /// <summary>
        /// Static and unset until assigned elsewhere, so reading it before that yields null.
        /// </summary>
        public static GstBilling.DbClass.EMP objEmp;

        //Application settings (APPSET), loaded at start
        public static string APP_TYPE = "";
        /// <summary>
        /// Nullable, so "no default firm" can be told apart from a firm id of 0.
        /// </summary>
        public static int? DEFLT_FIRM;
        public static bool IS_SALE_GSTRATE = true, IS_PUR_PDEAL = true, IS_PUR_SDEAL = true, IS_SALE_DEAL = true;
        public static bool IS_SLF_BRKG = true, IS_UNSALEBLE = true, IS_PLN_PURCHASE = true, IS_PLN_SALE = true, IS_PLN_CN = true, IS_PLN_DN = true;
        //Printer and environment settings, kept by clsPrinterStaticMember
        public static int QNT_POINT { get { return MemoryTable.clsPrinterStaticMember.QNT_POINT; } }
        public static int AMT_POINT { get { return MemoryTable.clsPrinterStaticMember.AMT_POINT; } }
        public static int PDF_SIZE { get { return MemoryTable.clsPrinterStaticMember.PDF_SIZE; } }
        public static bool IS_MINUS_STK { get { return MemoryTable.clsPrinterStaticMember.IS_MINUS_STK; } }
        public static bool IS_EXCESS_PAY { get { return MemoryTable.clsPrinterStaticMember.IS_EXCESS_PAY; } }
        public static bool IS_EXCESS_REC { get { return MemoryTable.clsPrinterStaticMember.IS_EXCESS_REC; } }
        /// <summary>
        /// Some properties here use a different name from the member they forward to, as
        /// IS_CESS_ENABLED reads IS_CESS. Search by the target name when tracing where a value is
        /// set.
        /// </summary>
        public static bool IS_CESS_ENABLED { get { return MemoryTable.clsPrinterStaticMember.IS_CESS; } }
        public static bool IS_MINUS_DISCOUT { get { return MemoryTable.clsPrinterStaticMember.IS_MINUS_SALE_DIS; } }
        public static int? AMS_ID_JALNOVIA_RET { get { return MemoryTable.clsPrinterStaticMember.AMS_ID_VIJB_RET; } }
        public static string IS_RET_IN_STRIP { get { return MemoryTable.clsPrinterStaticMember.IS_RET_IN_STRIP; } }
        /// <summary>
        /// This is the only forwarding property with a setter, and it writes straight through to
        /// clsPrinterStaticMember.
        /// </summary>
        public static string IS_PUR_OTH_SRVR { get { return MemoryTable.clsPrinterStaticMember.IS_PUR_OTH_SRVR; } set { MemoryTable.clsPrinterStaticMember.IS_PUR_OTH_SRVR = value; } }
        //Screen options
        public static bool IS_FULL_WINDOW_MODE = false, IS_PRIVEDEX_MEDICALS = false, IS_MOBIL_FOR_RETAIL = false, IS_GET_ALL_STOCK_SALE = false, IS_CELL_ENTER_EDIT_MODE = false,
                           IS_SALE_ESCAPE = false, IS_SALE_COLUMN_SKIP = false, IS_SALE_COLUMN_ORDER_OLD = false, IS_PARTY_BAL_IN_SEARCH_LIST = false, IS_HIDE_NRF_IN_SALE = false, IS_PRODUCT_CODE_IN_SALE = false;
        public static string SALE_PASSWORD = "";
        /// <summary>
        /// FromArgb with three arguments gives a fully opaque colour.
        /// </summary>
        public static System.Drawing.Color WATER_MARK_COLOR = System.Drawing.Color.FromArgb(215, 254, 255);
        public static int INTERVAL_PIMP_ONNET = 5;
        //The fixed ledger accounts (clsAmsStaticMember): 60000 to 60049
        public static int AMS_FIX_ID_COUNT = 50;

        //Created DataTable
        public static DataTable dtAms, dtAmsNameAdrCityGstinCombo, dtAmsFixId, dtGstMain, dtFirmMain, dtFirmNameIdOnlyAllFirm, dtFirmNameIdOnlyPakkaOnly, dtPrinter, dtMic, dtStateList, dtUnitList, dtSps, dtBalCategory, dtBal, dtDis, dtFunkey, dtSbt, dtAmsOld, dtScrl, dtHsnLst, dtDol2, dtFatCashBook,
                             dtDbListStartWith_MAIN, dtPin, dtPms, dtDictionary, dtPURIMPITEM, dtDoct, dtBoxCaseUnit, dtPsm, dtBrowser, dtExpiry, dtEmpNameAndIdOnly, dtMenuSingleEmp, dtFatBalance;

        #region ***********************DataTable Methodes** Mic Year of year and M_ID
        /// <summary>
        /// Returns M_MIC for the first dtMic row with that M_ID. First() throws
        /// InvalidOperationException when no row matches, and this method does not catch it.
        /// </summary>
        public static string getAssesmentYear(int m_id)
        {
            return dtMic.AsEnumerable().Where(r => r.Field<int>("M_ID") == m_id).Select(r => r.Field<string>("M_MIC")).First();
        }
        public static int getMaxMid()
        {
            // Max() over an empty dtMic throws, so the table must have at least one row before
            // this is called.
            return dtMic.AsEnumerable().Select(r => r.Field<int>("M_ID")).Max();
        }
        public static DateTime getAssesmentStDt(int m_id)
        {
            // Like getAssesmentYear, this throws when m_id is absent. It returns the M_STDT column
            // of the first matching row.
            return dtMic.AsEnumerable().Where(r => r.Field<int>("M_ID") == m_id).Select(r => r.Field<DateTime>("M_STDT")).First();
        }
        public static DateTime getAssesmentEndDt(int m_id)
        {
            return dtMic.AsEnumerable().Where(r => r.Field<int>("M_ID") == m_id).Select(r => r.Field<DateTime>("M_ENDDT")).First();
        }
        #endregion
        #region banme-etntry-methodes for all field
        //BNAME ENTRY DATATABLE METHODES
        public static int getFirmIdOfFirstPakaa()
        {
            try
            {
                // Takes row 0 of dtFirmMain whatever its F_STTYPE is, so "first" means table order
                // and not a firm type.
                return Convert.ToInt32(dtFirmMain.Rows[0]["ID"]);
            }
            catch (Exception ex)
            {
                // On an empty table or a bad ID value, the user sees the exception text and the
                // caller gets 0.
                MessageBox.Show("First Firm Not Found, Contact RENDAREN." + ex.ToString(), "Firm Load", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }
        }
        public static int getFirmIdOfSecondPakaa()
        {
            try
            {
                // Matches F_STTYPE against the string form of
                // clsBnameEntryMember.F_STTYPE_PAKKA_2. Any failure, including no match, is
                // swallowed and the method returns 0.
                return dtFirmMain.AsEnumerable().Where(r => r.Field<string>("F_STTYPE") == EntryStaticMember.clsBnameEntryMember.F_STTYPE_PAKKA_2.ToString()).Select(r => r.Field<Int32>("ID")).First();
            }
            catch { }
            return 0;
        }
        public static int getFirmIdOfEstimate()
        {
            try
            {
                // Picks the first firm whose IS_PAKKA is false. With no such firm, First() throws,
                // the empty catch swallows it and the method returns 0.
                return dtFirmMain.AsEnumerable().Where(r => r.Field<Boolean>("IS_PAKKA") == false).Select(r => r.Field<Int32>("ID")).First();
            }
            catch { }
            return 0;
        }
        public static string getFirmNameTopOneCompany()
        {
            // Unlike getFirmIdOfFirstPakaa, this has no catch, so an empty dtFirmMain throws here.
            return dtFirmMain.Rows[0]["N_NAME"].ToString();
        }
        public static int getFirmIdSingleCompany()
        {
            // Reads column 0 by position rather than by name, so it depends on the column order of
            // dtFirmMain.
            return Convert.ToInt32(dtFirmMain.Rows[0].ItemArray[0]);
        }
        public static Char getFirmSttype(int _bname_id)
        {
            // Returns only the first character of F_STTYPE. It throws if the id is missing or if
            // F_STTYPE is empty.
            return dtFirmMain.AsEnumerable().Where(r => r.Field<Int32>("ID") == _bname_id).Select(r => r.Field<String>("F_STTYPE")).First().ToCharArray()[0];
        }
        public static int getFirmId(string sttype)
        {
            // getF_RETWHO_FIRST_COMP calls this with "F". It throws when no firm has that type.
            return dtFirmMain.AsEnumerable().Where(r => r.Field<String>("F_STTYPE") == sttype).Select(r => r.Field<Int32>("ID")).First();
        }
        //Firm ID : BNAME ID = Reference All Field
        public static string getJuridication(int BNAME_ID)
        {
            return dtFirmMain.AsEnumerable().Where(r => r.Field<Int32>("ID") == BNAME_ID).Select(r => r.Field<String>("N_JRD")).First();
        }
        public static string getFirmName(int BNAME_ID)
        {
            try
            {
                // An unknown BNAME_ID returns "" silently, while getFirmGstin shows a message for
                // the same case.
                return dtFirmMain.AsEnumerable().Where(r => r.Field<Int32>("ID") == BNAME_ID).Select(r => r.Field<String>("N_NAME")).First();
            }
            catch { return ""; }
        }
        public static string getFirmGstin(int BNAME_ID)
        {
            try
            {
                return dtFirmMain.AsEnumerable().Where(r => r.Field<Int32>("ID") == BNAME_ID).Select(r => r.Field<String>("N_GSTIN")).First();
            }
            catch
            {
                MessageBox.Show("Firm/Company Not Found.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
        public static bool getFirmPakka(int BNAME_ID)
        {
            // No catch, so an unknown BNAME_ID throws instead of returning false.
            return dtFirmMain.AsEnumerable().Where(r => r.Field<Int32>("ID") == BNAME_ID).Select(r => r.Field<Boolean>("IS_PAKKA")).First();
        }
        public static DataRow getBnameDataRow(int BNAME_ID)
        {
            DataRow dr = null;
            // CopyToDataTable throws when the filtered sequence is empty. The empty catch then
            // leaves dr null, so callers must check for null.
            try
            { dr = dtFirmMain.AsEnumerable().Where(r => r.Field<Int32>("ID") == BNAME_ID).CopyToDataTable().Rows[0]; }
            catch { }
            return dr;
        }
        #endregion
        #region GST method
        public static Boolean IsGstValid(decimal _gst, int _option)
        {
            // _option picks the column: 0 checks F_CGST, 1 checks F_SGST, and any other value
            // checks F_IGST. For example, IsGstValid(9, 1) is true when any row has F_SGST equal
            // to 9. The match is exact decimal equality.
            if (_option == 0)
                return dtGstMain.AsEnumerable().Any(row => _gst == row.Field<decimal>("F_CGST"));
            else if (_option == 1)
                return dtGstMain.AsEnumerable().Any(row => _gst == row.Field<decimal>("F_SGST"));
            else
                return dtGstMain.AsEnumerable().Any(row => _gst == row.Field<decimal>("F_IGST"));
        }
        #endregion
        #region gststateinit-state-uqc-method all field
        public static int getStateCodeById(int id)
        {
            try
            {
                // Maps a table ID to its S_CODE. On failure, the user sees the exception and the
                // caller gets STATE_CODE.
                return dtStateList.AsEnumerable().Where(r => r.Field<Int32>("ID") == id).Select(r => r.Field<Int32>("S_CODE")).First();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return STATE_CODE;
            }
        }
        public static int getStateIdByCode(int code)
        {
            try
            {
                // Reverse of getStateCodeById: it finds the ID of the row whose S_CODE equals
                // code.
                return dtStateList.AsEnumerable().Where(r => r.Field<Int32>("S_CODE") == code).Select(r => r.Field<Int32>("ID")).First();
            }
            catch
            {
                // Fallback path. An unknown code is retried once with STATE_CODE, so with
                // STATE_CODE 9, getStateIdByCode(99) returns the ID of the code-9 row. If code 9
                // is itself missing, the retry reaches this check and returns 0, which stops the
                // recursion.
                if (code == STATE_CODE)
                    return 0;
                return getStateIdByCode(STATE_CODE); //default
            }
        }
        public static string getStateNameByCode(int code)
        {
            // These name and ID lookups have no catch and throw when nothing matches.
            return dtStateList.AsEnumerable().Where(r => r.Field<Int32>("S_CODE") == code).Select(r => r.Field<String>("S_NAME")).First();
        }
        public static string getStateNameById(int id)
        {
            return dtStateList.AsEnumerable().Where(r => r.Field<Int32>("ID") == id).Select(r => r.Field<String>("S_NAME")).First();
        }
        public static int getStateIdByName(string name)
        {
            return dtStateList.AsEnumerable().Where(r => r.Field<String>("S_NAME") == name).Select(r => r.Field<Int32>("ID")).First();
        }
        public static int getUnitId(string uqc_code)
        {
            // An unknown uqc_code falls back to the ID of the "PCS" row. If that row is also
            // missing, the exception from the catch block reaches the caller.
            try { return dtUnitList.AsEnumerable().Where(r => r.Field<String>("U_CODE") == uqc_code).Select(r => r.Field<Int32>("ID")).First(); }
            catch { return dtUnitList.AsEnumerable().Where(r => r.Field<String>("U_CODE") == "PCS").Select(r => r.Field<Int32>("ID")).First(); }
        }
        public static string getUnitCode(int ID)
        {
            return dtUnitList.AsEnumerable().Where(r => r.Field<Int32>("ID") == ID).Select(r => r.Field<String>("U_CODE")).First();
        }
        #endregion
        #region tsps methodes - sale-print-setting all field
        //tsps Data Table methodes
        public static Boolean getSalePrintIsPageBreak(int ST_NO)
        {
            // Each dtSps getter matches on the print style number ST_NO and returns a type default
            // (false, 0, an empty string or null) on any failure.
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<bool>("IS_PG_BREAK")).First(); }
            catch { return false; }
        }
        public static int getSalePrintHeaderStyleNo(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Int32>("HEAD_STYL")).First(); }
            catch { return 0; }
        }
        public static int getSalePrintFooterStyleNo(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Int32>("PG_HEIGHT")).First(); }
            catch { return 0; }
        }
        public static int getSPS_ID_By_StyleNo(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Int32>("ID")).First(); }
            catch { return 0; }
        }
        public static string getSalePrintHeader1(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<String>("HEAD1")).First(); }
            catch { return string.Empty; }
        }
        public static string getSalePrintHeader2(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<String>("HEAD2")).First(); }
            catch { return string.Empty; }
        }
        public static string getSalePrintFoot1(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<String>("FOOT1")).First(); }
            catch { return string.Empty; }
        }
        public static string getSalePrintFoot2(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<String>("FOOT2")).First(); }
            catch { return string.Empty; }
        }
        public static DataRow getFooters(int ST_NO)
        {
            string[] foot = new string[] { "FOOT1", "FOOT2", "FOOT3", "FOOT4", "FOOT5", "FOOT6", "FOOT7", "ST_NO" };
            // Projects dtSps down to the seven FOOT columns plus ST_NO, then filters with a
            // DataTable expression. Index [0] throws when no row has that ST_NO, and there is no
            // catch here.
            return new DataView(dtSps).ToTable(false, foot).Select("ST_NO='" + ST_NO + "'")[0];
        }
        public static Byte[] getSalePrintLogo(int ST_NO)
        {
            // The IMG column is read as a byte array, and null is returned when the style is
            // absent.
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Byte[]>("IMG")).First(); }
            catch { return null; }
        }
        public static Boolean isHeaderBoldSps(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Boolean>("IS_BLD_HD")).First(); }
            catch { return false; }
        }
        public static Boolean isFooterBoldSps(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Boolean>("IS_BLD_FT")).First(); }
            catch { return false; }
        }
        public static Boolean IsBillTimeSps(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Boolean>("IS_TIME")).First(); }
            catch { return false; }
        }
        public static Boolean IsDueDateSps(int ST_NO)
        {
            try { return dtSps.AsEnumerable().Where(r => r.Field<Int32>("ST_NO") == ST_NO).Select(r => r.Field<Boolean>("IS_DUEDT")).First(); }
            catch { return false; }
        }
        #endregion
        #region bname-printer_cettings all fiedl methodes tbl-prt
        /// <summary>
        /// This all method for printer_settings table data load
        /// </summary>
        public static char getF_RETWHO(int _bname_id)
        {
            // Takes the first character of F_RETWHO for the firm. It throws on an unknown firm or
            // an empty value.
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == _bname_id).Select(r => r.Field<String>("F_RETWHO")).First()[0];
        }
        public static char getF_RETWHO_FIRST_COMP()
        {
            // Resolves the firm by calling getFirmId("F") once for each printer row checked. It
            // throws if no firm has type "F" or if that firm has no printer row.
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == getFirmId("F"))
                    .Select(r => r.Field<String>("F_RETWHO")).First()[0];
        }
        public static string getCashBillSerial(int _bname_id)
        {
            // The four serial getters read F_CASBL, F_CREBL, F_CASTX and F_CRETX from the first
            // printer row of the firm. They do not catch exceptions.
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == _bname_id).Select(r => r.Field<String>("F_CASBL")).First();
        }
        public static string getCreditBillSerial(int _bname_id)
        {
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == _bname_id).Select(r => r.Field<String>("F_CREBL")).First();
        }
        public static string getCashTaxSerial(int _bname_id)
        {
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == _bname_id).Select(r => r.Field<String>("F_CASTX")).First();
        }
        public static string getCreditTaxSerial(int _bname_id)
        {
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == _bname_id).Select(r => r.Field<String>("F_CRETX")).First();
        }
        public static int getDistributionSalePrintStyle(int BNAME_ID)
        {
            try
            {
                // If the firm has no row, or F_BILSTL_DIST cannot be read as Int32 (for example
                // DBNull), the wholesale style F_BILSTL is used instead.
                return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == BNAME_ID).Select(r => r.Field<Int32>("F_BILSTL_DIST")).First();
            }
            catch { return getWholeSalePrintStyle(BNAME_ID); }
        }
        public static int getWholeSalePrintStyle(int BNAME_ID)
        {
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == BNAME_ID).Select(r => r.Field<Int32>("F_BILSTL")).First();
        }
        public static int getRetailSalePrintStyle(int BNAME_ID)
        {
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == BNAME_ID).Select(r => r.Field<Int32>("F_RETSTL1")).First();
        }
        public static DataRow getPrinterDataRow(int BNAME_ID)
        {
            DataRow dr = null;
            try
            {
                // Unlike the other printer getters, this also requires M_ID to equal the static
                // M_ID, so a firm with rows only for other years gives null.
                dr = dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == BNAME_ID && r.Field<Int32>("M_ID") == M_ID).CopyToDataTable().Rows[0];
            }
            catch { }
            return dr;
        }
        public static string IsEinv(int _bname_id)
        {
            return dtPrinter.AsEnumerable().Where(r => r.Field<Int32>("BNAME_ID") == _bname_id).Select(r => r.Field<String>("IS_EINV")).First();
        }
        #endregion
        #region BAL count-Category all method
        //tBAL Data Table methodes
        public static int getBalIdByGlCode(int glCode)
        {
            try
            {
                // Finds the tBAL row whose F_SHEDULE equals glCode, and returns 0 when none
                // matches.
                return dtBal.AsEnumerable().Where(r => r.Field<Int32>("F_SHEDULE") == glCode).Select(r => r.Field<Int32>("ID")).First();
            }
            catch { }
            return 0;
        }
        public static int getBalGlCodeById(int id)
        {
            return dtBal.AsEnumerable().Where(r => r.Field<Int32>("ID") == id).Select(r => r.Field<Int32>("F_SHEDULE")).First();
        }
        //BAL_CATEGORY Data Table methodes
        public static string getBalCateryName(char shortForm)
        {
            // ID is read as char here, so the column must hold char values. A string column would
            // make Field<char> throw.
            return dtBalCategory.AsEnumerable().Where(r => r.Field<char>("ID") == shortForm).Select(r => r.Field<String>("TXT")).First();
        }
        #endregion
        #region Dis -method for dis id-amsid, and ams all fideld
        //tDis Data Table methodes
        public static int getDisIdTopOne(int AMS_ID, int M_ID)
        {
            try
            {
                // Returns the highest ID among the dtDis rows for this AMS_ID. With no rows, Max()
                // throws and the method returns 0.
                return dtDis.AsEnumerable().Where(r => r.Field<Int32>("AMS_ID") == AMS_ID).Select(r => r.Field<Int32>("ID")).Max();
            }
            catch { return 0; }
        }
        public static DataRow getDisDataRow(int ID)
        {
            DataRow dr = null;
            try
            {
                // Returns null when no dtDis row has this ID, through the same CopyToDataTable
                // empty-sequence path as getBnameDataRow.
                dr = dtDis.AsEnumerable().Where(r => r.Field<Int32>("ID") == ID).CopyToDataTable().Rows[0];
            }
            catch { }
            return dr;
        }
        //tAms Data Table methodes
        public static DataRow getAmsDataRow(int AMS_ID)
        {
            DataRow dr = null;
            try { dr = dtAms.AsEnumerable().Where(r => r.Field<Int32>("ID") == AMS_ID).CopyToDataTable().Rows[0]; }
            catch { }
            return dr;
        }
        public static string getPartyNameAdr(int partyId)
        {
            try
            {
                // Joins name and address with ", ". For example, A_NAME "ABC" and A_ADR "Main Rd"
                // give "ABC, Main Rd". Any failure gives "".
                return dtAms.AsEnumerable().Where(r => r.Field<Int32>("ID") == partyId).Select(r => r.Field<String>("A_NAME") + ", " + r.Field<String>("A_ADR")).First();
            }
            catch { return ""; }
        }
        public static string getPartyName(int partyId)
        {
            try
            {
                return dtAms.AsEnumerable().Where(r => r.Field<Int32>("ID") == partyId).Select(r => r.Field<String>("A_NAME")).First();
            }
            catch { return ""; }
        }
        public static string getPartyGstin(int partyId)
        {
            try
            {
                // Returns "" when the party is absent, so callers cannot tell a missing party from
                // a party with an empty GSTIN.
                return dtAms.AsEnumerable().Where(r => r.Field<Int32>("ID") == partyId).Select(r => r.Field<String>("A_GSTIN")).First();
            }
            catch
            {
                return "";
            }
        }
        public static int getPartyIdByFixId(int fix_id)
        {
            try
            {
                // Translates a fixed account number to its real ID through dtAmsFixId. On failure
                // it shows the exception and returns fix_id unchanged, so the caller still
                // receives a number.
                return dtAmsFixId.AsEnumerable().Where(r => r.Field<int>("FIX_ID") == fix_id).Select(r => r.Field<int>("ID")).First();
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); return fix_id; }
        }
        public static int getPartyIdByGstin(string GSTIN)
        {
            try
            {
                // Returns the first party with that GSTIN, so if two parties share one, the
                // earlier row wins. Returns 0 when none matches.
                return dtAms.AsEnumerable().Where(r => r.Field<String>("A_GSTIN") == GSTIN).Select(r => r.Field<Int32>("ID")).First();
            }
            catch { return 0; }
        }
        #endregion
        #region PMS-Tbl All Field fetching- report use
        public static DataRow getPmsDataRow(int PMS_ID)
        {
            DataRow dr = null;
            // Returns null when the product row is absent.
            try { dr = dtPms.AsEnumerable().Where(r => r.Field<Int32>("ID") == PMS_ID).CopyToDataTable().Rows[0]; } catch { }
            return dr;
        }
        #endregion
        public static string getCashBillSerial_Retail(int _bname_id)
        {
            // All four retail serial getters share one rule: an estimate-type firm gets "C" and
            // any other type gets "F". They throw through getFirmSttype when the firm id is
            // unknown.
            if (getFirmSttype(_bname_id) == EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
                return "C";
            else
                return "F";
        }
        public static string getCreditBillSerial_Retail(int _bname_id)
        {
            if (getFirmSttype(_bname_id) == EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
                return "C";
            else
                return "F";
        }
        public static string getCashTaxSerial_Retail(int _bname_id)
        {
            if (getFirmSttype(_bname_id) == EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
                return "C";
            else
                return "F";
        }
        public static string getCreditTaxSerial_Retail(int _bname_id)
        {
            if (getFirmSttype(_bname_id) == EntryStaticMember.clsBnameEntryMember.F_STTYPE_ESTIMATE)
                return "C";
            else
                return "F";
        }
        public static string getRemarkByKeyAndEntry(string entry, string key)
        {
            try
            {
                // Both entry and key must match. A missing pair returns "".
                return dtFunkey.AsEnumerable().Where(r => r.Field<string>("F_ENTRY") == entry && r.Field<string>("F_KEY") == key).Select(r => r.Field<string>("REMARK")).First();
            }
            catch { return ""; }
        }

        //methodes for ams for() Relation Data
        public static string getAmsOldCode(int AMS_ID)
        {
            try
            {
                // Returns "" when the account has no row in dtAmsOld.
                return dtAmsOld.AsEnumerable().Where(r => r.Field<int>("AMS_ID") == AMS_ID).Select(r => r.Field<String>("AMS_CODE")).First();
            }
            catch { }
            return "";
        }
        internal static DataTable getScrlByType(string TYP)
        {
            DataTable dt = new DataTable();
            try
            {
                // Keeps only rows of type TYP and sorts them by INDX. With no match,
                // CopyToDataTable throws and the caller gets a new DataTable with no columns or
                // rows.
                dt = dtScrl.AsEnumerable().Where(row => row.Field<string>("TYP") == TYP).OrderBy(row => row.Field<int>("INDX")).CopyToDataTable();
            }
            catch (Exception) { }
            return dt;
        }
        public static string getBillSerialTransferToBranch(int _bname_id)
        {
            // Returns "T" whatever the firm is.
            return "T";
        }

        public static string getTxtByHsnCode(string HsnCode)
        {
            try
            {
                return dtHsnLst.AsEnumerable().Where(r => r.Field<string>("CODE") == HsnCode).Select(r => r.Field<String>("TXT")).First();
            }
            catch { return ""; }
        }
        public static string getSerialByDivision(string StrDivision)
        {
            try
            {
                // A division without a serial shows a message and returns "", so callers should
                // check for an empty serial before using it.
                return dtDol2.AsEnumerable().Where(r => r.Field<string>("F_DIV") == StrDivision).Select(r => r.Field<String>("F_SRL")).First();
            }
            catch
            {
                MessageBox.Show("Please Define Serial For Division.", "Division Wise Sale", MessageBoxButtons.OK, MessageBoxIcon.Hand); return "";
            }
        }
        public static string getDistrictByPinCode(int PinCode)
        {
            try
            {
                return dtPin.AsEnumerable().Where(r => r.Field<int>("CODE") == PinCode).Select(r => r.Field<String>("DIST")).First();
            }
            catch { return ""; }
        }
        public static int getPinCodeByDist(string Dist)
        {
            try
            {
                // Compares district names without regard to letter case. FirstOrDefault returns 0
                // when no district matches, and the catch also returns 0 on other failures.
                return dtPin.AsEnumerable().Where(r => r.Field<String>("DIST").ToUpper() == Dist.ToUpper()).Select(r => r.Field<Int32>("CODE")).FirstOrDefault();
            }
            catch { return 0; }
        }
        public static string getStateByPinCode(int PinCode)
        {
            try
            {
                // Returns the STAT column for the first row with that PIN code, or "" on failure.
                return dtPin.AsEnumerable().Where(r => r.Field<int>("CODE") == PinCode).Select(r => r.Field<String>("STAT")).First();
            }
            catch { return ""; }
        }
        /// <summary>
        /// Get PurchaseImport Format Of Tally OR RENDAREN
        /// </summary>
        public static DataTable getPurchaseImpStyle()
        {
            // Asks clsDataTableExt.SelectDistinct for the COMP_CODE values of dtPURIMPITEM, so the
            // result has one entry per import layout instead of one per item row.
            return GstBilling.AppClass.clsDataTableExt.SelectDistinct(dtPURIMPITEM, "COMP_CODE");
        }
        public static string getPaitentNameMobile(int id)
        {
            try
            {
                // Only rows whose TYP equals clsDoctStat.TYP_PAITENT match, and the result is NAME
                // and MOB joined by "-".
                return dtDoct.AsEnumerable().Where(r => r.Field<int>("ID") == id && r.Field<string>("TYP") == EntryStaticMember.clsDoctStat.TYP_PAITENT)
                                .Select(r => r.Field<String>("NAME") + "-" + r.Field<String>("MOB")).First();
            }
            catch { return ""; }
        }
        internal static bool IsBrowserExits(string browserName)
        {
            string VERSION = "";
            try
            {
                // Matches the name without regard to letter case and keeps the VERSION value of
                // the first match.
                VERSION = dtBrowser.AsEnumerable().Where(r => r.Field<string>("NAME").ToUpper() == browserName.ToUpper()).Select(r => r.Field<String>("VERSION")).First();
            }
            catch { }
            // A browser counts as present only when the lookup filled VERSION. A missing row
            // leaves it "", and so does a matching row whose version is empty, and both give
            // false.
            if (VERSION != "")
                return true;
            else
                return false;
        }
        public static decimal getPartyBalance(int ams_id)
        {
            try
            {
                // Takes the first AMOUNT row for the account, so any further rows for the same
                // A_CODE are not added in. Returns 0 when the account is absent.
                return dtFatBalance.AsEnumerable().Where(r => r.Field<int>("A_CODE") == ams_id ).Select(r => r.Field<decimal>("AMOUNT")).First();
            }
            catch (Exception) { return 0; }
        }
    }
}
