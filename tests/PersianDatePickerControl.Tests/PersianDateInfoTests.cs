/*
 * Tests PersianDateInfo's names, text and DateTime conversion, how it zeroes an invalid part, and
 * the converter's round trip through text and through an InstanceDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using Xunit;

namespace PersianDatePickerControl.Tests
{
    public class PersianDateInfoTests
    {
        [Fact]
        public void PersianDateInfo_GivesNamesTextAndDate()
        {
            var info = new PersianDateInfo(1403, 10, 16);
            var date = DateTime.MinValue;

            Assert.Equal("زمستان", info.PersianSeason);
            Assert.Equal("دی", info.PersianMonthName);
            Assert.Equal("یکشنبه", info.PersianWeekDayName);
            Assert.Equal("1403/10/16", info.ToString());
            Assert.True(info.ToDateTime(ref date));
            Assert.Equal(new DateTime(2025, 1, 5), date);
            Assert.Equal("1403/01/01", new PersianDateInfo(new DateTime(2024, 3, 20)).ToString());
        }

        [Fact]
        public void PersianDateInfo_InvalidPartBecomesZeroAndLeavesItIncomplete()
        {
            var date = DateTime.MinValue;
            // Month 13 is invalid and becomes 0; day 31 survives because, with no known month, it
            // cannot be checked against a month length.
            var noMonth = new PersianDateInfo(1403, 13, 31);
            Assert.Equal(0, noMonth.Month);
            Assert.Equal(31, noMonth.Day);
            Assert.Equal("", noMonth.ToString());
            Assert.Equal("روز", noMonth.PersianWeekDayName);
            Assert.False(noMonth.ToDateTime(ref date));

            // Here the month is valid, so day 31 is checked against month 7's 30 days and zeroed.
            Assert.Equal(0, new PersianDateInfo(1403, 7, 31).Day);
            // DateTime.MinValue lies before PersianCalendar's supported range, and the test
            // expects empty text for it.
            Assert.Equal("", new PersianDateInfo(DateTime.MinValue).ToString());
        }

        [Fact]
        public void Converter_TurnsTextToDateAndBackAndToCode()
        {
            var converter = TypeDescriptor.GetConverter(typeof(PersianDateInfo));
            Assert.IsType<PersianDateConverter>(converter);

            var info = (PersianDateInfo)converter.ConvertFromInvariantString("1399/05/09");
            Assert.Equal("1399/05/09", converter.ConvertToInvariantString(info));
            Assert.Equal("", converter.ConvertFromInvariantString("").ToString());
            Assert.Equal("", converter.ConvertFromInvariantString("1399/13/09").ToString());

            // The descriptor holds the (int, int, int) constructor and the date parts, and
            // invoking it must rebuild the same date.
            var descriptor = (InstanceDescriptor)converter.ConvertTo(info, typeof(InstanceDescriptor));
            Assert.Equal("1399/05/09", descriptor.Invoke().ToString());
        }
    }
}
