/*
 * Spells an amount in English words using Indian crore, lakh and thousand grouping.
 * GetNumberAsWords rounds to whole units and words any crore count by calling itself. It then
 * splits the remainder into two-, two- and three-digit groups and words each non-zero group with
 * groupInWords, adding the matching name from GroupNames.
 */
using System;
using System.Text;
using System.Linq;
using System.Globalization;

namespace GstBilling.AppClass
{
    /// <summary> Number to words conversion </summary>
    class clsAmountInWord
    {
        //language specific
        private static string[] TensWord = new[] { string.Empty, string.Empty, "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        /// <summary>
        /// Runs to nineteen so that groupInWords can look up teens directly by their two-digit
        /// value.
        /// </summary>
        private static string[] OnesWord = new[] { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        /// <summary>
        /// Indexed in step with the three formatted groups; the hundreds group takes no name.
        /// </summary>
        private static string[] GroupNames = new[] { "Lakh", "Thousand", "" };

        public static string GetNumberAsWords(decimal number)
        {
            StringBuilder words = new StringBuilder();
            // Rounded to whole rupees first, as the formatting below rounds, so 9999999.60 is
            // worded as one crore.
            number = Math.Round(number, MidpointRounding.AwayFromZero);

            //Create crores
            if (number > 9999999)
            {
                // The crore count can pass 99 and is worded recursively: 123456789 gives Twelve
                // Crores and leaves 3456789.
                decimal croreValue = (long)number / 10000000;
                words.Append(GetNumberAsWords(croreValue) + (croreValue == 1 ? " Crore " : " Crores "));
                number %= 10000000;
            }

            //Format as Indian layout, prepend 0 to pad string upto 7th position
            string numStr = number.ToString("00,00,000", CultureInfo.GetCultureInfo("hi-IN"));
            // With hi-IN group sizes, 1234567 formats as 12,34,567 and 5 as 00,00,005.
            string[] numGroups = numStr.Split(',');

            for (int i = 0; i < numGroups.Length; i++)
            {
                // An input of zero skips every group and returns an empty string, not Zero.
                if (int.Parse(numGroups[i]) != 0)
                {
                    //Convert numbers to word
                    string groupVal = groupInWords(numGroups[i]);

                    //Create word groups
                    if (words.Length != 0 && numGroups[i].Length == 3 && !groupVal.Contains(" and "))
                    {
                        // 100050 gives One Lakh and Fifty, because the hundreds group has no and
                        // of its own.
                        words.Append(" and ");
                    }

                    words.Append(groupVal + " " + GroupNames[i]);
                    // Gives Twelve Lakhs but One Lakh.
                    words.Append(numGroups[i].Length == 2 && numGroups[i] != "01" ? "s " : " ");
                }
            }
            return words.ToString().Trim();
        }

        private static string groupInWords(string numGroup)
        {
            string words = "";

            //Hundreds
            if (numGroup.Length == 3)
            {
                if (numGroup[0] != '0')
                {
                    int tens = int.Parse(numGroup.Substring(0, 1));
                    words = OnesWord[tens] + " Hundred ";
                    if (int.Parse(numGroup.Substring(1)) != 0)
                    {
                        words += "and ";
                    }
                }
                numGroup = numGroup.Substring(1);
            }

            //Tens
            int tensComp = int.Parse(numGroup.Substring(0, 1));

            // A tens digit of 0 or 1 keeps both digits, so 15 indexes OnesWord as Fifteen.
            if (tensComp > 1)
            {
                words = words + TensWord[tensComp] + " ";
                numGroup = numGroup.Substring(1);
            }

            //Ones
            int onesComp = int.Parse(numGroup);

            if (onesComp > 0)
            {
                words += OnesWord[onesComp];
            }

            return words;
        }
    }
}
