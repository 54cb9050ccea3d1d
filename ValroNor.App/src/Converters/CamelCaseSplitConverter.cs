using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace ValroNor.App.Converters
{
    public class CamelCaseSplitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            var text = value.ToString();

            if (string.IsNullOrEmpty(text))
            {
                return value;
            }

            return Regex.Replace(text, "(?<=[a-z])([A-Z])", " $1").Trim();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
