/*
 * Supplies a fixed table that maps codes from the old dBase data to numeric codes on the SQL side,
 * each paired with a balance id. ListFill builds a new list on every call, so a caller can change
 * its copy without affecting later calls. SQLCODE values rise from 60000 to 60039 in list order
 * with 60009 absent, and every entry carries BAL_ID 9.
 */
using System.Collections.Generic;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// One row of the mapping; ListFill sets all three properties on every instance it creates.
    /// </summary>
    class clsACODE
    {
        /// <summary>
        /// Six-character code as found in the old dBase data; no value repeats within the list.
        /// </summary>
        public string DBFCODE { get; set; }
        /// <summary>
        /// Replacement code kept as a string rather than a number, although every value here is
        /// numeric text.
        /// </summary>
        public string SQLCODE { get; set; }
        /// <summary>
        /// Balance id attached to the mapped code; 9 for all rows in the list.
        /// </summary>
        public int BAL_ID { get; set; }
        /// <summary>
        /// Returns 39 entries in a fixed order; finding the entry for a DBFCODE means scanning the
        /// list, since no index or dictionary is built.
        /// </summary>
        internal static List<clsACODE> ListFill()
        {
            return new List<clsACODE>{
            new clsACODE(){DBFCODE="ABC000",SQLCODE="60000",BAL_ID=9},
            new clsACODE(){DBFCODE="AIN000",SQLCODE="60001",BAL_ID=9},
            new clsACODE(){DBFCODE="ADS000",SQLCODE="60002",BAL_ID=9},
            new clsACODE(){DBFCODE="AOPENI",SQLCODE="60003",BAL_ID=9},
            new clsACODE(){DBFCODE="AROUND",SQLCODE="60004",BAL_ID=9},
            new clsACODE(){DBFCODE="ACRNOT",SQLCODE="60005",BAL_ID=9},
            new clsACODE(){DBFCODE="ADI000",SQLCODE="60006",BAL_ID=9},
            new clsACODE(){DBFCODE="ABRSET",SQLCODE="60007",BAL_ID=9},
            new clsACODE(){DBFCODE="AFREI1",SQLCODE="60008",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSP00",SQLCODE="60010",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSP05",SQLCODE="60011",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSP12",SQLCODE="60012",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSP18",SQLCODE="60013",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSP28",SQLCODE="60014",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGP05",SQLCODE="60015",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGP12",SQLCODE="60016",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGP18",SQLCODE="60017",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGP28",SQLCODE="60018",BAL_ID=9},
            new clsACODE(){DBFCODE="ACGT05",SQLCODE="60019",BAL_ID=9},
            new clsACODE(){DBFCODE="ACGT12",SQLCODE="60020",BAL_ID=9},
            new clsACODE(){DBFCODE="ACGT18",SQLCODE="60021",BAL_ID=9},
            new clsACODE(){DBFCODE="ACGT28",SQLCODE="60022",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSS00",SQLCODE="60023",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSS05",SQLCODE="60024",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSS12",SQLCODE="60025",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSS18",SQLCODE="60026",BAL_ID=9},
            new clsACODE(){DBFCODE="AGSS28",SQLCODE="60027",BAL_ID=9},
            new clsACODE(){DBFCODE="ASGT05",SQLCODE="60028",BAL_ID=9},
            new clsACODE(){DBFCODE="ASGT12",SQLCODE="60029",BAL_ID=9},
            new clsACODE(){DBFCODE="ASGT18",SQLCODE="60030",BAL_ID=9},
            new clsACODE(){DBFCODE="ASGT28",SQLCODE="60031",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGS05",SQLCODE="60032",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGS12",SQLCODE="60033",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGS18",SQLCODE="60034",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGS28",SQLCODE="60035",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGT05",SQLCODE="60036",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGT12",SQLCODE="60037",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGT18",SQLCODE="60038",BAL_ID=9},
            new clsACODE(){DBFCODE="AIGT28",SQLCODE="60039",BAL_ID=9},
            };
        }
    }
}
