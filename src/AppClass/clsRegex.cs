/*
 * Regex checks for typed input. Each one upper-cases the string before matching, so lowercase
 * letters pass, and a null argument throws instead of returning false.
 */
using System;
using System.Text.RegularExpressions;

namespace GstBilling.AppClass
{
  internal  class clsRegex
    {

         public static Boolean IsBillNumberMatched(String str)
        {
            
            return Regex.IsMatch(str.ToUpper(), "^[A-Z]\\d{5}$");
         }


         public static Boolean IsSingleCharString(String str)
         {

             return Regex.IsMatch(str.ToUpper(), "^[A-Z]$");
         }


         public static Boolean IsSingleCharInt(String str)
         {

             return Regex.IsMatch(str.ToUpper(), "^[1-9]$");
         }

         public static Boolean IsSingleCharOrInt(String str)
         {

             // The + allows any length, so AB12 matches, and 0 is never allowed.
             return Regex.IsMatch(str.ToUpper(), "^[A-Z1-9]+$");
         }


         public static Boolean IsBillNumberMatchedFirstCharIntOrString(String str)
         {
             int value;
            // All-digit input such as 123456 is checked against the digit pattern, which rejects a
            // leading 0, as in 012345; anything else must start with a letter.
            Boolean isInt = int.TryParse(str, out value);
            if (isInt == true)
            {
                return Regex.IsMatch(str.ToUpper(), "^[1-9]\\d{5}$");
            }
             return Regex.IsMatch(str.ToUpper(), "^[A-Z]\\d{5}$");
         }



         public static Boolean IsBritishDateMatched(String str)
         {

             // Accepts dd-mm-yyyy for the years 1900 to 2099, with separators of -, space, / or .
             // that need not match each other. Days per month are not checked, so 31/02/2020
             // passes.
             return Regex.IsMatch(str.ToUpper(), "^(0[1-9]|[12][0-9]|3[01])[- /.](0[1-9]|1[012])[- /.](19|20)\\d\\d$");
         }
    }
}
