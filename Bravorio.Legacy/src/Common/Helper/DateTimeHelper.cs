/*
 * Formats and parses dates and times as fixed-width digit strings and as loosely structured text,
 * and renders dates through format patterns looked up by name in SimpleTranslation. The
 * fixed-width helpers build output from the two-digit padding helper and parse by fixed substring
 * positions, so input must have the exact layout. The pattern-based formatters share one culture,
 * resolved from a translation entry on first use and cached in a static field for all later calls.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Bravorio.Legacy.Common.SimpleTranslation;

namespace Bravorio.Legacy.Common.Helper
{
    public class DateTimeHelper
    {

        private const long cDateTimeMinTicks = 552877920000000000L;

        /// <summary>
        /// Set on the first GetCultureInfo call and never reset, so later changes to the
        /// translation or the current culture are not picked up.
        /// </summary>
        private static CultureInfo sCultureInfo;

        ///<summary>
        /// returns a value as two digits with leading zero
        ///</summary>
        private static string TwoDigits(int value)
        {
            return StringHelper.AddLeadingChar(value, '0', 2);
        }

        /// <summary>
        /// Combine a year with the hundreds per second as stored in the database to a resulting date
        /// </summary>
        /// <param name="year"></param>
        /// <param name="hundredsPerSecond"></param>
        /// <returns></returns>
        public static DateTime CombineYearAndHundredsPerSecond(int year, long hundredsPerSecond)
        {
            // Each unit adds 100000 ticks, one hundredth of a second; 8640000 units move January 1
            // to January 2 of the given year.
            DateTime dateTime = new DateTime(year, 1, 1);
            return dateTime.AddTicks(hundredsPerSecond * 100000);
        }


        ///<summary>
        /// returns format of date in hh:mm
        ///</summary>
        public static string GetTimeHHMM(DateTime dateTime)
        {
            return string.Format("{0}:{1}", TwoDigits(dateTime.Hour), TwoDigits(dateTime.Minute));
        }
        public static string GetTimeHHMMSS(DateTime dateTime)
        {
            // Extends the hh:mm form with ':ss'.
            return string.Format("{0}:{1}", GetTimeHHMM(dateTime), TwoDigits(dateTime.Second));
        }


        public static string GetDateDDMMYYYY(DateTime dateTime, string separator)
        {
            // The year is not padded, so years below 1000 print with fewer than four digits.
            return TwoDigits(dateTime.Day) + separator + TwoDigits(dateTime.Month) + separator + dateTime.Year;
        }

        public static string GetDateDDMMYYYY(DateTime dateTime)
        {
            return GetDateDDMMYYYY(dateTime, ".");
        }

        public static string GetDateMMDDYYYY(DateTime dateTime, string separator)
        {
            return TwoDigits(dateTime.Month) + separator + TwoDigits(dateTime.Day) + separator + dateTime.Year;
        }

        ///<summary>
        /// returns format of date in DDMMYY
        ///</summary>
        public static string GetDateDDMMYY(DateTime dateTime, string separator)
        {
            // The year is reduced modulo 100 and padded, so year 2005 gives '05'.
            return TwoDigits(dateTime.Day) + separator + TwoDigits(dateTime.Month) + separator + StringHelper.AddLeadingChar(dateTime.Year % 100, '0', 2);
        }

        ///<summary>
        /// returns format of date in YYYYMMDD
        ///</summary>
        public static string GetDateYYYYMMDD(DateTime dateTime)
        {
            // Output has no separators, e.g. day 7 of month 3 in year 2021 gives '20210307'.
            return StringHelper.AddLeadingChar(dateTime.Year, '0', 4) + TwoDigits(dateTime.Month) + TwoDigits(dateTime.Day);
        }

        ///<summary>
        /// parses a date in DDMMYYHHmm
        ///</summary>
        public static DateTime GetDateTimeDDMMYYHHmm(string dateTimeString)
        {
            // Expects digits at fixed positions: day 0-1, month 2-3, two-digit year 4-5 taken as
            // 2000 plus the value, hour 6-7, minute 8-9; '0503241530' gives 5 March 2024 15:30.
            // Non-digits throw from int.Parse, and invalid values throw from the DateTime
            // constructor.
            DateTime dtReturn = new DateTime(2000 + int.Parse(dateTimeString.Substring(4, 2)), int.Parse(dateTimeString.Substring(2, 2)), int.Parse(dateTimeString.Substring(0, 2)), int.Parse(dateTimeString.Substring(6, 2)), int.Parse(dateTimeString.Substring(8, 2)), 0);
            return dtReturn;
        }

        ///<summary>
        /// returns format of date in DDMMYYHHmm
        ///</summary>
        public static string GetDateTimeDDMMYYHHmm(DateTime dateTime)
        {
            // Mirrors the parser above; the century is dropped, so the parser reads every year
            // back as 20xx.
            return TwoDigits(dateTime.Day) + TwoDigits(dateTime.Month) + TwoDigits(dateTime.Year % 100) + TwoDigits(dateTime.Hour) + TwoDigits(dateTime.Minute);
        }

        ///<summary>
        /// parses a date in MMDDYYYY with separators
        ///</summary>

        public static DateTime GetDateTimeMMDDYYYY(string dateString, string separator)
        {

            // Offsets grow with the separator length: with '/' in '12/31/1999' the month is read
            // at 0, the day at 3 and the year at 6; with an empty separator the input must be
            // MMDDYYYY.
            return new DateTime(
                int.Parse(dateString.Substring(4 + 2 * separator.Length, 4))
                , int.Parse(dateString.Substring(0, 2))
                , int.Parse(dateString.Substring(2 + separator.Length, 2)), 0, 0, 0);
        }

        ///<summary>
        /// returns the date with the given time of day
        ///</summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")] // Check for NULL before dereferencing an argument
        public static DateTime GetDateTime(DateTime dateTime, int newHour, int newMinute, int newSecond)
        {
            // Only the date part of the input is kept; an out-of-range hour, minute or second
            // throws.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, newHour, newMinute, newSecond);
        }

        public static DateTime GetDateTime(DateTime dateTime, string time)
        {
            // Only the hour gets a leading zero, turning '9:05' into '09:05'; minutes and seconds
            // must already have two digits.
            if (time.IndexOf(":") == 1)
            {
                time = "0" + time;
            }
            // All colons are removed, leaving the digits in hhmmss order.
            while (time.IndexOf(":") > 0)
            {
                time = time.Substring(0, time.IndexOf(":")) + time.Substring(time.IndexOf(":") + 1);
            }

            // Padding with zeros makes missing minutes or seconds read as 0: '0905' becomes
            // '0905000000', giving 9:05:00. A part that does not parse also becomes 0.
            time = time + "000000";
            int hours;
            if (!int.TryParse(time.Substring(0, 2), out hours))
            {
                hours = 0;
            }
            int minutes;
            if (!int.TryParse(time.Substring(2, 2), out minutes))
            {
                minutes = 0;
            }
            int seconds;
            if (!int.TryParse(time.Substring(4, 2), out seconds))
            {
                seconds = 0;
            }
            return GetDateTime(dateTime, hours, minutes, seconds);
        }

        public static DateTime GetDateTime(string dateTime)
        {
            string date = string.Empty;
            string time = string.Empty;
            int year = 1;
            int month = 1;
            int day = 1;
            int hour = 0;
            int minute = 0;
            int second = 0;

            // The time token is one containing a colon after its first character; it may come
            // before or after the date, and any further tokens are ignored.
            string[] tokens = dateTime.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length > 0)
            {
                if (tokens[0].IndexOf(":") > 0)
                {
                    time = tokens[0];
                    if (tokens.Length > 1)
                    {
                        date = tokens[1];
                    }
                }
                else
                {
                    date = tokens[0];
                    if (tokens.Length > 1 && tokens[1].IndexOf(":") > 0)
                    {
                        time = tokens[1];
                    }
                }
            }
            if (time.Length > 0)
            {
                tokens = time.Split(new[] { ':' });

                // Unlike the overload above, a non-numeric part here throws from int.Parse.
                hour = int.Parse(tokens[0]);
                if (tokens.Length > 1)
                {
                    minute = int.Parse(tokens[1]);
                }
                if (tokens.Length > 2)
                {
                    second = int.Parse(tokens[2]);
                }
            }
            if (date.Length > 0)
            {
                // Slashes decide between month-first and day-first order when the year is not
                // first.
                bool hasSlashes = date.IndexOf("/") > 0;
                tokens = date.Split(new[] { '.', '\\', '/' });
                // A four-digit first part means year, month, day; otherwise month/day/year with
                // slashes, or day.month.year with dots or backslashes, so '31.12.1999' gives day
                // 31, month 12. A two-digit year is used as is, not mapped to a century.
                if (tokens[0].Length == 4)
                {
                    year = int.Parse(tokens[0]);
                    if (tokens.Length > 1)
                    {
                        month = int.Parse(tokens[1]);
                    }
                    if (tokens.Length > 2)
                    {
                        day = int.Parse(tokens[2]);
                    }
                }
                else
                {
                    if (hasSlashes)
                    {
                        month = int.Parse(tokens[0]);
                        if (tokens.Length > 1)
                        {
                            day = int.Parse(tokens[1]);
                        }
                    }
                    else
                    {
                        day = int.Parse(tokens[0]);
                        if (tokens.Length > 1)
                        {
                            month = int.Parse(tokens[1]);
                        }
                    }
                    if (tokens.Length > 2)
                    {
                        year = int.Parse(tokens[2]);
                    }
                }
            }

            // Parts not given keep their defaults of year 1, January 1, 00:00:00, so input with
            // neither date nor time gives DateTime.MinValue; out-of-range parts throw.
            DateTime ret = new DateTime(year, month, day, hour, minute, second);
            return ret;
        }

        public static CultureInfo GetCultureInfo()
        {
            if (sCultureInfo == null)
            {
                sCultureInfo = CultureInfo.CurrentCulture;
                // An empty result, or one equal to the key itself, counts as having no
                // translation, and the current culture stays.
                string cultureInfoName = SimpleTranslation.SimpleTranslation.Translate("General", "CultureInfo");
                if (!string.IsNullOrEmpty(cultureInfoName) && cultureInfoName != "CultureInfo")
                {
                    try
                    {
                        // An unknown culture name throws, is caught, and leaves the current
                        // culture in place.
                        sCultureInfo = CultureInfo.GetCultureInfo(cultureInfoName);
                    }
                    catch
                    {
                        // invalid culture info, leave at default.
                    }
                }
            }

            return sCultureInfo;
        }

        public static string GetFormatedDate(DateTime dateTime)
        {
            return GetFormatedDateTime(dateTime, "DateFormat");
        }

        public static string GetFormatedDateShort(DateTime dateTime)
        {
            return GetFormatedDateTime(dateTime, "DateFormatShort");
        }

        public static string GetFormatedTime(DateTime dateTime)
        {
            return GetFormatedDateTime(dateTime, "TimeFormat");
        }

        public static string GetFormatedDateTime(DateTime dateTime)
        {
            return GetFormatedDateTime(dateTime, "DateTimeFormat");
        }

        public static string GetFormatedStartDateTime(DateTime dateTime)
        {
            // Seconds are ignored: a value exactly at midnight to the minute is shown with the
            // date-only pattern.
            if (dateTime.Hour == 0 && dateTime.Minute == 0)
            {
                return GetFormatedDateTime(dateTime, "DateFormat");
            }
            else
            {
                return GetFormatedDateTime(dateTime, "StartDateTimeFormat");
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")] // Check for NULL before dereferencing an argument
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")] // Check for NULL before dereferencing an argument
        private static string GetFormatedDateTime(DateTime dateTime, string formatName)
        {

            // The pattern comes from the General section and is used as a composite format with
            // the date as argument 0, so it must contain placeholders such as '{0:dd.MM.yyyy}'.
            string format = SimpleTranslation.SimpleTranslation.Translate("General", formatName);

            // A trailing '.ToUpper()' or '.ToLower()' marker selects case conversion of the
            // formatted result; the markers are stripped before formatting.
            bool toUpperCase = format.EndsWith(".ToUpper()");
            bool toLowerCase = format.EndsWith(".ToLower()");
            format = format.Replace(".ToUpper()", string.Empty).Replace(".ToLower()", string.Empty);
            try
            {
                // Formats with the cached culture, so month and day names follow the translated
                // culture setting.
                string result = string.Format(GetCultureInfo(), format, dateTime);
                if (toUpperCase)
                {
                    return result.ToUpper();
                }
                else if (toLowerCase)
                {
                    return result.ToLower();
                }
                return result;
            }
            catch
            {
                // invalid format
            }
            // Any exception while formatting, such as from a malformed pattern, yields an empty
            // string instead of propagating.
            return string.Empty;


        }
    }
}
