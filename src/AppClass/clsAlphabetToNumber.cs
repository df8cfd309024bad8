/*
 * Converts between 1-based spreadsheet column numbers and their letter names, in both directions.
 */
using System;
using System.Linq;

namespace GstBilling.AppClass
{
    static class clsAlphabetToNumber
    {
        internal static string GetExcelColumnName(int columnNumber)
        {
            string columnName = "";

            while (columnNumber > 0)
            {
                // Subtracting 1 first makes each base-26 digit run 0–25, with no letter for zero.
                // For 28, modulo is 1, giving "B". Then (28-1)/26 = 1 gives "A", so the result is
                // "AB". Zero or a negative number returns an empty string.
                int modulo = (columnNumber - 1) % 26;
                columnName =
                    Convert.ToChar(65 + modulo) + columnName;
                columnNumber = (columnNumber - modulo) / 26;
            }

            return columnName;
        }
        internal static int AlphabetToNumber(this string text)
        {
            // Each letter counts A=1, so "AB" folds to 1*26+2 = 28. An empty string throws from
            // Aggregate.
            return text.Select(c => c - 'A' + 1).Aggregate((sum, next) => sum * 26 + next);
        }
    }
}
