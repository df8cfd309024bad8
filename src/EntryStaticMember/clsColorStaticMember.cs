/*
 * Holds the colors for grid selection, editing and the end state: a blue background made from RGB
 * 0, 55, 218 with white text, dark slate gray with white text, and white with black text. The
 * fields are static and not readonly, so assigning one changes it for every reader.
 */
using System.Drawing;

namespace GstBilling.EntryStaticMember
{
    class clsColorStaticMember
    {
        public clsColorStaticMember()
        { }
        internal static Color GRID_SELECTION_BCK_COLOR = Color.FromArgb(0, 55, 218);
        internal static Color GRID_SELECTION_FORE_COLOR = Color.White;
        internal static Color EDITING_BCK_COLOR = Color.DarkSlateGray;
        internal static Color EDITING_FORE_COLOR = Color.White;
        internal static Color END_BCK_COLOR = Color.White;
        internal static Color END_FORE_COLOR = Color.Black;
    }
}
