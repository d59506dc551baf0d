/*
 * Tests the PersianCalendar extension helpers: zero-padded date text, weekday, month and season
 * names, parsing text into a DateTime, and the checks on year, month and day parts.
 */
using System;
using System.Globalization;
using Xunit;

namespace PersianDatePickerControl.Tests
{
    public class PCalUtilityTests
    {
        private readonly PersianCalendar _persianCalendar = new PersianCalendar();

        [Fact]
        public void GetDateString_ZeroPadsMonthAndDay()
        {
            // 2024-03-20 is the first day of 1403, so both month and day are padded to two digits.
            Assert.Equal("1403/01/01", _persianCalendar.GetDateString(new DateTime(2024, 3, 20)));
            Assert.Equal("1403/10/16", _persianCalendar.GetDateString(new DateTime(2025, 1, 5)));
        }

        [Fact]
        public void GetDayOfWeekName_NamesTheDayOrSaysRooz()
        {
            Assert.Equal("یکشنبه", _persianCalendar.GetDayOfWeekName(1403, 10, 16));
            Assert.Equal("شنبه", _persianCalendar.GetDayOfWeekName(new DateTime(2024, 3, 23)));
            // A null date and 1403/07/31 both fall back to the same placeholder word; the second
            // date does not exist because month 7 has 30 days.
            Assert.Equal("روز", _persianCalendar.GetDayOfWeekName(null));
            Assert.Equal("روز", _persianCalendar.GetDayOfWeekName(1403, 7, 31));
        }

        [Fact]
        public void MonthAndSeasonNames_EmptyOutsideOneToTwelve()
        {
            Assert.Equal("فروردین", _persianCalendar.GetMonthName(1));
            Assert.Equal("دی", _persianCalendar.GetMonthName(new DateTime(2025, 1, 5)));
            Assert.Equal("تابستان", _persianCalendar.GetSeasonName(4));
            Assert.Equal("زمستان", _persianCalendar.GetSeasonName(new DateTime(2025, 1, 5)));
            foreach (var month in new[] { 0, 13 })
            {
                Assert.Equal("", _persianCalendar.GetMonthName(month));
                Assert.Equal("", _persianCalendar.GetSeasonName(month));
            }
        }

        [Fact]
        public void ToDateTime_ParsesPersianDateAndLeavesDateAloneOnBadText()
        {
            var date = DateTime.MinValue;
            Assert.True(_persianCalendar.ToDateTime("1403/10/16", ref date));
            Assert.Equal(new DateTime(2025, 1, 5), date);

            foreach (var text in new[] { "1403/13/01", "abc" })
            {
                // A month of 13 and non-numeric text both fail, and date keeps the value from the
                // earlier successful parse.
                Assert.False(_persianCalendar.ToDateTime(text, ref date));
                Assert.Equal(new DateTime(2025, 1, 5), date);
            }
        }

        [Fact]
        public void IsValid_HoldsDayAgainstMonthLengthOnceYearAndMonthAreKnown()
        {
            Assert.True(_persianCalendar.IsValidYear(1403));
            Assert.False(_persianCalendar.IsValidYear(0));
            Assert.True(_persianCalendar.IsValidMonth(12));
            Assert.False(_persianCalendar.IsValidMonth(13));
            Assert.False(_persianCalendar.IsValidDay(32));
            // Month 6 has 31 days but month 7 has 30, so day 31 passes only for month 6.
            Assert.True(_persianCalendar.IsValidDayOfMonth(1403, 6, 31));
            Assert.False(_persianCalendar.IsValidDayOfMonth(1403, 7, 31));
            // With year and month unknown (0), day 31 is accepted because no month length applies.
            Assert.True(_persianCalendar.IsValidDayOfMonth(0, 0, 31));
        }
    }
}
