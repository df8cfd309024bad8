/*
 * Holds a static reference to the main MenuStrip for app-wide access.
 */
using System.Windows.Forms;

namespace GstBilling.EntryStaticMember
{
    class clsMenuStaticMember
    {
        public static MenuStrip mainMenuStip;
    }
}
