/*
 * Turns a provider key into its display title from App.Providers. Unknown keys are split by
 * CamelCaseSplitConverter, and null or empty input gives null.
 */
using System;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace ValroNor.App.Converters
{
	public class ProviderNameConverter: IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var provider = value as string;
			if (string.IsNullOrEmpty(provider))
				return null;

			var providerInfo = App.Providers.FirstOrDefault(x => x.Provider == provider);
			if (providerInfo == null)
				return new CamelCaseSplitConverter().Convert(provider, targetType, parameter, culture);

			return providerInfo.Title;
		}

		/// <summary>
		/// One-way only: titles are never turned back into keys.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
