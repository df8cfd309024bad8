/*
 * Holds shared colours for cell editing states and grid row highlighting, with the editing and
 * end-edit colours chosen by the full-window mode flag.
 */
using System.Drawing;

namespace GstBilling.AppClass
{
    class clsColor
    {
        /// <summary>
        /// Static initializers run once when the class is first used, so changing
        /// IS_FULL_WINDOW_MODE afterwards leaves these four colours as they were.
        /// </summary>
        internal static Color CcEditingBackClr = clsStaticMember.IS_FULL_WINDOW_MODE ? Color.White : Color.DarkSlateGray;
        internal static Color CcEndEditBackClr = clsStaticMember.IS_FULL_WINDOW_MODE ? Color.FromArgb(192,192,192) : Color.White;
        internal static Color CcEditingForeClr = clsStaticMember.IS_FULL_WINDOW_MODE ? Color.Black : Color.White;
        internal static Color CcEndEditForeClr = clsStaticMember.IS_FULL_WINDOW_MODE ? Color.Black : Color.Black;


        internal static Color GridCheckedRow = Color.Lavender;
        internal static Color GridUncheckedRow = Color.White;

        internal static Color GridCheckedRow_LightGren = Color.LightGreen;
        internal static Color GridCheckedRow_2 = Color.FromArgb(217, 254, 155);

        internal static Color CPP_BACKCOLOR = Color.LightGray;
    }
}
