/*
 * Holds static state shared across the year-split transfer: the database names, ids, the next
 * year's date range, and party ids collected over several calls.
 */
using GstBilling.DbClass;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace GstBilling.YearTransfer
{
    class clsStaticMemberYT_Split
    {
        public static string TEMP_DB_NAME = "CPSDEVIAKP";
        public static string DATA_BASE_CURRENT;
        /// <summary>
        /// clsPptYT_Split reads this to choose which database it changes, so it must be set before
        /// that runs.
        /// </summary>
        public static string DATA_BASE_NEXT;
        public static int BNAME_ID;
        public static int M_ID_CURRENT;
        public static int M_ID_NEXT;
        public static DateTime STDT_NEXT;
        public static DateTime ENDDT_NEXT;
        public static List<int> lstPartyNotFoundNextYear;

        /// <summary>
        /// The list is created on first use and then appended to. Duplicates are kept, and a null
        /// argument throws from AddRange.
        /// </summary>
        internal static void AddToListPartyNotFoundNextYear(List<int> lst)
        {
            if(lstPartyNotFoundNextYear == null)
                lstPartyNotFoundNextYear = new List<int>();
            lstPartyNotFoundNextYear.AddRange(lst);
        }
    }
}
