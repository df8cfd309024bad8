/*
 * Holds two static two-letter type code strings.
 */
namespace GstBilling.EntryStaticMember
{
  internal class clsDoctStat
  {
    internal static string TYP_PAITENT = "PT";//Paitent
    internal static string TYP_DOCTOR = "DC";//Doctor
  }
}
