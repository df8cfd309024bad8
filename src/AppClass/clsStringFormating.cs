/*
 * Static text helpers for laying out fixed-width lines and for reading loose numeric or expiry
 * text. They pad, centre, cut and word-wrap strings, swap box-drawing characters for ASCII ones,
 * and parse values, falling back through catch blocks where the code has them. formatString and
 * IsHasTwoRow work as a pair: the first always returns at least two lines, which the second reads.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.AppClass
{
    class clsStringFormating
    {
        internal static string GetFormatedTextRight(string Cont, int Length)
        {
            // Strings already at or past Length come back unchanged, not cut;
            // removeIfMoreThanLength does the cutting.
            if (Cont.Length < Length)
            {
                Cont = Cont.PadRight(Length, ' ');

            }
            return Cont;
        }

        internal static string GetFormatedTextLeft(string Cont, int Length)
        {
            if (Cont.Length < Length)
            {
                Cont = Cont.PadLeft(Length, ' ');

            }
            return Cont;
        }

        internal static string centeredString(string s, int width)
        {


            if (s.Length >= width)
            {
                return s;
            }

            // Odd slack goes to the right: "abc" in width 10 gets 3 spaces before and 4 after.
            int leftPadding = (width - s.Length) / 2;
            int rightPadding = (width - s.Length) - leftPadding;

            return new string(' ', leftPadding) + s + new string(' ', rightPadding);

        }

        internal static string PadBoth(string source, int length)
        {
            int spaces = length - source.Length;
            // padLeft is the width after left padding: "abc" at length 10 gives PadLeft(6) then
            // PadRight(10), so 3 spaces before and 4 after.
            int padLeft = spaces / 2 + source.Length;
            return source.PadLeft(padLeft).PadRight(length);
        }

        internal static string removeIfMoreThanLength(string str, int len, string pos)
        {
            if (str == null)
            {
                str = " ";
            }

            if (str.Length > len)
            {
                str = str.Remove(len);
            }

            // A pos other than "L" or "R" leaves the text cut but unpadded.
            if (pos == "L")
            {
                str = str.PadRight(len, ' ');
            }
            if (pos == "R")
            {
                str = str.PadLeft(len, ' ');
            }
            return str;
        }

        /// <summary>
        /// Changes the given builder in place and returns that same instance.
        /// </summary>
        internal static System.Text.StringBuilder removeUnicodeChar(System.Text.StringBuilder sb)
        {
            sb.Replace('│', '|');
            sb.Replace('─', '-');
            sb.Replace('┼', '+');
            sb.Replace('┬', '-');
            sb.Replace('┴', '-');
            return sb;
        }

        internal static System.Collections.Generic.List<string> formatString(string txt, int len)
        {
            string[] stringSlit = txt.Split(' ');
            System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();

            lst.Add(string.Empty);

            int lineCounter = 0;

            foreach (string st in stringSlit)
            {
                // The check leaves out the trailing space, so a line can run one past len: "ab cd
                // ef" at len 5 gives "ab cd " and "ef ". A first word longer than len leaves the
                // first entry empty.
                if ((lst[lineCounter] + st).Length > len)
                {
                    lineCounter++;
                    lst.Add(string.Empty);
                }

                lst[lineCounter] += st + " ";
            }

            // A one-line result gets a blank second entry, so lst[1] always exists for
            // IsHasTwoRow.
            if (lst.Count == 1)
                lst.Add(" ");

            return lst;
        }

        internal static string ReplaceAt(string str, int index, int length, string replace)
        {
            try
            {
                // Removal is clamped to the end of the string: "abcdef" with index 4, length 5 and
                // "XY" gives "abcdXY". A bad index or a null str falls to the catch and returns
                // str as given.
                return str.Remove(index, Math.Min(length, str.Length - index))
                        .Insert(index, replace);
            }
            catch
            {
                return str;
            }
        }

        internal static bool IsHasTwoRow(System.Collections.Generic.List<string> lst)
        {

            if (lst[1].Trim() == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        internal static DateTime getExpiryDone(string exp)
        {

            DateTime dtFinal = DateTime.Now.Date;
            try
            {
                // Expects "mm/yy" and gives the last day of that month in year 20yy. Blank, null
                // or unparsable text falls back to today's date through the catch.
                if (!string.IsNullOrEmpty(exp.Trim()))
                {
                    string mm = exp.Split('/')[0];
                    string yy = "20" + exp.Split('/')[1];
                    int yearDays = DateTime.DaysInMonth(Convert.ToInt32(yy), Convert.ToInt32(mm));
                    dtFinal = clsDate.getDateFormStr_British(yearDays.ToString("00") + "/" + mm + "/" + yy).Date;

                }
            }
            catch (Exception)
            {
                //do nothing 
            }

            return dtFinal;
        }

        internal static string getExpStr(string exp)
        {
            string strExp = "";

            try
            {
                // Text longer than five characters has its commas turned to hyphens, shorter text
                // gets a leading apostrophe, and null gives an empty string.
                if (exp.Length > 5)
                {
                    strExp = exp.Replace(',', '-');
                }
                else
                {
                    strExp = "'" + exp;
                }
            }
            catch
            { }
            return strExp;
        }

        internal static bool IsNumeric(String s)
        {
            // Any number of dots is accepted and signs are rejected, so "1.2.3" passes and "-1"
            // fails; an empty string returns true.
            foreach (Char ch in s)
            {
                if (!Char.IsDigit(ch) && ch != '.')
                {
                    return false;
                }
            }
            return true;
        }

        private static readonly Regex sWhitespace = new Regex(@"\s+");

        internal static string RemoveWhitespace(string input)
        {
            return sWhitespace.Replace(input, "");
        }

        internal static double Val(string value)
        {
            String returnValue = String.Empty;
            foreach (Char c in value)
            {
                // Reads a leading number: digits and the first dot are kept, spaces are skipped,
                // and any other character ends the scan. So "12 3.4.5x" gives 123.4 and "-5" gives
                // 0.
                if (Char.IsNumber(c) || (c.Equals('.') && (returnValue.Count(x => x.Equals('.')) == 0)))
                {
                    returnValue += c;
                    continue;
                }

                if (c.Equals(' '))
                    continue;

                break;
            }

            if (!String.IsNullOrEmpty(returnValue.Trim('.')))
                return Convert.ToDouble(returnValue);

            return 0;
        }

        public static String removeOldCode(String sourceString)
        {
            // Keeps the text before the first "[" with trailing spaces trimmed, so "ABC [X1]"
            // becomes "ABC".
            if (sourceString.Contains("["))
            {
                return sourceString.Split('[')[0].TrimEnd();
            }

            return sourceString;
        }

    }
}
