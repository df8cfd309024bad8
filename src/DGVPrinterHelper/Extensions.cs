/*
 * Draws onto the page each item of a sequence that is a DGVPrinter.ImbeddedImage, and skips items
 * of any other type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DGVPrinterHelper
{
    public static class Extensions
    {
        // draws every embedded image of the list on the page
        public static void DrawImbeddedImage<T>(this IEnumerable<T> list, Graphics g, int pagewidth, int pageheight, Margins margins)
        {
            foreach (T item in list)
            {
                if (item is DGVPrinter.ImbeddedImage)
                {
                    DGVPrinter.ImbeddedImage image = (DGVPrinter.ImbeddedImage)Convert.ChangeType(item, typeof(DGVPrinter.ImbeddedImage));
                    // There is no scaling: the rectangle takes the image's own width and height,
                    // and its top-left corner is computed from the page size and margins.
                    g.DrawImage(image.theImage, new Rectangle(image.upperleft(pagewidth, pageheight, margins), new Size(image.theImage.Width, image.theImage.Height)));
                }
            }
        }
    }
}
