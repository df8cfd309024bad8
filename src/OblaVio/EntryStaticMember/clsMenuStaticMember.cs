using System.Windows.Forms;

namespace OblaVio.EntryStaticMember
{
    /// <summary>
    /// Holds the main menu strip so other forms can reach it without a reference being passed.
    /// </summary>
    class clsMenuStaticMember
    {
      public static   MenuStrip mainMenuStip;
    }
}
