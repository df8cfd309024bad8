/*
 * Decides from an MM/YY expiry string whether an item counts as expired or near expiry, measured
 * from the first day of that month in the 2000s. IsExpired and IsNearExpiry return false for null,
 * empty, wrong-length or non-matching input, then parse month and year the same way.
 * removeUnexpired runs IsExpired over each row's F_EXPDT and keeps only the rows it flags.
 */
using System;
using System.Data;
using GstBilling.ErrorReporting;
using System.Text.RegularExpressions;

namespace GstBilling.AppClass
{
    class clsExpiryWork
    {
        /// <summary>
        /// Return true if expired otherwise false
        /// </summary>
        /// <param name="strExpiry">MM/YY</param>
        /// <param name="dateOnExpiry">date to check the expiry against</param>
        /// <returns></returns>
        internal static bool IsExpired(string strExpiry, DateTime dateOnExpiry)
        {
            int month = 0, year = 0;
            if (!string.IsNullOrEmpty(strExpiry))
            {
                // The pattern's slash is optional, but without it a match is at most four
                // characters, so this length check is what makes the slash required.
                if (strExpiry.Length == 5)
                {
                    if (IsExpiryFormatMatch(strExpiry))
                    {
                        month = Convert.ToInt32(strExpiry.Substring(0, 2));
                        year = Convert.ToInt32(strExpiry.Substring(3, 2));
                        // Example: "07/25" gives month 7 and year 25, builds "01/07/2025", and the
                        // expiry is taken as 1 July 2025.
                        DateTime dateExpiry = clsDate.getDateFormStr_British_NoWaring("01/" + month.ToString("00") + "/" + "20" + year);
                        double days = (dateOnExpiry - dateExpiry.Date).TotalDays;
                        if (days < 0)
                            days *= -1;
                        // On or after the first of the expiry month counts as expired, and so does
                        // up to 30 days before it: against "07/25", 10 June 2025 is 21 days off
                        // and returns true, while 20 May 2025 is 42 days off and returns false.
                        if (dateOnExpiry >= dateExpiry.Date)
                        {
                            return true;
                        }
                        else if (days >= 0 && days <= 30)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Return true if within 30 to 90 days
        /// </summary>
        /// <param name="strExpiry"></param>
        /// <returns></returns>
        internal static bool IsNearExpiry(string strExpiry)
        {
            int month = 0, year = 0;

            DateTime dateExpiry;
            double days;

            if (!string.IsNullOrEmpty(strExpiry))
            {
                if (strExpiry.Length == 5)
                {
                    if (IsExpiryFormatMatch(strExpiry))
                    {
                        month = Convert.ToInt32(strExpiry.Substring(0, 2));
                        year = Convert.ToInt32(strExpiry.Substring(3, 2));
                        dateExpiry = clsDate.getDateFormStr_British_NoWaring("01/" + month.ToString("00") + "/" + "20" + year);

                        // Measured from today's date, not a passed date, so the result changes
                        // from day to day.
                        days = (DateTime.Now.Date - dateExpiry.Date).TotalDays;

                        // Because the distance is made absolute, the 30 to 90 day window applies
                        // both before and after the first of the month: for "07/25", 1 June 2025
                        // (30 days) and 30 August 2025 (60 days) both return true.
                        if (days < 0)
                            days *= -1;

                        if (days >= 30 && days <= 90)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        internal static bool IsExpiryFormatMatch(string str )
        {
            // Match Example
            // 01/89
            // 02/90
            // 09/05
            // 11/06    
            // 12/99

            // Mnot Match
            // 13/23
            // 00/98
            // 01/8
            // 02V90

            Regex rg = new Regex("^(0[1-9]|1[0-2])\\/?([0-9]{2})$");
            // The month group allows only 01 to 12, the year any two digits, and the anchors
            // reject extra characters.
            if( rg.IsMatch(str))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        internal static DataTable removeUnexpired(DataTable dt)
        {
            try
            {
                // Walks from the last row down so RemoveAt does not shift rows still to be
                // checked.
                int i = dt.Rows.Count;
                while (i-- > 0)
                {
                    // A non-string or DBNull F_EXPDT becomes null through as, IsExpired gives
                    // false, and the row is removed; the caller's table is changed in place as
                    // well as returned.
                    if (!IsExpired(dt.Rows[i]["F_EXPDT"] as string, System.DateTime.Now.Date))
                        dt.Rows.RemoveAt(i);
                }
            }
            catch (Exception ex)
            {
                // On an error the exception is logged and the table comes back filtered only up to
                // the failing row.
                clsErrorReportToLocal.Report(ex.ToString());
            }
            return dt;
        }
    }
}
