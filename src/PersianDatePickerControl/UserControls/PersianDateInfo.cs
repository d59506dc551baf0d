/*
 * Holds a Persian year, month and day, where 0 marks a part that is unset or was rejected by the
 * PCalUtility checks. From these parts it derives the season, month name, weekday name, text form
 * and DateTime.
 */
using System.ComponentModel;
using System.Globalization;

namespace System.Windows.Forms
{
    [TypeConverter(typeof(PersianDateConverter))]
    public class PersianDateInfo
    {
        private readonly PersianCalendar _persianCalendar = new PersianCalendar();

        private int _year;
        private int _month;
        private int _day;

        public int Year
        {
            get => _year;
            set => _year = _persianCalendar.IsValidYear(value) ? value : 0;

        }

        public int Month
        {
            get => _month;
            set => _month = _persianCalendar.IsValidMonth(value) ? value : 0;
        }

        public int Day
        {
            get => _day;
            // Day is checked against the current year and month, so those must be set first, as
            // the constructor does; while either is still 0, only the 1–31 range is enforced.
            set => _day = _persianCalendar.IsValidDayOfMonth(_year, _month, value) ? value : 0;
        }

        public string PersianSeason => _persianCalendar.GetSeasonName(_month);

        public string PersianMonthName => _persianCalendar.GetMonthName(_month);

        /// <summary>
        /// With any part at 0 or an invalid date, this gives the placeholder weekday string.
        /// </summary>
        public string PersianWeekDayName => _persianCalendar.GetDayOfWeekName(_year, _month, _day);



        public PersianDateInfo(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        public PersianDateInfo()
            : this(0, 0, 0)
        {
        }

        public PersianDateInfo(DateTime date)
        {
            if (date >= _persianCalendar.MinSupportedDateTime && date <= _persianCalendar.MaxSupportedDateTime)
            {
                Year = _persianCalendar.GetYear(date);
                Month = _persianCalendar.GetMonth(date);
                Day = _persianCalendar.GetDayOfMonth(date);
            }
            else
                Year = Month = _day = 0;
        }

        public override string ToString()
        {
            // An incomplete date prints as an empty string rather than a partial one.
            if (_year != 0 && _month != 0 && _day != 0)
                return string.Format("{0}/{1}/{2}", _year,
                                     (_month < 10 ? string.Format("0{0}", _month) : string.Format("{0}", _month)),
                                     (_day < 10 ? string.Format("0{0}", _day) : string.Format("{0}", _day)));
            
            return "";
        }

        /// <summary>
        /// Returns false and leaves dateTime unchanged when any part is 0 or the calendar rejects
        /// the combination.
        /// </summary>
        public bool ToDateTime(ref DateTime dateTime)
        {
            try
            {
                dateTime = _persianCalendar.ToDateTime(_year, _month, _day, 0, 0, 0, 0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
