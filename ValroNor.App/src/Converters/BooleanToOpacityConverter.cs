/*
 * Turns a bound flag into an opacity for one-way bindings; ConvertBack always throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValroNor.App.Converters
{
    /// <summary>
    /// True gives the opacity it was built with, false full opacity.
    /// </summary>
    public class BooleanToOpacityConverter : IValueConverter
    {
        readonly double opacity;

        public BooleanToOpacityConverter(double opacity)
        {
            this.opacity = opacity;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value fails the type test and gets 1.0, as false does; a
            // converter built with 0.5 returns 0.5 for true.
            return value is bool && (bool)value ? opacity : 1.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
