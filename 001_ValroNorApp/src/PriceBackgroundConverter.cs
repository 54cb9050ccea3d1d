/*
 * Turns a price string into a badge background colour for one-way bindings, and ConvertBack always
 * throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValroNor.App
{
    public class PriceBackgroundConverter : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            // A null or non-string value becomes empty, and lowercasing makes matching
            // case-insensitive, so "FREE" and null get the first colour while "0.99" gets the
            // second.
            var input = value as string ?? "";

            var price = input.ToLowerInvariant();

            if ( string.IsNullOrEmpty( price ) 
                || price == "free"
                || price == "0"
                || price == "0.00" )
            {
                return Color.FromHex( "#FF0047" );
            }

            return Color.FromHex( "#ec008c" );
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
