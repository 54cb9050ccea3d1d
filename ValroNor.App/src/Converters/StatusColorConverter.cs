/*
 * Turns an order's status into a colour for one-way bindings; ConvertBack always throws.
 */
using System;
using System.Globalization;
using ValroNor.DTO.Enums;
using Xamarin.Forms;

namespace ValroNor.App.Converters
{
    /// <summary>
    /// Colours an order's status: completed green, failed red, anything else (pending) amber.
    /// </summary>
    public class StatusColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not an OrderStatus, null included, falls through to the amber used
            // for Pending, so a binding to the wrong property shows amber instead of failing.
            if (value is OrderStatus status)
            {
                if (status == OrderStatus.Completed)
                    return Color.FromHex("#a6f60d");
                if (status == OrderStatus.Failed)
                    return Color.FromHex("#FF0047");
            }

            return Color.FromHex("#ffc600");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
