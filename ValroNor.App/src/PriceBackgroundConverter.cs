/*
 * Turns a price into a badge background colour for one-way bindings, and ConvertBack always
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
            // The bound value, a decimal Price or text, is read as invariant text and null
            // becomes empty; lowercasing makes matching case-insensitive, so "FREE", null and a
            // Price of 0 or 0.00 get the first colour while 0.99 gets the second.
            var input = System.Convert.ToString( value, CultureInfo.InvariantCulture ) ?? "";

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
