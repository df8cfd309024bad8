namespace GstBilling.StaticMember
{
    class clsMenuEntryMember
    {
      /// <summary>
      /// Two-letter codes that mark a menu entry's level.
      /// </summary>
      internal static string  TYP_MAIN_MENU = "MM";
      internal static string  TYP_SUB_MENU = "SM";
      internal static string TYP_SUB_2 = "S2";
    }
}
