/*
 * Holds static string fields: thirteen GSTIN-style identifier values and three short name strings.
 * None is readonly or const, so any code in the assembly can reassign them at run time, and every
 * later reader sees the new value.
 */
using GstBilling.AppClass;
using System.Windows.Forms;

namespace GstBilling.EntryStaticMember
{
  internal class clsStatMemRendarenCustomer
  {
    internal static string CyteTia_PHARMA_GSTIN = "09AAAPA0001A1Z1";
    internal static string TALDERIO_PHARMA_AGENCY_GSTIN = "09AAAPA0002A1Z2";
    internal static string GALLEDOR_MEDICAL_AGENCY = "090AAAPA0003A2Z3";
    internal static string SHRI_PELDAREN_TRADERS_GSTIN = "09AAAPA0004A1Z4";

    internal static string A_V_DRUG_AGENCY_GSTIN = "09AAAPA0005A1Z5";
    internal static string Y_H_PHARMACEUTICAL_AGENCY_GSTIN = "09AAAPA0006A1Z6";
    internal static string TELVETEC_PHARMACEUTICAL_AGENCY = "09AAAPA0007A1Z7";
    internal static string PRIVEDEX_MEDICALS = "09AAAPA0008A1Z8_";
    internal static string ELSATOR_GSTIN = "09AAAPA0009A1Z9";
    internal static string ELTETOR_GSTIN = "09AAAPA0010A1Z0";
    internal static string NorsaVex_GSTIN = "09AAAPA0011A1Z1";
    internal static string FENTERIA_AGENCY = "09AAAPA0012A1Z2";
    internal static string IXRAVIK_AGENCY_GSTIN = "09AAAPA0013A1Z3";

    internal static string FIRST_CARE_NAME = "FIRST CARE";
    internal static string ZALSALIX_NAME = "KE";
    internal static string ELNOVAN_NAME = "ELNOVAN";
  }
}
