/*
 * Checks that typing into the picker's text box updates Value and the weekday label, and that
 * setting Value rewrites the text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PersianDatePickerControl.Tests
{
    public class PersianDatePickerTests
    {
        [Fact]
        public void Picker_TurnsTypedTextIntoValueAndWeekDayAndShowsValueSet()
        {
            var picker = new PersianDatePicker();
            // Single() also asserts that the picker holds exactly one TextBox and one Label.
            var textBox = picker.Controls.OfType<TextBox>().Single();
            var weekDayLabel = picker.Controls.OfType<Label>().Single();
            Assert.Equal("روز", weekDayLabel.Text);

            textBox.Text = "1403/10/16";
            Assert.Equal("1403/10/16", picker.Value.ToString());
            Assert.Equal("یکشنبه", weekDayLabel.Text);

            // A date that does not exist clears Value's text and puts the placeholder back in the
            // label.
            textBox.Text = "1403/07/31";
            Assert.Equal("", picker.Value.ToString());
            Assert.Equal("روز", weekDayLabel.Text);

            picker.Value = new PersianDateInfo(1399, 5, 9);
            Assert.Equal("1399/05/09", textBox.Text);
            Assert.Equal("پنجشنبه", weekDayLabel.Text);
        }
    }
}
