// Stand-in for the Xceed WPF toolkit (Extended.Wpf.Toolkit), which the package registry here does not serve.
// It holds only the members that MainWindow uses: editable boxes whose typed text becomes their Value.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public enum DateTimeFormat
    {
        LongTime
    }

    /// <summary>
    /// A text box that reads its text as a value; an empty or unreadable text leaves the value empty.
    /// </summary>
    public abstract class UpDownBase<T> : TextBox where T : struct
    {
        private T? current;

        public T? Value
        {
            get { return current; }
            set
            {
                T? coerced = Coerce(value);
                Text = coerced.HasValue ? ToText(coerced.Value) : "";
                current = coerced;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            current = Coerce(Parse(Text));
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            // Show the value as it was read
            Value = current;
        }

        protected abstract T? Parse(string text);

        protected abstract string ToText(T value);

        protected virtual T? Coerce(T? value)
        {
            return value;
        }
    }

    public class DateTimeUpDown : UpDownBase<DateTime>
    {
        public DateTimeFormat Format { get; set; }

        protected override DateTime? Parse(string text)
        {
            DateTime parsed;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed) ? parsed : (DateTime?)null;
        }

        protected override string ToText(DateTime value)
        {
            return value.ToString(CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern, CultureInfo.CurrentCulture);
        }
    }

    public class IntegerUpDown : UpDownBase<int>
    {
        public int Minimum { get; set; } = int.MinValue;

        public int Maximum { get; set; } = int.MaxValue;

        protected override int? Parse(string text)
        {
            int parsed;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out parsed) ? parsed : (int?)null;
        }

        protected override string ToText(int value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }

        protected override int? Coerce(int? value)
        {
            return value.HasValue ? Math.Max(Minimum, Math.Min(Maximum, value.Value)) : value;
        }
    }
}
