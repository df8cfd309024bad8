/*
 * Holds fixed two-letter code strings as static fields, split between two classes that other code
 * reads by field name.
 */
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.AccessControl;

namespace GstBilling.EntryStaticMember
{
    class clsThirdPartyPvder
    {
        internal static string RENDAREN = "CP";
        internal static string IMS = "IM";
        internal static string AIOCD = "AI";
        internal static string RETAILIO = "RE";
        internal static string PHARMARACK = "RK";
    }
    class clsFUNKEYEntryMember
    {
        public static string F_ENTRY_CASHBOOK = "CS";
    }
}
