/*
 * Turns date text into DateTime values and supplies calendar helpers for month names, quarters,
 * financial years and default control dates. The two day-first parsers try an exact dd/MM/yyyy
 * pattern, then en-GB parsing, then hand off to the month-first parser. The month-first parser
 * tries MM/dd/yyyy, en-US, dd/MM/yyyy and en-GB in that order, and only when all four fail does it
 * show a warning and return the current date and time. Several helpers build a dd/MM/yyyy string
 * and feed it back through getDateFormStr_British. The picker and masked-date setters read the
 * shared clsStaticMember.STDT and ENDDT bounds.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace GstBilling.AppClass
{
    class clsDate
    {
        #region getDateFormStr_British_NoWaring
        /// <summary>
        /// Parses like getDateFormStr_British but stays silent for short input. A null str throws
        /// NullReferenceException at the length check, which sits outside any try.
        /// </summary>
        internal static DateTime getDateFormStr_British_NoWaring(string str)
        {
            // Text shorter than ten characters, such as "5/3/2024", returns DateTime.Now including
            // the time of day.
            if (str.Length < 10)
            {
                return System.DateTime.Now;
            }
            // Exactly ten characters uses dd/MM/yyyy and longer text uses a 12-hour hh pattern. So
            // "05/03/2024 14:30:00" fails here, because hh accepts only 01 to 12, and moves on to
            // the en-GB parse.
            try
            { return DateTime.ParseExact(str, (str.Length == 10) ? "dd/MM/yyyy" : "dd/MM/yyyy hh:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
            catch
            {
                // The en-GB culture reads day before month and is more lenient than the exact
                // pattern, for example about single-digit parts.
                try { return DateTime.Parse(str, new CultureInfo("en-GB"), DateTimeStyles.AdjustToUniversal); }
                catch
                {
                    // The month-first parser retries day-first parsing and then warns, so a
                    // string that fails here can still raise a message box.
                    return getDateFormStr_American(str);
                }
            }
        }
        #endregion

        #region getDateFormStr_British
        /// <summary>
        /// Follows the same chain as the silent variant, but a warning box appears for short text.
        /// A warning can also come from getDateFormStr_American once every format fails.
        /// </summary>
        internal static DateTime getDateFormStr_British(string str)
        {
            if (str.Length < 10)
            {
                MessageBox.Show(str + "-Wrong Date Format, Taking Current Date.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returns the full current timestamp rather than the date alone, so callers
                // comparing dates may see a time part.
                return System.DateTime.Now;
            }
            try
            { return DateTime.ParseExact(str, (str.Length == 10) ? "dd/MM/yyyy" : "dd/MM/yyyy hh:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
            catch
            {
                try { return DateTime.Parse(str, new CultureInfo("en-GB"), DateTimeStyles.AdjustToUniversal); }
                catch
                {
                    // For "13/25/2024" both day-first attempts fail, so the month-first chain
                    // runs, fails too, and ends with a warning.
                    return getDateFormStr_American(str);
                }
            }
        }
        #endregion
        #region getDateFormStr_American
        /// <summary>
        /// Month-first parser. It retries day-first parsing on failure, and text neither format
        /// accepts shows a warning and gives the current date.
        /// </summary>
        internal static DateTime getDateFormStr_American(string str)
        {
            try
            {
                // This check sits inside the try, but MessageBox.Show and the return do not throw
                // here, so short text still gets exactly one warning.
                if (str.Length < 10)
                {
                    MessageBox.Show(str + "-Wrong Date Format, Taking Current Date.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return System.DateTime.Now;
                }
                
                    // "03/05/2024" gives 5 March 2024 here, whereas the day-first parsers read it
                    // as 3 May.
                    return DateTime.ParseExact(str, (str.Length == 10) ? "MM/dd/yyyy" : "MM/dd/yyyy hh:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                try { return DateTime.Parse(str, new CultureInfo("en-US"), DateTimeStyles.AdjustToUniversal); }
                catch
                {
                    // Text with a day first that cannot be a month, such as "25/12/2024", fails
                    // both month-first attempts and succeeds here as 25 December.
                    try { return DateTime.ParseExact(str, (str.Length == 10) ? "dd/MM/yyyy" : "dd/MM/yyyy hh:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
                    catch
                    {
                        try { return DateTime.Parse(str, new CultureInfo("en-GB"), DateTimeStyles.AdjustToUniversal); }
                        catch
                        {
                            // The warning is reached only after all four attempts throw.
                            MessageBox.Show(str + "-Wrong Date Format, Taking Current Date.", "RENDAREN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return System.DateTime.Now;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Parses exactly with the caller's pattern in the invariant culture. Any failure,
        /// including a null str, shows the exception text and returns DateTime.Now.
        /// </summary>
        internal static DateTime getDateFormStr_ByFormat(string str,string format)
        {
            try
            {
                return DateTime.ParseExact(str, format, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return DateTime.Now;
        }

        #region fillMonthListToComboBox
        /// <summary>
        /// Adds one entry per month from 1 to 12, so item index i holds month i+1 in the current
        /// culture's naming.
        /// </summary>
        internal void fillMonthListToComboBox(ComboBox cmb)
        {
            cmb.Items.Clear();

            for (int i = 1; i <= 12; i++)
            {
                cmb.Items.Add(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i));
            }
        }
        #endregion

        #region getMonthName
        /// <summary>
        /// Uses current-culture names, so the text matches what fillMonthListToComboBox puts in the
        /// list. A month outside the range GetMonthName accepts throws.
        /// </summary>
        internal static String getMonthName(int month)
        {
            return (CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month));
        }
        #endregion

        #region getMaxDateOfMonth
        /// <summary>
        /// Expects a full month name in the current culture and a year range split on '-'. With
        /// "February" and "2023-2024", months 1 to 3 take the second year, giving 2024, 29 days and
        /// "29/02/2024".
        /// </summary>
        internal static DateTime getMaxDateOfMonth(string _month, string _assesmentYearFull)
        {
            int year;
            int month = 0;

            // A name that does not match the current culture's month names throws FormatException,
            // and nothing here catches it.
            DateTime monthGet = DateTime.ParseExact(_month, "MMMM", CultureInfo.CurrentCulture);
            month = monthGet.Month;

            //detrmine year
            if (month > 0 && month < 4)
                year = Convert.ToInt32(_assesmentYearFull.Split('-')[1]);
            else
                year = Convert.ToInt32(_assesmentYearFull.Split('-')[0]);

            // Parses the same name again, so month ends up with the same value found above.
            DateTime monthDate = DateTime.ParseExact(_month, "MMMM", CultureInfo.CurrentCulture);
            month = monthDate.Month;

            return clsDate.getDateFormStr_British(DateTime.DaysInMonth(year, month) + "/" + month.ToString("00") + "/" + year);
        }

        #endregion
        #region quatrlyBind
        /// <summary>
        /// Items follow an April-to-March year, so index 0 is April-June and index 3 is
        /// January-March.
        /// </summary>
        internal void quatrlyBind(ComboBox cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add("April-June");
            cmb.Items.Add("July-September");
            cmb.Items.Add("October-December");
            cmb.Items.Add("January-March");
        }
        #endregion

        #region IsValidSqlDateTime
        /// <summary>
        /// Checks if a specified date variable is able to be stored in a sql datetime column.
        /// </summary>
        /// <param name="dateTime">The date variable to check.</param>
        /// <returns>A boolean of true or false depending on validity.</returns>
        /// <remarks>The maximum date is stored internally as 9999-12-31 23:59:59.997
        /// and the minimum as 1753-01-01 00:00:00.000</remarks>
        internal static bool IsValidSqlDateTime(DateTime? dateTime)
        {
            // A null value counts as not storable.
            if (dateTime == null)
                return false;

            // The value is written as text and read back with current-culture settings. If
            // TryParse rejects it, validatedOk stays false.
            string parsedDate = dateTime.Value.ToString();
            bool validatedOk = false;
            DateTime parsed = DateTime.MinValue;
            DateTime mindate = DateTime.MaxValue;
            DateTime maxdate = DateTime.MinValue;

            // Both bounds are inclusive: 1753-01-01 00:00 passes and 1752-12-31 fails.
            mindate = new DateTime(1753, 01, 01);
            maxdate = new DateTime(9999, 12, 31, 23, 59, 59, 997);

            if (DateTime.TryParse(parsedDate, out parsed))
            {
                if (parsed >= mindate && parsed <= maxdate)
                    validatedOk = true;
            }
            return validatedOk;
        }
        #endregion

        #region setCurrentDateToPicker
        /// <summary>
        /// Sets the picker to today if today is b/w current year start and end date, otherwise to the end date
        /// </summary>
        /// <param name="picker">The picker to set.</param>
        internal static void setCurrentDateToPicker(DateTimePicker picker)
        {
            // Only today's date part is compared, but STDT and ENDDT are used as stored. Before
            // STDT or after ENDDT the picker gets ENDDT.
            if (System.DateTime.Now.Date >= clsStaticMember.STDT && System.DateTime.Now.Date <= clsStaticMember.ENDDT)
                picker.Value = DateTime.Now.Date;
            else
                picker.Value = clsStaticMember.ENDDT;
        }
        #endregion

        #region setCurrentMasked
        /// <summary>
        /// Sets the masked date to today if today is b/w current year start and end date, otherwise to the end date
        /// </summary>
        /// <param name="maskDate">The masked date control to set.</param>
        internal static void setCurrentMasked(CustomControl.MaskedDate maskDate)
        {
            // Applies the same inclusive range test as setCurrentDateToPicker, but to the
            // masked-date control's Value.
            if (System.DateTime.Now.Date >= clsStaticMember.STDT && System.DateTime.Now.Date <= clsStaticMember.ENDDT)
                maskDate.Value = DateTime.Now.Date;
            else
                maskDate.Value = clsStaticMember.ENDDT;
        }
        #endregion

        #region getDayName
        /// <summary>
        /// return day from date
        /// </summary>
        /// <param name="dt">The date variable to check.</param>
        /// <returns>day in text</returns>
        internal static String getDayName(DateTime dt)
        {
            return (CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(dt.DayOfWeek));
        }
        #endregion

        #region setFullDateToLabel
        internal static void setFullDateToLabel(Label lbl, DateTime dt)
        {
            // Writes with current-culture day and month names plus a trailing space, for example
            // "Tuesday, 05 March 2024 ".
            lbl.Text = dt.ToString("dddd, dd MMMM yyyy ");
        }
        #endregion
        
        internal static string DayToNdRd(DateTime dt)
        {
            // Teens get "th" through the 11, 12 and 13 exclusions. For example, 22 gives 2 and
            // "nd", while 12 fails the second test and gives "th".
            string suffix = (((dt.Day % 10) == 1) && (dt.Day != 11)) ? "st" : (((dt.Day % 10) == 2) && (dt.Day != 12)) ? "nd" : (((dt.Day % 10) == 3) && (dt.Day != 13)) ? "rd" : "th";
            return dt.Day + suffix;
        }
        internal static string GetFinancialYearFull(DateTime dateTime)
        {
            // The financial year starts in April: 15 Jan 2024 gives month 1, then 2023, then
            // "2023-2024", and 10 Apr 2024 gives "2024-2025".
            int startYear = Convert.ToInt32(dateTime.Month >= 4 ?
                                                dateTime.ToString("yyyy") :
                                                dateTime.AddYears(-1).ToString("yyyy"));
            int endYear = startYear + 1;

            return startYear + "-" + endYear;
        }
        internal static string GetFinancialYearShort(DateTime dateTime)
        {
            // The two-digit year goes through an int, so 2024 gives "24-25" and 2005 gives "5-6".
            int startYear = Convert.ToInt32(dateTime.Month >= 4 ?
                                                dateTime.ToString("yy") :
                                                dateTime.AddYears(-1).ToString("yy"));
            int endYear = startYear + 1;

            return startYear + "-" + endYear;
        }

        internal static DateTime getLastDateOfCurrentMonth()
        {
            // Builds the last day of the current month as text and parses it day-first, for
            // example February 2023 becomes "28/02/2023".
            return clsDate.getDateFormStr_British(DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) + "/" + DateTime.Now.Month.ToString("00") + "/" + DateTime.Now.Year.ToString("0000"));
        }
    }
}
