/*
 * Hands out GDI+ drawing helpers: the methods build a new format, brush or pen per call, while the
 * Verdana fonts are single shared instances.
 */
using System.Drawing;

namespace GstBilling.BrasaLia
{
    class clsStaticMemberBrasaLia
    {
        internal static StringFormat sfCenter()
        {
            return new StringFormat()
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center
            };
        }
        /// <summary>
        /// Right-to-left direction makes default near alignment start text at the rectangle's right
        /// edge.
        /// </summary>
        internal static StringFormat sfRtoL()
        {
            return new StringFormat(StringFormatFlags.DirectionRightToLeft);
        }
        internal static Brush brushBlack()
        {
            return new SolidBrush(Color.Black);
        }
        internal static Pen penBlack()
        {
            return new Pen(Color.Black, 1);
        }
        /// <summary>
        /// Shared by all callers, so disposing one breaks later drawing.
        /// </summary>
        internal static Font vardana10R = new Font("Verdana", 10, FontStyle.Regular);
        internal static Font vardana10B = new Font("Verdana", 10, FontStyle.Bold);
        internal static Font vardana9R = new Font("Verdana", 9, FontStyle.Regular);
        internal static Font vardana9B = new Font("Verdana", 9, FontStyle.Bold);
    }
}
