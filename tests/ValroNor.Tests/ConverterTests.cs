/*
 * Calls three of the app's value converters directly, with a null parameter and culture, and
 * checks the values they return: a provider key turned into a display name, an inverted boolean,
 * and a price turned into a badge colour.
 */
using System.Collections.Generic;
using System;
using ValroNor.App;
using ValroNor.App.Converters;
using ValroNor.DTO.Responses;
using Xamarin.Forms;
using Xunit;

namespace AppTests
{
    public class ConverterTests
    {
        [Fact]
        public void ProviderNameShowsTheProvidersTitleOrSplitsAnUnknownKey()
        {
            // App.Providers is static, so this list stays in place for any later test in the same
            // process.
            App.Providers = new List<ProviderResponse> { new ProviderResponse { Provider = "PhotoNetFollowers", Title = "PhotoNet Followers" } };
            var converter = new ProviderNameConverter();

            Assert.Equal("PhotoNet Followers", converter.Convert("PhotoNetFollowers", typeof(string), null, null));
            // A key missing from the list is split into words at its capitals, so "VideoNetViews"
            // gives "Video Net Views".
            Assert.Equal("Video Net Views", converter.Convert("VideoNetViews", typeof(string), null, null));
            Assert.Null(converter.Convert("", typeof(string), null, null));
        }

        [Fact]
        public void InverseBooleanRefusesANonBoolean()
        {
            var converter = new InverseBooleanConverter();

            Assert.Equal(false, converter.Convert(true, typeof(bool), null, null));
            // A string is refused with ArgumentException, even "true"; it is not parsed.
            Assert.Throws<ArgumentException>(() => converter.Convert("true", typeof(bool), null, null));
        }

        [Fact]
        public void PriceBadgeIsFreeOnlyForAZeroDecimalPrice()
        {
            var converter = new PriceBackgroundConverter();

            // A price of 0.00m gives #FF0047 and 4.99m gives #ec008c.
            Assert.Equal(Color.FromHex("#FF0047"), converter.Convert(0.00m, typeof(Color), null, null));
            Assert.Equal(Color.FromHex("#ec008c"), converter.Convert(4.99m, typeof(Color), null, null));
        }
    }
}
