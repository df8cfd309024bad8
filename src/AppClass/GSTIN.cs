/*
 * Validates a GSTIN in two stages: the text must match one of two character-layout patterns, and
 * its 15th character must equal a check character computed from the first 14 by a Luhn-style sum
 * in base 36.
 */
using System;
using System.Text.RegularExpressions;

namespace GstBilling.AppClass
{
    class GSTIN
    {
        public static bool IsValid(string gst)
        {
            String _StateCodePattern = "[0-9]{2}[a-zA-Z]{5}[0-9]{4}" +
                    "[a-zA-Z]{1}[1-9A-Za-z]{1}[Zz1-9A-Ja-j]{1}[0-9a-zA-Z]{1}";
            String _UNPattern = "[0-9]{2}[a-zA-Z]{4}[0-9]{5}" +
                    "[a-zA-Z]{1}[1-9A-Za-z]{1}[Zz1-9A-Ja-j]{1}[0-9a-zA-Z]{1}";

            // Neither regex is anchored, so IsMatch succeeds when the layout appears anywhere in
            // the string; the exact equality test below is what rejects extra characters.
            if (testPattern(gst, _StateCodePattern) == true || testPattern(gst, _UNPattern) == true)
            {
                string _GSTNN=gst.Substring(0,14); //Read GST No.
                // The comparison is exact and case-sensitive, so gst must be exactly 15 characters
                // and end with the upper-case check character from cpChars.
                if (gst == checkGstn(_GSTNN))//Check G.S.T. No.Validity
                {
                    return true;
                }
            }
            return false;
        }

        private static bool testPattern(String iString, String iPatter)
        {
            Regex _Pattern = new Regex(iPatter);
            if (_Pattern.IsMatch(iString))
                return true;
            else
                return false;
        }

        //check 15th Alphanumeric Cherecter's Base On 14 Alphanumeric Cherecter(Starting Ist)
        private static string checkGstn(string gst)
        {
            var factor = 2;
            var sum = 0;
            var checkCodePoint = 0;
            int i, digit, mod;
            string cpChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string input = gst.Trim().ToUpper();


            mod = cpChars.Length;
            // Walks right to left with factors 2, 1, 2, and so on; code point 20 times 2 gives 40,
            // and 40/36 + 40%36 = 1 + 4 = 5 is added to sum.
            for (i = input.Length - 1; i >= 0; i--)
            {
                var codePoint = -1;
                for (int ii = 0; ii < cpChars.Length; ii++)
                {
                    if (cpChars[ii] == input[i])
                        codePoint = ii;
                }
                digit = ((factor * codePoint) / mod) + ((factor * codePoint) % mod);
                factor = factor == 2 ? 1 : 2;
                sum += Convert.ToInt32(Math.Floor(Convert.ToDecimal(digit)));
            }
            // Picks the value that brings sum up to a multiple of 36: a sum of 100 gives (36 - 28)
            // % 36 = 8, so the character is '8'.
            checkCodePoint = (mod - (sum % mod)) % mod;
            return (gst + cpChars[checkCodePoint]);
        }
    }
}
