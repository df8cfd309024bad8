using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.MemoryTable
{
    /// <summary>
    /// Holds one party master record in static fields, so every caller sees the most recently
    /// loaded party.
    /// </summary>
    class clsAmsMemory
    {

        //-0-(FIELD NAME)------(NULL)----(TYPE)-----(DEFAULT)------(COMMENT)

        //	1	ID	  NOT NULL 	int	
        public static int ID = 0;
        //	2	BAL_ID	  NULL 	int	
        public static int BAL_ID = 0;
        //	3	A_NAME	  NOT NULL 	varchar(60)	
        public static string A_NAME;
        //	4	A_ADR	  NULL 	varchar(120)	
        public static string A_ADR;
        //	5	A_CITY	  NULL 	varchar(20)	
        public static string A_CITY;
        //	6	A_DIST	  NULL 	varchar(20)	
        public static string A_DIST;
        //	7	A_AREA	  NULL 	varchar(20)	
        public static string A_AREA;
        //	8	A_DUEDT	  NULL 	int	
        public static int A_DUEDT = 0;
        //	9	A_DL_NO	  NULL 	varchar(60)	
        public static string A_DL_NO;
        //	10	A_DL_NO2	  NULL 	varchar(60)	
        public static string A_DL_NO2;
        //	11	A_DL_VAL	  NULL 	datetime	
        public static DateTime? A_DL_VAL = null;
        //	12	A_GSTIN	  NULL 	varchar(15)	
        public static string A_GSTIN;
        //	13	A_OTHRID	  NULL	varchar(20)	
        public static string A_OTHRID;
        //	14	A_PH_OFF	  NULL 	varchar(25)	
        public static string A_PH_OFF;
        //	15	A_MOBILE	  NULL 	varchar(25)	
        public static string A_MOBILE;
        //	16	A_EMAIL   NULL 	varchar(50)	
        public static string A_EMAIL;
        //	17	A_PIN	  NULL 	varchar(10)	
        public static string A_PIN;
        //	18	A_RET_DL_NO	NULL	varchar(60)	
        public static string A_RET_DL_NO;
        //	19	A_RET_DL_NO2  NULL 	varchar(60)	
        public static string A_RET_DL_NO2;
        //	20	A_RET_DL_VAL  NULL 	datetime	
        public static DateTime? A_RET_DL_VAL = null;
        //	21	A_OPBAL	 NULL 	decimal(18, 2)	
        public static decimal A_OPBAL =0 ;
        //	22	A_LIMIT	 NULL 	decimal(18, 2)	
        public static decimal A_LIMIT = 0;
        //	23	A_FOODLIC	  NULL 	varchar(30)	
        public static string A_FOODLIC;
        //	24	STATE_CD	  NULL 	int	
        public static int STATE_CD = 0;
        //	25	A_PAN	  NULL 	varchar(15)	
        public static string A_PAN;
        //	26	A_PONO	  NULL 	varchar(15)	
        public static string A_PONO;
        //	27	A_PODT	  NULL 	datetime	
        public static DateTime A_PODT;
        //	28	PARTY_TYP	  NULL 	char(1)	W Wholesaler
        public static string PARTY_TYP;
        //	29	IS_ACT	  NOT NULL 	bit	
        public static bool IS_ACT = false;
        //	30	FIX_ID	  NULL 	int	
        public static int? FIX_ID = null;
        //	31	A_CODE	  NULL 	varchar(12)	
        public static string A_CODE;

        /// <summary>
        /// Loads the party with this id from the cached party rows into the static fields.
        /// </summary>
        internal static void getDetailById(int AMS_ID)
        {
            // A null row means the id is not in the cached list.
            DataRow drAms = clsStaticMember.getAmsDataRow(AMS_ID);

            if (drAms != null)
            {
                ID = AMS_ID;//	1	ID	  NOT NULL 	int	
                BAL_ID = drAms["BAL_ID"] == DBNull.Value ? 0 : (int)drAms["BAL_ID"];//	2	BAL_ID	  NULL 	int	
                // Bracketed parts are removed from the name. For example, "Shop [North] Main [2]"
                // becomes "Shop  Main " with its spaces kept.
                A_NAME = RemoveBetween(drAms["A_NAME"].ToString(), '[', ']');//	3	A_NAME	  NOT NULL 	varchar(60)	
                // A null text column becomes an empty string, so callers can use the value without
                // a null check.
                A_ADR = drAms["A_ADR"] == DBNull.Value ? "" : drAms["A_ADR"].ToString();//	4	A_ADR	  NULL 	varchar(120)	
                A_CITY = drAms["A_CITY"] == DBNull.Value ? "" : drAms["A_CITY"].ToString();//	5	A_CITY	  NULL 	varchar(20)	
                A_DIST = drAms["A_DIST"] == DBNull.Value ? "" : drAms["A_DIST"].ToString();//	6	A_DIST	  NULL 	varchar(20)	
                A_AREA = drAms["A_AREA"] == DBNull.Value ? "" : drAms["A_AREA"].ToString();//	7	A_AREA	  NULL 	varchar(20)	
                if (drAms["A_DUEDT"] != DBNull.Value) { A_DUEDT = (int)drAms["A_DUEDT"]; } else { A_DUEDT = 0; }//	8	A_DUEDT	  NULL 	int	
                A_DL_NO = drAms["A_DL_NO"].ToString();//	9	A_DL_NO	  NULL 	varchar(60)	
                A_DL_NO2 = drAms["A_DL_NO2"].ToString();//	10	A_DL_NO2	  NULL 	varchar(60)	
                if (drAms["A_DL_VAL"] != DBNull.Value) { A_DL_VAL = (DateTime)drAms["A_DL_VAL"]; } else { A_DL_VAL = null; }//		11	A_DL_VAL	  NULL 	datetime	
                A_GSTIN = drAms["A_GSTIN"] == DBNull.Value ? "" : drAms["A_GSTIN"].ToString(); //	12	A_GSTIN	  NULL 	varchar(15)	
                A_OTHRID = drAms["A_OTHRID"] == DBNull.Value ? "" : drAms["A_OTHRID"].ToString();    //	13	A_OTHRID	  NULL	varchar(20)	
                A_PH_OFF = drAms["A_PH_OFF"] == DBNull.Value ? "" : drAms["A_PH_OFF"].ToString(); //	14	A_PH_OFF	  NULL 	varchar(25)	
                A_MOBILE = drAms["A_MOBILE"] == DBNull.Value ? "" : drAms["A_MOBILE"].ToString(); //	15	A_MOBILE	  NULL 	varchar(25)	
                A_EMAIL = drAms["A_EMAIL"] == DBNull.Value ? "" : drAms["A_EMAIL"].ToString(); //	16	A_EMAIL NULL 	varchar(50)	
                A_PIN = drAms["A_PIN"] == DBNull.Value ? "" : drAms["A_PIN"].ToString()  ; //	17	A_PIN	  NULL 	varchar(10)	
                A_RET_DL_NO = drAms["A_RET_DL_NO"] == DBNull.Value ? "" : drAms["A_RET_DL_NO"].ToString()  ; //	18	A_RET_DL_NO	NULL	varchar(60)	
                A_RET_DL_NO2 = drAms["A_RET_DL_NO2"] == DBNull.Value ? "" : drAms["A_RET_DL_NO2"].ToString()  ; //	19	A_RET_DL_NO2 NULL 	varchar(60)	
                if (drAms["A_RET_DL_VAL"] != DBNull.Value) { A_RET_DL_VAL = (DateTime)drAms["A_RET_DL_VAL"]; } else { A_RET_DL_VAL = null; }//	20	A_RET_DL_VAL NULL 	datetime	
                if (drAms["A_OPBAL"] != DBNull.Value) { A_OPBAL = (decimal)drAms["A_OPBAL"]; } else { A_OPBAL = 0; } //	21	A_OPBAL	 NULL 	decimal(18, 2)	
                if (drAms["A_LIMIT"] != DBNull.Value) { A_LIMIT = (decimal)drAms["A_LIMIT"]; } else { A_LIMIT = 0; } //	22	A_LIMIT	 NULL 	decimal(18, 2)	
                A_FOODLIC = drAms["A_FOODLIC"] == DBNull.Value ? "" : drAms["A_FOODLIC"].ToString(); //	23	A_FOODLIC NULL 	varchar(30)	
                if (drAms["STATE_CD"] != DBNull.Value) { STATE_CD = (int)drAms["STATE_CD"]; } else { STATE_CD = 0; }//	24	STATE_CD	  NULL 	int	
                A_PAN = drAms["A_PAN"].ToString(); //	25	A_PAN	  NULL 	varchar(15)	
                A_PONO = drAms["A_PONO"].ToString(); //	26	A_PONO	  NULL 	varchar(15)	
                A_PODT = drAms["A_PODT"] == DBNull.Value ? default(DateTime) : (DateTime)drAms["A_PODT"]; //	27	A_PODT	  NULL 	datetime	
                // A null or empty party type defaults to "W".
                if (drAms["PARTY_TYP"] == DBNull.Value || drAms["PARTY_TYP"].ToString()=="") { PARTY_TYP = "W"; } else { PARTY_TYP = (string)drAms["PARTY_TYP"]; }; //	28	PARTY_TYP	  NULL 	char(1)
                // A null IS_ACT counts as active, and only an explicit false marks the party
                // inactive.
                IS_ACT = drAms["IS_ACT"]==DBNull.Value || (bool)drAms["IS_ACT"]; //	29	IS_ACT	  NOT NULL 	bit	
                // FIX_ID stays nullable, so a missing value is kept as null rather than zero.
                FIX_ID = drAms["FIX_ID"] != DBNull.Value ? (int?)drAms["FIX_ID"] : null; //	30	FIX_ID	  NULL 	int	
                A_CODE = drAms["A_CODE"] == DBNull.Value ? "" : drAms["A_CODE"].ToString(); //	31	A_CODE	  NULL 	varchar(12)	

            }
            else
            {
                // The party list is refilled and the same id is looked up again before the warning
                // is shown.
                AppClass.clsMdiLoad objClass = new AppClass.clsMdiLoad();

                objClass.fillAmsList();

                if (clsStaticMember.getAmsDataRow(AMS_ID) != null) { getDetailById(AMS_ID); }
                MessageBox.Show("Party Not Found, Ams Memory.", "Get Master Detail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static string RemoveBetween(string s, char begin, char end)
        {
            // Both delimiters are escaped, so '[' and ']' match literally. The lazy ".*?" ends
            // each match at the first closing bracket, so separate bracket pairs are removed one
            // at a time. '.' does not match a newline, so a bracket pair split across lines stays.
            Regex regex = new Regex(string.Format("\\{0}.*?\\{1}", begin, end));
            return regex.Replace(s, string.Empty);
        }

    }
}
