/*
 * Renders dot-matrix report text, with its embedded printer command strings, onto a GDI+
 * PrintDocument for page printers. PrintToLaser stores the text as lines in fileAr and hooks
 * pd_PrintPage, which runs once per page. Each page reads lines from the shared index j until one
 * holds a form feed. SplitString cuts a line at command strings, matchAndChange turns commands
 * into flags, ChangeSetting turns flags into printFont and brush, and DrawString places each piece
 * at the running position _y. Flags, j and _y persist between pages, so one instance prints one
 * document start to end.
 */
using System.Drawing.Printing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GstBilling.AppClass;
namespace GstBilling.Printing
{
    class laserPrint : clsDotMatrixCommand
    {
        /// <summary>
        /// Lines of the text to print; PrintToLaser appends to it without clearing it, and j
        /// indexes into it across pages.
        /// </summary>
        List<string> fileAr = new List<string>();
        string faimly = "Courier New";
        /// <summary>
        /// Right edge in page units: a piece whose start has passed it wraps to a new line.
        /// </summary>
        private const int pgWidth = 950;
        string str ="";
        internal bool IsSale = false;
        /// <summary>
        /// Copied into style by PrintToLaser; 65 selects the unscaled layout in DrawString, and 66
        /// changes scales and the mid-width font in the other layout.
        /// </summary>
        internal int PRINT_STYLE = 0;
        PrintDocument pd;
        Font printFont;
        string prnFile;
        /// <summary>
        /// Rebuilds printFont and brush from the flags set by matchAndChange, and runs before every
        /// piece is drawn. Size comes from cpiWoring and isCondense: at 10 cpi it is 7.33 pt
        /// condensed or 10 pt, and at 12 cpi it is 6.8 pt or 10 pt.
        /// </summary>
        private void ChangeSetting()
        {

            if (cpiWoring == 10)
            {
                if (isCondense)
                {
                    this.printFont = new Font(faimly, (float)Math.Round(7.33, 2), FontStyle.Regular);
                }
                else
                {
                    this.printFont = new Font(faimly, (float)Math.Round(10.0, 2), FontStyle.Regular);
                }
            }
            else if (cpiWoring == 12)
            {
                if (isCondense)
                {
                    this.printFont = new Font(faimly, (float)Math.Round(6.8, 2), FontStyle.Regular);
                }
                else
                {
                    this.printFont = new Font(faimly, (float)Math.Round(10.0, 2), FontStyle.Regular);
                }

            }

            if (isBold)
            {
                this.printFont = new Font(faimly, this.printFont.Size, FontStyle.Bold);
            }
            else
            {
                this.printFont = new Font(faimly, this.printFont.Size, this.printFont.Style);
            }
            // Underline is set as the whole style, so it takes the place of bold rather than
            // adding to it.
            if (isUnderLine)
            {

                this.printFont = new Font(faimly, this.printFont.Size, FontStyle.Underline);


            }
            else
            {
                this.printFont = new Font(faimly, this.printFont.Size, this.printFont.Style);
            }
            // The colour flags are tested in the order black, blue, maroon, orange-red, and each
            // clears the others, so when several are set the first in that order wins. The
            // orangeRed flag draws in DarkMagenta. With none set, the brush keeps its last colour.
            if (isBlack)
            {
                this.brush = new SolidBrush(Color.Black);
                isBlue = false;
                isMaroon = false;
                isOrangeRed = false;
            }
            if (isBlue)
            {
                this.brush = new SolidBrush(Color.Blue);
                isBlack = false;
                isMaroon = false;
                isOrangeRed = false;
            }
            if (isMaroon)
            {
                this.brush = new SolidBrush(Color.Maroon);
                isBlack = false;
                isBlue = false;
                isOrangeRed = false;
            }
            if (isOrangeRed)
            {
                this.brush = new SolidBrush(Color.DarkMagenta);
                isMaroon = false;
                isBlack = false;
                isBlue = false;
            }

        }
        bool isUnderLine = false, isDoubleWidth = false, isMidOn = false, isCondense = false, isBold = false;
        /// <summary>
        /// Starts at 10 and is set back to 10 by PrintToLaser; cpi12_on and cpi12_off switch it
        /// between 12 and 10.
        /// </summary>
        int cpiWoring = 10;
        string[] result;
        /// <summary>
        /// Regex.Split with a capturing group keeps each matched command as its own element, and
        /// Regex.Escape makes the control characters match literally. Text A, bold_on, B splits
        /// into A, bold_on and B; adjacent commands, or one at an end, leave empty strings, which
        /// are later skipped. The pieces go to the result field, not a return value.
        /// </summary>
        private void SplitString(string input)
        {

            // These delimiters are also included in the output as tokens.
            var repeatableDels = new List<string>
      {
          escCNull,
          underline_on,
          underline_off,
          formfeed,
          page6,
          page12,
          formfeed,
          intialPrinter,
          cpi12_on,
          cpi12_off,
          bold_on,
          bold_off,
          expend_mid_on,
          expend_mid_off,
          cpi15_on,
          cpi15_off,
          expend,
          blueColor,
          maroonColor,
          orangeRed,
          blackColor,
      };
            // Build the regex pattern for capture


            string pattern = "(" + string.Join("|", repeatableDels.Select(d => Regex.Escape(d)).ToArray()) + ")";
            // Split the string using Regex.Split with the pattern.
            result = Regex.Split(input, pattern);
        }
        /// <summary>
        /// Maps one piece to the text to draw: every listed command yields an empty string, and
        /// those that change style update the flags ChangeSetting reads next. Anything else comes
        /// back unchanged. The expend flag is only set here; DrawString clears it after one piece.
        /// </summary>
        private string matchAndChange(string str)
        {
            if (str == "")
                return "";
                
            if (str == page8)
                return "";
            else if (str == formfeed)
                return "";
            else if (str == page6)
                return "";
            else if (str == escCNull)
                return "";
            else if (str == underline_on)
            {
                isUnderLine = true;
                return "";
            }
            else if (str == underline_off)
            {
                isUnderLine = false;
                return "";
            }
            else if (str == formfeed)
                return "";
            else if (str == page6)
                return "";
            else if (str == page12)
                return "";
            else if (str == page12Feed)
                return "";
            else if (str == intialPrinter)
                return "";
            else if (str == bold_on)
            {
                isBold = true;
                return "";
            }
            else if (str == bold_off)
            {
                isBold = false;
                return "";
            }
            else if (str == cpi12_on)
            {
                cpiWoring = 12;
                return "";
            }
            else if (str == cpi12_off)
            {
                cpiWoring = 10;
                return "";
            }
            else if (str == expend_mid_on)
            {
                isMidOn = true;
                return "";
            }
            else if (str == expend_mid_off)
            {
                isMidOn = false;
                return "";
            }
            else if (str == cpi15_on)
            {
                isCondense = true;
                return "";
            }
            else if (str == cpi15_off)
            {
                isCondense = false;
                return "";
            }
            else if (str == expend)
            {
                isDoubleWidth = true;
                return "";
            }
            else if (str == blackColor)
            {
                isBlue = false;
                isMaroon = false;
                isBlack = true;
                isOrangeRed = false;
                return "";
            }
            else if (str == blueColor)
            {
                isBlue = true;
                isMaroon = false;
                isBlack = false;
                isOrangeRed = false;
                return "";
            }
            else if (str == maroonColor)
            {
                isBlue = false;
                isMaroon = true;
                isBlack = false;
                isOrangeRed = false;
                return "";
            }
            else if (str == orangeRed)
            {
                isBlue = false;
                isMaroon = false;
                isBlack = false;
                isOrangeRed = true;
                return "";
            }
            return str;
        }
        /// <summary>
        /// Prepares the document but does not print it: the caller calls Print on the returned
        /// document, which raises pd_PrintPage for each page. The font, cpi and style set here give
        /// the first piece a 10 cpi Courier New start.
        /// </summary>
        public PrintDocument PrintToLaser(StringBuilder sb, bool IsLanscape)
        {
           
            pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = IsLanscape;
            printFont = new Font("Courier New", 10,
               FontStyle.Regular);
            cpiWoring = 10;
            style = PRINT_STYLE;

            // Split by newline characters - handles both \n and \r\n
            string[] lines = sb.ToString().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            foreach (string line in lines)
            {
                fileAr.Add(line);
            }
            pd.DocumentName = "RENDAREN Laser Print";
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            // StandardPrintController sends the pages without showing the printing status dialog.
            pd.PrintController = new StandardPrintController();
            return pd;
        }
        // The PrintPage event is raised for each page to be printed.
        SolidBrush brush = new SolidBrush(Color.Black);
        /// <summary>
        /// rect is passed by reference to DrawString, so the X that one piece reaches is where the
        /// next piece of the same line starts.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
            // MeasureTrailingSpaces makes padding spaces count in measured widths; without it,
            // space-padded columns would move left.
            stringFormat.FormatFlags = stringFormat.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;
            // Only a starting value: the first drawn piece starts a new line, which resets X, Y
            // and Width.
            RectangleF rect = new RectangleF(0, 0, 252, 85);

            bool FallingFlag = false;
            string PrintableString = null;
            bool linechange = false;
            int i = 0;
            int lineChange = 0;
            Graphics g = e.Graphics;
            // Under Mono the watermark takes the 72/100 scale the text takes (see drawString).
            if (IsMono)
            {
                g.ScaleTransform(0.72f, 0.72f);
            }
            // The watermark firm is chosen from the third line, which in the header above is the
            // firm name; a text of fewer than three lines has no watermark.
            string firmLine = fileAr.Count > 2 ? fileAr[2] : "";
            if (firmLine.Contains("SAMPLE WHOLESALE CO"))
                IsFirmA = true;
            else if (firmLine.Contains("CONTOSO MEDICAL SUPPLY"))
                IsFirmB = true;
            else if (firmLine.Contains("FABRIKAM MEDICINE HOUSE"))
                IsFirmC = true;

            // The firm flags are fields that are never cleared, so once a firm name is seen its
            // watermark is drawn on every later page of this instance.
            if (IsFirmA)
            {
                e.Graphics.DrawString("SAMPLE WHOLESALE CO", new Font("Calibri", 45, FontStyle.Bold), new SolidBrush(Color.MistyRose), new PointF(100, 250));
            }
            else if (IsFirmB)
            {
                e.Graphics.DrawString("CONTOSO MEDICAL SUPPLY", new Font("Calibri", 45, FontStyle.Bold), new SolidBrush(Color.FromArgb(215, 254, 255)), new PointF(130, 250));
            }
            else if (IsFirmC)
            {

                // The third firm's watermark colour comes from clsStaticMember.WATER_MARK_COLOR;
                // the other two use fixed pale colours.
                e.Graphics.DrawString("F.M.", new Font("Calibri", 72, FontStyle.Bold), new SolidBrush(clsStaticMember.WATER_MARK_COLOR), new PointF(300, 250));
            }
            // Each pass reads fileAr[j], not fileAr[iCounter], and j advances only until a
            // form-feed line is met; later passes do nothing. Each page therefore consumes the
            // lines up to and including its form-feed line, and the next page resumes at j.
            for (int iCounter = j; iCounter < fileAr.Count; iCounter++)
            {
                if (!FallingFlag)
                {
                    PrintableString = fileAr[j];
                    // A line of exactly one space is consumed without being drawn or taking
                    // vertical space.
                    if (PrintableString != " ")
                    {
                        // The form-feed line is still drawn; its command pieces produce no text.
                        if (PrintableString.Contains(formfeed))
                        {
                            FallingFlag = true;
                        }

                        ++i;
                        SplitString(PrintableString);
                        // More than one element means the line held a command. The first non-empty
                        // piece starts a new line and later pieces continue it; a line made only
                        // of commands, such as a lone form feed, draws nothing and takes no
                        // vertical space.
                        if (result.Length > 1)
                        {
                            lineChange = 0;
                            for (int k = 0; k < result.Length; ++k)
                            {
                                str = result[k];
                                str= matchAndChange(str);
                                ChangeSetting();
                                if (str != "")
                                {
                                    if (lineChange == 0)
                                    {
                                        linechange = true;
                                    }
                                    else
                                    {
                                        linechange = false;
                                    }
                                    this.DrawString(g, this.brush, ref rect, stringFormat, str, this.printFont, linechange);
                                    ++lineChange;
                                }

                            }

                        }
                        else
                        {
                            // An empty line becomes one space, so DrawString still moves down a
                            // line for it and never measures empty text.
                            if (PrintableString == "")
                                PrintableString = " ";
                            ChangeSetting();
                            this.DrawString(e.Graphics, this.brush, ref rect, stringFormat, PrintableString, this.printFont, true);
                        }
                    }
                    ++j;
                }
            }
            try
            {
                if (FallingFlag)
                {
                    // Another page is requested only if a line is left after the form feed, past
                    // the one-space lines that are skipped, and _y goes back near the top for it.
                    if (fileAr.Skip(j).Any(line => line != " "))
                    {
                        e.HasMorePages = true;
                        _y = 12f; 
                    }
                }
                else
                {
                    // With no form feed on this page, every remaining line has been drawn.
                    e.HasMorePages = false;
                }
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Position of the next new line in page units; DrawString moves it down 11.2, or 12 for
        /// style 65, per line, and pd_PrintPage sets it to 12 for a following page.
        /// </summary>
        float _y = 11.2f;
        /// <summary>
        /// Mono is detected by whether its Mono.Runtime type can be found.
        /// </summary>
        static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Draws as g.DrawString(text, font, brush, rect, format) on Windows. Mono places and sizes
        /// printer text as if the page's hundredths of an inch were points (its lines it draws
        /// right), so there the text takes a further 72/100 scale, as the grid printer's does; and
        /// Mono spaces the letters by the matrix's height scale instead of its width, so each one is
        /// drawn at its own place, the font's advance (measured unscaled) after the one before. The
        /// transform is then reset, so that the next piece is measured unscaled as on Windows.
        /// </summary>
        private static void drawString(Graphics g, string text, Font font, Brush brush, RectangleF rect, StringFormat format)
        {
            if (!IsMono)
            {
                g.DrawString(text, font, brush, rect, format);
                return;
            }
            Matrix matrix = g.Transform;
            g.ResetTransform();
            // Average width per character, measured with no transform; a 10-character piece 70
            // units wide puts each character 7 units after the one before. Text is never empty
            // here, because callers skip empty pieces and turn empty lines into one space.
            float advance = g.MeasureString(text, font, PointF.Empty, format).Width / text.Length;
            g.Transform = matrix;
            g.ScaleTransform(0.72f, 0.72f, MatrixOrder.Append);
            for (int i = 0; i < text.Length; i++)
            {
                g.DrawString(text[i].ToString(), font, brush, rect.X + i * advance, rect.Y, format);
            }
            g.ResetTransform();
        }
        
        bool isBlack = false, isBlue = false, isMaroon = false, isOrangeRed = false, IsFirmA = false, IsFirmB = false, IsFirmC = false;
        int j = 0, yChangeNewLine = 0, style = 0, lCount = 0;
        /// <summary>
        /// Draws one piece at rect and moves rect.X past it. With linechange, or once rect.X has
        /// passed pgWidth, the piece starts a new line at _y and _y moves down. Any height saved in
        /// yChangeNewLine by a mid-width piece is added once and then cleared. Style 65 uses a left
        /// margin of 0 and 12-unit lines; other styles use 40 and 11.2.
        /// </summary>
        private void DrawString(System.Drawing.Graphics g, System.Drawing.Brush brush, ref RectangleF rect, StringFormat format, string text, System.Drawing.Font font, bool linechange)
        {
            if (style == 65)
            {
                using (StringFormat format2 = (StringFormat)format.Clone())
                {
                    if (linechange)
                    {
                        ++lCount;
                        rect.X = 0;
                        rect.Y = _y;
                        if (yChangeNewLine != 0)
                        {
                            rect.Y += yChangeNewLine;
                            _y += yChangeNewLine +12;
                            yChangeNewLine = 0;
                        }
                        else
                        {
                            _y += 12;
                        }
                        rect.Width = pgWidth;
                    }
                    else if (rect.X > pgWidth)
                    {
                        rect.X = 0;
                        rect.Y = _y;
                        _y += 12;
                        rect.Width = pgWidth;

                    }
                    format2.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, text.Length) });
                    // The measured region of the piece gives the width used to advance rect.X.
                    Region[] _Region = g.MeasureCharacterRanges(text, font, rect, format2);
                    if(isDoubleWidth)
                    {

                        int length = text.Length;
                        int mStart = 0;
                        int mEnd = 0;
                        mStart = length - text.TrimStart().Length;
                        mEnd = length - text.TrimEnd().Length;
                        // Equal, non-zero leading and trailing blanks mark centred text, which is
                        // drawn bold at double size and centred in 650 units; a measured width of
                        // 250 puts it at X = (650 - 250) / 2 = 200.
                        if ((mStart == mEnd) && mStart>0)
                        {
                            font = new Font(font.FontFamily, font.Size * 2f, FontStyle.Bold);
                            float nonDoubleWidth = g.MeasureString(text, font).Width;
                            float newSetLocation = (650 - nonDoubleWidth)/2;
                            rect.X = newSetLocation;
                            g.DrawString(text, font, brush, rect);
                            RectangleF rectangle = _Region[0].GetBounds(g);
                            int height = (int)rectangle.Height;
                            // Double-size text pushes _y down by its measured height so the next
                            // line clears it; the flag covers this one piece.
                            _y += height;
                            isDoubleWidth = false;
                        }
                        else
                        {
                            font = new Font(font.FontFamily, font.Size * 2f, FontStyle.Bold);
                            g.DrawString(text, font, brush, rect, format);
                            RectangleF rectangle = _Region[0].GetBounds(g);
                            int height = (int)rectangle.Height;
                            _y += height;
                            isDoubleWidth = false;
                        }
                    }
                    else if(isMidOn)
                    {
                        font = new Font(font.FontFamily, font.Size * 2f, FontStyle.Bold);
                        g.DrawString(text, font, brush, rect, format);
                        RectangleF rectangle = _Region[0].GetBounds(g);
                        int height = (int)rectangle.Height;
                        RectangleF rectangle2 = _Region[0].GetBounds(g);
                        int width = (int)rectangle2.Width;
                        // Mid-width pieces move X by 1.88 times the measured width, and their
                        // height is kept in yChangeNewLine to push the next new line down.
                        rect.X += width * 1.88f;
                        rect.Width -= width;
                        yChangeNewLine = height;
                        isMidOn = false;
                    }
                    else
                    {
                        g.DrawString(text, font, brush, rect, format);
                        RectangleF rectangle2 = _Region[0].GetBounds(g);
                        int width = (int)rectangle2.Width;
                        rect.X += width;
                        rect.Width -= width;
                    }
                    if (System.IO.File.Exists(Application.StartupPath + "\\mamy.png"))
                    {
                        // lCount counts started lines across all pages and is only ever increased,
                        // so the two 100 by 50 images at Y 120 are drawn only for pieces drawn
                        // while it equals 10.
                        if (lCount == 10)
                        {
                            Image img = Image.FromFile(Application.StartupPath + "\\mamy.png");
                            rect.X = rect.X - 240;
                            rect.Y = 120;
                            rect.Width = 100;
                            rect.Height = 50;
                            g.DrawImage(img, rect);
                            img = Image.FromFile(Application.StartupPath + "\\s.jpg");
                            rect.X = rect.X + 100;
                            rect.Y = 120;
                            rect.Width = 100;
                            rect.Height = 50;
                            g.DrawImage(img, rect);
                        }
                    }
                    else
                    {
                        Console.WriteLine("Style : 65. mamy.png not found.");
                    }
                }
            }
            else
            {
                using (StringFormat format2 = (StringFormat)format.Clone())
                {
                    if (linechange)
                    {
                        ++lCount;
                        rect.X = 40;
                        rect.Y = _y;
                        if (yChangeNewLine != 0)
                        {
                            rect.Y += yChangeNewLine;
                            _y += yChangeNewLine + 11.2f;
                            yChangeNewLine = 0;
                        }
                        else
                        {
                            _y += 11.2f;
                        }
                        rect.Width = pgWidth;
                    }
                    else if (rect.X > pgWidth)
                    {
                        rect.X = 40;
                        rect.Y = _y;
                        _y += 11.2f;
                        rect.Width = pgWidth;

                    }
                    format2.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, text.Length) });
                    Region[] _Region = g.MeasureCharacterRanges(text, font, rect, format2);
                    if (isDoubleWidth)
                    {
                        // Drawing goes through a scale matrix, so rect coordinates are scaled too;
                        // halving X keeps a 1.7-wide piece near its place, since X 40 becomes 20
                        // and is drawn at about 34.
                        rect.X = rect.X / 2;

                        Matrix matrix = new Matrix(1.7f, 0f, 0f, 1.4f, 0f, 0f);
                        g.RotateTransform(45f, MatrixOrder.Prepend);
                        g.TranslateTransform(100f, 100f, MatrixOrder.Append);
                        g.Transform = matrix;
                        drawString(g, text, font, brush, rect, format);
                        // The piece is drawn scaled 1.7 across and 1.4 down; rect.X is not
                        // advanced, and the flag covers this one piece only.
                        isDoubleWidth = false;
                    }
                    else if (isMidOn)
                    {
                        rect.X = rect.X / 2;
                        float xValue = 0.0f;
                        float yValue = 0.0f;
                        // Style 66 draws mid-width text in a 14.5 pt bold font at a fixed spot, X
                        // -50 and Y 25, scaled 2.0 by 1.5.
                        if (style == 66)
                        {
                            xValue =2.0f;
                            font = new Font(font.FontFamily, 14.5f, FontStyle.Bold);
                            rect.Y = 25;
                            rect.X = -50;
                            yValue =1.5f;
                        }
                        else
                        {
                            xValue =1.7f;
                            yValue =1.4f;
                        }
                        Matrix matrix = new Matrix(xValue, 0f, 0f, yValue, 0f, 0f);
                        g.RotateTransform(45f, MatrixOrder.Prepend);
                        g.TranslateTransform(100f, 100f, MatrixOrder.Append);
                        g.Transform = matrix;
                        drawString(g, text, font, brush, rect, format);
                        RectangleF rectangle = _Region[0].GetBounds(g);
                        float width = rectangle.Width;
                        // X becomes twice the halved X plus twice the width: X 40 halved to 20
                        // with a width of 30 gives 20 + 60 + 20 = 100.
                        rect.X += (width * 2) + rect.X;
                        rect.Width -= width;
                        isMidOn = false;
                    }
                    else if (isBold)
                    {
                        // Bold lasts for one piece: the flag is cleared after drawing, so
                        // ChangeSetting drops bold for the next piece unless bold_on comes again.
                        float value = 0.0f; 
                        if (style == 66)
                        {
                            value = 1.0f;
                        }
                        else
                        {
                            value = 0.85f;
                        }

                        // Text is drawn 1.4 times as tall; the width scale is 1.0 for style 66 and
                        // 0.85 otherwise.
                        Matrix matrix = new Matrix(value, 0f, 0f, 1.4f, 0f, 0f);
                        g.RotateTransform(45f, MatrixOrder.Prepend);
                        g.TranslateTransform(100f, 100f, MatrixOrder.Append);
                        g.Transform = matrix;
                        drawString(g, text, font, brush, rect, format);
                        RectangleF rectangle = _Region[0].GetBounds(g);
                        float width = rectangle.Width;
                        rect.X += width;
                        rect.Width -= width;
                        isBold = false;
                    }
                    else if (isCondense)
                    {
                        Matrix matrix = new Matrix(0.85f, 0f, 0f, 1.4f, 0f, 0f);
                        g.RotateTransform(45f, MatrixOrder.Prepend);
                        g.TranslateTransform(100f, 100f, MatrixOrder.Append);
                        g.Transform = matrix;
                        drawString(g, text, font, brush, rect, format);
                        RectangleF rectangle = _Region[0].GetBounds(g);
                        float width = rectangle.Width;
                        // Condensed pieces advance by 0.85 of their measured width, matching the
                        // 0.85 width scale; the flag stays set until cpi15_off.
                        rect.X += (float)(width * 0.85);
                        rect.Width -= width;
                    }
                    else
                    {
                        float value;
                        if (style == 66)
                        {
                            value = 1.0f;
                        }
                        else
                        {
                            value = 0.85f;
                        }
                        // Plain text gets the same scales as bold, 1.0 or 0.85 across and 1.4
                        // down, and advances by its full measured width.
                        Matrix matrix = new Matrix(value, 0f, 0f, 1.4f, 0f, 0f);
                        g.RotateTransform(45f, MatrixOrder.Prepend);
                        g.TranslateTransform(100f, 100f, MatrixOrder.Append);
                        g.Transform = matrix;
                        drawString(g, text, font, brush, rect, format);
                        RectangleF rectangle = _Region[0].GetBounds(g);
                        float width = rectangle.Width;
                        rect.X += width;
                        rect.Width -= width;
                    }

                }
            }
        }
    }
}
