namespace GstBilling.StaticMember
{
    /// <summary>
    /// Holds customer tax IDs and names that other code compares against.
    /// </summary>
    class clsStatMemRendarenCustomer
    {
        internal static string CyteTia_PHARMA_GSTIN = "09AAAAA0001A1Z1";
        internal static string TALDERIO_PHARMA_AGENCY_GSTIN = "09AAAAA0002A1Z2";
        internal static string GALLEDOR_MEDICAL_AGENCY = "09AAAAA0003A1Z3";
        internal static string SHRI_PELDAREN_TRADERS_GSTIN = "09AAAAA0004A1Z4";
        internal static string A_V_DRUG_AGENCY_GSTIN = "09AAAAA0005A1Z5";
        internal static string Y_H_PHARMACEUTICAL_AGENCY_GSTIN = "09AAAAA0006A1Z6";
        internal static string TELVETEC_PHARMACEUTICAL_AGENCY_GSTING = "09AAAAA0007A1Z7";
        internal static string PRIVEDEX_MEDICALS_GSTIN = "09AAAAA0008A1Z8";
        internal static string SYVITIA_GSTIN = "09AAAAA0009A1Z9";
        internal static string FIRST_CARE_NAME = "DEMO CLINIC";
        internal static string ZALSALIX_NAME = "XY";
    }
}
