/*
 * Holds static single-character codes; two of the four fields share the value 'F'.
 */
using System.Data.SqlClient;
using GstBilling.GstReports;


namespace GstBilling.EntryStaticMember
{
	internal class clsBnameEntryMember
	{
		public clsBnameEntryMember() { }
		internal static char F_STTYPE_PAKKA_1 = 'F';
		internal static char F_STTYPE_PAKKA_2 = 'G';
		internal static char F_STTYPE_ESTIMATE = 'C';
		/// <summary>
		/// Equals F_STTYPE_PAKKA_1, so a comparison against either field matches the same
		/// character.
		/// </summary>
		internal static char F_STTYPE_CONVERT_ESTIMATE_TO_FIRST_COMPANY = 'F';
	}
}
