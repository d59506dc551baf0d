/*
 * Shows a text box for a Persian date next to a label with its weekday name. Each text change is
 * parsed back into Value through PersianDateConverter, and setting Value only rewrites the text,
 * which then triggers that parse.
 */
using System.Drawing;
using PersianDatePickerControl.UserControls;

namespace System.Windows.Forms
{
    public class PersianDatePicker : UserControl
    {
        private readonly PersianDateConverter _converter = new PersianDateConverter();
        private readonly HintedTextBox _textBox = new HintedTextBox { Hint = "yyyy/mm/dd" };
        private readonly Label _weekDayLabel = new Label { AutoSize = true };
        private PersianDateInfo _value;

        public PersianDateInfo Value
        {
            get => _value;
            set => _textBox.Text = value.ToString();
        }

        public PersianDatePicker()
        {
            _weekDayLabel.Location = new Point(_textBox.Right + 6, 3);
            _textBox.TextChanged += TextBox_TextChanged;
            Controls.Add(_textBox);
            Controls.Add(_weekDayLabel);
            Height = _textBox.Height;
            // Runs the handler once so that Value and the label match the initial empty text
            // before anything is typed.
            TextBox_TextChanged(_textBox, EventArgs.Empty);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            _value = (PersianDateInfo)_converter.ConvertFrom(_textBox.Text);
            _weekDayLabel.Text = _value.PersianWeekDayName;
        }
    }
}
