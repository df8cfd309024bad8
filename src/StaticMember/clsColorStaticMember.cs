using System.Drawing;

namespace GstBilling.StaticMember
{
    class clsColorStaticMember
    {
        /// <summary>
        /// Colours used while a field is being edited.
        /// </summary>
        internal static Color EDITING_BCK_COLOR = Color.DarkSlateGray;
        internal static Color EDITING_FORE_COLOR = Color.White;

        /// <summary>
        /// Colours restored once editing ends.
        /// </summary>
        internal static Color END_BCK_COLOR = Color.White;
        internal static Color END_FORE_COLOR = Color.Black;

        internal static Color GRID_SELECTION_BCK_COLOR = Color.FromArgb(0, 55, 218);
        internal static Color GRID_SELECTION_FORE_COLOR = Color.White;
    }
}
