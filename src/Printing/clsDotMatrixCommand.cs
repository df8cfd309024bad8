using System;

namespace GstBilling.Printing
{
    /// <summary>
    /// The printer escape sequences (ESC/P) that the print classes write into their text, and the
    /// lines a page holds at six lines an inch. laserPrint and Converter.clsPrnToPdf read the same
    /// codes back out of the text, so each value must stay as the printer receives it.
    /// </summary>
    internal class clsDotMatrixCommand
    {
        internal const string escCNull = "\x1B" + "C" + "\0";
        // Page length in inches: ESC C NUL n.
        internal const string page6 = escCNull + "\x06";
        internal const string page8 = escCNull + "\x08";
        // The 12 inch page codes as Converter.clsPrnToPdf reads them back; ESC C NUL 12 would carry
        // the form feed byte (12), which ends a page in laserPrint.
        internal const string page12 = "\x1B" + "C" + " " + "\x06";
        internal const string page12Feed = "\x1B" + "C" + " " + "\x0C";
        internal const string page12WithoutFeed = page12;
        internal const string formfeed = "\x0C";
        internal const string intialPrinter = "\x1B" + "@";

        internal const string underline_on = "\x1B" + "-1";
        internal const string underline_off = "\x1B" + "-0";
        internal const string bold_on = "\x1B" + "E";
        internal const string bold_off = "\x1B" + "F";
        // Elite (12 characters an inch); off returns to pica (10).
        internal const string cpi12_on = "\x1B" + "M";
        internal const string cpi12_off = "\x1B" + "P";
        // Condensed (about 15-17 characters an inch).
        internal const string cpi15_on = "\x0F";
        internal const string cpi15_off = "\x12";
        // Double width for the rest of the line (SO), and double width until turned off (ESC W).
        internal const string expend = "\x0E";
        internal const string expend_mid_on = "\x1B" + "W1";
        internal const string expend_mid_off = "\x1B" + "W0";
        internal const string normal = underline_off + bold_off + expend_mid_off + cpi15_off + cpi12_off;

        // Ribbon colour: ESC r n.
        internal const string blackColor = "\x1B" + "r0";
        internal const string orangeRed = "\x1B" + "r1";
        internal const string blueColor = "\x1B" + "r3";
        internal const string maroonColor = "\x1B" + "r5";

        // The column rule between the cells of a printed row.
        internal const string midLine = "│";

        internal const int LinesIn6Inch = 36;
        internal const int LinesIn8Inch = 48;
        internal const int LinesIn12Inch = 72;
    }
}
