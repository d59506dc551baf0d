/*
 * Extension methods on PersianCalendar format a DateTime as year/MM/dd text, parse that text back,
 * map months, seasons and weekdays to fixed name strings, and check year, month and day values.
 * The lookups fall back to an empty or placeholder string for out-of-range input, and the parsing
 * and part-based weekday methods catch calendar exceptions instead of throwing. The validity
 * checks treat a zero year or month as unset, which PersianDateInfo relies on.
 */
using System.Windows.Forms;

namespace System.Globalization
{
    public static class PCalUtility
    {
        /// <summary>
        /// Pads month and day to two digits but not the year: month 3 and day 7 become 03 and 07,
        /// while month 11 stays 11.
        /// </summary>
        public static string GetDateString(this PersianCalendar persianCalendar, DateTime date)
        {
            return string.Format("{0}", persianCalendar.GetYear(date)) + "/" + (persianCalendar.GetMonth(date) < 10 ? string.Format("0{0}", persianCalendar.GetMonth(date)) : string.Format("{0}", persianCalendar.GetMonth(date))) + "/" + (persianCalendar.GetDayOfMonth(date) < 10 ? string.Format("0{0}", persianCalendar.GetDayOfMonth(date)) : string.Format("{0}", persianCalendar.GetDayOfMonth(date)));
        }

        #region "GetDayOfWeekName Methods"

        public static string GetDayOfWeekName(this PersianCalendar persianCalendar, int persianYear, int persianMonth, int persianDay)
        {
            // Invalid parts, such as day 31 in month 7, make the calendar throw, and that case
            // goes to the placeholder path.
            try
            {
                return GetDayOfWeekName(persianCalendar, persianCalendar.ToDateTime(persianYear, persianMonth, persianDay, 0, 0, 0, 0));
            }
            catch (Exception)
            {
                return GetDayOfWeekName(persianCalendar, null);
            }
        }

        public static string GetDayOfWeekName(this PersianCalendar persianCalendar, DateTime? date)
        {
            // Null, the DateTime extremes and the calendar's supported bounds all give the
            // placeholder string instead of a weekday.
            if (date == null || date == DateTime.MinValue || date == DateTime.MaxValue
                || date == persianCalendar.MinSupportedDateTime
                || date == persianCalendar.MaxSupportedDateTime)
                return "روز";

            switch (date.Value.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return "یکشنبه";
                case DayOfWeek.Monday:
                    return "دوشنبه";
                case DayOfWeek.Tuesday:
                    return "سه شنبه";
                case DayOfWeek.Wednesday:
                    return "چهارشنبه";
                case DayOfWeek.Thursday:
                    return "پنجشنبه";
                case DayOfWeek.Friday:
                    return "جمعه";
                case DayOfWeek.Saturday:
                    return "شنبه";
            }
            return "روز";
        }

        #endregion

        #region "GetMonthName Methods"

        public static string GetMonthName(this PersianCalendar persianCalendar, DateTime date)
        {
            return GetMonthName(persianCalendar, persianCalendar.GetMonth(date));
        }

        /// <summary>
        /// Any value outside 1 to 12, including the 0 used for unset, gives an empty string.
        /// </summary>
        public static string GetMonthName(this PersianCalendar persianCalendar, int month)
        {
            switch (month)
            {
                case 1:
                    return "فروردین";
                case 2:
                    return "اردیبهشت";
                case 3:
                    return "خرداد";
                case 4:
                    return "تیر";
                case 5:
                    return "مرداد";
                case 6:
                    return "شهریور";
                case 7:
                    return "مهر";
                case 8:
                    return "آبان";
                case 9:
                    return "آذر";
                case 10:
                    return "دی";
                case 11:
                    return "بهمن";
                case 12:
                    return "اسفند";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region "GetSeasonName Methods"

        public static string GetSeasonName(this PersianCalendar persianCalendar, DateTime dateTime)
        {
            return GetSeasonName(persianCalendar, persianCalendar.GetMonth(dateTime));
        }

        public static string GetSeasonName(this PersianCalendar persianCalendar, int month)
        {
            // Months go in threes (1–3, 4–6, 7–9 and 10–12), each three mapping to one season
            // string, and anything else gives an empty string.
            switch (month)
            {
                case 1:
                case 2:
                case 3:
                    return "بهار";
                case 4:
                case 5:
                case 6:
                    return "تابستان";
                case 7:
                case 8:
                case 9:
                    return "پاییز";
                case 10:
                case 11:
                case 12:
                    return "زمستان";

                default:
                    return string.Empty;

            }
        }

        #endregion

        /// <summary>
        /// Reads the first three '/'-separated parts as year, month and day. Null, too few parts,
        /// non-numeric text or a date the calendar rejects all return false, and dateTime is
        /// assigned only on success, so otherwise it keeps its old value.
        /// </summary>
        public static bool ToDateTime(this PersianCalendar persianCalendar, string persianDateString, ref DateTime dateTime)
        {
            try
            {
                dateTime = persianCalendar.ToDateTime(int.Parse(persianDateString.Split('/')[0]),
                    int.Parse(persianDateString.Split('/')[1]), int.Parse(persianDateString.Split('/')[2]), 0, 0, 0, 0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region "IsValid Methods"

        /// <summary>
        /// The bounds are the Persian years of the calendar's own supported DateTime range.
        /// </summary>
        public static bool IsValidYear(this PersianCalendar persianCalendar, int year)
        {
            return year >= persianCalendar.GetYear(persianCalendar.MinSupportedDateTime) && 
                   year <= persianCalendar.GetYear(persianCalendar.MaxSupportedDateTime);
        }

        public static bool IsValidMonth(this PersianCalendar persianCalendar, int month)
        {
            return month >= 1 && month <= 12;
        }

        /// <summary>
        /// This is a coarse check only: 31 is the most days any month has.
        /// </summary>
        public static bool IsValidDay(this PersianCalendar persianCalendar, int day)
        {
            return day >= 1 && day <= 31;
        }

        public static bool IsValidDayOfMonth(this PersianCalendar persianCalendar, int year, int month, int day)
        {
            // GetDaysInMonth would throw for a zero year or month, so an incomplete date gets only
            // the coarse check. Otherwise the day must also fit the month; for example, day 31
            // fails in month 7, which has 30 days.
            if (year == 0 || month == 0)
                return IsValidDay(persianCalendar, day);

            return IsValidDay(persianCalendar, day) && day <= persianCalendar.GetDaysInMonth(year, month);
        }
        #endregion
    }
}
