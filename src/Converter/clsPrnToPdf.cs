/*
 * Converts a dot-matrix print file into an A4 PDF. startConvert buffers every line in fileAr and
 * opens the PDF, then converToPdf walks the lines and splits each one on printer control
 * sequences. matchAndChange turns each sequence into a flag change and drops it, ChangeSetting
 * rebuilds printFont from the flags, and DrawString places the remaining text at absolute
 * coordinates. Flags, pen position and line index are instance fields shared by these calls;
 * fileAr and j are never reset, so one instance serves one conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Drawing;
using System.Text.RegularExpressions;

namespace GstBilling.Converter
{
    class clsPrnToPdf
    {
        String escDummy = ((char)27).ToString();
        String page6Dummy = ((char)27) + "C" + '\0';
        String page8 = ((char)27) + "C" + '\0' + ((char)8);
        String underline = ((char)27) + "-" + '1';
        String underline_off = ((char)27) + "-" + '0';
        String escCNull = ((char)27) + "C" + '\0';
        String formfeed = ((char)12).ToString();
        String page6 = ((char)27) + "C" + '\0' + ((char)6);
        String page12 = ((char)27) + "C" + " " + ((char)6);
        String page12Feed = ((char)27) + "C" + " " + ((char)12);
        String intialPrinter = ((char)27) + "@";
        String cpi12 = ((char)27) + "M";
        String cpi12_off = ((char)27) + "P";
        String bold = ((char)27) + "E";
        String bold_off = ((char)27) + "F";
        String mid = ((char)27) + "W" + '1';
        String mid_off = ((char)27) + "W" + '0';
        String condense = ((char)15).ToString();
        String condense_off = ((char)18).ToString();
        String doubleWidth = ((char)14).ToString();

        iTextSharp.text.Document doc;
        PdfContentByte cb;
        PdfWriter writer;
        iTextSharp.text.Font printFont;
        StreamReader streamToPrint;
        String prnFile = String.Empty;
        List<String> fileAr = new List<string>();
        /// <summary>
        /// Top baseline in points (an A4 page is about 842pt tall); a line's baseline is Yconst
        /// minus _y.
        /// </summary>
        const int Yconst = 830;
        private String str = "";
        /// <summary>
        /// Offset below Yconst for the next new line: it starts at 10, grows by 9.2 per line and
        /// resets to 12 on each new page.
        /// </summary>
        private float _y = 10;
        Boolean isUnderLine = false;
        Boolean isDoubleWidth = false;
        Boolean isMidOn = false;
        Boolean isCondense = false;
        Boolean isBold = false;
        /// <summary>
        /// Characters per inch, 10 or 12, switched by cpi12 and cpi12_off; ChangeSetting picks a
        /// font size from it.
        /// </summary>
        int cpiWoring = 10;//10 or 12
        String[] result;
        BaseFont bf;
        BaseFont bf_bold;
        int j = 0;

        /// <summary>
        /// Rebuilds printFont after every piece. Size comes from cpi and condense: 10 cpi gives
        /// 9.8, or 6.6 condensed; 12 cpi gives 9, or 6.8 condensed. Any other cpi value keeps the
        /// previous size. Style then comes from bold and underline. DrawString reads only
        /// printFont's size and base font; the glyphs come from bf or bf_bold.
        /// </summary>
        void ChangeSetting()
        {


            if (cpiWoring == 10)
            {
                if (isCondense)
                {
                    printFont = new iTextSharp.text.Font(bf, 6.6f, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                }
                else
                {
                    printFont = new iTextSharp.text.Font(bf, 9.8f, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                }

            }
            else if (cpiWoring == 12)
            {
                if (isCondense)
                {
                    printFont = new iTextSharp.text.Font(bf, 6.8f, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                }
                else
                {
                    printFont = new iTextSharp.text.Font(bf, 9f, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                }
            }


            if (isBold)
            {
                
                printFont = new iTextSharp.text.Font(bf, printFont.Size, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            }
            else
            {
                printFont = new iTextSharp.text.Font(bf, printFont.Size, printFont.Style);
            }



            if (isUnderLine)
            {
               
                printFont = new iTextSharp.text.Font(bf, printFont.Size, iTextSharp.text.Font.BOLDITALIC, iTextSharp.text.BaseColor.Black);
                
            }
            else
            {
               
                printFont = new iTextSharp.text.Font(bf, printFont.Size, printFont.Style);

            }

        }
        /// <summary>
        /// Reads the whole print file into memory, then writes one PDF; any exception is passed on
        /// to the caller, and a failed run may leave a partial PDF.
        /// </summary>
        internal void startConvert(string _prnFileName, string _pdfFileName)
        {
            try
            {
                // Zero margins make doc.Bottom 0, so DrawString breaks a page only when a baseline
                // would go below the page edge.
                doc = new Document(PageSize.A4, 0f, 0f, 0f, 0f);
                printFont = FontFactory.GetFont("Courier", 9f, iTextSharp.text.Font.NORMAL, BaseColor.Black);
                // Courier New is loaded from the Windows fonts folder and embedded with
                // Identity-H; bf draws regular text, bf_bold draws bold and double-width text.
                bf = iTextSharp.text.pdf.BaseFont.CreateFont(Environment.GetEnvironmentVariable("windir") + @"\fonts\cour.TTF", iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);
                bf_bold = iTextSharp.text.pdf.BaseFont.CreateFont(Environment.GetEnvironmentVariable("windir") + @"\fonts\courbd.TTF", iTextSharp.text.pdf.BaseFont.IDENTITY_H, iTextSharp.text.pdf.BaseFont.EMBEDDED);
                prnFile = _prnFileName;
                // Code page 437 maps each byte to one char, so the control bytes reach SplitString
                // intact.
                streamToPrint = new StreamReader(prnFile, Encoding.GetEncoding(437));
                String strLine = null;
                // ReadLine strips CR and LF, but form feeds and other control bytes stay inside
                // the line text.
                while ((strLine = streamToPrint.ReadLine()) != null)
                {
                    fileAr.Add(strLine);
                }
                streamToPrint.Close();

                var filestreamDest = _pdfFileName;
                FileStream fs = new FileStream(filestreamDest, FileMode.Create);
                writer = PdfWriter.GetInstance(doc, fs);
                // The document must be open before DirectContent is drawn on; doc.Close writes the
                // PDF before the writer and the stream are closed.
                doc.Open();
                cb = writer.DirectContent;
                converToPdf();
                doc.Close();
                writer.Close();
                fs.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Splits one line on the control sequences. The pattern is a single capture group, so
        /// Regex.Split keeps each matched sequence as its own element. Example: "A" + bold + "B"
        /// gives {"A", bold, "B"}, and a line that starts with a sequence gets an empty first
        /// element.
        /// </summary>
        private void SplitString(string input)
        {

            List<string> characters_to_split_by = new List<string>() { escCNull, underline, underline_off, formfeed, page6,page12,page12Feed, intialPrinter, cpi12,cpi12_off, bold,bold_off,mid,mid_off, condense, condense_off,doubleWidth };
            string splitter = "(" + string.Join("|", characters_to_split_by.Select(d => Regex.Escape(d)).ToArray()) + ")";
            // you can also use the "interleaved" splits so you keep the characters you split by intact:

            var output = Regex.Split(input, splitter);
            result = output;
        }

        /// <summary>
        /// Maps one split piece to the text to draw. A known control sequence sets or clears its
        /// flag and returns "", and anything else comes back unchanged. Only whole-piece equality
        /// counts.
        /// </summary>
        private string matchAndChange(string str)
        {
            if (str == "")
                return "";

           

            if (str == page8)
                return "";
            if (str == escDummy)
                return "";
            if (str == page6Dummy)
                return "";
            if (str == escCNull)
                return "";
            if (str == underline) 
            {
                isUnderLine = true;
                return "";
            }
            if (str == underline_off)
            {
                isUnderLine = false;
                return "";
            };
            // The form feed is dropped here because converToPdf already set newpage when the line
            // contained it.
            if (str == formfeed)
            {
                return "";

            }
            if (str == page6)
                return "";

            if (str == page12)
                return "";
            if (str == page12Feed)
                return "";
            
            if (str == intialPrinter)
                return "";
            if (str == bold)
            {
                isBold = true;
                 return "";
            }
            if (str == bold_off)
            {
                isBold = false;
                return "";
            }

            if (str == cpi12)
            {
                cpiWoring = 12;
                return "";
            }
            if (str == cpi12_off)
            {
                cpiWoring = 10;
                return "";
            }
            // DrawString also clears isMidOn after drawing one piece, as it does for isBold and
            // isDoubleWidth.
            if (str == mid)
            {
                isMidOn = true;
                return "";
            }
            if (str == mid_off)
            {
                isMidOn = false;
                return "";
            }

            if (str == condense)
            {
                isCondense = true;
                return "";
            }
            if (str == condense_off)
            {
                isCondense = false;
                return "";
            }

            // There is no off sequence for double width; only DrawString clears this flag.
            if (str == doubleWidth)
            {
                isDoubleWidth = true;
                return "";
            }

            return str;
        }

        /// <summary>
        /// Draws fileAr from line j to the end. A line with control sequences is drawn piece by
        /// piece: only its first text piece starts a new PDF line, and the rest follow on the same
        /// line. A plain line is drawn whole as one new line.
        /// </summary>
        private void converToPdf()
        {
            Boolean newpage = false;
            RectangleF rect = new RectangleF(0, 0, 0, 0);

            String line = null;
            Boolean linefeedX = false;
            int FileLength = 0;
            for (int i = j; i < fileAr.Count; i++)
            {
                
                
                // The page break from a form feed happens here, before the next line is drawn: _y
                // goes back to 12, so that line's baseline is 830 - 12 = 818.
                if (newpage)
                {
                    rect.X = 15;
                    rect.Y = Yconst;
                    _y = 12;
                    doc.NewPage();
                    newpage = false;
                }
                    
                line = fileAr[j];
               
                // A line that is exactly one space draws nothing and does not advance. An empty
                // line is turned into a space below, so it still advances one line.
                if (line != " ")
                {
                    if(line.Contains(formfeed) )
                    {
                        newpage = true;
                    }
                    
                    FileLength += 1;

                    SplitString(line);
                    if (result.Length > 1)
                    {
                        int count = 0;
                        for (int k = 0; k < result.Length; k++)
                        {
                            str = result[k];
                            // matchAndChange runs before ChangeSetting, so a flag set by this
                            // piece already shapes the font for the text that follows.
                            str = matchAndChange(str);
                            ChangeSetting();
                            if (str != "")
                            {

                                // count tallies only drawn text, so sequences before the first
                                // text don't use up the new-line break.
                                if (count == 0)
                                    linefeedX = true;
                                else
                                    linefeedX = false;
                                DrawString(str, printFont, linefeedX, ref rect);
                                count++;
                                 
                            }
                        }
                    }
                    else
                    {
                        if (line == "")
                            line = " ";
                        ChangeSetting();
                        DrawString(line, printFont, true, ref rect);
                       
                    }

                }


                // fileAr is indexed by j, which advances here in step with i.
                j++;
            }
        }
        /// <summary>
        /// Draws one piece at rect and moves rect.X right by its measured width, so the next piece
        /// follows on the same line. A new line resets X to 15 and starts a page when Yconst - _y
        /// falls below doc.Bottom. It then sets the baseline and adds 9.2 to _y. Example: from _y
        /// 10 the baselines are 820, 810.8, 801.6, giving about 90 lines before a page break.
        /// </summary>
        private void DrawString(String text, iTextSharp.text.Font font, Boolean linechange, ref RectangleF rect)
        {
            if (text.Length > 0)
            {

               
                // Past 590pt, near the right edge of an A4 page, continuation text also wraps to a
                // new line starting at x = 15.
                if (linechange || rect.X > 590)
                {
                    rect.X = 15;
                    if (Yconst - _y < doc.Bottom)
                    {
                        doc.NewPage();
                        _y = 12;
                    }
                    rect.Y = Yconst - _y;
                    _y += 9.2f;
                }

                cb.BeginText();
                // Only one branch applies, in this order: double width, mid, bold, condensed,
                // plain. The first three clear their flag after this piece; condensed stays on
                // until condense_off.
                if (isDoubleWidth)
                {
                    printFont.Size = 14.5f;
                    cb.SetFontAndSize(bf_bold, printFont.Size);
                    cb.SetTextMatrix(rect.X, rect.Y);
                    cb.ShowText(text);
                    // The advance is measured with printFont's base font, which ChangeSetting
                    // builds from bf, at the size used for drawing.
                    float length = printFont.GetCalculatedBaseFont(true).GetWidthPoint(text, printFont.Size);
                    rect.X += length;
                    isDoubleWidth = false;
                }
                else if (isMidOn)
                {
                    printFont.Size = 15.9f;
                    cb.SetFontAndSize(bf, printFont.Size);
                    cb.SetTextMatrix(rect.X, rect.Y);
                    cb.ShowText(text);
                    float length = printFont.GetCalculatedBaseFont(true).GetWidthPoint(text, printFont.Size);
                    rect.X += length;
                    isMidOn = false;
                }
                else if (isBold)
                {

                    cb.SetColorStroke(BaseColor.Red);
                    cb.SetFontAndSize(bf_bold, printFont.Size);
                    cb.SetTextMatrix(rect.X, rect.Y);
                    cb.ShowText(text);
                    float length = printFont.GetCalculatedBaseFont(true).GetWidthPoint(text, printFont.Size);
                    rect.X += length;
                    isBold = false;
                }
                else if (isCondense)
                {

                    printFont.Size = 6.6f;


                    cb.SetFontAndSize(bf, printFont.Size);
                    cb.SetTextMatrix(rect.X, rect.Y);
                    cb.ShowText(text);
                    float length = printFont.GetCalculatedBaseFont(true).GetWidthPoint(text, printFont.Size);
                    rect.X += length;
                }
                else
                {

                    cb.SetFontAndSize(bf, printFont.Size);
                    cb.SetTextMatrix(rect.X, rect.Y);
                    cb.ShowText(text);
                    float length = printFont.GetCalculatedBaseFont(true).GetWidthPoint(text, printFont.Size);
                    rect.X += length;
                }

                cb.EndText();

            }
        }
    }
}
