/*
 * Converts text such as "1399/05/09" into a PersianDateInfo, and describes a PersianDateInfo as a
 * call to its year, month, day constructor so the forms designer can write it into generated code.
 * Parsing uses the PersianCalendar ToDateTime extension, and any value that is not a string falls
 * back to the base TypeConverter.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace System.Windows.Forms
{
    public class PersianDateConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text))
                return base.ConvertFrom(context, culture, value);

            var date = DateTime.MinValue;
            // A failed parse gives an empty PersianDateInfo instead of throwing, so empty or bad
            // text such as "1399/13/09" converts to a value whose text is empty.
            return new PersianCalendar().ToDateTime(text, ref date) ? new PersianDateInfo(date) : new PersianDateInfo();
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is PersianDateInfo info && destinationType == typeof(InstanceDescriptor))
                return new InstanceDescriptor(typeof(PersianDateInfo).GetConstructor(new[] { typeof(int), typeof(int), typeof(int) }),
                                              new object[] { info.Year, info.Month, info.Day });

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
